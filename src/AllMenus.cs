/*
 * Holds references to every menu panel and popup so other scripts can reach them through the
 * AllMenus singleton; panels are switched by toggling their active state, and Start opens the main
 * menu.
 */
using UnityEngine;

public class AllMenus : SingeltonBase<AllMenus> {

	public GameObject mainmenu;
	public GameObject vehiclemenu;
	public GameObject episodemenu;
	public GameObject levelmenu;
	public GameObject loading;
	public GameObject gameplayui;
	
	public GameObject pausemenu;
	
	public GameObject levelfail;
	public GameObject levelcomplete;
	
	public GameObject PopupMsg;
	public GameObject RatePopup;
	public GameObject ConfirmationMessage;
	
	[HideInInspector] public bool isReturnFromGamePlay =false;
	
	
	// Use this for initialization
	void Start () 
	{
		mainmenu.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Deactivates seven panels and leaves episodemenu, loading and the popups as they are, so
	/// LoadingScene.LoadMenuScene can activate its overlay first and then call this without hiding
	/// it.
	/// </summary>
	public void HideMenus()
	{
		
		
		mainmenu.SetActive(false);
		vehiclemenu.SetActive(false);
		gameplayui.SetActive(false);
		pausemenu.SetActive(false);
		levelmenu.SetActive(false);
		levelfail.SetActive(false);
		levelcomplete.SetActive(false);
	}
	
	public void showMenu()
	{
		if(isReturnFromGamePlay)
		{
			mainmenu.SetActive(false);
			episodemenu.SetActive(true);
			gameplayui.SetActive(false);
			pausemenu.SetActive(false);
			levelfail.SetActive(false);
			levelcomplete.SetActive(false);
			
		}
		else
		{
			mainmenu.SetActive(true);
		}
	}
}
