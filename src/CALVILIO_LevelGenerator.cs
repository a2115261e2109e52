using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Makes the missions of the map levels and daily challenges. A mission is picked by its type
/// (MissionTypes) and a base level index 0-4, which chooses the variant (item, challenge, catch
/// rule, word length ...); the level number sets how hard the streets are.
/// </summary>
public class CALVILIO_LevelGenerator
{
	// Words to spell, 3 to 7 letters, one row per length; lower case like the letter items (CALVILIO_ObjPlacing.Alphabetics).
	static readonly string[][] sWords = new string[][] {
		new string[] { "cop", "run", "bag", "car", "map" },
		new string[] { "jail", "cash", "gold", "ring", "city" },
		new string[] { "thief", "chase", "badge", "money", "siren" },
		new string[] { "police", "robber", "street", "wallet", "escape" },
		new string[] { "captain", "sheriff", "robbery", "bandits", "jewelry" } };

	/// <summary>
	/// The predefined first levels: nMissionType and nBaseLevelIdx come from the level table.
	/// </summary>
	public CALVILIO_Missions StarterLevelDatas(int nLevelID, int nMissionType, int nBaseLevelIdx)
	{
		return MissionDatas(nLevelID, nMissionType, nBaseLevelIdx);
	}

	/// <summary>
	/// A later level; -1 for the type picks both the type and the base level at random.
	/// </summary>
	public CALVILIO_Missions LevelGenerationDatas(int nLevelID, int nMissionType, int nBaseLevelIdx)
	{
		if (nMissionType == -1)
		{
			nMissionType = Random.Range(0, Enum.GetNames(typeof(MissionTypes)).Length);
			nBaseLevelIdx = Random.Range(0, 5);
		}
		return MissionDatas(nLevelID, nMissionType, nBaseLevelIdx);
	}

	/// <summary>
	/// A daily challenge is as hard as the level the player has reached on the map, a little more
	/// for each later challenge.
	/// </summary>
	public CALVILIO_Missions LevelGenerationDatas_DailyChallenge(int nIndex, int nMissionType, int nInnerType)
	{
		return MissionDatas(CALVILIO_GameView.pMapObj.getUnlockedLevel() + nIndex, nMissionType, nInnerType);
	}

	/// <summary>
	/// After failed retries the street gets emptier: a fifth fewer static objects, vehicles and
	/// surprise runners, and dynamic objects unless they are the challenge itself.
	/// </summary>
	public void Level_Prob_Decrement(ref CALVILIO_Missions pMission)
	{
		pMission.nStaticObjEnablingInPathVal = pMission.nStaticObjEnablingInPathVal * 4 / 5;
		pMission.StaticObjPlacingDifficulty = pMission.StaticObjPlacingDifficulty * 4 / 5;
		pMission.nVehicleProb = pMission.nVehicleProb * 4 / 5;
		pMission.nSurpriseplayerProb = pMission.nSurpriseplayerProb * 4 / 5;
		if (pMission.nMissionType != (int)MissionTypes.MT_Challenges)
			pMission.nDynamicObjPlacingProb = pMission.nDynamicObjPlacingProb * 4 / 5;
	}

	/// <summary>
	/// JsonUtility keeps no 2D array, so the multiple-collection table is saved as "a-b-c-..." (row by row).
	/// </summary>
	public void ConvertArrayToString(ref CALVILIO_Missions pMission)
	{
		List<string> sValues = new List<string>();
		foreach (int nValue in pMission.nMultipleCollectionDatas)
			sValues.Add(nValue.ToString());
		pMission.pMultipleCollectionDatasString = string.Join("-", sValues.ToArray());
	}

	public void GetArrayFromString(ref CALVILIO_Missions pMission)
	{
		string[] sValues = pMission.pMultipleCollectionDatasString.Split('-');
		int nCols = pMission.nMultipleCollectionDatas.GetLength(1);
		for (int i = 0; i < sValues.Length; i++)
			pMission.nMultipleCollectionDatas[i / nCols, i % nCols] = int.Parse(sValues[i]);
	}

