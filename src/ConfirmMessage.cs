/*
 * A yes/no dialog that the opener prepares by setting message and caller before activating it,
 * because OnEnable copies message into the label; Yes sends "confirmed" to caller, and both
 * buttons close the dialog.
 */
using UnityEngine;

public class ConfirmMessage : MonoBehaviour
{
	public UILabel messageLbl;
	[HideInInspector] public string message;
	[HideInInspector] public GameObject caller;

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
	
	public void Yes()
	{
		SoundManager.Instance.PlayButtonPressSound();
		caller.SendMessage("confirmed");
		
		gameObject.SetActive(false);
	}
	
	public void No()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		gameObject.SetActive(false);
	}
}
