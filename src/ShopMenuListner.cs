/*
 * Fills the shop's coin count and package labels from MetaData once at Start, and starts an in-app
 * purchase for the chosen package.
 */
using UnityEngine;

public class ShopMenuListner : MonoBehaviour
{
	public UILabel totalCoins;
	
	public UILabel[] packagePrices = new UILabel[MetaData.TOTALPACKAGES];
	public UILabel[] packageAmount = new UILabel[MetaData.TOTALPACKAGES];
	
	// Use this for initialization
	void Start ()
	{
		GoogleAnalytics.Client.SendScreenHit ("SHOP");
		InitData();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void InitData()
	{
		totalCoins.text = UserData.totalCoins.ToString();
		
		// Every label slot below TOTALPACKAGES must be assigned, or the loop stops on a null
		// label.
		for(int i = 0 ; i < MetaData.TOTALPACKAGES ; i++)
		{
			packagePrices[i].text = MetaData.inappPackagesPrices[i];
			packageAmount[i].text = "+" + MetaData.Instance.inappPackegesAmount[i].ToString();
		}
	}
	
	public void HideShop()
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		GoogleAnalytics.Client.SendEventHit ("Shop", "Hide", "Selected", -1);
	}
	
	public void PurchaseCoins(string packageNo)
	{
		SoundManager.Instance.PlayButtonPressSound();
		
		// packageNo is the button's string argument parsed as an index into PACKAGE_KEYS, so "2"
		// buys the third key; non-numeric text makes int.Parse throw.
		InappManager.purchase(MetaData.PACKAGE_KEYS[int.Parse(packageNo)]);
		
		GoogleAnalytics.Client.SendEventHit ("Shop", "Buy", "pkg" + packageNo, -1);
	}
}
