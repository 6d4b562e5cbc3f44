// Stand-in for Prime31's Google Play billing plug-in, which is not on these machines: no store is
// reached and every purchase answers unpaid. Only a test's own call may set paid.
using System;
using UnityEngine;

namespace Prime31
{
    public static class GoogleIAB
    {
        internal static bool paid;
        public static event Action<string> purchaseSucceededEvent;

        public static void purchaseProduct(string sku)
        {
            Debug.Log("Billing: purchase of " + sku + (paid ? " paid" : " not paid"));
            if (paid) purchaseSucceededEvent?.Invoke(sku);
        }
    }
}
