/*
 * Runs a level's HUD and flow. Awake fades in, clears the pause flag and time scale, reads the
 * current and furthest unlocked part for scene 1 or 2 from PlayerPrefs, and shows that part's
 * object. Each frame, Update passes the scope slider to the gun's zoom and writes the ammo count.
 * Public handlers start play, fire, zoom, pause and resume, or load scenes. The complete and
 * failed handlers clear gameui, set isPause, freeze time on some scenes, store progress and may
 * request a video ad.
 */
using UnityEngine.UI;
using UnityEngine;

public class UIController : MonoBehaviour {
    public GameObject Canvas;
    public GameObject fade;
    public GameObject showCamUI;

    public GameObject BasicInput;
    public GameObject SnowMobileUI;
    public GameObject OnFootUI;
    public GameObject DriveMobUI;
    public GameObject ScopeZoomSlider;
    public GameObject ScopeTexture;
    public GameObject FireButton;
    public GameObject FPSInput;

    public GameObject InGameUI;
    public GameObject PauseUI;
    public GameObject LevelCompleteP;
    public GameObject LevelFailedP;

    /// <summary>
    /// Static, so other code can read it without a reference. Awake, PauseGame, ResumeGame and the
    /// end panels write it.
    /// </summary>
    public static bool isPause;

    public GameObject AmmoText;
    public GameObject Gun;

    public GameObject EnemyAlertedText;

    public GameObject HealthBar;

    /// <summary>
    /// One-based part index within the loaded level. It also indexes Level11Parts.
    /// </summary>
    public int currentScenePart;
    /// <summary>
    /// MaxSceneOne and MaxSceneTwo hold the furthest unlocked part for scenes 1 and 2.
    /// </summary>
    public int MaxSceneOne;
    public int MaxSceneTwo;

    /// <summary>
    /// Once false, Update turns InGameUI off every frame, so nothing else can keep it shown.
    /// </summary>
    public bool gameui;

    public int leveltoload;
    /// <summary>
    /// Awake sets it false and StartGame sets it true.
    /// </summary>
    public static bool gamestart;

    public GameObject firesniper;
    public GameObject firearcher;
    public GameObject[] Level11Parts;

	void Awake () {
// 		Scene's Fade In
        gameui = true;
        gamestart = false;
        fade.GetComponent<EasyTween>().OpenCloseObjectAnimation();

        isPause = false;
        // Time.timeScale carries over between scene loads, and the pause and end panels set it to
        // 0, so it is reset here.
        Time.timeScale = 1;

        //		Check the number of scene sections unlocked
        //		Level 1
        if (Application.loadedLevel == 1)
        {
            // A missing key falls back to part 1.
            MaxSceneOne = PlayerPrefs.GetInt("MaxSceneOne",1);
            currentScenePart = PlayerPrefs.GetInt("CurrentSceneOne",1);
            Debug.Log("Level 1 Part :"+ currentScenePart);
            Debug.Log("Max Parts Unlocked "+ MaxSceneOne);
        }
        
        //		Level 2
        if (Application.loadedLevel == 2)
        {
            MaxSceneTwo = PlayerPrefs.GetInt("MaxSceneTwo", 1);
            currentScenePart = PlayerPrefs.GetInt("CurrentSceneTwo", 1);
            Debug.Log("Max Parts Unlocked " + MaxSceneTwo);
            Debug.Log("Level 2 Part :" + currentScenePart);
        }        

        //Activate Specified Level 1.1 part
         ActivateLvl11Part();

    }

    // Update is called once per frame
    void Update () {
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            // The cast truncates the slider value, so 2.7 becomes zoom level 2.
            FPSInput.GetComponent<FPSInputController>().gunHanddle.ZoomAdjust(
                (int)ScopeZoomSlider.GetComponent<Slider>().value);
            // Shows rounds loaded over clip, for example "5/30".
            AmmoText.GetComponent<Text>().text = Gun.GetComponent<Gun>().AmmoIn + "/" + Gun.GetComponent<Gun>().Clip;
        }

