using System;
using UnityEngine;
using UnityEngine.UI;

// Plays Unity's part: the menu's choice, then the level's buttons, frames and triggers, a line a step.
public static class Program
{
    /// <summary>
    /// Looked up on each use because every LoadLevel clears all objects and builds a new
    /// UIController, so a kept reference would belong to the cleared scene.
    /// </summary>
    static UIController ui { get { return GameObject.Find("UIController").GetComponent<UIController>(); } }

    /// <summary>
    /// Gives True only for an active object, since GameObject.Find skips inactive ones.
    /// </summary>
    static string On(string name) { return name + " " + (GameObject.Find(name) != null); }

    /// <summary>
    /// Scene.Build creates Deer 0 with carmove disabled, so True means the level switched it on.
    /// </summary>
    static string Deer() { return "deer running " + GameObject.Find("Deer 0").GetComponent<carmove>().enabled; }

    // A fresh level 1, the vehicle's trigger on a zone, then seconds of play.
    static void Drive(string message, string zone, float seconds)
    {
        // Reloading gives each trigger a fresh scene, because a collision can remove the vehicle,
        // as the tests expect for the Car and animal zones.
        Application.LoadLevel(1);
        Scene.Drive(message, zone);
        // With 0 seconds the frame still runs Update and steps routines that are due now, but no
        // waited delay comes due.
        Engine.Play(seconds);
    }

    public static void Main()
    {
        // Must be set before the first LoadLevel, which calls buildScene to create the level's
        // objects.
        Engine.buildScene = Scene.Build;
        // GameManager.Awake reads this during the load, so part 1 of map 1 opens.
        PlayerPrefs.SetInt("CurrentSceneOne", 1);
        PlayerPrefs.SetInt("MaxSceneOne", 1);
        weaponselection.gunumber = 1;
        Application.LoadLevel(1);
        // This holds the first scene's gun, so it is read only before the Drive calls reload the
        // level.
        GunHanddle gun = ui.FPSInput.GetComponent<FPSInputController>().gunHanddle;
        ui.StartGame();
        Console.WriteLine("== start: " + On("InGameUI") + ", " + On("FireSniper") + ", " + On("LevelCam"));
        ui.ScopeToggle();
        Console.WriteLine("== scope: zoomed " + gun.zoomed + ", " + On("ScopeZoomSlider"));
        ui.Fire();
        Engine.Play(2);
        Console.WriteLine("== fire, 2 s: ammo " + gun.gun.AmmoIn + ", " + Deer());
        ui.PauseGame();
        Console.WriteLine("== pause: " + On("PauseUI") + ", timeScale " + Time.timeScale);
        ui.ResumeGame();
        Console.WriteLine("== resume: " + On("InGameUI") + ", timeScale " + Time.timeScale);
        Drive("OnTriggerEnter", "path", 0);
        Console.WriteLine("== path: " + Deer());
        Drive("OnTriggerEnter", "Car", 2);
        Console.WriteLine("== car, 2 s: " + On("Police") + ", " + On("Vehicle"));
        Drive("OnTriggerEnter", "Deer 0 hit", 1);
        Console.WriteLine("== animal, 1 s: health " + ui.HealthBar.GetComponent<Slider>().value + ", " + On("LevelFailedP"));
        // OnTriggerStay rather than Enter: the destination check runs while the vehicle stays in
        // the zone.
        Drive("OnTriggerStay", "Destination", 2);
        Console.WriteLine("== destination, 2 s: " + On("LevelCompleteP") + ", MaxSceneOne " + PlayerPrefs.GetInt("MaxSceneOne"));
        ui.Restart();
        Console.WriteLine("== restart: level " + Application.loadedLevel);
        ui.LoadNextLevel();
        Console.WriteLine("== next level: level " + Application.loadedLevel);
        ui.BackToMM();
        Console.WriteLine("== main menu: level " + Application.loadedLevel);
        PurchaseCoins shop = GameObject.Find("CoinShop").GetComponent<PurchaseCoins>();
        shop.BuyCoinsthousand();
        shop.BuyCoinsthreethousand();
        shop.BuyCoinssixthousand();
        Console.WriteLine("== coin packs: totalcoins " + PlayerPrefs.GetInt("totalcoins"));
    }
}
