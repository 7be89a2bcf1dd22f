using UnityEngine;

public class LevelMenuListener : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnEnable()
	{
		GoogleAnalytics.Client.SendScreenHit ("LEVEL MENU");
	}
	
	public void Back()
	{
		SoundManager.Instance.PlayButtonPressSound();
	}
}
