using UnityEngine;

public class MainMenuData : MonoBehaviour
{
	public UILabel coinsLbl;
	public GameObject SoundON;
	public GameObject SoundOFF;
	
	public GameObject TapDaqPopup;
	public UI2DSprite TapDaqAd;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnEnable() 
	{
		#if UNITY_ANDROID
			Tapdaq.ShowInterstitial();
		#endif
		
		SetData();
	} 
	
	public void SetData()
	{
		coinsLbl.text = UserData.totalCoins.ToString();
		
		SoundON.SetActive(UserData.isSound);
		SoundOFF.SetActive(!UserData.isSound);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
