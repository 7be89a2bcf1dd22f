/*
 * Registers with OneSignal at start and handles notifications in a static callback: each one is
 * logged and sent to analytics, and for a notification that arrives while the app is not active, a
 * discount entry is parsed into the FreeCoin pref, otherwise an actionSelected entry is kept as
 * text.
 */
using UnityEngine;
using System.Collections.Generic;

public class PushNotificationManager : MonoBehaviour {
    static string extraMessage = null;
    public static bool gotFreeCoins;

    void Start() {
        gotFreeCoins = false;
        extraMessage = null;
        // Resets FreeCoin to 0 on each start, before Init, so a discount from an earlier session
        // is not carried over.
        PlayerPrefs.SetInt("FreeCoin", 0);
        OneSignal.Init(MetaData.ONE_SIGNAL_APP_ID, MetaData.GOOGLE_PROJECT_NUMBER, HandleNotification);
    }

    static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive) {
        print("GameControllerExample:HandleNotification");
        print(message);

        GoogleAnalytics.Client.SendEventHit("Notification",
                                                    "Receieved",
                                                    isActive.ToString(),
                                                    -1,
                                                    false);

        if(!isActive && additionalData != null) {
            if(additionalData.ContainsKey("discount")) {
                extraMessage = (string)additionalData["discount"];
                // discount must hold an integer string; e.g. "50" stores 50 in FreeCoin, and a
                // non-numeric value makes int.Parse throw.
                int discountCoin = int.Parse((string)additionalData["discount"]);
                PlayerPrefs.SetInt("FreeCoin", discountCoin);
            }
            else if(additionalData.ContainsKey("actionSelected")) {
                extraMessage = ("Pressed ButtonId: " + additionalData["actionSelected"]);
            }
        }
    }
}
