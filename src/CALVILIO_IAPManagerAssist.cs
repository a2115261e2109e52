/*
 * Thin facade that creates its own IAP manager and forwards every call to it, adding one price
 * lookup. The prices it reads are those cached in PlayerPrefs when the manager finished
 * initializing.
 */
using System.Text;
using UnityEngine;

public class CALVILIO_IAPManagerAssist
{
	private CALVILIO_IAPManager pCALVILIO_IAPManager;

	public CALVILIO_IAPManagerAssist(string googlePlayConfigKey)
	{
		pCALVILIO_IAPManager = new CALVILIO_IAPManager(googlePlayConfigKey);
	}

	public void AddProduct(string productID_Android, string productID_IOS, int productType)
	{
		pCALVILIO_IAPManager.AddProduct(productID_Android, productID_IOS, productType);
	}

	public void restorePurchasesManually()
	{
		pCALVILIO_IAPManager.restorePurchases();
	}

	public void InitializeBuilder()
	{
		pCALVILIO_IAPManager.InitializeBuilder();
	}

	public bool isInitialisedSuccess()
	{
		return pCALVILIO_IAPManager.isInitialisedSuccess();
	}

	public bool isAnyPurchaseInProgress()
	{
		return pCALVILIO_IAPManager.isAnyPurchaseInProgress();
	}

	public void startPurchase(string productId)
	{
		pCALVILIO_IAPManager.OnPurchaseClicked(productId);
	}

	public void setPurchaseListner(CALVILIO_PurchaseFlowListner listner)
	{
		pCALVILIO_IAPManager.setPurchaseListner(listner);
	}

	public string GetPriceforEachProduct(string productID)
	{
		// Returns the cached price, or an empty string if none was cached. The key must be the
		// store-specific ID, such as the Android ID on Google Play, because prices are stored
		// under that ID.
		return PlayerPrefs.GetString(productID);
	}
}
