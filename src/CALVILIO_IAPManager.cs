/*
 * Wraps Unity IAP: the constructor prepares a store configuration, AddProduct registers products
 * on it, and InitializeBuilder hands it to UnityPurchasing with this object as the listener. When
 * initialization succeeds, OnInitialized keeps the controller and extensions, caches each
 * purchasable product's localized price in PlayerPrefs and sets the initialized flag. A purchase
 * runs from OnPurchaseClicked to the store and comes back through ProcessPurchase or
 * OnPurchaseFailed; both clear the in-progress flag and report to the purchase-flow listener.
 * Products must be added before InitializeBuilder, and the listener must be set before any
 * purchase callback arrives.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class CALVILIO_IAPManager : IStoreListener
{
	/// <summary>
	/// Stays null until OnInitialized runs; OnPurchaseClicked dereferences it, so purchases can
	/// only start after initialization succeeds.
	/// </summary>
	private IStoreController controller;

	/// <summary>
	/// Set together with the controller in OnInitialized; restorePurchases needs it to be set
	/// first.
	/// </summary>
	private IExtensionProvider extensions;

	private ConfigurationBuilder builder;

	private bool bInitiallised;

	private bool bPurchaseInProgress;

	public CALVILIO_PurchaseFlowListner pPurchaseFlowListner;

	public CALVILIO_IAPManager(string googlePlayConfigKey)
	{
		StandardPurchasingModule standardPurchasingModule = StandardPurchasingModule.Instance();
		// Selects the dialog style of Unity's fake store, which stands in when no real store is
		// present.
		standardPurchasingModule.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;
		builder = ConfigurationBuilder.Instance(standardPurchasingModule, new IPurchasingModule[0]);
		// The caller's key goes to the Google Play configuration before any product is added or
		// initialization starts.
		builder.Configure<IGooglePlayConfiguration>().SetPublicKey(googlePlayConfigKey);
		bInitiallised = false;
		bPurchaseInProgress = false;
	}

	public void setPurchaseListner(CALVILIO_PurchaseFlowListner listner)
	{
		pPurchaseFlowListner = listner;
	}

	public void AddProduct(string productID_Android, string productID_IOS, int productType)
	{
		// productType 0, 1 and 2 map to consumable, non-consumable and subscription; any other
		// value registers nothing. The iOS ID becomes the product's common ID, so callbacks report
		// that ID.
		if (productType == 0)
		{
			builder.AddProduct(productID_IOS, ProductType.Consumable, new IDs
			{
				{
					productID_Android,
					"GooglePlay"
				},
				{
					productID_IOS,
					"AppleAppStore"
				}
			});
		}
		else if (productType == 1)
		{
			builder.AddProduct(productID_IOS, ProductType.NonConsumable, new IDs
			{
				{
					productID_Android,
					"GooglePlay"
				},
				{
					productID_IOS,
					"AppleAppStore"
				}
			});
		}
		else if (productType == 2)
		{
			builder.AddProduct(productID_IOS, ProductType.Subscription, new IDs
			{
				{
					productID_Android,
					"GooglePlay"
				},
				{
					productID_IOS,
					"AppleAppStore"
				}
			});
		}
	}

	public void InitializeBuilder()
	{
		// Asynchronous: the result arrives later through OnInitialized or OnInitializeFailed.
		UnityPurchasing.Initialize(this, builder);
	}

	public bool isInitialisedSuccess()
	{
		return bInitiallised;
	}

	public bool isAnyPurchaseInProgress()
	{
		return bPurchaseInProgress;
	}

	public void OnPurchaseClicked(string productId)
	{
		// A product that is not available for purchase is silently ignored: no purchase starts and
		// the listener hears nothing.
		if (controller.products.WithID(productId).availableToPurchase)
		{
			bPurchaseInProgress = true;
			controller.InitiatePurchase(productId);
			// The listener is told after the store request is made, and the in-progress flag is
			// already set by then.
			pPurchaseFlowListner.PurchaseStarted(productId);
		}
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		this.controller = controller;
		this.extensions = extensions;
		foreach (Product item in controller.products.all)
		{
			if (item.availableToPurchase)
			{
				// Prices are keyed by the store-specific ID, for example the Android ID on Google
				// Play, not by the common ID.
				PlayerPrefs.SetString(item.definition.storeSpecificId, item.metadata.localizedPriceString);
			}
		}
		// Prices are written to disk before the initialized flag is set.
		PlayerPrefs.Save();
		bInitiallised = true;
		// A transaction restore is requested automatically on every successful initialization; its
		// result is ignored.
		extensions.GetExtension<IAppleExtensions>().RestoreTransactions(delegate(bool result)
		{
		});
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
		// Each failure reason is matched but does nothing; the only effect of a failure is the
		// false flag below.
		switch (error)
		{
		case InitializationFailureReason.PurchasingUnavailable:
			break;
		case InitializationFailureReason.NoProductsAvailable:
			break;
		case InitializationFailureReason.AppNotKnown:
			break;
		}
		bInitiallised = false;
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
	{
		// The flag is cleared before the listener runs, so the listener can start another
		// purchase.
		bPurchaseInProgress = false;
		pPurchaseFlowListner.PurchaseSuccess(e.purchasedProduct.definition.id);
		// Complete tells Unity IAP this purchase needs no further confirmation.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
	{
		bPurchaseInProgress = false;
		// Each known failure reason is passed to the listener as a text label; anything else is
		// reported as unknown.
		if (p == PurchaseFailureReason.PurchasingUnavailable)
		{
			pPurchaseFlowListner.PurchaseFailed(i.definition.id, "======PurchasingUnavailable");
		}
		else if (p == PurchaseFailureReason.ExistingPurchasePending)
		{
			pPurchaseFlowListner.PurchaseFailed(i.definition.id, "========ExistingPurchasePending");
		}
		else if (p == PurchaseFailureReason.PaymentDeclined)
		{
			pPurchaseFlowListner.PurchaseFailed(i.definition.id, "=========PaymentDeclined");
		}
		else if (p == PurchaseFailureReason.ProductUnavailable)
		{
			pPurchaseFlowListner.PurchaseFailed(i.definition.id, "===========ProductUnavailable");
		}
		else if (p == PurchaseFailureReason.SignatureInvalid)
		{
			pPurchaseFlowListner.PurchaseFailed(i.definition.id, "===========SignatureInvalid");
		}
		else if (p == PurchaseFailureReason.UserCancelled)
		{
			pPurchaseFlowListner.PurchaseFailed(i.definition.id, "============UserCancelled");
		}
		else
		{
			pPurchaseFlowListner.PurchaseFailed(i.definition.id, "===========Unknown");
		}
	}

	public void restorePurchases()
	{
		// Uses the Apple extension captured in OnInitialized; the restore result is discarded.
		extensions.GetExtension<IAppleExtensions>().RestoreTransactions(delegate(bool result)
		{
		});
	}

	private void OnTransactionsRestored(bool success)
	{
	}

	private void OnDeferred(Product item)
	{
	}
}
