using UnityEngine;

/// <summary>
/// Enables testing of IAP, adapted from https://developer.android.com/intl/de/google/play/billing/billing_testing.html
/// Logic/purchases aren't reflected in any of your store items.
/// </summary>
public class GoogleMobileAdsDemoHandler
{
    /// <summary>
    /// Only this one fixed product id counts as a valid purchase, so any real product id returns
    /// false.
    /// </summary>
    private readonly string[] validSkus = { "android.test.purchased" };

    /// <summary>
    /// Compares the whole string exactly and is case-sensitive. A null sku returns false.
    /// </summary>
    public bool IsValidPurchase(string sku)
    {
        foreach (string s in validSkus)
        {
          if (sku == s)
          {
            return true;
          }
        }
        return false;
    }

    /// <summary>
    /// Always returns null, so any code that needs this key gets no value from it.
    /// </summary>
    public string AndroidPublicKey {
      get {
        // Billing services key check.
        // To test, copy the "ShowCase Key" into this file.
        return null;
      }
    }
}
