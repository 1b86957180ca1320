/*
 * Lets the player buy one of three coin packs through the Android in-app purchase plugin and adds
 * the bought coins to the stored total. Each Buy method starts a purchase and passes this object
 * as the event receiver. PurchaseSuccessful then adds 1000, 3000 or 6000 to the "totalcoins"
 * PlayerPrefs key.
 */
using UnityEngine;
using GSSAndroidInApp;
public class PurchaseCoins : MonoBehaviour, IinAppPurchaseEvents
{
    // Use this for initialization
    void Start ()
    {
	
	}
    public void PurchaseSuccessful(string id)
    {
        // An id that matches none of the three packs leaves the total unchanged; a missing key
        // reads as 0.
        if (id == "com.example.game.1000coins")
        {
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") + 1000);
        }
        else if (id == "com.example.game.3000coins")
        {
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") + 3000);
        }
        else if (id == "com.example.game.6000coins")
        {
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") + 6000);
        }
    }
    public void BuyCoinsthousand()
    {
        AndroidInAppPurchases.PurchaseItem("com.example.game.1000coins", this);
    }
    public void BuyCoinsthreethousand()
    {
        AndroidInAppPurchases.PurchaseItem("com.example.game.3000coins", this);
    }
    public void BuyCoinssixthousand()
    {
        AndroidInAppPurchases.PurchaseItem("com.example.game.6000coins", this);
    }
}
