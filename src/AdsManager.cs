/*
 * Drives ads through AndroidAdMobController and Unity Ads. Two seconds after Start, unless
 * UserData.isAdsRemoved is set, SetAdsReady configures targeting, hooks the interstitial
 * callbacks, requests the first interstitial, creates a top banner and initializes Unity Ads.
 * Interstitials cycle through a ready flag: the loaded callback sets IsInterstisialsAdReady,
 * ShowFullScreenAd shows only while it is set, and the opened callback clears it and requests the
 * next one. ShowBanner also records in isAdsAvailable whether the banner had loaded, which
 * GameManager reads.
 */
using UnityEngine;

public class AdsManager : SingeltonBase<AdsManager> {

    /// <summary>
    /// Set by the loaded callback and cleared when an interstitial opens, so ShowFullScreenAd does
    /// nothing until a fresh one has loaded.
    /// </summary>
    private bool IsInterstisialsAdReady = false;
    private GoogleMobileAdBanner banner;
    [HideInInspector]
    public bool isAdsAvailable;
    private int counter;

    private void Start() {
        if(!UserData.isAdsRemoved)
            Invoke("SetAdsReady", 2.0f);
    }

    private void SetAdsReady() {
        SA_Singleton<AndroidAdMobController>.instance.Init(MetaData.BANNERS_AD_UNIT_ID);
        SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID(MetaData.INTERSTISIALS_AD_UNIT_ID);
        SA_Singleton<AndroidAdMobController>.instance.SetGender(GoogleGender.Male);
        SA_Singleton<AndroidAdMobController>.instance.AddKeyword("game");
        SA_Singleton<AndroidAdMobController>.instance.SetBirthday(1989, AndroidMonth.MARCH, 18);
        SA_Singleton<AndroidAdMobController>.instance.TagForChildDirectedTreatment(false);

        // Handlers are attached before the first interstitial request below, so that load reaches
        // OnInterstisialsLoaded.
        SA_Singleton<AndroidAdMobController>.instance.OnInterstitialLoaded += OnInterstisialsLoaded;
        SA_Singleton<AndroidAdMobController>.instance.OnInterstitialOpened += OnInterstisialsOpen;
        SA_Singleton<AndroidAdMobController>.instance.OnAdInAppRequest += OnInAppRequest;

        SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd();
        CreateBanner();
        UnityEngine.Advertisements.Advertisement.Initialize(MetaData.UNITY_VIDEO_AD_ID);
    }
	
    private void Update() {

    }

    public void LoadFullScreenAd() {
        if(!UserData.isAdsRemoved)
            SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
    }

    public void ShowFullScreenAd() {
        if(!UserData.isAdsRemoved && IsInterstisialsAdReady)
            SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
    }

    public void CreateBanner() {
        if(!UserData.isAdsRemoved)
            banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.BANNER);
    }

    public void ShowBanner() {
        if(banner != null) {
            banner.Show();
            // Availability is sampled once per ShowBanner call, not updated if the banner finishes
            // loading later.
            if(banner.IsLoaded) {
                isAdsAvailable = true;
            }
            else {
                isAdsAvailable = false;
            }
        }
    }

    public void HideBanner() {
        if(banner != null) {
            banner.Hide();
        }
    }

    private void OnInterstisialsLoaded() {
        IsInterstisialsAdReady = true;
    }

    private void OnInterstisialsOpen() {
        IsInterstisialsAdReady = false;
        // Requests the replacement at once, so a later ShowFullScreenAd can find one ready.
        LoadFullScreenAd();
    }

    private void OnInAppRequest(string productId) {
        AN_PoupsProxy.showMessage("In App Request", "In App Request for product Id: " + productId + " received");
        // Each in-app request from an ad is answered with RESOLUTION_SUCCESS after the popup; no
        // purchase is made here.
        SA_Singleton<AndroidAdMobController>.instance.RecordInAppResolution (GADInAppResolution.RESOLUTION_SUCCESS);
    }
}
