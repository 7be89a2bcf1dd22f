/*
 * Handles the episode menu buttons. Choosing an unlocked episode sets UserData.currentEpisode,
 * then opens the level menu or starts loading the gameplay scene, depending on
 * GameConstants.LevelMenuAdded. A locked episode 2 goes through BuyEpisode, which opens the shared
 * ConfirmMessage with this object as caller. Its Yes button sends "confirmed" back here, and
 * episodeToBuy carries the chosen index between the two calls.
 */
using UnityEngine;

public class EpisodeMenuListener : MonoBehaviour
{
	private EpisodeMenuData episodeData;
	/// <summary>
	/// Set by Episode2 before BuyEpisode and read later by confirmed, so it must not change while
	/// the confirmation dialog is open.
	/// </summary>
	int episodeToBuy = 0;
	
	// Use this for initialization
	void Start ()
	{
		episodeData = GetComponent<EpisodeMenuData>();
	}
	
	void OnEnable()
	{
		GoogleAnalytics.Client.SendScreenHit ("EPISODE MENU");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void Play()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		GoogleAnalytics.Client.SendEventHit ("Menu", "EpisodeMenu", "Play", -1);
	}
	
	public void Episode1()
	{
		UserData.currentEpisode = 0;
		
		if(GameConstants.LevelMenuAdded)
		{
			AllMenus.Instance.levelmenu.SetActive(true);
		}
		else
		{	
			// Without a level menu, play starts at the highest unlocked level; for example, an
			// unlockedLevel[0] of 3 starts level 3.
			UserData.currentLevel = UserData.unlockedLevel[UserData.currentEpisode];
			
			AllMenus.Instance.loading.GetComponent<LoadingScene>().LoadGamePlayScene();
			AllMenus.Instance.loading.SetActive(true);
		}
		
		gameObject.SetActive(false);
		
		SoundManager.Instance.PlayButtonPressSound();
		
		GoogleAnalytics.Client.SendEventHit ("Menu", "EpisodeMenu", "Episode1", -1);
	}
	
	public void Episode2()
	{
		if(UserData.unlockedEpisodes[1])
		{
			UserData.currentEpisode = 1;
			SoundManager.Instance.PlayButtonPressSound();
			
			if(GameConstants.LevelMenuAdded)
			{
				AllMenus.Instance.levelmenu.SetActive(true);
			}
			else
			{	
				UserData.currentLevel = UserData.unlockedLevel[UserData.currentEpisode];
				
				AllMenus.Instance.loading.GetComponent<LoadingScene>().LoadGamePlayScene();
				AllMenus.Instance.loading.SetActive(true);
			}
			

			gameObject.SetActive(false);
			
			GoogleAnalytics.Client.SendEventHit ("Menu", "EpisodeMenu", "Episode2", -1);
		}
		else
		{
			episodeToBuy = 1;
			BuyEpisode();
		}
	}
	
	public void Back()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		GoogleAnalytics.Client.SendEventHit ("Menu", "EpisodeMenu", "Back", -1);
	}
	
	void BuyEpisode()
	{
		// Coins are only compared here; the deduction and unlock happen in confirmed, after the
		// player accepts.
		if(UserData.totalCoins >= GameConstants.episodesPrices[episodeToBuy])
		{
			AllMenus.Instance.ConfirmationMessage.GetComponent<ConfirmMessage>().caller = gameObject;
			AllMenus.Instance.ConfirmationMessage.GetComponent<ConfirmMessage>().message = GameConstants.EpisodeUnlockMessage;
			
			AllMenus.Instance.ConfirmationMessage.SetActive(true);
		}
		else
		{
			AllMenus.Instance.PopupMsg.GetComponent<PopupMessage>().message = GameConstants.OutOfCoinMessage;
			AllMenus.Instance.PopupMsg.SetActive(true);
		}
		
		GoogleAnalytics.Client.SendEventHit ("Menu", "EpisodeMenu", "BuyEpisode" + episodeToBuy, -1);
	}
	
	public void confirmed()
	{
		UserData.totalCoins -= GameConstants.episodesPrices[episodeToBuy];
		
		UserData.unlockedEpisodes[episodeToBuy] = true;
		
		episodeData.SetData();
		UserData.Instance.SaveData();
		
		GoogleAnalytics.Client.SendEventHit ("Menu", "EpisodeMenu", "UnlockEpisode" + episodeToBuy, -1);
	}
}
