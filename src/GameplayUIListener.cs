using UnityEngine;

public class GameplayUIListener : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void pause()
	{
		SoundManager.Instance.PlayButtonPressSound();
	}
	
	public void changeCamera()
	{
		FindObjectOfType<GameStartManager>().playerCamera.changeView();
	}
}
