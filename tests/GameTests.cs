using GSSAndroidInApp;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static void Load(int level)
    {
        Engine.buildScene = Scene.Build;
        Application.LoadLevel(level);
    }

    [Fact]
    public void CoinPacksCreditOnlyWhenPaid()
    {
        PlayerPrefs.DeleteAll();
        Load(0);
        PurchaseCoins shop = GameObject.Find("CoinShop").GetComponent<PurchaseCoins>();
        shop.BuyCoinsthousand();
        Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
        AndroidInAppPurchases.paid = true;
        try
        {
            shop.BuyCoinsthousand();
            shop.BuyCoinsthreethousand();
            shop.BuyCoinssixthousand();
        }
        finally { AndroidInAppPurchases.paid = false; }
        Assert.Equal(10000, PlayerPrefs.GetInt("totalcoins"));
    }
}
