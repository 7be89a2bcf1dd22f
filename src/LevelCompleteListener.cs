/*
 * Logs the completed level on enable; Continue moves to the next level and loads its scene while a
 * full-screen ad is shown.
 */
using UnityEngine;

public class LevelCompleteListener : MonoBehaviour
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
		GoogleAnalytics.Client.SendEventHit ("LevelComplete", "Episode" + UserData.currentEpisode, "Level" + UserData.currentLevel, -1);
	}
	
	public void Continue()
	{
		UserData.currentLevel++;
		// Past the last level, play wraps to level 0 of the other episode: with 10 levels, level 9
		// becomes 10, which resets to 0 and switches episode 0 to 1 or 1 to 0.
		if(UserData.currentLevel == GameConstants.totalLevelPerEpisode)
		{
			UserData.currentLevel = 0;
			
			if(UserData.currentEpisode == 0)
			{
				UserData.currentEpisode = 1;
			}
			else
			{
				UserData.currentEpisode = 0;
			}
		}
		
		SoundManager.Instance.PlayButtonPressSound();
		
		AllMenus.Instance.loading.SetActive(true);
		AllMenus.Instance.loading.GetComponent<LoadingScene>().LoadGamePlayScene();
		
		AdsManager.Instance.ShowFullScreenAd();
		
		gameObject.SetActive(false);
	}
}
