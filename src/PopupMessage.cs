using UnityEngine;

public class PopupMessage : MonoBehaviour
{
	public UILabel messageLbl;
	[HideInInspector] public string message;
	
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
		messageLbl.text = message;
	}
	
	public void Ok()
	{
		gameObject.SetActive(false);
	}
}
