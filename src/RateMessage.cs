/*
 * A two-step rating popup: enabling it shows step1, and YES moves to step2. NO and RateUs set
 * UserData.isRated and save, while Later just closes the popup and leaves isRated untouched.
 */
using UnityEngine;

public class RateMessage : MonoBehaviour
{
	public GameObject step1;
	public GameObject step2;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnEnable() 
	{
		GoogleAnalytics.Client.SendScreenHit ("RATE US");
		
		// Reset on every enable so a reopened popup always starts at step1.
		step1.SetActive(true);
		step2.SetActive(false);
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void YES()
	{
		GoogleAnalytics.Client.SendEventHit ("Popup", "RateUs", "YES", -1);
		
		step1.SetActive(false);
		step2.SetActive(true);
	}
	
	public void NO()
	{
		GoogleAnalytics.Client.SendEventHit ("Popup", "RateUs", "NO", -1);
		
		UserData.isRated = true;
		
		step1.SetActive(false);
		step2.SetActive(false);
		gameObject.SetActive(false);
		
		UserData.Instance.SaveData();
	}
	
	public void RateUs()
	{
		GoogleAnalytics.Client.SendEventHit ("Popup", "RateUs", "RateNow", -1);
		
		UserData.isRated = true;
		
		// isRated is set before the store link opens and saved after the popup closes, so the
		// choice persists.
		Application.OpenURL(MetaData.ANDROID_RATEUS_LINK);
		
		gameObject.SetActive(false);
		
		UserData.Instance.SaveData();
	}
	
	public void Later()
	{
		GoogleAnalytics.Client.SendEventHit ("Popup", "RateUs", "Later", -1);
		
		gameObject.SetActive(false);
	}
}
