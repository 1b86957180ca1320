using System;
using UnityEngine;
using UnityEngine.UI;

// Plays Unity's part: the menu's choice, then the level's buttons, frames and triggers, a line a step.
public static class Program
{
    static UIController ui { get { return GameObject.Find("UIController").GetComponent<UIController>(); } }

    static void Step(string what, string state)
    {
        Console.WriteLine("== " + what + ": " + state);
    }

    static void Trigger(string message, string zone)
    {
        GameObject.Find("Vehicle").SendMessage(message, GameObject.Find(zone).GetComponent<Collider>());
    }

    static bool On(string name)
    {
        return GameObject.Find(name) != null;
    }

    public static void Main()
    {
        Engine.buildScene = Scene.Build;
        PlayerPrefs.SetInt("CurrentSceneOne", 1);
        PlayerPrefs.SetInt("MaxSceneOne", 1);
        weaponselection.gunumber = 1;
        Application.LoadLevel(1);
        Step("load level 1", "part 1 open " + ui.Level11Parts[0].activeSelf + ", fade open " + ui.fade.activeSelf + ", timeScale " + Time.timeScale);
        Engine.Play(0.1f);
        Step("HUD frame", "ammo " + ui.AmmoText.GetComponent<Text>().text);
        ui.StartGame();
        Step("start the game", "in-game UI " + On("InGameUI") + ", sniper fire " + On("FireSniper") + ", level camera " + On("LevelCam"));
        GunHanddle gun = ui.FPSInput.GetComponent<FPSInputController>().gunHanddle;
        ui.ScopeToggle();
        ui.ScopeZoomSlider.GetComponent<Slider>().value = 2.7f;
        Engine.Play(0.1f);
        Step("toggle the scope, slider 2.7", "zoomed " + gun.zoomed + ", zoom level " + gun.zoomLevel);
        ui.Fire();
        Engine.Play(2);
        Step("fire, 2 s", "ammo " + gun.gun.AmmoIn + ", enemies running " + Array.FindAll(GameObject.FindGameObjectsWithTag("Enemy"), e => e.GetComponent<carmove>().enabled).Length);
        ui.PauseGame();
        Step("pause", "pause panel " + On("PauseUI") + ", timeScale " + Time.timeScale + ", interstitials " + AlternateAdCall.interstitialsShown);
        ui.ResumeGame();
        Step("resume", "in-game UI " + On("InGameUI") + ", timeScale " + Time.timeScale);

        Application.LoadLevel(1);
        Trigger("OnTriggerEnter", "path");
        Step("drive into the path", "deer running " + GameObject.Find("Deer 0").GetComponent<carmove>().enabled + ", vehicle " + On("Vehicle"));
        Application.LoadLevel(1);
        Trigger("OnTriggerEnter", "Car");
        Engine.Play(2);
        Step("hit a car, 2 s", "police " + On("Police") + ", vehicle " + On("Vehicle"));
        Application.LoadLevel(1);
        Trigger("OnTriggerEnter", "Deer 0 hit");
        Engine.Play(1);
        Step("hit an animal, 1 s", "attack " + GameObject.Find("Deer 0").GetComponent<Animation>().IsPlaying("attack") + ", health " + ui.HealthBar.GetComponent<Slider>().value + ", failed panel " + On("LevelFailedP"));
        Application.LoadLevel(1);
        Trigger("OnTriggerStay", "Destination");
        Engine.Play(2);
        Step("stop at the destination, 2 s", "complete panel " + On("LevelCompleteP") + ", MaxSceneOne " + PlayerPrefs.GetInt("MaxSceneOne"));

        ui.Restart();
        Step("restart", "level " + Application.loadedLevel + ", timeScale " + Time.timeScale);
        ui.LoadNextLevel();
        Step("next level", "level " + Application.loadedLevel);
        ui.BackToMM();
        Step("back to the menu", "level " + Application.loadedLevel);
        PurchaseCoins shop = GameObject.Find("CoinShop").GetComponent<PurchaseCoins>();
        shop.BuyCoinsthousand();
        shop.BuyCoinsthreethousand();
        shop.BuyCoinssixthousand();
        Step("buy the coin packs", "totalcoins " + PlayerPrefs.GetInt("totalcoins"));
    }
}
