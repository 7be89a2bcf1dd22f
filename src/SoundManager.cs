/*
 * A central audio singleton: music plays on BackgroundSource, one-shot effects play on
 * GameEffectsScource, and the UserData.isSound flag decides what plays. SetSound flips and saves
 * that flag, then mutes or unmutes everything through AudioListener.volume, which LoadingScene
 * also uses while loading. Game sounds are paused by stopping the music, and resumed by restarting
 * it and asking the player vehicle to resume its own sound.
 */
using UnityEngine;

public class SoundManager : SingeltonBase<SoundManager>
{
	public AudioSource BackgroundSource;
	public AudioSource GameEffectsScource;
	
	public AudioClip MenuBackgroundSound;
	public AudioClip GameBackgroundSound;
	public AudioClip ButtonPressSound;
	public AudioClip Coinsound;
	public AudioClip LevelCompleteSound;
	public AudioClip LevelFailSound;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetSound()
	{
		UserData.isSound = !UserData.isSound;
		UserData.Instance.SaveData();
		
		if(!UserData.isSound)
		{
			PauseSound();
		}
		else
		{
			ResumeSound();
		}
	}
	
	public void PlayButtonPressSound()
	{
		if(UserData.isSound )
		{
			GameEffectsScource.GetComponent<AudioSource>().PlayOneShot(ButtonPressSound);
		}
	}
	
	public void PlayMenuBackgroundSound()
	{
		if(UserData.isSound )
		{
			BackgroundSource.GetComponent<AudioSource>().clip = MenuBackgroundSound;
			BackgroundSource.GetComponent<AudioSource>().Play();
			// Play restarts the clip from its beginning on each call, and setting loop afterwards
			// still applies to the clip that is playing.
			BackgroundSource.loop = true;
		}
		else
		{
			StopBackgroundSound();
		}
	}
	
	public void PlayGameBackgroundSound()
	{
		if(UserData.isSound )
		{
			BackgroundSource.GetComponent<AudioSource>().clip = GameBackgroundSound;
			BackgroundSource.GetComponent<AudioSource>().Play();
			BackgroundSource.loop = true;
		}
		else
		{
			StopBackgroundSound();
		}
	}
	
	public void StopBackgroundSound()
	{
		BackgroundSource.GetComponent<AudioSource>().Stop();
	}
	
	public void PlayCoinsSound()
	{
		if(UserData.isSound )
		{
			GameEffectsScource.GetComponent<AudioSource>().PlayOneShot(Coinsound);
		}
	}
	
	public void PauseGameSounds()
	{
		StopBackgroundSound();
	}
	
	public void ResumeGameSounds()
	{
		if(UserData.isSound )
		{
			PlayGameBackgroundSound();
			
			// The vehicle is only messaged when GameStartManager holds one.
			if(GameStartManager.PlayerVehicle != null)
			{
				GameStartManager.PlayerVehicle.SendMessage("ResumeVehicleSound");
			}
		}
	}
	
	public void PauseSound()
	{
		// Mutes globally, including clips that PlayOneShot has already started.
		AudioListener.volume = 0;
	}
	
	public void ResumeSound()
	{
		AudioListener.volume = 1;
	}
	
	public void PlayLevelCompleteSound()
	{
		if(UserData.isSound )
		{
			// Stopping the music first leaves only the result sound audible.
			PauseGameSounds();
			GameEffectsScource.GetComponent<AudioSource>().PlayOneShot(LevelCompleteSound);
		}
	}
	
	public void PlayLevelFailSound()
	{
		if(UserData.isSound )
		{
			PauseGameSounds();
			GameEffectsScource.GetComponent<AudioSource>().PlayOneShot(LevelFailSound);
		}
	}
}
