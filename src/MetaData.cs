/*
 * Gathers app-wide identity and store settings as constants and statics: game name, package id,
 * store and server links, leaderboard, achievement and push IDs, ad unit and video ad IDs, and the
 * in-app coin package amounts, prices and product keys.
 */
using UnityEngine;

public class MetaData : SingeltonBase<MetaData> {


	public const string GAME_NAME = "Polar Lion Sim";
	public const string PACKAGE = "com.mimeza.polar.lion.sim";
	public const int TOTALPACKAGES = 5;
	public const string REMOVE_AD_KEY = "com.jallefen.climbup.pkg0";
	public const float REMOVE_AD_PRICE =0.99f;
	public const string LEADERBOARD_NAME = "Couple Escape Free";
	public const string GIFT_ID  = "";
	public const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
	public const string INCREMENTAL_ACHIEVEMENT_ID = "";
	public const string GOOGLE_PROJECT_NUMBER = "YOUR_GOOGLE_PROJECT_NUMBER";
	public const string ONE_SIGNAL_APP_ID = "YOUR_ONESIGNAL_APP_ID";

	/// <summary>
	/// The cross-promotion image link is the server link with one extra query parameter.
	/// </summary>
	public const string SERVERLINK = "http://server.example/?pkg=com.mimeza.polar.lion.sim";
	public const string CROSS_PERMOTE_IMAGE_LINK = "http://server.example/?pkg=com.mimeza.polar.lion.sim&img=YES";
	public const string ANDROID_RATEUS_LINK = "market://details?id=com.mimeza.polar.lion.sim";
	public const string MORE_GAMES = "market://search?q=mimeza&c=apps";

	/// <summary>
	/// Ad unit IDs are static fields rather than constants, so they can be reassigned at runtime.
	/// </summary>
	public static string BANNERS_AD_UNIT_ID          ="YOUR_BANNER_AD_UNIT_ID";
	public static string INTERSTISIALS_AD_UNIT_ID    ="YOUR_INTERSTITIAL_AD_UNIT_ID";
	
	public static string UNITY_VIDEO_AD_ID           ="";
	public static string UNITY_VIDEO_AD_ZONE         ="";

	public static string TAPDAQ_APP_ID = "YOUR_TAPDAQ_APP_ID";
	public static string TAPDAQ_CLIENT_KEY = "YOUR_TAPDAQ_CLIENT_KEY";

	/// <summary>
	/// An instance field, unlike the other settings, so it is read through the singleton; it and
	/// the two static package arrays below each hold five entries, matching TOTALPACKAGES.
	/// </summary>
	public  int[]inappPackegesAmount =new int[]{ 200, 500, 800, 1000, 2000 };
	public static string CURRENCY_TYPE = "$";
	public static string[] inappPackagesPrices = new string[]{ "0.99", "1.49", "1.99", "2.49", "2.99" };
	public static string[] PACKAGE_KEYS = { "com.jallefen.climbup.pkg1", "com.jallefen.climbup.pkg2", "com.jallefen.climbup.pkg3", "com.jallefen.climbup.pkg4", "com.jallefen.climbup.pkg5"};

	// Use this for initialization
	void Start ()
	{
	    
	}

    // Update is called once per frame
    void Update ()
    {
	
	}
}
