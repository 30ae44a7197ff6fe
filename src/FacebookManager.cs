using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

public class FacebookManager : MonoBehaviour
{

    /// <summary>
    /// Each Awake overwrites this, so it refers to the most recently awakened instance.
    /// </summary>
    public static FacebookManager instance = null;

    void Awake()
    {

        instance = this;
        // Init is skipped when the SDK is already up; only the activation is recorded then.
        if (!FB.IsInitialized)
        {
            FB.Init(InitCallback, OnHideUnity);
        }
        else
        {
            FB.ActivateApp();
        }
    }

    private void InitCallback()
    {
        // Initialization is checked again here because ActivateApp needs an initialized SDK.
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        } else
        {
            Debug.Log("Failed to Initialize the Facebook SDK");
        }
    }

    public void FBLogin()
    {
        var perms = new List<string>() { "public_profile", "email" };
        FB.LogInWithReadPermissions(perms, AuthCallback);
    }

    private void AuthCallback(ILoginResult result)
    {
        // Any outcome where no user is logged in takes the else branch.
        if (FB.IsLoggedIn)
        {
            // AccessToken class will have session details
            AccessToken aToken = AccessToken.CurrentAccessToken;
            // Print current access token's User ID
            Debug.Log("FB UID: " + aToken.UserId);
            // Print current access token's granted permissions
            foreach (string perm in aToken.Permissions)
            {
                Debug.Log("FB PERM: " + perm);
            }
        }
        else
        {
            Debug.Log("User cancelled login");
        }
    }

    private void OnHideUnity(bool isGameShown)
    {
        // A time scale of 0 freezes scaled time while the overlay covers the game. Resuming always
        // sets 1, whatever the scale was before the pause.
        if (!isGameShown)
        {
            // Pause the game - we will need to hide
            Time.timeScale = 0;
        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

}