        if (!gameui)
        {
            InGameUI.SetActive(false);
        }
    }

    public void StartGame()
    {
        showCamUI.SetActive(false);

        InGameUI.SetActive(true);
        // Gun number 4 gets the archer fire control, and every other gun gets the sniper one.
        if (weaponselection.gunumber == 4)
        {
            firearcher.SetActive(true);
            firesniper.SetActive(false);
        }
        else
        {
            firearcher.SetActive(false);
            firesniper.SetActive(true);
        }
        gamestart = true;
        GameObject.Find("LevelCam").SetActive(false);

		//Activates Enemy Animations
        if (GameObject.Find("GameManager").GetComponent<GameManager>().map1Part == 20)
        {
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("Enemy"))
                go.GetComponent<carmove>().enabled = true;
        }
    }

    public void ActivateLvl11Part()
    {
        // Part 1 maps to element 0, so the array needs at least currentScenePart entries.
        Level11Parts[currentScenePart - 1].SetActive(true);
    }

    public void ScopeToggle()
    {
        // For guns other than 4, each call flips both the gun's zoom and the slider's visibility,
        // so two calls restore the original state.
        if (weaponselection.gunumber != 4)
        {
            FPSInput.GetComponent<FPSInputController>().gunHanddle.Zoom();
            if (!ScopeZoomSlider.activeSelf)
            {
                ScopeZoomSlider.SetActive(true);
            }
            else
            {
                ScopeZoomSlider.SetActive(false);
            }
        }
        else
        {
            // Gun 4 passes the request to InputControl on "FPS Player", and does nothing if that
            // object is not found.
            if (GameObject.Find("FPS Player") != null)
            {
                GameObject.Find("FPS Player").GetComponent<InputControl>().zoomdown();
            }
        }
    }

    public void Fire()
    {
        FPSInput.GetComponent<FPSInputController>().gunHanddle.Shoot();
        // A shot alerts no one on parts 11 to 13. On part 15 enemies wake after 1 second, and on
        // other parts after 2. Invoke delays follow scaled time.
        if (GameObject.Find("GameManager").GetComponent<GameManager>().map1Part != 12 && GameObject.Find("GameManager").GetComponent<GameManager>().map1Part != 11 && GameObject.Find("GameManager").GetComponent<GameManager>().map1Part != 13)
        {
            if (GameObject.Find("GameManager").GetComponent<GameManager>().map1Part == 15)
            {
                Invoke("EnemyInvoke", 1);

            }
            else
            {
                Invoke("EnemyInvoke", 2);
            }
        }
        
    }

    public void EnemyInvoke()
    {
        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Enemy"))
        {
            // Dead enemies stay still. Living ones get carmove enabled and animalMove, where
            // present, disabled.
            if (!go.GetComponent<carmove>().isdead) {
                go.GetComponent<carmove>().enabled = true;
                if (go.GetComponent<animalMove>() != null)
                {
                    go.GetComponent<animalMove>().enabled = false;
                }

            }
        }
    }

    /// <summary>
    /// firedown and fireup pass a press and its release on to the player's InputControl.
    /// </summary>
    public void firedown()
    {
        GameObject.Find("FPS Player").GetComponent<InputControl>().firedown();
    }

    public void fireup()
    {
        GameObject.Find("FPS Player").GetComponent<InputControl>().fireup();
    }


    public void ShowLevelComplete()
    {
        Canvas.SetActive(true);
        gameui = false;
        Debug.Log("UIDisable");
        LevelCompleteP.SetActive(true);
        isPause = true;
        // Only scene 1 freezes time here, while ShowLevelFailed freezes both scenes 1 and 2.
        if (Application.loadedLevel == 1)
        {
            Time.timeScale = 0;
        }

        // Unlocks only when finishing the furthest unlocked part of this level (MaxSceneOne on
        // level 1, MaxSceneTwo on level 2). With 3 unlocked, finishing part 3 stores 4, while
        // replaying part 2 stores nothing. Part 20 never writes.
        if (Application.loadedLevel == 2) {
            if (currentScenePart != 20 && currentScenePart >= MaxSceneTwo) {
                PlayerPrefs.SetInt("MaxSceneTwo",currentScenePart + 1);
            }
        }
        else if (currentScenePart != 20 && currentScenePart >= MaxSceneOne) {
            PlayerPrefs.SetInt("MaxSceneOne",currentScenePart + 1);
        }

        // This calls the same toggle as the zoom button, so it flips the current zoom and slider
        // state.
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            ScopeToggle();
        }
        // GetInt returns 0 for a missing key, so the video is requested unless "addstrue" has been
        // set to 1.
        if (PlayerPrefs.GetInt("addstrue") != 1)
        {
            GameObject.Find("UnityAds").SendMessage("ShowUnityVideo");
        }

    }
    public void unity()
    {

    }
    public void ShowLevelFailed()
    {
        Canvas.SetActive(true);
        gameui = false;
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            ScopeToggle();
        }
        LevelFailedP.SetActive(true);
        isPause = true;
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            Time.timeScale = 0;
        }

        if (PlayerPrefs.GetInt("addstrue") != 1)
        {
            GameObject.Find("UnityAds").SendMessage("ShowUnityVideo");
        }
    }

    public void EnemyAlertedShow()
    {
        EnemyAlertedText.SetActive(true);

    }

    public void PauseGame()
    {
        isPause = true;

        InGameUI.SetActive(false);
        PauseUI.SetActive(true);
        // Plays the attached click sound. On scenes 1 and 2 it then stops game time and requests
        // an interstitial tagged "Pause".
        this.gameObject.GetComponent<AudioSource>().Play();
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            Time.timeScale = 0;
        }

		AlternateAdCall.CallInterstitialAd("Pause");
    }

    public void ResumeGame()
    {
        this.gameObject.GetComponent<AudioSource>().Play();
        isPause = false;

        // This shows the HUD again. After a level has ended, gameui is false and Update hides it
        // on the next frame.
        InGameUI.SetActive(true);
        PauseUI.SetActive(false);
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            Time.timeScale = 1;
        }
    }

    public void Restart()
    {
        this.gameObject.GetComponent<AudioSource>().Play();
        // Reloading the scene runs Awake again, which restores timeScale and isPause.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void BackToMM()
    {
        this.gameObject.GetComponent<AudioSource>().Play();
        Application.LoadLevel(0);
    }

    public void LoadNextLevel()
    {
        this.gameObject.GetComponent<AudioSource>().Play();
        // This always loads scene 2, whatever scene is current.
        Application.LoadLevel(2);
    }

}
