using GSSAndroidInApp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        // Time.timeScale and UIController.isPause keep what the last test left, and the tests rely
        // on loading a level to reset them, as LoadOpensTheStoredPartAndResets expects.
        PlayerPrefs.DeleteAll();
        weaponselection.gunumber = 1;
        Engine.buildScene = Scene.Build;
    }

    static UIController Load(int level, int part = 1)
    {
        // Set before loading because GameManager.Awake reads it during LoadLevel; level 2 reads
        // CurrentSceneTwo instead.
        PlayerPrefs.SetInt("CurrentSceneOne", part);
        Application.LoadLevel(level);
        return GameObject.Find("UIController").GetComponent<UIController>();
    }

    static GunHanddle Scope(UIController ui) { return ui.FPSInput.GetComponent<FPSInputController>().gunHanddle; }

    static carmove Deer(int i) { return GameObject.Find("Deer " + i).GetComponent<carmove>(); }

    static int Videos() { return GameObject.Find("UnityAds").GetComponent<UnityAds>().videosShown; }

    [Fact]
    public void CoinPacksCreditOnlyWhenPaid()
    {
        // Level 0 is the menu, where only CoinShop exists.
        Application.LoadLevel(0);
        PurchaseCoins shop = GameObject.Find("CoinShop").GetComponent<PurchaseCoins>();
        shop.BuyCoinsthousand();
        Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
        AndroidInAppPurchases.paid = true;
        shop.BuyCoinsthousand();
        shop.BuyCoinsthreethousand();
        shop.BuyCoinssixthousand();
        // Cleared before asserting, so a failing assert cannot leave paid set for later tests.
        AndroidInAppPurchases.paid = false;
        // The three paid packs add 1000 + 3000 + 6000 = 10000, and the unpaid first try adds
        // nothing.
        Assert.Equal(10000, PlayerPrefs.GetInt("totalcoins"));
    }

    [Fact]
    public void LoadOpensTheStoredPartAndResets()
    {
        UIController.isPause = true;
        Time.timeScale = 0;
        UIController ui = Load(1, 3);
        // The stored part 3 opens index 2.
        Assert.True(ui.Level11Parts[2].activeSelf && !UIController.isPause && !ui.fade.activeSelf);
        Assert.Equal(1, Time.timeScale);
        PlayerPrefs.SetInt("MaxSceneTwo", 4);
        PlayerPrefs.SetInt("CurrentSceneTwo", 2);
        // Level 2 reads MaxSceneTwo 4 and CurrentSceneTwo 2, so index 1 opens.
        ui = Load(2);
        Assert.Equal(4, ui.MaxSceneTwo);
        Assert.True(ui.Level11Parts[1].activeSelf);
    }

    [Fact]
    public void HudShowsAmmoAndTruncatedZoom()
    {
        UIController ui = Load(1);
        // After one frame's Update, 2.7 truncates to zoom level 2.
        ui.ScopeZoomSlider.GetComponent<Slider>().value = 2.7f;
        Engine.Play(1);
        Assert.Equal("5/20", ui.AmmoText.GetComponent<Text>().text);
        Assert.Equal(2, Scope(ui).zoomLevel);
    }

    [Fact]
    public void StartShowsTheGunsFireButtonAndPart20StartsEnemies()
    {
        UIController ui = Load(1);
        ui.StartGame();
        Assert.True(ui.InGameUI.activeSelf && ui.firesniper.activeSelf);
        // LevelCam is found null after starting, so StartGame removes or hides it.
        Assert.False(ui.firearcher.activeSelf || ui.showCamUI.activeSelf || GameObject.Find("LevelCam") != null || Deer(0).enabled);
        weaponselection.gunumber = 4;
        // With the bow (gun 4) and part 20, the archer button shows and the enemies start at once.
        ui = Load(1, 20);
        ui.StartGame();
        Assert.True(ui.firearcher.activeSelf && Deer(0).enabled);
        Assert.False(ui.firesniper.activeSelf);
    }

    [Fact]
    public void ScopeToggleFlipsSniperZoomAndSliderOrZoomsTheBow()
    {
        UIController ui = Load(1);
        ui.ScopeToggle();
        Assert.True(Scope(ui).zoomed && ui.ScopeZoomSlider.activeSelf);
        ui.ScopeToggle();
        Assert.False(Scope(ui).zoomed || ui.ScopeZoomSlider.activeSelf);
        // The scene is not reloaded: gunumber is static and read on each toggle, so the bow zooms
        // without the slider.
        weaponselection.gunumber = 4;
        ui.ScopeToggle();
        Assert.True(Scope(ui).zoomed);
        Assert.False(ui.ScopeZoomSlider.activeSelf);
    }

    [Fact]
    public void FireAlertsLiveEnemiesAfterTheirPartsDelay()
    {
        UIController ui = Load(1);
        // A dead deer is skipped by the alert.
        Deer(1).isdead = true;
        ui.Fire();
        Assert.Equal(4, Scope(ui).gun.AmmoIn);
        Engine.Play(1);
        Assert.False(Deer(0).enabled);
        // Part 1's delay: not running after 1 s, running after 2 s.
        Engine.Play(1);
        Assert.True(Deer(0).enabled);
        Assert.False(Deer(0).GetComponent<animalMove>().enabled || Deer(1).enabled);
        // The test expects part 12 to alert nothing within 3 s, and part 15 within 1 s.
        Load(1, 12).Fire();
        Engine.Play(3);
        Assert.False(Deer(0).enabled);
        Load(1, 15).Fire();
        Engine.Play(1);
        Assert.True(Deer(0).enabled);
    }

    [Fact]
    public void BowShootsOnceForDownAndUp()
    {
        UIController ui = Load(1);
        // Pressing only draws the bow, so no round is spent until release.
        ui.firedown();
        Assert.Equal(5, Scope(ui).gun.AmmoIn);
        ui.fireup();
        Assert.Equal(4, Scope(ui).gun.AmmoIn);
    }

    [Fact]
    public void LevelCompleteUnlocksOnlyFromTheFurthestPartOfItsLevel()
    {
        // With the furthest part at 3, completing part 2 keeps 3, completing part 3 raises it to
        // 4, and part 20 stays at 20.
        PlayerPrefs.SetInt("MaxSceneOne", 3);
        UIController ui = Load(1, 2);
        ui.ShowLevelComplete();
        Assert.True(ui.LevelCompleteP.activeSelf && UIController.isPause);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Videos());
        Assert.Equal(3, PlayerPrefs.GetInt("MaxSceneOne"));
        Load(1, 3).ShowLevelComplete();
        Assert.Equal(4, PlayerPrefs.GetInt("MaxSceneOne"));
        PlayerPrefs.SetInt("MaxSceneOne", 20);
        Load(1, 20).ShowLevelComplete();
        Assert.Equal(20, PlayerPrefs.GetInt("MaxSceneOne"));
        // With addstrue set, the test expects level 2's completion to show no video and leave time
        // running.
        PlayerPrefs.SetInt("addstrue", 1);
        Load(2).ShowLevelComplete();
        Assert.Equal(2, PlayerPrefs.GetInt("MaxSceneTwo"));
        Assert.Equal(20, PlayerPrefs.GetInt("MaxSceneOne"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, Videos());
    }

    [Fact]
    public void LevelFailedShowsThePanelAndFreezesTime()
    {
        UIController ui = Load(1);
        ui.ShowLevelFailed();
        Assert.True(ui.LevelFailedP.activeSelf && UIController.isPause);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Videos());
    }

    [Fact]
    public void PauseAndResume()
    {
        UIController ui = Load(1);
        ui.StartGame();
        // This counter is static and never reset, so the check compares against the value before
        // pausing.
        int ads = AlternateAdCall.interstitialsShown;
        ui.PauseGame();
        Assert.True(ui.PauseUI.activeSelf && !ui.InGameUI.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(ads + 1, AlternateAdCall.interstitialsShown);
        ui.ResumeGame();
        Assert.True(ui.InGameUI.activeSelf && !ui.PauseUI.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartNextLevelAndMainMenuLoadTheirScenes()
    {
        Load(1).LoadNextLevel();
        Assert.Equal(2, Application.loadedLevel);
        Load(2).Restart();
        Assert.Equal(2, Application.loadedLevel);
        // Going back to the menu builds level 0, where CoinShop exists.
        Load(2).BackToMM();
        Assert.NotNull(GameObject.Find("CoinShop"));
    }

    [Fact]
    public void VehicleCollisions()
    {
        UIController ui = Load(1);
        // An animal hit starts the deer's attack, takes health from 10 to 9 and removes the
        // vehicle; the failed panel shows after 1 s.
        Scene.Drive("OnTriggerEnter", "Deer 0 hit");
        Assert.True(GameObject.Find("Deer 0").GetComponent<Animation>().IsPlaying("attack"));
        Assert.Equal(9, ui.HealthBar.GetComponent<Slider>().value);
        Assert.Null(GameObject.Find("Vehicle"));
        Engine.Play(1);
        Assert.True(ui.LevelFailedP.activeSelf);

        Load(1);
        Scene.Drive("OnTriggerEnter", "path");
        Assert.True(Deer(0).enabled);

        Load(1);
        Scene.Drive("OnTriggerEnter", "Car");
        Engine.Play(2);
        Assert.NotNull(GameObject.Find("Police"));
        Assert.Null(GameObject.Find("Vehicle"));

        ui = Load(1);
        // The tire message shows at once, and the failed panel after 2 s.
        Scene.Drive("OnTriggerEnter", "tire");
        Assert.Equal("You have Failed to hit the Tire!", ui.EnemyAlertedText.GetComponent<Text>().text);
        Engine.Play(2);
        Assert.True(ui.EnemyAlertedText.activeSelf && ui.LevelFailedP.activeSelf);

        ui = Load(1);
        Scene.Drive("OnTriggerEnter", "Boundary");
        Engine.Play(2);
        Assert.True(ui.LevelFailedP.activeSelf);

        ui = Load(1);
        // Moving at speed 5 in the Destination zone does not complete the level; only a stopped
        // vehicle does.
        GameObject.Find("Vehicle").GetComponent<Rigidbody>().velocity = new Vector3 { x = 5 };
        Scene.Drive("OnTriggerStay", "Destination");
        Engine.Play(2);
        Assert.False(ui.LevelCompleteP.activeSelf);
        GameObject.Find("Vehicle").GetComponent<Rigidbody>().velocity = new Vector3();
        Scene.Drive("OnTriggerStay", "Destination");
        Engine.Play(2);
        Assert.True(ui.LevelCompleteP.activeSelf);
    }
}
