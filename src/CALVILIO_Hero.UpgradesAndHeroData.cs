/*
 * Builds the hero's shop and hero data from text records and fixed tables, then turns saved
 * upgrade levels into gameplay values that other code reads from CALVILIO_Constants.
 * PurchaseItemsDataSelectionFromFile splits '~'-separated lines held by CALVILIO_FileReading into
 * three purchase lists and builds nine boost items in code, each with five entries. It then loads
 * or seeds each boost's level through CALVILIO_Preference and finishes by calling
 * update_UpgradeInfo, which maps each level to a multiplier or duration and may fire achievement
 * calls. HeroDataSelection parses the hero records and copies the selected hero's stats onto
 * PlayerObj. Because update_UpgradeInfo reads pHeroData[nHeroIndex], hero data must be loaded
 * before the purchase data. HeroCharInstantiation loads materials and spawns one low-detail model
 * per hero, and changeCharacter switches the active hero.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner {

	/// <summary>
	/// Rebuilds all four purchase lists from scratch on each call, so calling it again replaces
	/// earlier entries rather than appending to them. The store, deals and free lists come from
	/// parsed file records, while the boost list is built in code.
	/// </summary>
	public void PurchaseItemsDataSelectionFromFile () {
		pPurchaseItemsData_Store = new List<CALVILIO_PurchaseItemsData> ();
		pPurchaseItemsData_Store.Clear ();

		// Each record is one '~'-separated line: fields 0 to 5 are kept as strings and fields 6
		// and 7 are parsed as ints, so a line ending "~3~500" gives noOfGoldBars 3 and noOfCoins
		// 500. A record with fewer than eight fields throws IndexOutOfRangeException, and a
		// non-numeric field 6 or 7 throws FormatException; either stops the whole method.
		for (int i = 0; i < CALVILIO_FileReading.nPurchaseItemsCount_store; i++) {
			string getString = CALVILIO_FileReading.purchaseItemsDatas_store [i];
			// Split keeps empty fields, so two tildes in a row still count as a field and shift
			// nothing.
			string[] getSeparateStrings = getString.Split (new char[] { '~' });

			// Fields 2 and 3 are keys passed through the translator, while the other text fields
			// are used as written.
			string boughtMethod = getSeparateStrings [0], upgradeImage = getSeparateStrings [1], upgradeTitle = pCalvilioTranslator.getString(getSeparateStrings [2]), upgradeDesc = pCalvilioTranslator.getString(getSeparateStrings [3]);
			string price = getSeparateStrings [4], purchaseId = getSeparateStrings [5];
			int noOfGoldBars = int.Parse(getSeparateStrings [6]), noOfCoins = int.Parse(getSeparateStrings [7]);

			pPurchaseItemsData_Store.Add( new CALVILIO_PurchaseItemsData(boughtMethod, upgradeImage, upgradeTitle, upgradeDesc, price, purchaseId, noOfGoldBars, noOfCoins) );
		}

		pPurchaseItemsData_Deals = new List<CALVILIO_PurchaseItemsData> ();
		pPurchaseItemsData_Deals.Clear ();

		// Deals records use the same eight-field layout and parsing as the store records.
		for (int i = 0; i < CALVILIO_FileReading.nPurchaseItemsCount_Deals; i++) {
			string getString = CALVILIO_FileReading.purchaseItemsDatas_Deals [i];
			string[] getSeparateStrings = getString.Split (new char[] { '~' });

			string boughtMethod = getSeparateStrings [0], upgradeImage = getSeparateStrings [1], upgradeTitle = pCalvilioTranslator.getString(getSeparateStrings [2]), upgradeDesc = pCalvilioTranslator.getString(getSeparateStrings [3]);
			string price = getSeparateStrings [4], purchaseId = getSeparateStrings [5];
			int noOfGoldBars = int.Parse(getSeparateStrings [6]), noOfCoins = int.Parse(getSeparateStrings [7]);

			pPurchaseItemsData_Deals.Add( new CALVILIO_PurchaseItemsData(boughtMethod, upgradeImage, upgradeTitle, upgradeDesc, price, purchaseId, noOfGoldBars, noOfCoins) );
		}

		pPurchaseItemsData_Free = new List<CALVILIO_PurchaseItemsData> ();
		pPurchaseItemsData_Free.Clear ();

		// Free records differ in one way: field 4 is also passed through the translator, so it
		// holds a translation key rather than literal text.
		for (int i = 0; i < CALVILIO_FileReading.nPurchaseItemsCount_Free; i++) {
			string getString = CALVILIO_FileReading.purchaseItemsDatas_Free [i];
			string[] getSeparateStrings = getString.Split (new char[] { '~' });

			string boughtMethod = getSeparateStrings [0], upgradeImage = getSeparateStrings [1], upgradeTitle = pCalvilioTranslator.getString(getSeparateStrings [2]), upgradeDesc = pCalvilioTranslator.getString(getSeparateStrings [3]);
			string price = pCalvilioTranslator.getString(getSeparateStrings [4]), purchaseId = getSeparateStrings [5];
			int noOfGoldBars = int.Parse(getSeparateStrings [6]), noOfCoins = int.Parse(getSeparateStrings [7]);

			pPurchaseItemsData_Free.Add( new CALVILIO_PurchaseItemsData(boughtMethod, upgradeImage, upgradeTitle, upgradeDesc, price, purchaseId, noOfGoldBars, noOfCoins) );
		}

		// The boost list is filled by hand below with nine items in a fixed order. That position
		// is the index into playerPref_Upgrade_CurStateKey and nUpgrade_CurState, and
		// update_UpgradeInfo reads the same indices.
		pPurchaseItemsData_Boost = new List<CALVILIO_PurchaseItemsData> ();
		pPurchaseItemsData_Boost.Clear ();

		List<CALVILIO_UpgradeData> pUpgradedDatas = new List<CALVILIO_UpgradeData> ();

		// There is one preference key per boost slot, index 0 to 8. Changing a key means the check
		// below no longer finds the saved value, so that slot is stored again at level 0.
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey =  new string[9];
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey [0] = "sdfewerfwh4ghnvfkhty23r2eghradh";
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey [1] = "h25ythahewerfwh4ghnawedhgegartgj5dh";
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey [2] = "l67aerhgmgsaertheat76kjfugtjn";
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey [3] = "ihgphtm8836543lknu4t498t2bua";
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey [4] = "gkjiwuhg3562350mfbzhgwueytgsmiuhgn";
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey [5] = "kmiie9tu4t32nnwdsufuwtbgf4t354tsf";
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey [6] = "nvnt90eig9q65nbnvmngknknhc6745rh5rh";
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey [7] = "cvasngarthgo88t2467mnmnxclrklajukg";
		CALVILIO_Constants.playerPref_Upgrade_CurStateKey [8] = "sdfewerfwh4ghnvfkhty23r2eghradh8";

		// Every level starts at 0 here; saved values replace these only after all nine items are
		// built.
		CALVILIO_Constants.nUpgrade_CurState = new int[9];

		CALVILIO_Constants.nUpgrade_CurState [0] = 0;
		CALVILIO_Constants.nUpgrade_CurState [1] = 0;
		CALVILIO_Constants.nUpgrade_CurState [2] = 0;
		CALVILIO_Constants.nUpgrade_CurState [3] = 0;
		CALVILIO_Constants.nUpgrade_CurState [4] = 0;
		CALVILIO_Constants.nUpgrade_CurState [5] = 0;
		CALVILIO_Constants.nUpgrade_CurState [6] = 0;
		CALVILIO_Constants.nUpgrade_CurState [7] = 0;
		CALVILIO_Constants.nUpgrade_CurState [8] = 0;

		// 1. bottle
		pUpgradedDatas = new List<CALVILIO_UpgradeData> ();
		pUpgradedDatas.Clear ();
		// Each boost gets five entries, the same count as the non-default cases in
		// update_UpgradeInfo. The first string is ReplaceWord applied to a template with "99" and
		// that entry's figure, and the second string grows along the list.
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "20"), "20"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "50"), "75"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "90"), "150"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "300"), "300"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "500"), "500"));
		// The level passed here is still the initial 0. The loop after the preference reads copies
		// the loaded levels into each item's nCurUpgradeState.
		pPurchaseItemsData_Boost.Add (new CALVILIO_PurchaseItemsData (CALVILIO_Constants.BottleAvailability, "Images/UI/Bottle", "Images/UI/Key", CALVILIO_Constants.nUpgrade_CurState [0], pUpgradedDatas));

		// 2. ball
		pUpgradedDatas = new List<CALVILIO_UpgradeData> ();
		pUpgradedDatas.Clear ();
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "20"), "50000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "50"), "150000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "90"), "500000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "300"), "1000000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.IncreasesByPercent, "99", "500"), "2000000"));
		pPurchaseItemsData_Boost.Add (new CALVILIO_PurchaseItemsData (CALVILIO_Constants.BallAvailability, "Images/UI/Ball", "Images/UI/Coin", CALVILIO_Constants.nUpgrade_CurState [1], pUpgradedDatas));

		// 3. HealthBooster (MedPlus)
		pUpgradedDatas = new List<CALVILIO_UpgradeData> ();
		pUpgradedDatas.Clear ();
		// The health boosters use the HealthIncreases template, and their runtime values are
		// derived in update_UpgradeInfo from the hero's energy maximum rather than from a fixed
		// table.
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "7"), "25"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "9"), "100"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "11"), "200"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "14"), "350"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "18"), "500"));
		pPurchaseItemsData_Boost.Add (new CALVILIO_PurchaseItemsData (CALVILIO_Constants.HealthBooster, "Images/UI/MedPlus", "Images/UI/Life", CALVILIO_Constants.nUpgrade_CurState [2], pUpgradedDatas));

		// 4. MegaHealthBooster (MedKit)
		pUpgradedDatas = new List<CALVILIO_UpgradeData> ();
		pUpgradedDatas.Clear ();
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "13"), "15"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "15"), "50"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "18"), "100"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "20"), "200"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.HealthIncreases, "99", "25"), "300"));
		pPurchaseItemsData_Boost.Add (new CALVILIO_PurchaseItemsData (CALVILIO_Constants.MegaHealthBooster, "Images/UI/MedKit", "Images/UI/Life", CALVILIO_Constants.nUpgrade_CurState [3], pUpgradedDatas));

		// 5. Score Multiplier
		pUpgradedDatas = new List<CALVILIO_UpgradeData> ();
		pUpgradedDatas.Clear ();
		// The figures 2 to 6 match Multiplier_Score = 1 + level for levels 1 to 5 in
		// update_UpgradeInfo; for example, level 3 gives 4.
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ScoreMultiply, "99", "2"), "75000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ScoreMultiply, "99", "3"), "250000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ScoreMultiply, "99", "4"), "1000000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ScoreMultiply, "99", "5"), "2000000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ScoreMultiply, "99", "6"), "5000000"));
		pPurchaseItemsData_Boost.Add (new CALVILIO_PurchaseItemsData (CALVILIO_Constants.ScoreMultiplier, "Images/UI/ScoreMultiplier", "Images/UI/Coin", CALVILIO_Constants.nUpgrade_CurState [4], pUpgradedDatas));

		// 6. Coin 2x
		pUpgradedDatas = new List<CALVILIO_UpgradeData> ();
		pUpgradedDatas.Clear ();
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins2X_Duration, "99", "50"), "40000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins2X_Duration, "99", "100"), "100000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins2X_Duration, "99", "300"), "500000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins2X_Duration, "99", "450"), "1000000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins2X_Duration, "99", "600"), "2000000"));
		pPurchaseItemsData_Boost.Add (new CALVILIO_PurchaseItemsData (CALVILIO_Constants.Coin2XDuration, "Images/UI/coin_2x_Store", "Images/UI/Coin", CALVILIO_Constants.nUpgrade_CurState [5], pUpgradedDatas));

		// 7. Coin 3x
		pUpgradedDatas = new List<CALVILIO_UpgradeData> ();
		pUpgradedDatas.Clear ();
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins3X_Duration, "99", "50"), "25000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins3X_Duration, "99", "100"), "75000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins3X_Duration, "99", "300"), "250000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins3X_Duration, "99", "450"), "500000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.Coins3X_Duration, "99", "600"), "1000000"));
		pPurchaseItemsData_Boost.Add (new CALVILIO_PurchaseItemsData (CALVILIO_Constants.Coin3XDuration, "Images/UI/coin_3x_Store", "Images/UI/Coin", CALVILIO_Constants.nUpgrade_CurState [6], pUpgradedDatas));

		// 8. magnet
		pUpgradedDatas = new List<CALVILIO_UpgradeData> ();
		pUpgradedDatas.Clear ();
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.MagnetDurationIncreases, "99", "100"), "30000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.MagnetDurationIncreases, "99", "300"), "100000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.MagnetDurationIncreases, "99", "450"), "300000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.MagnetDurationIncreases, "99", "600"), "1000000"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.MagnetDurationIncreases, "99", "900"), "2000000"));
		pPurchaseItemsData_Boost.Add (new CALVILIO_PurchaseItemsData (CALVILIO_Constants.MagnetDuration, "Images/UI/magnet", "Images/UI/Coin", CALVILIO_Constants.nUpgrade_CurState [7], pUpgradedDatas));

		// 9. Invisible
		pUpgradedDatas = new List<CALVILIO_UpgradeData> ();
		pUpgradedDatas.Clear ();
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ShieldDurationIncreases, "99", "50"), "10"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ShieldDurationIncreases, "99", "100"), "25"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ShieldDurationIncreases, "99", "250"), "50"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ShieldDurationIncreases, "99", "300"), "100"));
		pUpgradedDatas.Add (new CALVILIO_UpgradeData (CALVILIO_GameView.ReplaceWord (CALVILIO_Constants.ShieldDurationIncreases, "99", "400"), "200"));
		pPurchaseItemsData_Boost.Add (new CALVILIO_PurchaseItemsData (CALVILIO_Constants.ShieldDuration, "Images/UI/invisible", "Images/UI/Key", CALVILIO_Constants.nUpgrade_CurState [8], pUpgradedDatas));

		// For each slot, the saved level is read if its key exists. Otherwise the current 0 is
		// written so that the key is present on later runs.
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [0])) {
			CALVILIO_Constants.nUpgrade_CurState [0] = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [0], 0);
		} else {
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [0], CALVILIO_Constants.nUpgrade_CurState [0]);
		}
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [1])) {
			CALVILIO_Constants.nUpgrade_CurState [1] = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [1], 0);
		} else {
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [1], CALVILIO_Constants.nUpgrade_CurState [1]);
		}
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [2])) {
			CALVILIO_Constants.nUpgrade_CurState [2] = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [2], 0);
		} else {
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [2], CALVILIO_Constants.nUpgrade_CurState [2]);
		}
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [3])) {
			CALVILIO_Constants.nUpgrade_CurState [3] = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [3], 0);
		} else {
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [3], CALVILIO_Constants.nUpgrade_CurState [3]);
		}
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [4])) {
			CALVILIO_Constants.nUpgrade_CurState [4] = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [4], 0);
		} else {
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [4], CALVILIO_Constants.nUpgrade_CurState [4]);
		}
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [5])) {
			CALVILIO_Constants.nUpgrade_CurState [5] = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [5], 0);
		} else {
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [5], CALVILIO_Constants.nUpgrade_CurState [5]);
		}
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [6])) {
			CALVILIO_Constants.nUpgrade_CurState [6] = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [6], 0);
		} else {
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [6], CALVILIO_Constants.nUpgrade_CurState [6]);
		}
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [7])) {
			CALVILIO_Constants.nUpgrade_CurState [7] = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [7], 0);
		} else {
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [7], CALVILIO_Constants.nUpgrade_CurState [7]);
		}
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [8])) {
			CALVILIO_Constants.nUpgrade_CurState [8] = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [8], 0);
		} else {
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_Upgrade_CurStateKey [8], CALVILIO_Constants.nUpgrade_CurState [8]);
		}

		// Relies on the boost list holding exactly nine items in the same order as the level
		// array. Adding a boost without growing both arrays would throw IndexOutOfRangeException
		// here.
		for (int i = 0; i < pPurchaseItemsData_Boost.Count; i++) {
			pPurchaseItemsData_Boost.ElementAt (i).nCurUpgradeState = CALVILIO_Constants.nUpgrade_CurState [i];
		}
		// Recomputes the gameplay values from the levels just loaded. This reads
		// pHeroData[nHeroIndex], so HeroDataSelection must already have run.
		update_UpgradeInfo ();
	}

	/// <summary>
	/// Converts each slot's saved level into the value that gameplay reads from CALVILIO_Constants.
	/// Every switch sends level 0, and any value outside 1 to 5 such as a stored 7 or -1, to its
	/// default case, so those act like level 0. The achievement calls sit inside particular cases,
	/// so each fires on every call while its slot is at that exact level.
	/// </summary>
	public void update_UpgradeInfo () {
		float nMultiply = 0.0f;
		// The energy maximum is scaled by 100 so the health bonuses below can be added as whole
		// points and divided back at the end; for example, a maximum of 0.1 gives a base of 10.
		float nMedPlusMul_Base = pHeroData [nHeroIndex].EnergyIncreasingMaxVal * 100;

		// The bottle and ball share one multiplier table, and only the bottle's level 3 triggers
		// an achievement call.
		switch (CALVILIO_Constants.nUpgrade_CurState [0]) {
		case 1:
			nMultiply = 1.2f;
			break;
		case 2:
			nMultiply = 1.5f;
			break;
		case 3:
			nMultiply = 1.9f;
			CALVILIO_Achivements.completeAchivements (8, 3, -1);
			break;
		case 4:
			nMultiply = 3f;
			break;
		case 5:
			nMultiply = 5f;
			break;
		default:
			nMultiply = 1f;
			break;
		}
		CALVILIO_Constants.Multiplier_Bottle = nMultiply;

		switch (CALVILIO_Constants.nUpgrade_CurState [1]) {
		case 1:
			nMultiply = 1.2f;
			break;
		case 2:
			nMultiply = 1.5f;
			break;
		case 3:
			nMultiply = 1.9f;
			break;
		case 4:
			nMultiply = 3f;
			break;
		case 5:
			nMultiply = 5f;
			break;
		default:
			nMultiply = 1f;
			break;
		}
		CALVILIO_Constants.Multiplier_Ball = nMultiply;

		// MedPlus adds 2, 4, 6, 9 or 13 points to the base. With a base of 10, level 2 gives (10 +
		// 4) / 100 = 0.14, and level 0 gives 0.1, which is the hero's unmodified maximum.
		switch (CALVILIO_Constants.nUpgrade_CurState [2]) {
		case 1:
			nMultiply = nMedPlusMul_Base + 2f;
			break;
		case 2:
			nMultiply = nMedPlusMul_Base + 4f;
			break;
		case 3:
			nMultiply = nMedPlusMul_Base + 6f;
			break;
		case 4:
			nMultiply = nMedPlusMul_Base + 9f;
			break;
		case 5:
			nMultiply = nMedPlusMul_Base + 13f;
			// Only the top MedPlus level triggers this achievement call.
			CALVILIO_Achivements.completeAchivements (8, 5, -1);
			break;
		default:
			nMultiply = nMedPlusMul_Base;
			break;
		}
		CALVILIO_Constants.Multiplier_MedPlus = nMultiply / 100;

		// MedKit starts from twice the base: with a base of 10, level 3 gives (20 + 8) / 100 =
		// 0.28, and level 0 gives 0.2.
		switch (CALVILIO_Constants.nUpgrade_CurState [3]) {
		case 1:
			nMultiply = 2 * nMedPlusMul_Base + 3f;
			break;
		case 2:
			nMultiply = 2 * nMedPlusMul_Base + 5f;
			break;
		case 3:
			nMultiply = 2 * nMedPlusMul_Base + 8f;
			break;
		case 4:
			nMultiply = 2 * nMedPlusMul_Base + 10f;
			break;
		case 5:
			nMultiply = 2 * nMedPlusMul_Base + 15f;
			break;
		default:
			nMultiply = 2 * nMedPlusMul_Base;
			break;
		}
		CALVILIO_Constants.Multiplier_MedKit = nMultiply / 100;

		// The score multiplier is computed from the level rather than looked up in a table, so
		// level 0 gives 1 and level 5 gives 6. A stored level outside 0 to 5 is used as it is here
		// rather than falling back as the switches do.
		CALVILIO_Constants.Multiplier_Score = 1 + CALVILIO_Constants.nUpgrade_CurState [4];
		if (CALVILIO_Constants.nUpgrade_CurState [4] == 2)
			CALVILIO_Achivements.completeAchivements (8, 2, -1);

		// The 2x and 3x coin durations share one table: 10 at level 0, rising to 60 at level 5.
		switch (CALVILIO_Constants.nUpgrade_CurState [5]) {
		case 1:
			nMultiply = 15f;
			break;
		case 2:
			nMultiply = 20f;
			break;
		case 3:
			nMultiply = 30f;
			break;
		case 4:
			nMultiply = 45f;
			break;
		case 5:
			nMultiply = 60f;
			break;
		default:
			nMultiply = 10f;
			break;
		}
		CALVILIO_Constants.fCoin_2x_TotTime = nMultiply;

		switch (CALVILIO_Constants.nUpgrade_CurState [6]) {
		case 1:
			nMultiply = 15f;
			break;
		case 2:
			nMultiply = 20f;
			break;
		case 3:
			nMultiply = 30f;
			break;
		case 4:
			nMultiply = 45f;
			break;
		case 5:
			nMultiply = 60f;
			break;
		default:
			nMultiply = 10f;
			break;
		}
		CALVILIO_Constants.fCoin_3x_TotTime = nMultiply;

		// The magnet durations are longer than the coin timers at each level, running from 10 by
		// default up to 90, and level 1 is where its achievement call fires.
		switch (CALVILIO_Constants.nUpgrade_CurState [7]) {
		case 1:
			nMultiply = 20f;
			CALVILIO_Achivements.completeAchivements (8, 1, -1);
			break;
		case 2:
			nMultiply = 30f;
			break;
		case 3:
			nMultiply = 45f;
			break;
		case 4:
			nMultiply = 60f;
			break;
		case 5:
			nMultiply = 90f;
			break;
		default:
			nMultiply = 10f;
			break;
		}
		CALVILIO_Constants.fMagnetPowerTotTime = nMultiply;

		// The invisibility duration has the smallest steps, from 10 by default up to 40 at level
		// 5.
		switch (CALVILIO_Constants.nUpgrade_CurState [8]) {
		case 1:
			nMultiply = 15f;
			break;
		case 2:
			nMultiply = 20f;
			break;
		case 3:
			nMultiply = 25f;
			break;
		case 4:
			nMultiply = 30f;
			break;
		case 5:
			nMultiply = 40f;
			break;
		default:
			nMultiply = 10f;
			break;
		}
		CALVILIO_Constants.fInvisbleMode_TotTime = nMultiply;
	}

	/// <summary>
	/// Parses the hero records and selects the first hero. Resetting nHeroIndex to 0 here drops any
	/// previous selection, and hero 0's stats are pushed to PlayerObj through HeroParametersSel.
	/// </summary>
	void HeroDataSelection(){
		nHeroIndex = 0;
		pHeroData = new List<CALVILIO_HeroData> ();
		pHeroData.Clear ();
		// Each hero line has ten '~'-separated fields: an int index, a name, then eight floats.
		// float.Parse reads the text with the device's current culture, so the decimal separator
		// in the file has to match that culture.
		for (int i = 0; i < CALVILIO_FileReading.nHeroTotCount; i++) {
			string heroString = CALVILIO_FileReading.HeroDatas [i];
			string[] SeparateData = heroString.Split (new char[] { '~' });

			// The parsed index is stored in the hero data, but nHeroIndex selects by list
			// position, not by this value.
			int nIndex = int.Parse (SeparateData [0]);
			string iHeroName = SeparateData [1];
			float fBaseSpeed = float.Parse (SeparateData [2]);
			float fMinSpeed = float.Parse (SeparateData [3]);
			float fMaxSpeed = float.Parse (SeparateData [4]);
			float fSpdAccelerationFactor = float.Parse (SeparateData [5]);
			float fEnergyDeAccelerationFactorPerSecond = float.Parse (SeparateData [6]);
			float fEnergyMin = float.Parse (SeparateData [7]);
			float fEnergyMax = float.Parse (SeparateData [8]);
			float fPrevSpeedProt = float.Parse (SeparateData [9]);

			pHeroData.Add(new CALVILIO_HeroData(nIndex, iHeroName, fBaseSpeed, fMinSpeed, fMaxSpeed, fSpdAccelerationFactor, fEnergyDeAccelerationFactorPerSecond, fEnergyMin, fEnergyMax, fPrevSpeedProt));
		}
		HeroParametersSel ();
	}
	void HeroParametersSel(){
		// The chained assignment gives speed, PrevSpeed, BaseSpeed and prevBaseSpeed the same
		// starting value, and MaxSpeed and PrevMaxSpeed are set the same way, so the "previous"
		// fields begin equal to the current ones.
		PlayerObj.speed = PlayerObj.PrevSpeed = PlayerObj.BaseSpeed = PlayerObj.prevBaseSpeed = pHeroData[nHeroIndex].BaseSpeed;
		PlayerObj.MinSpeed = pHeroData [nHeroIndex].MinSpeed;
		PlayerObj.MaxSpeed = PlayerObj.PrevMaxSpeed = pHeroData [nHeroIndex].MaxSpeed;
		PlayerObj.SpeedAccelerationFactor = pHeroData [nHeroIndex].SpdAccelerationFactor;
		PlayerObj.EnergyDeAcceleratorFactorPerSecond = pHeroData [nHeroIndex].EnergyDeAccelerationFactorPerSecond;
		// The hero's energy-increasing min and max are stored on PlayerObj under the EnergyDec
		// names. The max is also the base that update_UpgradeInfo scales for the health boosters.
		PlayerObj.EnergyDecMinVal = pHeroData [nHeroIndex].EnergyIncreasingMinValue;
		PlayerObj.EnergyDecMaxVal = pHeroData [nHeroIndex].EnergyIncreasingMaxVal;
		PlayerObj.prevSpeedProportion = pHeroData[nHeroIndex].prevSpdProPortion;
	}

	/// <summary>
	/// Loads shared materials, one material per hero by appending the index to a base path, and one
	/// low-detail prefab per hero, so resources must exist for indices 0 to pHeroData.Count - 1.
	/// Resources.Load returns null for a missing path. The counts come from pHeroData, so
	/// HeroDataSelection must run first.
	/// </summary>
	void HeroCharInstantiation(){
		//-------------------- HEROES ---------------
		pHeroTransperent_Material = (Material) Resources.Load (CALVILIO_Constants.Path_HeroMat_Transparent, typeof(Material));
		pKick_TrailFireMaterial = (Material)Resources.Load ("Objects/Materials/kick_FireTrail", typeof(Material));

		pHeroMaterials = new Material[pHeroData.Count];
		for (int i = 0; i < pHeroData.Count; i++) {
			pHeroMaterials [i] = (Material)Resources.Load (CALVILIO_Constants.Path_HeroMaterials + i, typeof(Material));
		}

		// Makes sure the player object carries CALVILIO_GameView and has run its _Start before
		// InstantiateCharacter_select below uses it.
		if (GameObject.FindGameObjectWithTag (CALVILIO_Constants.Tag_Player).GetComponent<CALVILIO_GameView> () == null) {
			GameObject.FindGameObjectWithTag (CALVILIO_Constants.Tag_Player).AddComponent<CALVILIO_GameView> ()._Start();
		}

		HeroCharacters_Low = new GameObject[pHeroData.Count];
		for (int i = 0; i < HeroCharacters_Low.Length; i++) {
			// Each model is spawned at (-1000, -1000, -1000) and turned 180 degrees about Y.
			HeroCharacters_Low [i] = Instantiate (Resources.Load (CALVILIO_Constants.Path_Hero_Prefab_Low + i), Vector3.one * -1000, Quaternion.Euler(0, 180, 0))  as GameObject;
			HeroCharacters_Low [i].name = CALVILIO_Constants.Hero_String + i.ToString ();
			// The name and tag get the index as a suffix, so hero 2 gets Hero_String + "2" and
			// Tag_Hero + "2". Unity throws when a tag is not defined in the project, so each
			// indexed tag has to exist.
			HeroCharacters_Low [i].tag = CALVILIO_Constants.Tag_Hero + i.ToString ();
			HeroCharacters_Low [i].layer = LayerMask.NameToLayer ( CALVILIO_Constants.layer_Characters );
		}

		// Runs after the loop, so every model in HeroCharacters_Low already exists when the
		// selection setup uses them.
		CALVILIO_GameView.InstantiateCharacter_select ();

	}
	/// <summary>
	/// Switches the active hero by list position, then lets HeroComponentsSel work from the new
	/// index. An idx outside heroFaceSprites throws at the sprite lookup, after nHeroIndex has
	/// already been changed.
	/// </summary>
	public void changeCharacter(int idx){
		nHeroIndex = idx;
		CALVILIO_GameView.HeroFaceImg.sprite = CALVILIO_GameView.heroFaceSprites [nHeroIndex];
		HeroComponentsSel ();
	}
}
