// Billing stand-in for the Prime31 Google Play billing plug-in: there is no store here, so every
// purchase logs its product id and is answered unpaid.
using UnityEngine;

namespace Prime31
{
    public class GoogleIAB
    {
        public static void purchaseProduct(string sku)
        {
            Debug.Log("GoogleIAB purchase " + sku + ": not paid");
        }
    }
}
