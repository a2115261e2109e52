using UnityEngine;
using System.Collections.Generic;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
	/// <summary>
	/// Fills ZoneData with the missions' start points: the usable paths in index order, split into
	/// nZoneCount runs, each path once from either end. A start path needs 15 points, so that a
	/// bring-back start 7 points in still lies in the half that PathInit reads as its direction.
	/// </summary>
	void Load_ZoneDatas()
	{
		List<int> nStartPaths = new List<int>();
		for (int i = 0; i < SWS.WaypointManager.Paths.Count; i++)
		{
			if (i != 28 && PlayerObj.pointCount[i] >= 15) // path 28 is never used
				nStartPaths.Add(i);
		}
		for (int z = 0; z < ZoneData.Length; z++)
			ZoneData[z] = new List<CALVILIO_ZoneData>();
		for (int k = 0; k < nStartPaths.Count; k++)
		{
			ZoneData[k * ZoneData.Length / nStartPaths.Count].Add(new CALVILIO_ZoneData(nStartPaths[k], false));
			ZoneData[k * ZoneData.Length / nStartPaths.Count].Add(new CALVILIO_ZoneData(nStartPaths[k], true));
		}
	}

	public void setLayerToAllChildrens(GameObject pObj, string sLayer)
	{
		pObj.layer = LayerMask.NameToLayer(sLayer);
		foreach (Transform pChild in pObj.transform)
			setLayerToAllChildrens(pChild.gameObject, sLayer);
	}

	/// <summary>
	/// After a revive with a key at a dead end (no path joins the end the hero ran into), the hero
	/// runs back along the same path, keeping to the same side of the street.
	/// </summary>
	void NxtPathSelectionWhileUsing_UseKey()
	{
		if (!PlayerObj.bTotalTarReached)
			return;
		for (int i = 0; i < 3; i++)
		{
			if (PlayerObj.findPathBasedInput(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, i)[0] != -1)
				return;
		}
		PlayerObj.PathInit(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse ? 0 : PlayerObj.pointCount[PlayerObj.currentPathIndex]);
		fDistBw2Points = 0f;
		bTurning = false;
		offset_Laneoffset = fLaneTempOffset = fDestinationLaneOffset = fprevOffet = -offset_Laneoffset;
	}

	/// <summary>
	/// AI mode: the hero dodges by itself, by the thief's rules (CALVILIO_AIPlayer.AI_CheckCollisions).
	/// Returns 0 to jump, 1 to slide, 11 for neither; an object that blocks the lane starts a lane
	/// change (fDestinationLaneOffset).
	/// </summary>
	int AIMode_CollisonCheck(float fDistFrmStrt, Vector3 playerPos, float offset, bool TravRev, float TotPathLength, float playerSpd, int nPathID)
	{
		if (TravRev)
			offset = -offset;
		foreach (CALVILIO_ObjInfo pInfo in PlayerObj.pObj.ObjListInCurPathOfHero)
		{
			float objActDis = TravRev ? TotPathLength - pInfo.fDistFrmStrtPnt : pInfo.fDistFrmStrtPnt;
			float fHalfLen = pInfo.fLength / 2f;
			if (pInfo.nPathId != nPathID || offset < pInfo.fOffset - fHalfLen || offset > pInfo.fOffset + fHalfLen)
				continue;

			bool bSideStep = false;
			if (pInfo.objPlaceType == 1 && pInfo.objType != 4 && pInfo.objType != 6)
			{
				if (fDistFrmStrt > objActDis - 0.75f || fDistFrmStrt < objActDis - pInfo.fWidth / 2f - 1.05f)
					continue;
				if (pInfo.objType == 0 && CALVILIO_AnimStatesCntrler.nHeroAnimState != 2)
					return 0;
				if (pInfo.objType == 1 && CALVILIO_AnimStatesCntrler.nHeroAnimState != 3)
					return 1;
				bSideStep = pInfo.objType == 5 || pInfo.objType == 9 || pInfo.objType == 3 && pInfo.fVechicleSpeed <= 0;
			}
			else if (pInfo.objPlaceType == 0 && fDistFrmStrt <= objActDis && fDistFrmStrt >= objActDis - 1.6f - pInfo.fWidth / 2f)
			{
				// A centred type 2 object is jumped; one to a side, like type 5, is passed.
				if (pInfo.objType == 2 && pInfo.fOffset == 0)
					return 0;
				bSideStep = pInfo.objType == 2 || pInfo.objType == 5;
			}
			if (bSideStep)
			{
				fprevOffet = offset_Laneoffset;
				fDestinationLaneOffset = FindAImodeDestinationOffset(offset, pInfo.fOffset, fHalfLen, TravRev);
				fTimeOffsetChange = 0f;
			}
		}
		return 11;
	}

	/// <summary>
	/// The lane that clears an object at objOff reaching objLen to each side: an object on the centre
	/// line is passed on the +deviation edge, one wholly to a side in the centre lane, one reaching
	/// over the centre on the far edge. The sign flips in reverse.
	/// </summary>
	public float FindAImodeDestinationOffset(float curOff, float objOff, float objLen, bool TravRev)
	{
		float fDest = PlayerObj.fTotalOffsetDeviation;
		if (objOff < centerOffset && objOff + objLen < centerOffset || objOff > centerOffset && objOff - objLen > centerOffset)
			fDest = centerOffset;
		else if (objOff > centerOffset)
			fDest = -PlayerObj.fTotalOffsetDeviation;
		return TravRev ? -fDest : fDest;
	}
}
