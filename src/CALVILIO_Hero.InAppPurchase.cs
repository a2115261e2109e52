using System.Linq;
using UnityEngine;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
	// Registers the store and deal products (PurchaseType 0 consumable, 1 non-consumable) with billing.
	public void INAPP_Init()
	{
		pCALVILIO_IAPManagerAssist = new CALVILIO_IAPManagerAssist(puplicKey);
		pCALVILIO_IAPManagerAssist.setPurchaseListner(this);
		foreach (CALVILIO_PurchaseItemsData pItem in pPurchaseItemsData_Store.Concat(pPurchaseItemsData_Deals))
		{
			pCALVILIO_IAPManagerAssist.AddProduct(pItem.ProductID_GooglePlayStore, pItem.ProductID_IOSAppStore, pItem.PurchaseType);
		}
		pCALVILIO_IAPManagerAssist.InitializeBuilder();
	}

	public void StartPurchase(string productID)
	{
		if (pCALVILIO_IAPManagerAssist.isInitialisedSuccess() && !pCALVILIO_IAPManagerAssist.isAnyPurchaseInProgress())
		{
			pCALVILIO_IAPManagerAssist.startPurchase(productID);
		}
		else
		{
			PurchaseFailed(productID, "StoreNotReady");
		}
	}

	public void PurchaseStarted(string productID)
	{
		// Coming back from the store's payment screen shows no ad.
		bCanShowAdOnForeGround = false;
		post_Analytics_Purchase(CALVILIO_GameView.nScreenMode, productID, 0);
	}

	public void PurchaseSuccess(string productID)
	{
		CALVILIO_PurchaseItemsData pBought = pPurchaseItemsData_Store.Concat(pPurchaseItemsData_Deals).FirstOrDefault(pItem => pItem.ProductID_GooglePlayStore == productID || pItem.ProductID_IOSAppStore == productID);
		if (pBought != null)
		{
			// Gives what the row shows ("25000 Coins and 25 Keys"): each number, as the alerts read it, with the word after it;
			// read from the row's own English description, as the shown one is translated.
			int nRow = pPurchaseItemsData_Store.IndexOf(pBought);
			string sRow = nRow >= 0 ? CALVILIO_FileReading.purchaseItemsDatas_store[nRow] : CALVILIO_FileReading.purchaseItemsDatas_Deals[pPurchaseItemsData_Deals.IndexOf(pBought)];
			int[] nGives = new int[4];
			string[] sWords = sRow.Split('~')[3].Replace(",", "").Split(' ');
			for (int i = 0; i + 1 < sWords.Length; i++)
			{
				int nCount, nKind = System.Array.FindIndex(new[] { "Coin", "Key", "Li", "Spin" }, sKind => sWords[i + 1].StartsWith(sKind));
				if (nKind >= 0 && int.TryParse(sWords[i], out nCount))
					nGives[nKind] += nCount;
			}
			addPurchasedItems(nGives[0], nGives[1], nGives[2]);
			add_LuckyWheel_SpinCount(nGives[3]);
		}
		int nIdx = pPurchaseItemsData_Deals.IndexOf(pBought);
		if (nIdx >= 0)
		{
			// the last two deals are the one-time combo offers
			if (nIdx == pPurchaseItemsData_Deals.Count - 2)
			{
				nDealComboOffer_1 = 0;
				CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_Combo1, 0);
			}
			else if (nIdx == pPurchaseItemsData_Deals.Count - 1)
			{
				nDealComboOffer_2 = 0;
				CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_Combo2, 0);
			}
		}
		// Any purchase removes the ads, as the store's RemoveAds line says.
		bRemoveAds = true;
		CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_RemoveAds, 1);
		CALVILIO_Preference.getInstance()._SaveAll();
		post_Analytics_Purchase(CALVILIO_GameView.nScreenMode, productID, 1);
	}

	public void PurchaseFailed(string productID, string purchaseFailureReason)
	{
		Debug.Log("Purchase failed: " + productID + " " + purchaseFailureReason);
		post_Analytics_Purchase(CALVILIO_GameView.nScreenMode, productID, 2);
	}

	// On the store screen its counters count the items up and save them when done; elsewhere they are
	// saved at once.
	void addPurchasedItems(int nCoins, int nKeys, int nLives)
	{
		if (CALVILIO_GameView.nScreenMode == 6)
		{
			if (nLives > 0)
			{
				CALVILIO_GameView.purchase_Items_Adding_Anim(0, pCalviLio_LifeCalc.getCurrentLifeCount(), pCalviLio_LifeCalc.getCurrentLifeCount() + nLives);
			}
			if (nKeys > 0)
			{
				CALVILIO_GameView.purchase_Items_Adding_Anim(1, CALVILIO_Constants.nTotKeysCount, CALVILIO_Constants.nTotKeysCount + nKeys);
			}
			if (nCoins > 0)
			{
				CALVILIO_GameView.purchase_Items_Adding_Anim(2, CALVILIO_Constants.nTotNoOfCoins, CALVILIO_Constants.nTotNoOfCoins + nCoins);
			}
			return;
		}
		CALVILIO_Constants.nTotNoOfCoins += nCoins;
		CALVILIO_Constants.nTotKeysCount += nKeys;
		CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
		CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_TotKeyCount, CALVILIO_Constants.nTotKeysCount);
		if (nLives > 0)
		{
			pCalviLio_LifeCalc.forceAddLifeCount(nLives);
		}
	}
}
