// Stand-in for the Android native plugin: its singletons, AdMob ads, popups, Google Play sign-in and
// leaderboards, and in-app billing. Ads and Google Play print what they do. Billing answers unpaid:
// no purchase goes through and the store lists nothing, unless test code sets the two seams below.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class SA_Singleton<T> where T : class, new()
{
    static T single;
    public static T instance => single ?? (single = new T());
}

public enum GoogleGender { Unknown, Male, Female }
public enum AndroidMonth { JANUARY = 1, FEBRUARY, MARCH, APRIL, MAY, JUNE, JULY, AUGUST, SEPTEMBER, OCTOBER, NOVEMBER, DECEMBER }
public enum GADBannerSize { BANNER, SMART_BANNER, MEDIUM_RECTANGLE, FULL_BANNER, LEADERBOARD }
public enum GADInAppResolution { RESOLUTION_SUCCESS, RESOLUTION_FAILURE, RESOLUTION_INVALID_PRODUCT, RESOLUTION_CANCELED }

public class GoogleMobileAdBanner
{
    public bool IsLoaded { get; } = true;
    public void Show() => Engine.Log("ads: banner shown");
    public void Hide() => Engine.Log("ads: banner hidden");
}

public class AndroidAdMobController
{
    bool interstitialLoaded;
    public event Action OnInterstitialLoaded;
    public event Action OnInterstitialOpened;
    public event Action<string> OnAdInAppRequest;

    public void Init(string bannersUnitId) => Engine.Log("ads: admob initialized, banner unit '" + bannersUnitId + "'");
    public void SetInterstisialsUnitID(string unitId) { }
    public void SetGender(GoogleGender gender) { }
    public void AddKeyword(string keyword) { }
    public void SetBirthday(int year, AndroidMonth month, int day) { }
    public void TagForChildDirectedTreatment(bool tag) { }
    public void RecordInAppResolution(GADInAppResolution resolution) { }
    public void StartInterstitialAd() => LoadInterstitialAd();

    public void LoadInterstitialAd()
    {
        interstitialLoaded = true;
        Engine.Log("ads: interstitial loaded");
        OnInterstitialLoaded?.Invoke();
    }

    public void ShowInterstitialAd()
    {
        if (!interstitialLoaded) return;
        interstitialLoaded = false;
        Engine.Log("ads: interstitial shown");
        OnInterstitialOpened?.Invoke();
    }

    public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
    {
        Engine.Log("ads: banner created " + anchor + " " + size);
        return new GoogleMobileAdBanner();
    }
}

public static class AN_PoupsProxy
{
    public static void showMessage(string title, string message) => Engine.Log("popup: " + title + ": " + message);
}

public class AndroidMessage
{
    public static AndroidMessage Create(string title, string message)
    {
        AN_PoupsProxy.showMessage(title, message);
        return new AndroidMessage();
    }
}

public enum AndroidDialogResult { YES, NO, CLOSED }

public class AndroidDialog
{
    public static AndroidDialog Create(string title, string message, string yes, string no)
    {
        AN_PoupsProxy.showMessage(title, message + " [" + yes + "] [" + no + "]");
        return new AndroidDialog();
    }
}

public enum GPConnectionState { STATE_UNCONFIGURED, STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }
public enum GPGameRequestType { TYPE_GIFT = 1, TYPE_WISH = 2 }
public class GPAchievement { }
public class GPLeaderBoard { }
public class GPGameRequest { public string playload; }
public class GooglePlayConnectionResult { public bool IsSuccess; public int code; }
public class GooglePlayGiftRequestResult { public int code; }
public class GP_AdvertisingIdLoadResult { public bool IsSucceeded; public string id; }

/// <summary>Google Play sign-in: a plain stand-in that connects when asked.</summary>
public class GooglePlayConnection
{
    public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;

    public void connect()
    {
        state = GPConnectionState.STATE_CONNECTED;
        Engine.Log("google play: connected");
    }

