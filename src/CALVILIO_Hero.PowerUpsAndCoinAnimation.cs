/*
 * Animates collected coins and other items along quadratic Bezier curves, and times out the hero's
 * special powers. pCoinAnim and pCoinObj are parallel lists: entry i of each holds the curve data
 * and the spawned object for the same coin, so every add and removal here touches both at the same
 * index. splPowersFunctionalities feeds them while the magnet is on and switches each power off
 * when its time runs out. CoinAnimation, BagMovementinCurveShape and GameOverScreen_CoinAnimation
 * each advance fTime toward 1, move the objects and drop finished entries, while
 * removeCoinAnimationDatas empties both lists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
	/// <summary>
	/// Moves each object along (1-t)² start + 2t(1-t) middle + t² target with t = fTime, which
	/// rises by 1.5 per second and is capped at 1, so a trip takes about 0.67 s. Example: t = 0.5
	/// gives 0.25 start + 0.5 middle + 0.25 target. Each finished entry selects the next AI player
	/// data, then adds an attempt to the caught details at nAIPlayerIndex and saves them.
	/// </summary>
	void BagMovementinCurveShape() //Items collected from the coins.
	{
		for(int i = 0; i < pCoinObj.Count; i++)
		{
			float fX = (1.0f - pCoinAnim.ElementAt(i).fTime) * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).StrtPos.x +
			2 * pCoinAnim.ElementAt(i).fTime * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).IntermediatePos.x +
			pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).TarPos.x;

			float fY = (1.0f - pCoinAnim.ElementAt(i).fTime) * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).StrtPos.y +
			2 * pCoinAnim.ElementAt(i).fTime * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).IntermediatePos.y +
			pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).TarPos.y;

            float fZ = (1.0f - pCoinAnim.ElementAt(i).fTime) * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).StrtPos.z +
            2 * pCoinAnim.ElementAt(i).fTime * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).IntermediatePos.z +
            pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).TarPos.z;

			pCoinObj.ElementAt(i).transform.position = new Vector3(fX, fY, fZ);

            pCoinAnim.ElementAt(i).fTime += Time.deltaTime * 1.5f;
            
			if(pCoinAnim.ElementAt(i).fTime > 1.0f)
                pCoinAnim.ElementAt(i).fTime = 1.0f;
		}

		for(int i = 0; i < pCoinAnim.Count; i++)
		{
            if(pCoinAnim.ElementAt(i).fTime >= 1.0f)
            {
                pCoinAnim.RemoveAt(i);
                pCoinObj.RemoveAt(i);

                NextAIplayerDataSelectionAftrLevelUp();
                pCALVILIO_CaughtDet.ElementAt(nAIPlayerIndex).nAttempts ++;
                save_CaugthDetails();
            }
		}
	}

	/// <summary>
	/// Handles the magnet pull and expires each timed power by comparing Time.time with its start
	/// and total time in CALVILIO_Constants.
	/// </summary>
	void splPowersFunctionalities()
    {
        //The items should be the one from the stored ones:
        if (bMagnet) //Within certain radius collect all the coins.
        {
            if (Time.time - CALVILIO_Constants.fMagnetPowerStartTime < CALVILIO_Constants.fMagnetPowerTotTime)
            {
            	List<CALVILIO_ObjInfo> ObjInfoObj;
            	List<GameObject> Obj_PlacingList;
				// In game mode 1 with mission type 0 and inner item type 0 the magnet pulls
				// mission objects and adds to nCollectedItemCount; otherwise it pulls coins and
				// adds to the global coin count.
				if(nGameMode == 1 &&
					pMissionData.nMissionType == 0 &&
					pMissionData.nCollectionInnerItemType == 0)
				{
					ObjInfoObj = PlayerObj.pObj.missionObj_PlacedDetails;
					Obj_PlacingList = CALVILIO_ObjPlacing.missionObjInstanceList;
				}
				else
				{
					ObjInfoObj = PlayerObj.pObj.pCoinDatas;
					Obj_PlacingList = CALVILIO_ObjPlacing.Coin_PlacingList;
				}

                for (int i = 0; i < ObjInfoObj.Count; i++)
                {
                    if(ObjInfoObj.ElementAt(i).nPathId == PlayerObj.currentPathIndex)
                    {
                        float fDistfrmStartPoint = ObjInfoObj.ElementAt(i).fDistFrmStrtPnt;

						// Item distances are measured from the path start; in reverse they are
						// flipped to pathLength minus the distance so they compare with the hero's
						// distance along travel. Example: a path of 100 with an item at 30 gives
						// 70 in reverse.
						if(PlayerObj.bTraverseReverse == true)
						{
							fDistfrmStartPoint = PlayerObj.pathLength[ObjInfoObj.ElementAt(i).nPathId] - fDistfrmStartPoint;
						}

						// Only items strictly ahead of the hero and within fMagnetPowerRadius are
						// pulled.
						if ((fDistfrmStartPoint - PlayerObj.fDistFrmStrtPnt) < CALVILIO_Constants.fMagnetPowerRadius &&
							(fDistfrmStartPoint - PlayerObj.fDistFrmStrtPnt) > 0.0f) //To be placed frwds the player-pos with this radius.
                        {
                            for (int j = 0; j < Obj_PlacingList.Count; j++)
                            {
                            	if(Obj_PlacingList[j] != null)
                            	{
	                                Vector3 ObjPlacingPos = new Vector3(Obj_PlacingList[j].transform.position.x, 0.0f, Obj_PlacingList[j].transform.position.z);
	                                Vector3 ObjInfoPos = new Vector3(ObjInfoObj.ElementAt(i).ObjPos.x, 0.0f, ObjInfoObj.ElementAt(i).ObjPos.z);

	                                // The placed object is matched to the item by exact x and z;
	                                // height is ignored.
	                                if (ObjPlacingPos == ObjInfoPos)
	                                {
	                                	Vector3 StrtPos = Obj_PlacingList[j].transform.position;
	                                	// With the middle point equal to the target, the Bezier
	                                	// reduces to a straight flight toward the wrist that slows
	                                	// as it arrives.
	                                	Vector3 InterPos = Hero_HandWristPos_Left.transform.position;
	                                	Vector3 TarPos = Hero_HandWristPos_Left.transform.position;
	                                	float fTime = 0.0f;

	                                	pCoinAnim.Add(new CALVILIO_CoinAnimation(StrtPos, InterPos, TarPos, fTime));

	                                  		if(bCoin_2x == true)
	                                        {
	                                            pCoinObj.Add(Instantiate(CALVILIO_ObjPlacing.Anim_coin_2x, Obj_PlacingList[j].transform.position, Quaternion.identity));
												if(nGameMode == 1 &&
													pMissionData.nMissionType == 0 &&
													pMissionData.nCollectionInnerItemType == 0)
												{
	                                            	nCollectedItemCount += 2;
												}
												else
												{
	                                            	CALVILIO_Constants.nNoOfCollectedCoins += 2;
													// The chase score is 250, 500 or 750 for a single,
													// 2x or 3x coin, times (nAIPlayerIndex + 1)²; index
													// 1 with 2x gives 500 × 4 = 2000. It is assigned,
													// not added.
													nScore_Coin_Chase = 500 * (int)Mathf.Pow(nAIPlayerIndex + 1, 2.0f);
	                                            }
	                                        }
	                                        else if (bCoin_3x == true)
	                                        {
	                                            pCoinObj.Add(Instantiate(CALVILIO_ObjPlacing.Anim_coin_3x, Obj_PlacingList[j].transform.position, Quaternion.identity));
                                            	if(nGameMode == 1 &&
													pMissionData.nMissionType == 0 &&
													pMissionData.nCollectionInnerItemType == 0)
												{
	                                            	nCollectedItemCount += 3;
												}
												else
												{
	                                            	CALVILIO_Constants.nNoOfCollectedCoins += 3;
													nScore_Coin_Chase = 750 * (int)Mathf.Pow(nAIPlayerIndex + 1, 2.0f);
	                                            }
	                                        }
	                                        else
	                                        {
	                                            pCoinObj.Add(Instantiate(CALVILIO_ObjPlacing.Anim_coin, Obj_PlacingList[j].transform.position, Quaternion.identity));
                                            	if(nGameMode == 1 &&
													pMissionData.nMissionType == 0 &&
													pMissionData.nCollectionInnerItemType == 0)
												{
	                                            	nCollectedItemCount ++;
	                                            }
												else
												{
	                                            	CALVILIO_Constants.nNoOfCollectedCoins ++;
													nScore_Coin_Chase = 250 * (int)Mathf.Pow(nAIPlayerIndex + 1, 2.0f);
												}
	                                        }

                                        // The placed object is hidden and dropped from its list so
                                        // later frames cannot match it again; break stops after
                                        // one match per item.
                                        Obj_PlacingList[j].SetActive(false);
                                        Obj_PlacingList.RemoveAt(j);

                                        break;
	                                }
                            	}
                            }
                        }
                    }
                }
            }
            else
            {

				// Once the magnet's time runs out it is switched off and its object hidden.
				bMagnet = false;
				_Go_Magnet.SetActive(false);
                remove_SplPowerDisplayPos (900);
            }

            if(_Go_Magnet.activeSelf)
            {
            	_Go_Magnet.transform.position = Hero_HandWristPos_Left.transform.position;
            	_Go_Magnet.transform.rotation = Hero_HandWristPos_Left.transform.rotation;
            }
        }


        // Each remaining power expires once its elapsed time exceeds its total; the coin
        // multipliers restore the coin texture, and the speed powers restore PlayerObj.speed from
        // fSpd_Inc_PrevSpd or fSpd_Dec_PrevSpd.
        if (bCoin_2x == true && Time.time - CALVILIO_Constants.fCoin_2x_StartTime > CALVILIO_Constants.fCoin_2x_TotTime)
        {
            bCoin_2x = false;
			CALVILIO_ObjPlacing.Change_CoinTexture (1);
            remove_SplPowerDisplayPos (903);
        }
        if (bCoin_3x == true && Time.time - CALVILIO_Constants.fCoin_3x_StartTime > CALVILIO_Constants.fCoin_3x_TotTime)
        {
        	
            bCoin_3x = false;
			CALVILIO_ObjPlacing.Change_CoinTexture (1);
            remove_SplPowerDisplayPos (904);
        }
        if (bInvisibleMode == true && Time.time - CALVILIO_Constants.fInvisbleMode_StartTime > CALVILIO_Constants.fInvisbleMode_TotTime)
        {
            bInvisibleMode = false;
            remove_SplPowerDisplayPos (907);
        }
        if (bSpdInc == true && Time.time - CALVILIO_Constants.fSpdInc_StartTime > CALVILIO_Constants.fSpdInc_TotTime)
        {
            bSpdInc = false;
			PlayerObj.speed = fSpd_Inc_PrevSpd;
            remove_SplPowerDisplayPos (908);
        }
        if (bSpdDec == true && Time.time - CALVILIO_Constants.fSpdDec_StartTime > CALVILIO_Constants.fSpdDec_TotTime)
        {
            bSpdDec = false;
			PlayerObj.speed = fSpd_Dec_PrevSpd;
            remove_SplPowerDisplayPos (909);
        }

		// bSplPowersActivated is cleared only when all six powers are off.
		if(bMagnet == false && bCoin_2x == false && bCoin_3x == false  && bInvisibleMode == false  &&
			bSpdInc == false && bSpdDec == false)
		{
			bSplPowersActivated = false;
		}
    }
    /// <summary>
    /// Drops all pending coin animations and destroys their spawned objects.
    /// </summary>
    void removeCoinAnimationDatas()
    {
        pCoinAnim.Clear();
        for (int i = 0; i < pCoinObj.Count; i++)
        {
			UnityEngine.Object.Destroy(pCoinObj.ElementAt(i));
        }
        pCoinObj.Clear();
    }
	/// <summary>
	/// Same Bezier as BagMovementinCurveShape, but the end point is the left wrist's current
	/// position each frame, so coins follow the moving hand. fTime rises by 6 per second, about
	/// 0.17 s per coin, while ScaleDownObject shrinks the coin toward HeroMinimumScale.
	/// </summary>
	void CoinAnimation() //Happening when collecting the coins in infinite mode for level.
	{
		for(int i = 0; i < pCoinObj.Count; i++)
		{
			float fX = (1.0f - pCoinAnim.ElementAt(i).fTime) * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).StrtPos.x +
				2.0f * pCoinAnim.ElementAt(i).fTime * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).IntermediatePos.x +
				pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).fTime * Hero_HandWristPos_Left.transform.position.x;

			float fY = (1.0f - pCoinAnim.ElementAt(i).fTime) * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).StrtPos.y +
				2.0f * pCoinAnim.ElementAt(i).fTime * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).IntermediatePos.y +
				pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).fTime * Hero_HandWristPos_Left.transform.position.y;

			float fZ = (1.0f - pCoinAnim.ElementAt(i).fTime) * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).StrtPos.z +
				2.0f * pCoinAnim.ElementAt(i).fTime * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).IntermediatePos.z +
				pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).fTime * Hero_HandWristPos_Left.transform.position.z;

			pCoinObj.ElementAt(i).transform.position = new Vector3(fX, fY, fZ);
			pCoinObj.ElementAt(i).transform.localScale = PlayerObj.ScaleDownObject(pCoinObj.ElementAt(i).transform.localScale, new Vector3(CALVILIO_Constants.HeroMinimumScale, CALVILIO_Constants.HeroMinimumScale, CALVILIO_Constants.HeroMinimumScale), 2.5f);

			pCoinAnim.ElementAt(i).fTime += UnityEngine.Time.deltaTime * 6.0f;

			if(pCoinAnim.ElementAt(i).fTime > 1.0f)
				pCoinAnim.ElementAt(i).fTime = 1.0f;
		}

		for(int i = 0; i < pCoinAnim.Count; i++)
		{
			if(pCoinAnim.ElementAt(i).fTime >= 1.0f)
			{
				pCoinAnim.RemoveAt(i);
				UnityEngine.Object.Destroy(pCoinObj.ElementAt(i));
				pCoinObj.RemoveAt(i);

				// Each arrival plays the current coin clip; when the collected coin total is a
				// multiple of 3 the clip index steps on, wrapping to 0 on reaching Length - 1, so
				// this step never lands on the last clip in _AudioClips_Coin.
				playSound (nCoinSoundIdx, 1.0f, true);

				if (CALVILIO_Constants.nNoOfCollectedCoins % 3 == 0) {
					nCoinSoundIdx++;

					if (nCoinSoundIdx >= _AudioClips_Coin.Length - 1) {
						nCoinSoundIdx = 0;
					}
				}
			}
		}
	}

	/// <summary>
	/// fGameoverAnimTime drives every coin. Coin i uses window start 2 + i in
	/// CALVILIO_EaseFunction.Linear_ease, so the coins depart one after another.
	/// </summary>
	public void GameOverScreen_CoinAnimation(float fAnimObjSpd)
	{
		// Set when fGameoverAnimTime has not yet passed some coin's window start 2 + i; finished
		// coins are removed only once every window start lies behind the clock.
		bool bAllInMidPos = false;

		for (int i = 0; i < pCoinObj.Count; i++)
		{
            pCoinAnim.ElementAt(i).fTime = CALVILIO_EaseFunction.Linear_ease (fGameoverAnimTime, 0, 1.0f, 2 + i);
            if (pCoinAnim.ElementAt(i).fTime > 1.0f)
            {
				pCoinAnim.ElementAt(i).fTime = 1.0f;
				pCoinObj.ElementAt(i).transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
			}
            
		    float fX = (1.0f - pCoinAnim.ElementAt(i).fTime) * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).StrtPos.x +
			2 * pCoinAnim.ElementAt(i).fTime * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).IntermediatePos.x +
			pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).TarPos.x;
                									     
			float fY = (1.0f - pCoinAnim.ElementAt(i).fTime) * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).StrtPos.y +
			2 * pCoinAnim.ElementAt(i).fTime * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).IntermediatePos.y +
			pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).TarPos.y;
                
            float fZ = (1.0f - pCoinAnim.ElementAt(i).fTime) * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).StrtPos.z +
            2 * pCoinAnim.ElementAt(i).fTime * (1.0f - pCoinAnim.ElementAt(i).fTime) * pCoinAnim.ElementAt(i).IntermediatePos.z +
            pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).fTime * pCoinAnim.ElementAt(i).TarPos.z;
                
            pCoinObj.ElementAt(i).transform.position = new Vector3(fX, fY, fZ);
			pCoinObj.ElementAt(i).transform.localScale = PlayerObj.ScaleDownObject(pCoinObj.ElementAt(i).transform.localScale, new Vector3(CALVILIO_Constants.HeroMinimumScale, CALVILIO_Constants.HeroMinimumScale, CALVILIO_Constants.HeroMinimumScale), 1.5f);
			if(!(2 + i < fGameoverAnimTime))
				bAllInMidPos = true;
		}
		// The clock advances after positioning, at fAnimObjSpd units per second.
		fGameoverAnimTime += UnityEngine.Time.deltaTime * fAnimObjSpd;

		if(!bAllInMidPos)
		{
			// Example with three coins: removal begins once fGameoverAnimTime exceeds 4, the
			// window start of the last coin.
			for(int i = 0; i < pCoinAnim.Count; i++)
			{
				if(2 + i < fGameoverAnimTime)
				{
					pCoinAnim.RemoveAt(i);
					UnityEngine.Object.Destroy(pCoinObj.ElementAt(i));
					pCoinObj.RemoveAt(i);
				}
			}
		}
	}
}
