// Stand-ins for the outside services the game talks to: the analytics client (GoogleAnalytics),
// the Tapdaq ad network, the OneSignal push service and the engine's Windows Phone preview base
// (WPNFeaturePreview). Each prints what it is asked to do; none reaches a server.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalytics
{
    public static GoogleAnalytics Client { get; } = new GoogleAnalytics();
    public void SendScreenHit(string screenName) => Engine.Log("analytics: screen " + screenName);
    public void SendEventHit(string category, string action, string label = null, long value = -1, bool nonInteraction = false) =>
        Engine.Log("analytics: event " + category + "/" + action + (label == null ? "" : "/" + label));
}

public static class Tapdaq
{
    public static void ShowInterstitial() => Engine.Log("ads: tapdaq interstitial shown");
}

public static class OneSignal
{
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);
    static NotificationReceived received;

    public static void Init(string appId, string googleProjectNumber, NotificationReceived handler)
    {
        received = handler;
        Engine.Log("push: registered app '" + appId + "', project '" + googleProjectNumber + "'");
    }

    /// <summary>A notification arriving on the device; isActive is false when it was opened from the background.</summary>
    public static void Deliver(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        if (received == null) Engine.Log("push: nobody is registered for '" + message + "'");
        else received(message, additionalData, isActive);
    }
}

public class WPNFeaturePreview : MonoBehaviour { }