    public void connect(string accountName) => connect();

    public void disconnect()
    {
        state = GPConnectionState.STATE_DISCONNECTED;
        Engine.Log("google play: disconnected");
    }
}

public class GooglePlayManager
{
    public List<string> deviceGoogleAccountList = new List<string>();
    public string loadedAuthToken = "";

    public void ShowLeaderBoardById(string leaderboardId) => Engine.Log("google play: leaderboard " + leaderboardId);

    // Called only from the game's unused regions.
    public void ShowLeaderBoardsUI() { }
    public void ResetLeaderBoard(string leaderboardId) { }
    public GPLeaderBoard GetLeaderBoard(string leaderboardId) => null;
    public void ShowAchievementsUI() { }
    public void UnlockAchievement(string achievementName) { }
    public void IncrementAchievementById(string achievementId, int numsteps) { }
    public void RevealAchievement(string achievementName) { }
    public void ResetAchievement(string achievementId) { }
    public void ResetAllAchievements() { }
    public GPAchievement GetAchievement(string achievementId) => null;
    public void SendGiftRequest(GPGameRequestType type, int requestLifetimeDays, Texture2D icon, string description, string playload) { }
    public void ShowRequestsAccepDialog() { }
    public void RetrieveDeviceGoogleAccounts() { }
    public void LoadToken() { }
}

public class GooglePlusAPI { public void ClearDefaultAccount() { } }

public class GooglePlayUtils
{
    public static event Action<GP_AdvertisingIdLoadResult> ActionAdvertisingIdLoaded;
    public void GetAdvertisingId() => ActionAdvertisingIdLoaded?.Invoke(new GP_AdvertisingIdLoadResult());
}

public class GoogleProductTemplate
{
    public string SKU;
    public string title;
    public string price;
}

public class GooglePurchaseTemplate { public string SKU; }

public class AndroidInventory
{
    public List<GoogleProductTemplate> products = new List<GoogleProductTemplate>();
    public List<GooglePurchaseTemplate> purchases = new List<GooglePurchaseTemplate>();
    public bool IsProductPurchased(string SKU) => purchases.Any(p => p.SKU == SKU);
}

public class AndroidInAppPurchaseManager
{
    /// <summary>Seam for tests: whether the store takes payment for a product. Unpaid unless test code says so.</summary>
    public static Func<string, bool> PaymentGoesThrough = sku => false;
    /// <summary>Seam for tests: the products the store lists when it loads. None unless test code adds them.</summary>
    public static readonly List<GoogleProductTemplate> Listed = new List<GoogleProductTemplate>();

    readonly List<string> requested = new List<string>();
    public AndroidInventory inventory = new AndroidInventory();
    public event Action<GooglePurchaseTemplate> ActionProductPurchased;
    public event Action<GooglePurchaseTemplate> ActionProductConsumed;
    public event Action ActionStoreLoaded;

    public void addProduct(string SKU) => requested.Add(SKU);

    public void loadStore()
    {
        inventory.products = Listed.Where(p => requested.Contains(p.SKU)).ToList();
        Engine.Log("billing: store loaded, " + inventory.products.Count + " products listed");
        ActionStoreLoaded?.Invoke();
    }

    public void purchase(string SKU)
    {
        if (!PaymentGoesThrough(SKU))
        {
            Engine.Log("billing: purchase of " + SKU + " not paid");
            return;
        }
        var bought = new GooglePurchaseTemplate { SKU = SKU };
        inventory.purchases.Add(bought);
        Engine.Log("billing: purchased " + SKU);
        ActionProductPurchased?.Invoke(bought);
    }

    public void consume(string SKU)
    {
        var owned = inventory.purchases.FirstOrDefault(p => p.SKU == SKU);
        if (owned == null) return;
        inventory.purchases.Remove(owned);
        Engine.Log("billing: consumed " + SKU);
        ActionProductConsumed?.Invoke(owned);
    }
}
