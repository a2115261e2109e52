using UnityEngine;
using System.Collections.Generic;

/*
 * Object tables of the street paths (static, dynamic, moving, coins, mission items, special powers) and the hero's checks against them
 */
public class CALVILIO_Objects
{
	public enum IGTObjType { StaticObj, DynamicObj, MissionObj }

	public static int PickedObj_InstanceID = -1;		//Index in CALVILIO_ObjPlacing.dynObjList of the object in the hero's hand
	public static int kickObj_InstanceID = -1;			//Index in CALVILIO_ObjPlacing.dynObjList of the kicked object
	public static Vector3 ThrowObj_Placed_Pos = Vector3.zero;	//Street position the picked object was taken from

	public List<CALVILIO_ObjInfo> staticObj_TotalDetails = new List<CALVILIO_ObjInfo>();
	public List<CALVILIO_ObjInfo> staticObj_PlacedDetails = new List<CALVILIO_ObjInfo>();
	public List<CALVILIO_ObjInfo> objFrDraw = new List<CALVILIO_ObjInfo>();
	public List<CALVILIO_ObjInfo> movingObj = new List<CALVILIO_ObjInfo>();
	public List<CALVILIO_ObjInfo> pCoinDatas = new List<CALVILIO_ObjInfo>();
	public List<CALVILIO_ObjInfo> missionObj_PlacedDetails = new List<CALVILIO_ObjInfo>();
	public List<CALVILIO_ObjInfo> splPowersObj_PlacedDetails = new List<CALVILIO_ObjInfo>();
	public List<CALVILIO_ObjInfo> patternBasedTrapItemsDetails = new List<CALVILIO_ObjInfo>();
	public List<CALVILIO_ObjInfo> ObjListInCurPathOfHero = new List<CALVILIO_ObjInfo>();

	public GameObject[] StaticGameObjectsArray = new GameObject[0];
	public int[] nNoOfStaticObjInEachPath;

	// Objects of one path, filled by CALVILIO_PathInfo.objDetInCurPath; only the first nTotObjinCurPath are current
	public CALVILIO_ObjInfo[] obj = new CALVILIO_ObjInfo[CALVILIO_Constants.OBJMAXSIZE];
	public int nTotObjinCurPath;
	public int nPathID;

	// Rows: data line index, value, probability, weight
	public int[,] StaticObjIndexBasedProbability = new int[CALVILIO_Constants.OBJMAXSIZE, 4];
	public int[,] DynamicObjIndexBasedProbability = new int[CALVILIO_Constants.OBJMAXSIZE, 4];
	public int[,] CoinObjIndexBasedProbability = new int[CALVILIO_Constants.OBJMAXSIZE, 4];
	public int[,] specialPowersIndexBasedProbability = new int[CALVILIO_Constants.OBJMAXSIZE, 4];

	public int kickObjId = -1;
	public int PickObjId = -1;
	public float fDistfrmPlyrTo_KickObj;
	public float fDistfrmPlyrTo_pickObj;

	// Distance of the object ahead of the hero along his run; fSide is its lane distance from him
	float fGapToObj(CALVILIO_ObjInfo o, float fHeroDist, bool TravRev, float TotPathLength, float offset, out float fSide)
	{
		fSide = Mathf.Abs(offset - (TravRev ? -o.fOffset : o.fOffset));
		return (TravRev ? TotPathLength - o.fDistFrmStrtPnt : o.fDistFrmStrtPnt) - fHeroDist;
	}

