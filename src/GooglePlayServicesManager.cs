/*
 * Wraps Google Play Games calls through the GooglePlayConnection and GooglePlayManager singletons.
 * The public path is CallForShowLeaderBoard: it starts a connection when the state is not
 * STATE_CONNECTED, opens the leaderboard for MetaData.LEADERBOARD_ID and sends an analytics event.
 * The remaining members wrap achievements, gifts, account lookup, tokens and the advertising id,
 * plus result handlers that show their outcome in native popups or the log.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class GooglePlayServicesManager : SingeltonBase<GooglePlayServicesManager>
{
    public Texture2D GIFT_ICON;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnDestroy()
    {
    }

    private void init()
    {
        SA_Singleton<GooglePlayConnection>.instance.connect();          
    }

    public void CallForShowLeaderBoard()
    {
        // showLeaderBoard is called straight after connect() in the same call, with no wait on a
        // connection result.
        if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED) {
            init();
        }
        showLeaderBoard();
    }

    public void CallForSubmitScore()
    {
    }

    #region not used methods
    private void ConncetButtonPress()
    {
        Debug.Log("GooglePlayManager State  -> " + GooglePlayConnection.state);
        // Toggles: disconnects when connected, connects in any other state.
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            SA_Singleton<GooglePlayConnection>.instance.disconnect();
        }
        else
        {
            SA_Singleton<GooglePlayConnection>.instance.connect();
        }
    }
    private void GetAccs()
    {
        SA_Singleton<GooglePlayManager>.instance.RetrieveDeviceGoogleAccounts();
    }
    private void RetrieveToken()
    {
        SA_Singleton<GooglePlayManager>.instance.LoadToken();
    }
    private void showLeaderBoardsUI()
    {
        SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardsUI();
    }
    #endregion

    private void showLeaderBoard()
    {
        SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById(MetaData.LEADERBOARD_ID);
        GoogleAnalytics.Client.SendEventHit("LeaderBoard",
                                                        "Show",
                                                        "Selected",
                                                        -1,
                                                        false);
    }

    #region not used methods
    private void ResetBoard()
    {
        // Board data is read back right after the reset request.
        SA_Singleton<GooglePlayManager>.instance.ResetLeaderBoard(MetaData.LEADERBOARD_ID);
        UpdateBoardInfo();
    }
    private void showAchievementsUI()
    {
        SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
    }
    private void reportAchievement()
    {
        SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("achievement_simple_achievement_example");
    }
    private void incrementAchievement()
    {
        SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById("achievement_incremental_achievement_example", 1);
    }
    private void revealAchievement()
    {
        SA_Singleton<GooglePlayManager>.instance.RevealAchievement("achievement_hidden_achievement_example");
    }
    private void ResetAchievement()
    {

        SA_Singleton<GooglePlayManager>.instance.ResetAchievement("achievement_incremental_achievement_example");
        AN_PoupsProxy.showMessage("Reset Complete: ", "Reset Complete, but since this is feature for testing only, achievement data cache will be updated after next interaction with acheivment");
    }
    private void ResetAllAchievements()
    {
        SA_Singleton<GooglePlayManager>.instance.ResetAllAchievements();
        AN_PoupsProxy.showMessage("Reset Complete: ", "Reset Complete, but since this is feature for testing only, achievement data cache will be updated after next interaction with acheivment");
    }
    private void SendGiftRequest()
    {
        // Sends a gift request with GIFT_ICON as its picture.
        SA_Singleton<GooglePlayManager>.instance.SendGiftRequest(GPGameRequestType.TYPE_GIFT, 1, GIFT_ICON, "Here is some pie", "");
    }
    private void OpenInbox()
    {
        SA_Singleton<GooglePlayManager>.instance.ShowRequestsAccepDialog();
    }

    public void clearDefaultAccount()
    {
        SA_Singleton<GooglePlusAPI>.instance.ClearDefaultAccount();
    }

    public void RequestAdvertisingId()
    {
        // The handler removes itself when it runs, so a finished request leaves no handler
        // attached.
        GooglePlayUtils.ActionAdvertisingIdLoaded += ActionAdvertisingIdLoaded;
        SA_Singleton<GooglePlayUtils>.instance.GetAdvertisingId();
    }

    private void ActionAdvertisingIdLoaded(GP_AdvertisingIdLoadResult res)
    {
        // Unsubscribing first makes this handler run once per request.
        GooglePlayUtils.ActionAdvertisingIdLoaded -= ActionAdvertisingIdLoaded;

        if (res.IsSucceeded)
        {
            AndroidMessage.Create("Succeeded", "Advertising Id: " + res.id);
        }
        else
        {
            AndroidMessage.Create("Failed", "Advertising Id failed to loaed");
        }
    }
    #endregion

    private void OnAchievmnetsLoadedInfoListner()
    {
        GPAchievement acv = SA_Singleton<GooglePlayManager>.instance.GetAchievement("achievement_simple_achievement_example");
        if (acv != null)
        {
        }
    }

    private void UpdateBoardInfo()
    {
        GPLeaderBoard board = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard(MetaData.LEADERBOARD_ID);
        if (board != null) { 

        }
    }

    private void OnScoreUpdated()
    {
        // Refreshes board data after a score change.
        UpdateBoardInfo();
    }
    private void OnPlayerDisconnected()
    {
    }

    private void OnPlayerConnected()
    {
    }

    private void ActionConnectionResultReceived(GooglePlayConnectionResult result)
    {
        if (result.IsSuccess)
        {
            Debug.Log("Connected!");
        }
        else
        {
            Debug.Log("Cnnection failed with code: " + result.code.ToString());
        }
    }

    private void OnGiftResult(GooglePlayGiftRequestResult result)
    {
        AN_PoupsProxy.showMessage("Gfit Send Complete", "Gift Send Result: " + result.code.ToString());
    }

    private void OnPromtGiftDialogClose(AndroidDialogResult res)
    {
        // YES opens the dialog for pending requests; NO and any other result do nothing.
        switch (res)
        {
            case AndroidDialogResult.YES:
                SA_Singleton<GooglePlayManager>.instance.ShowRequestsAccepDialog();
                break;
            case AndroidDialogResult.NO:
                break;
        }
    }

    private void OnGameRequestAccepted(List<GPGameRequest> gifts)
    {
        // One popup per accepted request, showing its payload.
        foreach (GPGameRequest r in gifts)
        {
            AN_PoupsProxy.showMessage("Gfit Accepted", r.playload + " is excepted");
        }
    }

    private void ActionAvailableDeviceAccountsLoaded(List<string> accounts)
    {
        string str = "Device contains following google accounts:\n";
        // Builds the text from GooglePlayManager.deviceGoogleAccountList, one account per line.
        foreach (string s in SA_Singleton<GooglePlayManager>.instance.deviceGoogleAccountList)
        {
            str += s + "\n";
        }

        AndroidDialog.Create("Accounts Loaded", str, "Sign With Fitst one", "Do Nothing");
    }

    private void SighDialogComplete(AndroidDialogResult res)
    {
        if (res == AndroidDialogResult.YES)
        {
            // Signs in with the first listed account; needs deviceGoogleAccountList to be
            // non-empty.
            SA_Singleton<GooglePlayConnection>.instance.connect(SA_Singleton<GooglePlayManager>.instance.deviceGoogleAccountList[0]);
        }
    }

    private void ActionOAuthTokenLoaded(string token)
    {
        // Shows the loadedAuthToken held by GooglePlayManager.
        AN_PoupsProxy.showMessage("Token Loaded", SA_Singleton<GooglePlayManager>.instance.loadedAuthToken);
    }

}
