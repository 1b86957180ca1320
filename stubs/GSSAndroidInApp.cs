// Stand-in for the GSSAndroidInApp Android billing plug-in: no store is reached. It answers unpaid,
// so no purchase reaches its listener, unless a test sets paid itself.
using UnityEngine;

namespace GSSAndroidInApp
{
    public interface IinAppPurchaseEvents
    {
        void PurchaseSuccessful(string id);
    }

    public static class AndroidInAppPurchases
    {
        public static bool paid;

        public static void PurchaseItem(string id, IinAppPurchaseEvents listener)
        {
            if (paid) listener.PurchaseSuccessful(id);
            else Debug.Log("Billing stand-in: " + id + " not paid");
        }
    }
}