	/// <summary>
	/// Returns the Collision_Based_Anim_Type the hero meets on his path: 10 hit, 2 pit, 4 kick or 6 throw object in reach
	/// (kickObjId/PickObjId and their distances set), -1 for none.
	/// </summary>
	public int CheckCollisions(float PlayerdistFrmStrtPnt, Vector3 playerPos, float offset, bool TravRev, float TotPathLength, float playerSpd)
	{
		float fFeet = CALVILIO_AnimStatesCntrler.feetPos - playerPos.y;
		float fHead = CALVILIO_AnimStatesCntrler.HeadPos - playerPos.y;
		bool bInAir = CALVILIO_AnimStatesCntrler.fjmpFeetPosFrPit - playerPos.y > CALVILIO_Constants.HeroHeight / 2f;
		float fHalfHero = CALVILIO_Constants.HeroWidth / 2f;
		int nResult = -1;
		float fNearest = 9999f;
		float fSide;
		for (int i = 0; i < ObjListInCurPathOfHero.Count; i++)
		{
			CALVILIO_ObjInfo o = ObjListInCurPathOfHero[i];
			float fGap = fGapToObj(o, PlayerdistFrmStrtPnt, TravRev, TotPathLength, offset, out fSide);
			if (fGap < -o.fWidth / 2f - 0.5f)
			{
				o.bplyrCrsd = true;
				continue;
			}
			bool bInLane = fSide < o.fLength / 2f + fHalfHero;
			switch (o.objType)
			{
			case 0: case 1: case 3: case 5:	//jump, slide, parked vehicle, blocked: hit unless the hero's feet/head clear its height span
				if (o.objPlaceType != 0) break;	//the street's own only: placed ones carry a box the hero's collision code meets (CALVILIO_ObjPlacing)
				if (bInLane && Mathf.Abs(fGap) <= o.fWidth / 2f + fHalfHero && fFeet < o.fHeight1 + o.fHeight && fHead > o.fHeight1)
					return 10;
				break;
			case 2:	//pit: falls in when his centre is over it and he is not jumping
				if (fSide < o.fLength / 2f && Mathf.Abs(fGap) < o.fWidth / 2f && !bInAir)
					return 2;
				break;
			case 4: case 6:
				if (bInLane && fGap <= (o.objType == 4 ? 2.5f : 2f) && fGap < fNearest)
				{
					fNearest = fGap;
					nResult = o.objType;
					if (o.objType == 4) { kickObjId = i; fDistfrmPlyrTo_KickObj = fGap; }
					else { PickObjId = i; fDistfrmPlyrTo_pickObj = fGap; }
				}
				break;
			}
		}
		// Coins he has run past count as crossed, so the next placing drops them
		for (int i = 0; i < pCoinDatas.Count; i++)
		{
			if (pCoinDatas[i].nPathId == CALVILIO_GameView.pHero.PlayerObj.currentPathIndex && fGapToObj(pCoinDatas[i], PlayerdistFrmStrtPnt, TravRev, TotPathLength, offset, out fSide) < -1f)
				pCoinDatas[i].bplyrCrsd = true;
		}
		return nResult;
	}

	/// <summary>
	/// Tutorial hint (CALVILIO_GameView.nArrowAnimType: 0 swipe up, 1 down, 2 left, 3 right, 4 tap, -1 none) for the nearest
	/// object ahead on the given path; it clears once the hero has started the move or passed the object.
	/// </summary>
	public void CheckCollisions_Tutorial(float PlayerdistFrmStrtPnt, Vector3 playerPos, float offset, bool TravRev, float TotPathLength, float playerSpd, int nCurPathID, bool bObjPicked, int nMissionID)
	{
		int nHint = -1;
		float fNearest = playerSpd * 1.5f;	//about one and a half seconds ahead
		int nState = CALVILIO_AnimStatesCntrler.nHeroAnimState;
		float fSide;
		for (int i = 0; i < ObjListInCurPathOfHero.Count; i++)
		{
			CALVILIO_ObjInfo o = ObjListInCurPathOfHero[i];
			float fGap = fGapToObj(o, PlayerdistFrmStrtPnt, TravRev, TotPathLength, offset, out fSide);
			if (o.nPathId != nCurPathID || fGap < -o.fWidth / 2f || fGap > fNearest)
				continue;
			bool bInLane = fSide < o.fLength / 2f + CALVILIO_Constants.HeroWidth / 2f;
			float fObjOffset = TravRev ? -o.fOffset : o.fOffset;
			int nToward = fObjOffset < offset ? 2 : 3;
			int nAway = (fObjOffset < offset || (fObjOffset == offset && offset < 0)) ? 3 : 2;
			int nAct = -1;
			if ((o.objType == 0 || o.objType == 2) && bInLane && nState != 2)
				nAct = 0;
			else if (o.objType == 1 && bInLane && nState != 3)
				nAct = 1;
			else if ((o.objType == 3 || o.objType == 5) && bInLane)
				nAct = nAway;
			else if (o.objType == 4 && nMissionID == (int)TutorialMissionTypes.Kick_Move && nState != 9 && nState != 12)
				nAct = bInLane ? 4 : nToward;
			else if (o.objType == 6 && nMissionID == (int)TutorialMissionTypes.Throw_Move && !bObjPicked && !bInLane)
				nAct = nToward;
			// a jump or slide is hinted within the reach the game's autopilot takes it at (1.2 ahead), a kick within the kick's
			// reach (2.5, as CheckCollisions), so doing it at once clears or kicks the object
			if (((nAct == 0 || nAct == 1) && fGap > 1.2f) || (nAct == 4 && fGap > 2.5f))
				nAct = -1;
			if (nAct != -1)
			{
				nHint = nAct;
				fNearest = fGap;
			}
		}
		CALVILIO_GameView.nArrowAnimType = nHint;
	}
}
