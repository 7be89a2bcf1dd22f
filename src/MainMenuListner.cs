/*
 * Handles the main-menu buttons: it logs analytics, plays click sounds, toggles sound, and opens
 * the leaderboard, the ad-removal purchase and the more-games link; on enable it hides the banner
 * ad.
 */
using UnityEngine;

public class MainMenuListner : MonoBehaviour
{
	private MainMenuData mainMenuData;
	
	// Use this for initialization
	void Start ()
	{
		// Cached in Start and used by Sound and CancelTapDaq to refresh the menu, so both rely on
		// Start having run first.
		mainMenuData = GetComponent<MainMenuData>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnEnable()
	{
		AdsManager.Instance.HideBanner();
		
		GoogleAnalytics.Client.SendScreenHit ("MENU");
	}
	
	public void Play()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		GoogleAnalytics.Client.SendEventHit ("Menu", "MainMenu", "Play", -1);
	}
	
	public void Sound()
	{
		// Toggling first lets PlayMenuBackgroundSound and the click sound see the new setting;
		// turning sound off stops the music and plays no click.
		SoundManager.Instance.SetSound();
		SoundManager.Instance.PlayMenuBackgroundSound();
		
		mainMenuData.SetData();
		SoundManager.Instance.PlayButtonPressSound();
		
		GoogleAnalytics.Client.SendEventHit ("MainMenu", "Sound", "Selected", -1);
	}
	
	public void ShowLeaderBoard()
	{
		GooglePlayServicesManager.Instance.CallForShowLeaderBoard();
		
		GoogleAnalytics.Client.SendEventHit ("MainMenu", "LeaderBoard", "Selected", -1);
	}
	
	public void RemoveAd()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		InappManager.purchase("com.jallefen.climbup.pkg0");
		
		GoogleAnalytics.Client.SendEventHit ("MainMenu", "RemoveAds", "Selected", -1);
	}
	
	public void MoreGames()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		GoogleAnalytics.Client.SendEventHit ("MainMenu", "MoreGame", "Selected", -1);
		
		Application.OpenURL(MetaData.MORE_GAMES);
	}
	
	public void CancelTapDaq()
	{
		mainMenuData.TapDaqPopup.SetActive(false);
	}
}
