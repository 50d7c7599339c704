/*
 * Runs the pause, escape and game-over controls of a Unity scene and shows Google Mobile Ads
 * banner and interstitial ads. Start requests a bottom banner, which is shown once its load event
 * fires and destroyed with this object. It also requests an interstitial, which pausing, returning
 * to the menu and exiting try to show. Pausing sets Time.timeScale to 0 and mutes AudioListener,
 * while Resume, Menu and ReStart set both back to 1. The game-over buttons, escape buttons and
 * pause toggles are shown or hidden to match each state.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UiManager1 : MonoBehaviour
{
    /// <summary>
    /// True while the game is paused through ToggleSound; Resume clears it.
    /// </summary>
    public bool toggle;

    Music music;
    
    public Button[] gameoverbuttons;

    private Vector3 originalPos;

    public Toggle[] togglepause;
    public Button[] EscapeButtons;

    /// <summary>
    /// Static so that the static ShowInterstitial can reach it; each RequestInterstitial call
    /// replaces the ad stored here.
    /// </summary>
    public static InterstitialAd interstitial;

    private BannerView bannerView; 
    // Start is called before the first frame update
    void Start()
    {
        RequestBanner();
        RequestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
        //Escape Menu
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            

            // Pauses only from normal speed; unlike ToggleSound, the audio is not muted here.
            if (Time.timeScale == 1f)
            {
                Time.timeScale = 0f;
            }

            foreach (Button button in gameoverbuttons)
            {
                button.gameObject.SetActive(false);
            }

            foreach (Button button in EscapeButtons)
            {
                button.gameObject.SetActive(true);

            }
            
            foreach (Toggle toggle in togglepause)
            {
                toggle.gameObject.SetActive(false);

            }
 
        }
    }

    public void ToggleSound()
    {
        // Each call flips the flag. True pauses only when timeScale is 1, and false resumes only
        // when it is 0, so a timeScale of 0.5 changes nothing.
        toggle = !toggle;

        // Game is paused when toggle is true 
        if (toggle == true)
        {
            if (Time.timeScale == 1f)
            {
                Time.timeScale = 0f;
                AudioListener.volume = 0;
                
                // The interstitial is shown only when entering the pause, not when leaving it.
                ShowInterstitial();
            }

        }

        else
        {
            if (Time.timeScale == 0)
            {
                Time.timeScale = 1f;
                AudioListener.volume = 1f;

            }

        }
    }

    public void GameOverActivated()
    {
        
        foreach (Button button in gameoverbuttons)
        {
            button.gameObject.SetActive(true);
        }
        
        foreach (Toggle toggle in togglepause)
        {
            toggle.gameObject.SetActive(false);
        }

        StartCoroutine(WaitOneSecond());


    }

    IEnumerator WaitOneSecond()
    {
        yield return new WaitForSeconds(1f);
    }

    public void RequestInterstitial()

    {

        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";



        // Initialize an InterstitialAd.

        interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.

        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.

        interstitial.LoadAd(request);



    }



    public static void ShowInterstitial()

    {

        // An interstitial that has not finished loading is skipped, not queued to show later.
        if (interstitial.IsLoaded())

        {

            interstitial.Show();

        }



    }

    public void RequestBanner()

    {

        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();

        bannerView.LoadAd(request);

        // The handler shows the banner once its load completes.
        bannerView.OnAdLoaded += HandleOnAdLoaded;



    }



    private void HandleOnAdLoaded(object sender, System.EventArgs args)

    {

        bannerView.Show();

    }

    void OnDestroy()
    {
        bannerView.Destroy();
    }
    
    

    public void ShowAdUnity()
    {
        ShowInterstitial();
    }

    #region Button Commands

    public void Menu()
    {
        if(Time.timeScale == 0f)
        {
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
        }
        SceneManager.LoadScene("start");
        // LoadScene takes effect later in the frame, so this call still runs.
        ShowInterstitial();
        
        
        

    }

    public void ReStart()
    {

        if(Time.timeScale == 0f)
        {
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
        }

        // Loads a new interstitial into the static field before the play scene reloads.
        RequestInterstitial();
        SceneManager.LoadScene("play");
        
    }

    public void Exit()
    {
        ShowInterstitial();
        Application.Quit();
    }

    public void Resume()
    {
        if(Time.timeScale == 0f)
        {
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
            // Cleared so that the next ToggleSound call pauses again instead of resuming.
            toggle = false;
        }

        foreach (Button button in EscapeButtons)
        {
            button.gameObject.SetActive(false);
        }

        // This loop variable hides the toggle field, so only the Toggle objects are changed here.
        foreach (Toggle toggle in togglepause)
        {
            toggle.gameObject.SetActive(true);
        }
    }
    
    #endregion
}
