/*
 * Builds the objects each level's scripts expect, serving as Engine.buildScene, which
 * Application.LoadLevel calls after clearing the old scene. Level 0 is the main menu, holding only
 * the coin shop. Every other level number gets the same layout: the UI controller and its panels,
 * the gun and player, twenty parts, three deer with hit colliders, the vehicle and its trigger
 * zones. Panels start inactive, so the scripts reach them through the fields set here rather than
 * by name.
 */
using UnityEngine;
using UnityEngine.UI;

// The level scenes as the editor holds them: the objects that the scripts' fields and look-ups reach.
public static class Scene
{
    /// <summary>
    /// An inactive object is skipped by GameObject.Find and gets no Awake when the level loads.
    /// </summary>
    static GameObject Make(string name, bool active = true, string tag = "Untagged")
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.SetActive(active);
        return go;
    }

    // The trigger message that Unity sends the vehicle on entering or staying in a zone.
    public static void Drive(string message, string zone)
    {
        // The vehicle and the zone are both found by name, so if either is gone or inactive, Find
        // gives null and this line throws.
        GameObject.Find("Vehicle").SendMessage(message, GameObject.Find(zone).GetComponent<Collider>());
    }

    public static void Build(int level)
    {
        if (level == 0)
        {
            Make("CoinShop").AddComponent<PurchaseCoins>();
            return;
        }
        UIController ui = Make("UIController").AddComponent<UIController>();
        ui.gameObject.AddComponent<AudioSource>();
        ui.Canvas = Make("Canvas");
        ui.fade = Make("Fade");
        ui.fade.AddComponent<EasyTween>();
        ui.showCamUI = Make("ShowCamUI");
        ui.ScopeZoomSlider = Make("ScopeZoomSlider", false);
        // The scope zoom starts at 1; the HUD test sets 2.7 and expects zoom level 2.
        ui.ScopeZoomSlider.AddComponent<Slider>().value = 1;

        Gun gun = Make("Gun").AddComponent<Gun>();
        // Five rounds out of a clip of 20 give the "5/20" text the tests check.
        gun.AmmoIn = 5;
        gun.Clip = 20;
        ui.Gun = gun.gameObject;
        ui.FPSInput = Make("FPS Player");
        GunHanddle handle = ui.FPSInput.AddComponent<GunHanddle>();
        handle.gun = gun;
        ui.FPSInput.AddComponent<FPSInputController>().gunHanddle = handle;
        ui.FPSInput.AddComponent<InputControl>();

        ui.InGameUI = Make("InGameUI", false);
        ui.PauseUI = Make("PauseUI", false);
        ui.LevelCompleteP = Make("LevelCompleteP", false);
        ui.LevelFailedP = Make("LevelFailedP", false);
        ui.AmmoText = Make("AmmoText");
        ui.AmmoText.AddComponent<Text>();
        ui.EnemyAlertedText = Make("EnemyAlertedText", false);
        ui.EnemyAlertedText.AddComponent<Text>();
        ui.HealthBar = Make("HealthBar");
        // Ten health points; one animal hit takes one off, so the tests expect 9.
        ui.HealthBar.AddComponent<Slider>().value = 10;
        ui.firesniper = Make("FireSniper", false);
        ui.firearcher = Make("FireArcher", false);
        ui.Level11Parts = new GameObject[20];
        // Part i+1 sits at index i, so a stored part 3 opens Level11Parts[2].
        for (int i = 0; i < 20; i++) ui.Level11Parts[i] = Make("Part " + (i + 1), false);
        Make("LevelCam");
        Make("GameManager").AddComponent<GameManager>();
        Make("UnityAds").AddComponent<UnityAds>();
        Make("Player");

        GameObject[] animals = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            animals[i] = Make("Deer " + i, true, "Enemy");
            animals[i].AddComponent<carmove>().enabled = false;
            animals[i].AddComponent<animalMove>();
            animals[i].AddComponent<Animation>();
            // The hit collider is a separate object; EnemyDeath.parentobject links it back to Deer
            // i, so a hit on it can reach the deer.
            GameObject hit = Make("Deer " + i + " hit", true, "Animal");
            hit.AddComponent<BoxCollider>();
            hit.AddComponent<EnemyDeath>().parentobject = animals[i];
        }

        VehicleCol vehicle = Make("Vehicle").AddComponent<VehicleCol>();
        // The Destination test varies this Rigidbody's velocity.
        vehicle.gameObject.AddComponent<Rigidbody>();
        vehicle.police = Make("Police", false);
        vehicle.endingcamera = Make("EndingCamera", false);
        vehicle.animalsrun = animals;
        // The trigger zones, named as their tags.
        foreach (string tag in new[] { "path", "Car", "tire", "Boundary", "Destination" })
            Make(tag, true, tag).AddComponent<BoxCollider>();
    }
}
