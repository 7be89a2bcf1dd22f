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
		SingeltonBase<SoundManager>.Instance.PlayButtonPressSound();
	}
	
	public void Restart()
	{
		SingeltonBase<SoundManager>.Instance.PlayButtonPressSound();
		
		SingeltonBase<AllMenus>.Instance.loading.SetActive(true);
		SingeltonBase<AllMenus>.Instance.loading.GetComponent<LoadingScene>().LoadGamePlayScene();
		
		SingeltonBase<AdsManager>.Instance.ShowFullScreenAd();
		
		gameObject.SetActive(false);
	}
	
	public void Home()
	{
		SingeltonBase<SoundManager>.Instance.PlayButtonPressSound();
		
		SingeltonBase<GameManager>.Instance.ReturnFromGame();
		
		SingeltonBase<AdsManager>.Instance.ShowFullScreenAd();
		
		gameObject.SetActive(false);
	}
	
	public void ButtonsSelected()
	{
		UserData.userControl = 1;
		
		pauseMenuData.SetData();
		
		SingeltonBase<SoundManager>.Instance.PlayButtonPressSound();
	}
	
	public void SteeringSelected()
	{
		UserData.userControl = 2;
		
		pauseMenuData.SetData();
		
		SingeltonBase<SoundManager>.Instance.PlayButtonPressSound();
	}
	
	public void TiltSelected()
	{
		UserData.userControl = 3;
		
		pauseMenuData.SetData();
		
		SingeltonBase<SoundManager>.Instance.PlayButtonPressSound();
	}
	
	public void Sound()
	{
		SingeltonBase<SoundManager>.Instance.SetSound();
		SingeltonBase<SoundManager>.Instance.PlayGameBackgroundSound();
		
		pauseMenuData.SetData();
		
		SingeltonBase<SoundManager>.Instance.PlayButtonPressSound();
		
		GoogleAnalytics.Client.SendEventHit ("PauseMenu", "Sound", "Selected", -1);
	}
}