	CALVILIO_Missions MissionDatas(int nLevelID, int nMissionType, int nBaseLevelIdx)
	{
		CALVILIO_Missions pMission = new CALVILIO_Missions();
		// Difficulty grows from 0 to 1 over the first 300 levels.
		float fDiff = Mathf.Clamp01(nLevelID / 300f);

		pMission.nMissionType = nMissionType;
		pMission.nBaseLevelIdx = nBaseLevelIdx;
		pMission.nZoneID = Random.Range(0, CALVILIO_Constants.nZoneCount);
		pMission.nStaticObjEnablingInPathVal = (int)Mathf.Lerp(20f, 70f, fDiff);
		pMission.StaticObjPlacingDifficulty = (int)Mathf.Lerp(20f, 80f, fDiff);
		pMission.nDynamicObjPlacingProb = (int)Mathf.Lerp(15f, 45f, fDiff);
		pMission.nVehicleProb = (int)Mathf.Lerp(0f, 40f, fDiff);
		pMission.nSurpriseplayerProb = (int)Mathf.Lerp(10f, 40f, fDiff);
		pMission.nSplPowersProb = 20;
		pMission.nKickThrowAdjVal = 1f;
		pMission.nSpl_Pos_AdjVal = 5;
		pMission.nSpl_Neg_AdjVal = (int)Mathf.Lerp(2f, 6f, fDiff);
		pMission.nCoinPlacingProb = 30;
		pMission.HeroStartEnergy = 100;
		pMission.EnemyStartEnergy = 100;
		pMission.fCollectionItem_MissingProb = 0.2f;
		pMission.fChallengeCrossedProb = 0.3f;
		// The thief comes from a window of three that moves up the ten robbers with difficulty.
		int nAIStart = (int)(fDiff * 7f);
		pMission.nAIplayerIdx = Random.Range(nAIStart, nAIStart + 3);

		switch (nMissionType)
		{
		case (int)MissionTypes.MT_Collection:
			// Base level 0 collects coins, the others one of the collection items.
			pMission.nCollectionInnerItemType = nBaseLevelIdx == 0 ? (int)CollectionItemTypes.Coins : Random.Range(1, Enum.GetNames(typeof(CollectionItemTypes)).Length);
			pMission.nTargetCount = nBaseLevelIdx == 0 ? (int)Mathf.Lerp(100f, 250f, fDiff) : (int)Mathf.Lerp(20f, 60f, fDiff) + 5 * nBaseLevelIdx;
			pMission.fMinDistBtwCollectionObj = 1f + 0.5f * nBaseLevelIdx;
			pMission.nCollectionItemPlacingProb = 100 - 10 * nBaseLevelIdx;
			break;
		case (int)MissionTypes.MT_Challenges:
			// Kick 0, throw 1, jump 2, slide 3; kicks and throws hit the thief, so he runs too.
			pMission.nChallengesInnerItemType = nBaseLevelIdx % 4;
			pMission.bIsAiPlayerNeed = pMission.nChallengesInnerItemType < 2;
			pMission.nTargetCount = pMission.bIsAiPlayerNeed ? 2 + nBaseLevelIdx / 2 + (int)(fDiff * 4f) : (int)Mathf.Lerp(10f, 30f, fDiff) + nBaseLevelIdx;
			pMission.nChallengeItem_BaseProb = 2 + nBaseLevelIdx;
			pMission.nChallengeItem_DiffProb = 2 + nBaseLevelIdx;
			if (pMission.bIsAiPlayerNeed)
				pMission.nKickThrowAdjVal = 2f;
			break;
		case (int)MissionTypes.MT_Catching:
			// Catch within a time (seconds), within a distance (metres) or before the energy runs out.
			pMission.bIsAiPlayerNeed = true;
			pMission.nCatchingInnerItemType = nBaseLevelIdx % 3;
			if (pMission.nCatchingInnerItemType == (int)CatchingModeTypes.CT_Time)
				pMission.nTargetCount = (int)Mathf.Lerp(90f, 60f, fDiff);
			else if (pMission.nCatchingInnerItemType == (int)CatchingModeTypes.CT_Dist)
				pMission.nTargetCount = (int)Mathf.Lerp(700f, 400f, fDiff);
			else
				pMission.HeroStartEnergy = (int)Mathf.Lerp(100f, 60f, fDiff);
			break;
		case (int)MissionTypes.MT_WordFinding:
			string[] sLengthWords = sWords[nBaseLevelIdx % sWords.Length];
			pMission.WordTobeFind = sLengthWords[Random.Range(0, sLengthWords.Length)];
			pMission.nWF_OringinalCharPlacingProb = (int)Mathf.Lerp(70f, 40f, fDiff);
			pMission.nWF_NoOfCharPer_20Meters = 3;
			break;
		case (int)MissionTypes.MT_BringBackHere:
			pMission.nBringBackItemInnerType = Random.Range(0, Enum.GetNames(typeof(BringBackItems)).Length);
			pMission.fBringBackitem_AbsDistfrmStrt = 30 + 10 * nBaseLevelIdx + (int)(fDiff * 40f);
			break;
		case (int)MissionTypes.MT_MultipleCollection:
			// Two or three different items (no coins); their shares of the placings add up to 100.
			pMission.nNumOfMultipleCollection = 2 + nBaseLevelIdx % 2;
			List<int> nItems = new List<int>();
			for (int i = 1; i < Enum.GetNames(typeof(CollectionItemTypes)).Length; i++)
				nItems.Add(i);
			CALVILIO_Suffle.Shuffle<int>(nItems);
			for (int i = 0; i < pMission.nNumOfMultipleCollection; i++)
			{
				pMission.nMultipleCollectionDatas[i, (int)MultipleCollectionDetails.MCD_ObjType] = nItems[i];
				pMission.nMultipleCollectionDatas[i, (int)MultipleCollectionDetails.MCD_ObjProb] = i == 0 ? 100 - 100 / pMission.nNumOfMultipleCollection * (pMission.nNumOfMultipleCollection - 1) : 100 / pMission.nNumOfMultipleCollection;
				pMission.nMultipleCollectionDatas[i, (int)MultipleCollectionDetails.MCD_Target] = (int)Mathf.Lerp(10f, 25f, fDiff) + nBaseLevelIdx;
				pMission.nMultipleCollectionDatas[i, (int)MultipleCollectionDetails.MCD_MinDist] = 2;
				pMission.nMultipleCollectionDatas[i, (int)MultipleCollectionDetails.MCD_PlacingProb] = 90 - 5 * nBaseLevelIdx;
			}
			break;
		}
		return pMission;
	}
}
