/*
 * Level-fail panel that logs the failure on enable and offers two choices: Continue hands control
 * to GameManager.ReturnFromGame, and Restart reloads the current episode's scene.
 */
using UnityEngine;

public class LevelFailListener : MonoBehaviour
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
		GoogleAnalytics.Client.SendEventHit ("LevelFail", "Episode" + UserData.currentEpisode, "Level" + UserData.currentLevel, -1);
	}
	
	public void Continue()
	{
		
		GoogleAnalytics.Client.SendEventHit ("LevelFail", "Continue", "Episode" + UserData.currentEpisode + "Level" + UserData.currentLevel, -1);
		
		SoundManager.Instance.PlayButtonPressSound();
		
		GameManager.Instance.ReturnFromGame();
		
		gameObject.SetActive(false);
	}
	
	public void Restart()
	{
		GoogleAnalytics.Client.SendEventHit ("LevelFail", "Restart", "Episode" + UserData.currentEpisode + "Level" + UserData.currentLevel, -1);
		
		SoundManager.Instance.PlayButtonPressSound();
		
		AllMenus.Instance.loading.SetActive(true);
		// currentLevel is left unchanged, so the same level is played again after the reload.
		AllMenus.Instance.loading.GetComponent<LoadingScene>().LoadGamePlayScene();

		gameObject.SetActive(false);
	}
}
