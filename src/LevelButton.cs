/*
 * A level-select button that hides itself when LevelNo is past the episode's level count, and
 * shows its lock unless LevelNo is at or below the current episode's unlocked level.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour
{
	public int LevelNo;
	public GameObject LockIcon;
	private bool isUnlocked=false;
	
	// Use this for initialization
	void Start ()
	{
		if(GameConstants.totalLevelPerEpisode <= LevelNo)
		{
			gameObject.SetActive(false);
		}
	}
	
	void OnEnable()
	{
		// Rechecked on every enable so the lock follows the current episode; with an unlockedLevel
		// of 2, buttons 0 to 2 are playable.
		if(LevelNo <= UserData.unlockedLevel[UserData.currentEpisode])
		{
			isUnlocked = true;
			LockIcon.SetActive(false);
		}
		else
		{
			isUnlocked = false;
			LockIcon.SetActive(true);
		}
	}
	
	
	public void PlayLevel()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		if(isUnlocked)
		{
			UserData.currentLevel = LevelNo;
			
			AllMenus.Instance.loading.GetComponent<LoadingScene>().LoadGamePlayScene();
			AllMenus.Instance.loading.SetActive(true);
			AllMenus.Instance.levelmenu.SetActive(false);
			
			GoogleAnalytics.Client.SendEventHit ("Menu", "LevelMenu", "Episode" + UserData.currentEpisode + "Level" + LevelNo, -1);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
