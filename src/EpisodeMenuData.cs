using UnityEngine;

public class EpisodeMenuData : MonoBehaviour {
	
	public UILabel coinsLbl;
	
	public UILabel episode1unlockedlevel;
	public UILabel episode2unlockedlevel;
	public UILabel episode2PriceLbl;
	
	public GameObject episode2Lock;
	
	void OnEnable() 
	{
		SetData();
		#if UNITY_ANDROID
			Tapdaq.ShowInterstitial();
		#endif
	}
	
	public void SetData() 
	{
		coinsLbl.text = UserData.totalCoins.ToString();
		
		episode2PriceLbl.text = "$"+ GameConstants.episodesPrices[1];
		
		if(!UserData.unlockedEpisodes[1])
		{
			episode2Lock.SetActive(true);
			episode2PriceLbl.gameObject.SetActive(true);
			episode2unlockedlevel.gameObject.SetActive(false);
		}
		else
		{
			episode2Lock.SetActive(false);
			episode2PriceLbl.gameObject.SetActive(false);
			episode2unlockedlevel.gameObject.SetActive(true);
		}
		
		if(GameConstants.LevelMenuAdded)
		{
			episode1unlockedlevel.gameObject.SetActive(false);
			episode2unlockedlevel.gameObject.SetActive(false);
		}
		else
		{
			episode1unlockedlevel.text = "Level " + (UserData.unlockedLevel[0] + 1).ToString();
			episode2unlockedlevel.text = "Level " + (UserData.unlockedLevel[1] + 1).ToString();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
