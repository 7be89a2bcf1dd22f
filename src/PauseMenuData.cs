/*
 * Refreshes the pause panel's sound icons and control-scheme highlight, and stops the game music
 * while the panel is open; music and vehicle sound come back through ResumeGameSounds when the
 * panel closes.
 */
using UnityEngine;

public class PauseMenuData : MonoBehaviour
{
	public UISprite ButtonsControl;
	public UISprite SteeringControl;
	public UISprite Tilt_Control;
	
	public GameObject SoundON;
	public GameObject SoundOFF;

	// Use this for initialization
	void Start ()
	{
	}
	
	void OnEnable()
	{
		SetData();
	}
	
	void OnDisable()
	{
		SoundManager.Instance.ResumeGameSounds();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void SetData()
	{
		SoundManager.Instance.PauseGameSounds();
		
		SoundON.SetActive(UserData.isSound);
		SoundOFF.SetActive(!UserData.isSound);
		
		// userControl values 1, 2 and 3 highlight buttons, steering and tilt in green; any other
		// value leaves the colours as they were.
		if(UserData.userControl== 1)
		{
			ButtonsControl.color = Color.green;
			SteeringControl.color = Color.white;
			Tilt_Control.color = Color.white;
		}
		else if(UserData.userControl== 2)
		{
			ButtonsControl.color = Color.white;
			SteeringControl.color = Color.green;
			Tilt_Control.color = Color.white;
		}
		else if(UserData.userControl== 3)
		{
			ButtonsControl.color = Color.white;
			SteeringControl.color = Color.white;
			Tilt_Control.color = Color.green;
		}
		
		UserData.Instance.SaveData();
	}
}
