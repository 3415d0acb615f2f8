/*
 * Runs the back-key dialogs on scene index 1 and removes ad objects once the "RemoveAds"
 * preference is 1. Pressing Escape disables the listed buttons and opens the rate-us dialog until
 * GoToPlayStore records a rating; after that it opens the exit dialog. Each Show method activates
 * one of the three dialogs and hides the other two, and CloseDialog hides all three and re-enables
 * the buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DialogHandler : MonoBehaviour
{
    public GameObject ExitDialog, RateUsDialog, adFreeDialog, ScreenOn;
    public GameObject[] ButtonsToDeactivate;

    void Start()
    {
        if (ProjectManager.activeInScene != null)
            ProjectManager.activeInScene.ActivateThisObject(true);

        // With ads removed, the banner is destroyed through the AdMob object and the named ad
        // objects are removed from the scene.
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().DestroyBanner();
            Destroy(GameObject.Find("ad-free"));
            Destroy(GameObject.Find("Canvas Potrait"));
            Destroy(GameObject.Find("Check Links"));
            // Runs for i = 1 to 6, removing the objects named Banner1 through Banner6.
            for (int i = 1; i < 7; i++)
                Destroy(GameObject.Find("Banner" + i));
        }
    }

    void Update()
    {
        // Reacts only when the key is released, while AppController.isDialogue is false and the
        // loaded level index is 1.
        if (!AppController.isDialogue && Input.GetKeyUp(KeyCode.Escape) && Application.loadedLevel == 1)
        {
            Enable_Disable_Buttons(false);
            // "RateUs" stays 0 until GoToPlayStore sets it to 1, so until then every Escape press
            // shows the rate prompt.
            if (PlayerPrefs.GetInt("RateUs") == 0)
                ShowRateUsDialog();
            else
                ShowExitDialog();
        }
    }

    void CloseDialog()
    {
        // ScreenOn is optional and is only reactivated when it is assigned.
        if (ScreenOn != null) ScreenOn.SetActive(true);
        Enable_Disable_Buttons(true);
        ExitDialog.SetActive(false);
        RateUsDialog.SetActive(false);
        adFreeDialog.SetActive(false);
    }
    void ExitApplication()
    {
        Application.Quit();
    }
    void ShowExitDialog()
    {
        ExitDialog.SetActive(true);
        adFreeDialog.SetActive(false);
        RateUsDialog.SetActive(false);
    }
    void ShowRateUsDialog()
    {
        Enable_Disable_Buttons(false);
        ExitDialog.SetActive(false);
        adFreeDialog.SetActive(false);
        RateUsDialog.SetActive(true);
    }
    public void ShowAdFreeDialog()
    {
        Enable_Disable_Buttons(false);
        ExitDialog.SetActive(false);
        RateUsDialog.SetActive(false);
        adFreeDialog.SetActive(true);
    }
    void GoToPlayStore()
    {
        // Acts only once: after "RateUs" becomes 1, later calls do nothing.
        if (PlayerPrefs.GetInt("RateUs") == 0)
        {
            Debug.LogError("Going To PlayStore");
            PlayerPrefs.SetInt("RateUs", 1);
            CloseDialog();
            Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
        }
    }

    void OpenURL()
    {
        Application.OpenURL(GetLink.myRatingUrl);
    }

    void PlayButton()
    {
        Application.LoadLevel(2);
    }

    public void Enable_Disable_Buttons(bool value)
    {
        foreach (var button in ButtonsToDeactivate)
        {
            // If a button has a BoxCollider, the collider is toggled instead of the UI Button
            // component.
            if (button.transform.GetComponent<BoxCollider>() != null)
                button.transform.GetComponent<BoxCollider>().enabled = value;
            else
                button.transform.GetComponent<Button>().enabled = value;
        }
    }

    public void PrivacyPolicy()
    {
        Application.OpenURL("https://publisher.example/rock-paper-scissors-privacy-policy");
    }
}
