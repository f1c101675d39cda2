// Stand-in for Stan's Assets' Android Native plug-in: Google Play sign-in, Google Cloud Messaging
// push, the native popup and status bar. There are no Google Play services here: the player
// never connects or signs in, and the device never registers for push. Popups are logged.
using System;
using UnityEngine;

public class GooglePlayConnectionResult
{
    public bool IsSuccess { get; private set; }
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
    public static Action<GooglePlayConnectionResult> ActionConnectionResultReceived;
    public static GPConnectionState state { get; private set; }

    /// <summary>Tries to sign in; without Google Play services the attempt fails.</summary>
    public void connect()
    {
        state = GPConnectionState.STATE_DISCONNECTED;
        if (ActionConnectionResultReceived != null) ActionConnectionResultReceived(new GooglePlayConnectionResult());
    }

    public void disconnect() { state = GPConnectionState.STATE_DISCONNECTED; }
}

public class GooglePlayerTemplate
{
    public string playerId { get; private set; }
}

public class GooglePlayResult { }

public class GP_GamesResult : GooglePlayResult
{
    public string achievementId;
    public string message;
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
    public static Action<string> ActionOAuthTokenLoaded;
    /// <summary>Null: nobody is signed in.</summary>
    public GooglePlayerTemplate player { get; private set; }
    public string loadedAuthToken { get; private set; }

    /// <summary>Nobody is signed in, so there is no token to load.</summary>
    public void LoadToken() { }
}

public class GCMRegistrationResult
{
    public string RegistrationDeviceId { get; private set; }
    public bool isSuccess { get { return RegistrationDeviceId != null; } }
    public bool isFailure { get { return !isSuccess; } }
}

public class GoogleCloudMessageService : SA_Singleton<GoogleCloudMessageService>
{
    public static Action<GCMRegistrationResult> ActionCMDRegistrationResult;
    public static Action<string> ActionCouldMessageLoaded;

    public void InitPushNotifications() { }

    /// <summary>Registration fails: there is no push service to register with.</summary>
    public void RgisterDevice()
    {
        if (ActionCMDRegistrationResult != null) ActionCMDRegistrationResult(new GCMRegistrationResult());
    }

    /// <summary>No message ever arrives, so there is none to load or remove.</summary>
    public void LoadLastMessage() { }
    public void RemoveLastMessageInfo() { }
}

public static class SA_StatusBar
{
    public static string text { get; set; }
}

public static class AN_PoupsProxy
{
    public static void showMessage(string title, string message) { Debug.Log(title + ": " + message); }
}
