/*
 * Holds the data of one shop entry, set up by one of two constructors: a store purchase (a product
 * id for each store, title, description, default price, image and kinds) or an upgrade entry
 * (title, image, price-notation image, current upgrade state and its upgrade steps). Fields the
 * chosen constructor does not set keep their defaults, null or 0. CALVILIO_UpgradeData pairs one
 * step's description with its amount text.
 */
using UnityEngine;
using System.Collections.Generic;

public class CALVILIO_PurchaseItemsData  {

	public string ProductID_GooglePlayStore; //Product Id I
	public string ProductID_IOSAppStore; 	//Product Id
	public string ProductTitle; 			//Coin title
	public string ProductDescription; 		//Coin Description
	public string DefaultPrice; 			//Default price
	public string ImageName; 				//image name to display
	public string priceNotationImg;
	public int ProductType; 				// [0 = normal purchase,2 = upgrade purchase]
	public int PurchaseType; 				// [ 0 = consumable, 1 = non-consumable]
	public List<CALVILIO_UpgradeData> pCALVILIO_UpgradeData;
	public int nCurUpgradeState;

	public CALVILIO_PurchaseItemsData(string pID_Android, string pID_Ios, string pTitle, string pDescrip, string pPrice, string sImgName, int prdType, int purType)
	{
		ProductID_GooglePlayStore = pID_Android;
		ProductID_IOSAppStore = pID_Ios;
		ProductTitle = pTitle;
		ProductDescription = pDescrip;
		DefaultPrice = pPrice;
		ImageName = sImgName;
		ProductType = prdType;
		PurchaseType = purType;
	}

	/// <summary>
	/// The store ids, price and both kinds stay unset here, so ProductType and PurchaseType read 0.
	/// The upgrade list is stored as passed in, not copied.
	/// </summary>
	public CALVILIO_PurchaseItemsData(string pTitle, string sImgName,string priceImg, int state, List<CALVILIO_UpgradeData> upgradeData)
	{
		ProductTitle = pTitle;
		ImageName = sImgName;
		priceNotationImg = priceImg;
		nCurUpgradeState = state;
		pCALVILIO_UpgradeData = upgradeData;
	}
}

public class CALVILIO_UpgradeData 
{
	public string Description;
	public string Amount;

	public CALVILIO_UpgradeData(string desc, string amout)
	{
		Description = desc;
		Amount = amout;
	}

}
