/*
 * Handles the pause panel buttons. The game is frozen by setting Time.timeScale to 0 while the
 * panel is active and restored to 1 when it is disabled, so Restart and Home resume time just by
 * deactivating the panel. The control buttons store the choice in UserData.userControl and call
 * PauseMenuData.SetData to redraw and save it.
 */
using UnityEngine;

public class PauseMenuListener : MonoBehaviour
{
	private PauseMenuData pauseMenuData;
	
	// Use this for initialization
	void Start ()
	{
		pauseMenuData = GetComponent<PauseMenuData>();
	}
	
	void OnEnable()
	{
		Time.timeScale = 0;
	}
	
	void OnDisable()
	{
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void Resume()
	{
		SoundManager.Instance.PlayButtonPressSound();
	}
	
	public void Restart()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		AllMenus.Instance.loading.SetActive(true);
		AllMenus.Instance.loading.GetComponent<LoadingScene>().LoadGamePlayScene();
		
		AdsManager.Instance.ShowFullScreenAd();
		
		gameObject.SetActive(false);
	}
	
	public void Home()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		GameManager.Instance.ReturnFromGame();
		
		AdsManager.Instance.ShowFullScreenAd();
		
		gameObject.SetActive(false);
	}
	
	public void ButtonsSelected()
	{
		UserData.userControl = 1;
		
		pauseMenuData.SetData();
		
		SoundManager.Instance.PlayButtonPressSound();
	}
	
	public void SteeringSelected()
	{
		UserData.userControl = 2;
		
		pauseMenuData.SetData();
		
		SoundManager.Instance.PlayButtonPressSound();
	}
	
	public void TiltSelected()
	{
		UserData.userControl = 3;
		
		pauseMenuData.SetData();
		
		SoundManager.Instance.PlayButtonPressSound();
	}
	
	public void Sound()
	{
		SoundManager.Instance.SetSound();
		// SetData then calls PauseGameSounds, which stops this music again; the music returns when
		// the panel closes and ResumeGameSounds runs.
		SoundManager.Instance.PlayGameBackgroundSound();
		
		pauseMenuData.SetData();
		
		SoundManager.Instance.PlayButtonPressSound();
		
		GoogleAnalytics.Client.SendEventHit ("PauseMenu", "Sound", "Selected", -1);
	}
}
