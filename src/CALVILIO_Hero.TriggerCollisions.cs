/*
 * Handles each trigger contact reported for the hero's collider. It routes on the other object's
 * tag or name: coins, thrown objects, obstacles and the surprise AI player, the mission-failed
 * gate, the bring-back item, mission collection objects, letters, special powers and glow objects.
 * Branches change state on this partial class (counters, power flags, lastCollidedCoinPosition),
 * on PlayerObj (energy meter, speed, placed-object lists) and static fields of CALVILIO_GameView
 * and CALVILIO_Constants. Many also queue a CALVILIO_BezierAnimation in pBezierAnimation that
 * flies an icon or letter from the pickup's screen point toward a HUD target. The blocks are
 * separate ifs, not else-ifs, so one collider can reach several of them, and any early return ends
 * handling for the whole call.
 */
using System.Linq;
using System;
using UnityEngine;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
    /// <summary>
    /// Takes the collider the hero touched and returns nothing; every result is a side effect on
    /// shared state, sounds, spawned objects or queued animations.
    /// </summary>
    public void _OnTriggerEnter(Collider col)
    {

        #region Coin,2X/3X coins
        // Coins are hidden with SetActive(false) rather than destroyed, unlike collection objects
        // and letters further down.
        if (col.gameObject.CompareTag(CALVILIO_Constants.Tag_Coin))
        {
            // Exact position match against the last handled pickup: a second report for the same
            // coin returns before anything is counted. The same field guards collection objects,
            // letters and special powers, so an object of those kinds at exactly that position is
            // also ignored.
            if (lastCollidedCoinPosition == col.gameObject.transform.position)
                return;


            lastCollidedCoinPosition = col.gameObject.transform.position;


            col.gameObject.SetActive(false);
            // Cleared on every coin pickup, whatever the game mode.
            bEnergyItemsAnimation = false;

            // In every other case the coin goes to the global coin total in the else branch, not
            // to the mission counter.
            if (nGameMode == 1 && pMissionData.nMissionType == 0 && pMissionData.nCollectionInnerItemType == 0) //If player is in 'collect N items' type of minitask and if minitask's collection inner item is Coin,
            {
                if (bGameOver == false)
                {

                    // One coin adds 1 to the mission count, 2 while bCoin_2x is set, or 3 while
                    // bCoin_3x is set; bCoin_2x is checked first.
                    nCollectedItemCount++;
                    if (bCoin_2x)
                        nCollectedItemCount = nCollectedItemCount + 1;
                    else if (bCoin_3x)
                        nCollectedItemCount = nCollectedItemCount + 2;
                    // WorldToScreenPoint measures y from the bottom of the screen; the next line
                    // flips it against fDeviceHeight to get a top-down start point, e.g. height
                    // 1080 and t.y 300 give s.y 780.
                    Vector3 t = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                    Vector3 s = new Vector3(t.x, PlayerObj.fDeviceHeight - t.y, 0);
                    Vector3 o = new Vector3(CALVILIO_GameView.rect_MultipleCollectionItemImg[0].x + CALVILIO_GameView.rect_MultipleCollectionItemImg[0].width / 2, CALVILIO_GameView.rect_MultipleCollectionItemImg[0].y + CALVILIO_GameView.rect_MultipleCollectionItemImg[0].height / 2, 0);

                    // Control point of the curve is fixed at scaled (300, 240), whatever the
                    // coin's position.
                    Vector3 u = new Vector3(CALVILIO_UIcommonFunc.ScaleX(300), CALVILIO_UIcommonFunc.ScaleY(240), -10);

                    //Start values
                    float startX = (CALVILIO_GameView.rect_MultipleCollectionItemImg[0].width * .5f);
                    // Size range around half the slot size: a slot width of 80 gives startX 40,
                    // max 68 (1.7×) and min 30 (0.75×), though the minimums are replaced below.
                    float startMaxX = startX + (startX * .7f);
                    float startMinX = startX - (startX * .25f);

                    float startY = (CALVILIO_GameView.rect_MultipleCollectionItemImg[0].height * .5f);
                    float startMaxY = startY + (startY * .7f);
                    float startMinY = startY - (startY * .25f);

                    // The end point comes from the single-target image's transform, replacing the
                    // rect centre computed above.
                    o = CALVILIO_GameView.Single_TargetImg.transform.position;

                    // Fixed scaled minimum sizes of 20 replace the ratio-based minimums.
                    startMinX = CALVILIO_UIcommonFunc.ScaleX(20);
                    startMinY = CALVILIO_UIcommonFunc.ScaleY(20);

                    o.x = o.x;
                    // Mirrors y about the scaled 480 reference height, matching the top-down y
                    // used for the start point.
                    o.y = (CALVILIO_UIcommonFunc.ScaleY(480) - o.y);
                    // Icon is picked by nCollectionInnerItemType, which is 0 in this branch.
                    pBezierAnimation.Add(new CALVILIO_BezierAnimation(s, u, o, 0, .5f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants.collectionItemsImg[pMissionData.nCollectionInnerItemType])));
                    // Kept equal to the list length after every Add in this method.
                    nBezierAnimUIelementCount = pBezierAnimation.Count;
                }


                // Runs even after game over: removes the first placed-detail entry whose stored x
                // and z exactly equal the coin's position (y is ignored). It walks backwards, so
                // with duplicates the last one in the list goes.
                for (int i = PlayerObj.pObj.missionObj_PlacedDetails.Count - 1; i >= 0; i--)
                {
                    if (PlayerObj.pObj.missionObj_PlacedDetails[i].ObjPos.x == col.gameObject.transform.position.x)
                        if (PlayerObj.pObj.missionObj_PlacedDetails[i].ObjPos.z == col.gameObject.transform.position.z)
                        {
                            PlayerObj.pObj.missionObj_PlacedDetails.RemoveAt(i);
                            break;
                        }
                }
            }
            else
            {
                // Outside a coin-collection mission, the total grows by 2, 3 or 1.
                // nScore_Coin_Chase becomes base × (nAIPlayerIndex + 1)², e.g. index 1 with 2x
                // gives 500 × 4 = 2000, and index 0 without a multiplier gives 250.
                if (bCoin_2x)
                {
                    CALVILIO_Constants.nNoOfCollectedCoins = CALVILIO_Constants.nNoOfCollectedCoins + 2;
                    nScore_Coin_Chase = 500 * (int)Mathf.Pow((nAIPlayerIndex + 1), 2);
                }
                else if (bCoin_3x)
                {
                    CALVILIO_Constants.nNoOfCollectedCoins = CALVILIO_Constants.nNoOfCollectedCoins + 3;
                    nScore_Coin_Chase = 750 * (int)Mathf.Pow((nAIPlayerIndex + 1), 2);
                }
                else
                {
                    CALVILIO_Constants.nNoOfCollectedCoins++;
                    nScore_Coin_Chase = 250 * (int)Mathf.Pow((nAIPlayerIndex + 1), 2);
                }
            }




            // Plays the current coin clip, then moves to the next clip whenever the global total
            // is a multiple of 3. In coin missions that total is not changed above, so the check
            // uses the unchanged value. With 2x or 3x the total jumps, so multiples of 3 are hit
            // at different pickups.
            playSound(nCoinSoundIdx, 1, true);
            if ((CALVILIO_Constants.nNoOfCollectedCoins % 3) == 0)
            {
                nCoinSoundIdx++;
                // Wraps when the index reaches Length - 1, so the index only cycles over 0 to
                // Length - 2, e.g. 0 to 3 for five clips.
                if (nCoinSoundIdx >= _AudioClips_Coin.Length - 1)
                    nCoinSoundIdx = 0;
            }



        }

        // game over/level completed flags
        if ((bGameOver == true) && bMissionCompleted == false)
            return;
        #endregion


        #region Throwing objs

        // Thrown objects are matched by their full name, the two constants joined, not by tag.
        if (col.gameObject.name == CALVILIO_Constants.SurpriseAIplayer + CALVILIO_Constants.Tag_ThrowObj)
        {

            // Returns early, ending the whole call, when the object sits at
            // lastCollidedEnergyItemPos.
            if (lastCollidedEnergyItemPos == col.gameObject.transform.position)
                return;


            // Protection window: while less than useKeyTotLifeTime has passed since
            // useKeyLifeStartTime, or while invisible, the hit does no harm, but the object is
            // still destroyed below.
            if ((Time.time - CALVILIO_Constants.useKeyLifeStartTime) < CALVILIO_Constants.useKeyTotLifeTime || bInvisibleMode)
            {
                //useKey
            }
            else
            {
                // Sets up an energy drop of a random amount between EnergyDecMinVal and
                // EnergyDecMaxVal from the current value. Prev, Next, the zeroed timer and the
                // flag are set together, as in the med pickups where Next is an increase instead.
                PlayerObj.nEnergyMeterPrev = PlayerObj.nEnergyMeter;
                PlayerObj.nEnergyMeterNext = PlayerObj.nEnergyMeter - UnityEngine.Random.Range(PlayerObj.EnergyDecMinVal, PlayerObj.EnergyDecMaxVal);

                PlayerObj.fTimeForEnergyMeterChanges = 0;
                PlayerObj.bEnergyMeterChangesinBezier = true;


                // Raises the game view's low-energy state and stamps its start time.
                CALVILIO_GameView.bLowEnergy_Hero = true;
                CALVILIO_GameView.fLowEnergy_Hero_StrtTime = Time.time;

                // Shrinks the bottle to almost nothing; it is destroyed a few lines later anyway.
                col.gameObject.transform.localScale = new Vector3(.01f, .01f, .01f);

                // Spawns the crack effect 0.2 above the bottle with its rotation. The added
                // Rigidbody puts it under physics, and it is destroyed after 4 seconds.
                GameObject tempObj = (GameObject)UnityEngine.Object.Instantiate(CALVILIO_ObjPlacing.Throw_BottleCrackAnim, new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + .2f, col.gameObject.transform.position.z), col.gameObject.transform.rotation);
                tempObj.AddComponent(typeof(Rigidbody));

                UnityEngine.Object.Destroy(tempObj, 4);

                playSound(4, 1);

            }
            // Reached with or without protection, so a thrown object is always removed after
            // contact.
            UnityEngine.Object.Destroy(col.gameObject);



        }

        #endregion

        #region Objects/AIplayer collided
        // Dynamic obstacles are matched by tag, and so is the surprise AI player.
        if (col.gameObject.CompareTag(CALVILIO_Constants.Tag_DynamicObj) || col.gameObject.CompareTag(CALVILIO_Constants.SurpriseAIplayer))
        {

            // After game over, contact with the AI player is ignored, and the return skips every
            // later block too.
            if (bGameOver && col.gameObject.tag == CALVILIO_Constants.SurpriseAIplayer)
                return;


            if ((Time.time - CALVILIO_Constants.useKeyLifeStartTime) < CALVILIO_Constants.useKeyTotLifeTime || bInvisibleMode)
            {
                //useKey
            }
            else
            {

                // Only human play can end the run here: AI mode and the automatic test mode pass
                // through obstacles.
                if (!bAIMode && !bAutoMaticModefrTesting)
                {
                    // Animation choice passed to GameOver_AnimationSelection. It stays -1 unless
                    // set: AI player action 0 gives 2 and action 1 gives 1, brick and broken-wall
                    // objects give 1, and the listed numeric IDs give 3.
                    int i = -1;
                    if (col.gameObject.CompareTag(CALVILIO_Constants.SurpriseAIplayer))
                    {
                        if (CALVILIO_SurpriseAIplayer.playerAction == 0)
                            i = 2;
                        else if (CALVILIO_SurpriseAIplayer.playerAction == 1)
                            i = 1;
                    }
                    else
                    {


                        if (col.name == "Brick29" || col.name == "BrokenWall29")
                            i = 1;
                        else
                        {
                            // Any other obstacle name must parse as an integer, or Int32.Parse
                            // throws FormatException; IDs with no case keep -1.
                            switch (Int32.Parse(col.name))
                            {
                                case 200:
                                case 201:
                                case 202:
                                case 203:
                                case 204:
                                case 205:
                                case 206:
                                case 400:
                                case 401:
                                case 402:
                                case 403:
                                case 605:
                                case 606:
                                case 607:
                                case 608:
                                    i = 3;
                                    break;

                                default: break;

                            }
                        }




                    }
                    // Runs for every unprotected human collision in this block, whichever
                    // animation index was chosen.
                    GameOver_AnimationSelection(i);
                    CALVILIO_GameView.nArrowAnimType = -1;
                    // Collision sounds play only when nSound is 0.
                    if (nSound == 0)
                    {
                        if (col.gameObject.CompareTag(CALVILIO_Constants.SurpriseAIplayer))
                        {
                            playSound(22, 1);
                        }
                        else
                        {
                            if (col.name == "Brick29" || col.name == "BrokenWall29")
                                playSound(26, 1);
                            else
                            {


                                // Extra clip chosen by obstacle ID. IDs 100–103 have sounds here
                                // but no animation case above, so they end with animation -1.
                                switch (Int32.Parse(col.name))
                                {
                                    case 200:
                                    case 201:
                                    case 204:
                                    case 205:
                                    case 206:
                                    case 102:
                                    case 103:


                                    case 607:
                                    case 608:
                                        playSound(23, 1);
                                        break;
                                    case 100:
                                    case 101:
                                        playSound(24, 1);
                                        break;

                                    case 400:
                                    case 401:
                                    case 402:
                                    case 403:
                                        playSound(36, 1);
                                        break;

                                    case 202:
                                    case 203:
                                    case 605:
                                    case 606:
                                        playSound(21, 1);
                                        break;
                                }
                                // Plays after the switch for every numeric obstacle, so "100"
                                // plays clips 24 and 26, and an ID with no case plays only 26.
                                playSound(26, 1);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        // Unlike obstacles, this gate is not checked against the protection window, invisible mode
        // or AI mode, and it always selects animation 3.
        if (col.gameObject.CompareTag(CALVILIO_Constants.Tag_MissionFailedGate))
        {

            playSound(36, .6f);
            playSound(26, 1);


            GameOver_AnimationSelection(3);



        }

        #region BB_item
        // Taken only once: the flag blocks later contacts. The item object itself is not destroyed
        // or hidden here.
        if (bHasPicked_BBitem == false)
        {
            if (col.gameObject.CompareTag(CALVILIO_Constants.Tag_BB_Item))
            {

                bHasPicked_BBitem = true;


                // The glow is destroyed only when it is still assigned.
                if (BB_CollectionItemGlow != null)
                    UnityEngine.Object.Destroy(BB_CollectionItemGlow);

                // Starts the bring-back alert on the game view with its texts, both start times
                // set to now, and bBringBackAlert_Alpha cleared.
                CALVILIO_GameView.bBringBackAlert = true;
                CALVILIO_GameView.bBringBackAlert_Alpha = false;
                CALVILIO_GameView.fBringBack_Alert_StrtTime = Time.time;
                CALVILIO_GameView.sBringBackAlertText = CALVILIO_Constants.ComeBack;
                CALVILIO_GameView.sBringBackDemoText = CALVILIO_Constants.MapToCompanion;
                CALVILIO_GameView.fBringBack_Alert_Alpha_StartTime = Time.time;



            }
        }
        #endregion

        #region collectionObj
        if (col.gameObject.CompareTag(CALVILIO_Constants.Tag_CollectionObj))
        {
            // Same duplicate guard as coins: an object at the last handled position ends the call.
            if (lastCollidedCoinPosition == col.gameObject.transform.position)
                return;


            lastCollidedCoinPosition = col.gameObject.transform.position;





            // Unity's Destroy takes effect at the end of the frame, so the transform and name are
            // still read below.
            UnityEngine.Object.Destroy(col.gameObject);

            // Counts one per object, with no coin multiplier and no check of the item type.
            if (nGameMode == 1 && pMissionData.nMissionType == 0) //If player is in 'collect N items' type of minitask
            {

                nCollectedItemCount++;




                // Start point flipped to top-down y; the end point is first the top-left corner of
                // slot rect 0.
                Vector3 t = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                Vector3 s = new Vector3(t.x, PlayerObj.fDeviceHeight - t.y, 0);



                Vector3 o = new Vector3(CALVILIO_GameView.rect_MultipleCollectionItemImg[0].x, CALVILIO_GameView.rect_MultipleCollectionItemImg[0].y, 0);

                // The control point takes its x from rect 0 before the end point is replaced, and
                // sits a scaled 40 above the start.
                Vector3 u = new Vector3(o.x, s.y - CALVILIO_UIcommonFunc.ScaleY(40), -10);



                //Start values
                float startX = (CALVILIO_GameView.rect_MultipleCollectionItemImg[0].width * 1);
                // Size range around the full slot size: a width of 50 gives max 175 (3.5×) and min
                // 25 (0.5×), with the minimums then replaced by scaled 40.
                float startMaxX = startX + (startX * 2.5f);
                float startMinX = startX - (startX * .5f);

                float startY = (CALVILIO_GameView.rect_MultipleCollectionItemImg[0].height * 1);
                float startMaxY = startY + (startY * 2.5f);
                float startMinY = startY - (startY * .5f);
                //End values


                o = CALVILIO_GameView.Single_TargetImg.transform.position;


                startMinX = CALVILIO_UIcommonFunc.ScaleX(40);
                startMinY = CALVILIO_UIcommonFunc.ScaleY(40);


                // The target image's position is moved a scaled 20 left and its y is mirrored like
                // the coin path.
                o.x = o.x - CALVILIO_UIcommonFunc.ScaleX(20);
                o.y = (CALVILIO_UIcommonFunc.ScaleY(480) - o.y);
                // Same arguments as the coin path except the fifth, .75f here against .5f for
                // coins.
                pBezierAnimation.Add(new CALVILIO_BezierAnimation(s, u, o, 0, .75f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants.collectionItemsImg[pMissionData.nCollectionInnerItemType])));
                nBezierAnimUIelementCount = pBezierAnimation.Count;



            }
            else if (nGameMode == 1 && pMissionData.nMissionType == 5) //If player is in 'collect 2 items' type of minitask
            {
                // Compares the object's numeric name with column 0 of each required item. Only the
                // first match counts and animates. With no match nothing is counted, but the
                // object is still destroyed and its placed-detail entry removed.
                for (int j = 0; j < pMissionData.nNumOfMultipleCollection; j++) //Check collected item with items as per MissionData
                {
                    //if collected item matches with 1st item
                    if (pMissionData.nMultipleCollectionDatas[j, 0] == Int32.Parse(col.gameObject.name))
                    {
                        nCollectedMultipleItemCount[j]++;



                        Vector3 t = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                        Vector3 s = new Vector3(t.x, PlayerObj.fDeviceHeight - t.y, 0);


                        Vector3 o = new Vector3();




                        // The first end point comes from slot rects 3–5 for three items, or rect j
                        // + 1 for other counts. It is overwritten by a target image when the count
                        // is 2 or 3.
                        if (pMissionData.nNumOfMultipleCollection == 3)
                        {
                            if (j == 0)
                                o = new Vector3(CALVILIO_GameView.rect_MultipleCollectionItemImg[3].x, CALVILIO_GameView.rect_MultipleCollectionItemImg[3].y, 0);
                            else if (j == 1)
                                o = new Vector3(CALVILIO_GameView.rect_MultipleCollectionItemImg[4].x, CALVILIO_GameView.rect_MultipleCollectionItemImg[4].y, 0);
                            else
                                o = new Vector3(CALVILIO_GameView.rect_MultipleCollectionItemImg[5].x, CALVILIO_GameView.rect_MultipleCollectionItemImg[5].y, 0);
                        }
                        else
                            o = new Vector3(CALVILIO_GameView.rect_MultipleCollectionItemImg[j + 1].x, CALVILIO_GameView.rect_MultipleCollectionItemImg[j + 1].y, 0);

                        Vector3 u = new Vector3(o.x, s.y - CALVILIO_UIcommonFunc.ScaleY(40), -10);


                        //Start values
                        float startX = (CALVILIO_GameView.rect_MultipleCollectionItemImg[0].width * 1);
                        float startMaxX = startX + (startX * 2.5f);
                        float startMinX = startX - (startX * .5f);

                        float startY = (CALVILIO_GameView.rect_MultipleCollectionItemImg[0].height * 1);
                        float startMaxY = startY + (startY * 2.5f);
                        float startMinY = startY - (startY * .5f);

                        if (pMissionData.nNumOfMultipleCollection == 2)
                        {
                            if (j == 0)
                                o = CALVILIO_GameView.Double_TargetImg1.transform.position;
                            else
                                o = CALVILIO_GameView.Double_TargetImg2.transform.position;
                        }
                        else if (pMissionData.nNumOfMultipleCollection == 3)
                        {
                            if (j == 0)
                                o = CALVILIO_GameView.Triple_TargetImg1.transform.position;
                            else if (j == 1)
                                o = CALVILIO_GameView.Triple_TargetImg2.transform.position;
                            else
                                o = CALVILIO_GameView.Triple_TargetImg3.transform.position;
                        }




                        // The curve's control point uses the target's x and the height of u, so u
                        // only contributes its y.
                        Vector3 p = new Vector3(o.x, u.y, -10);



                        startMinX = CALVILIO_UIcommonFunc.ScaleX(40);
                        startMinY = CALVILIO_UIcommonFunc.ScaleY(40);



                        o.x = (o.x) - CALVILIO_UIcommonFunc.ScaleX(20);
                        o.y = (CALVILIO_UIcommonFunc.ScaleY(480) - o.y);

                        // Icon is indexed by the item ID from column 0, not by
                        // nCollectionInnerItemType.
                        pBezierAnimation.Add(new CALVILIO_BezierAnimation(s, p, o, 0, .75f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants.collectionItemsImg[pMissionData.nMultipleCollectionDatas[j, 0]])));
                        nBezierAnimUIelementCount = pBezierAnimation.Count;
                        break;
                    }

                }


            }

            // In every game mode, removes the first placed-detail entry matching the object's x
            // and z, scanning forward.
            for (int i = 0; i < PlayerObj.pObj.missionObj_PlacedDetails.Count; i++)
            {
                Vector3 previousItemPos = new Vector3(PlayerObj.pObj.missionObj_PlacedDetails.ElementAt(i).ObjPos.x, 0, PlayerObj.pObj.missionObj_PlacedDetails.ElementAt(i).ObjPos.z);
                Vector3 currentItemPos = new Vector3(col.gameObject.transform.position.x, 0, col.gameObject.transform.position.z);
                if (previousItemPos == currentItemPos)
                {
                    PlayerObj.pObj.missionObj_PlacedDetails.RemoveAt(i);
                    break;
                }
            }

            playSound(7, 1);
        }
        #endregion

        #region DisplayLetter
        // Letters make their sound before the duplicate check's position is stored and whatever
        // the game mode.
        if (col.gameObject.CompareTag(CALVILIO_Constants.Tag_Letter))
        {
            if (lastCollidedCoinPosition == col.gameObject.transform.position)
                return;


            playSound(7, 1);
            lastCollidedCoinPosition = col.gameObject.transform.position;


            UnityEngine.Object.Destroy(col.gameObject);

            if (nGameMode == 1 && pMissionData.nMissionType == 3) //If player is in 'collect letters' type of minitask
            {



                // Set true when a letter slot is lit. It stays false when no unlit slot holds this
                // character, which happens for a letter already collected or one not in the word.
                bool bIsAlreadyCollected = false;
                //Looping for collected chars if already exists create Alert text.
                for (int j = pCharArray.Length - 1; j >= 0; j--) //Check collected item with items as per MissionData
                {
                    //if collected item matches with 1st item
                    if (char.Parse(col.gameObject.name) == pCharArray[j].character && pCharArray[j].isEnable == false)
                    {
                        pCharArray[j].isEnable = true;

                        Vector3 t = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                        Vector3 s = new Vector3(t.x, PlayerObj.fDeviceHeight - t.y, 0);


                        // Ends at the slot's X and Y as stored, with no y flip.
                        Vector3 o = new Vector3(pCharArray[j].X, pCharArray[j].Y, 0);




                        Vector3 u = new Vector3(o.x, s.y - CALVILIO_UIcommonFunc.ScaleY(40), -10);


                        // Size range from a scaled 40, e.g. 40 gives max 140 and min 20.
                        float startX = (CALVILIO_UIcommonFunc.ScaleX(40) * 1);
                        float startMaxX = startX + (startX * 2.5f);
                        float startMinX = startX - (startX * .5f);

                        float startY = (CALVILIO_UIcommonFunc.ScaleY(40) * 1);
                        float startMaxY = startY + (startY * 2.5f);
                        float startMinY = startY - (startY * .5f);


                        // Text overload: draws the character in yellow with 50 as its last
                        // argument instead of a texture.
                        pBezierAnimation.Add(new CALVILIO_BezierAnimation(s, u, o, 0, .75f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, pCharArray[j].character.ToString(), Color.yellow, 50));
                        nBezierAnimUIelementCount = pBezierAnimation.Count;

                        bIsAlreadyCollected = true;
                        break;
                    }

                }

                if (!bIsAlreadyCollected)
                {
                    Vector3 t = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                    Vector3 s = new Vector3(t.x, PlayerObj.fDeviceHeight - t.y, 0);


                    // An unneeded letter flies toward scaled x 10 at Screen.height and can shrink
                    // to zero size, since both minimums are 0 and the maximums are 3×.
                    Vector3 o = new Vector3(CALVILIO_UIcommonFunc.ScaleX(10),Screen.height, 0);




                    Vector3 u = new Vector3(o.x, s.y - CALVILIO_UIcommonFunc.ScaleY(200), -10);


                    float startX = (CALVILIO_UIcommonFunc.ScaleX(40) * 1);
                    float startMaxX = startX + (startX * 2);
                    float startMinX = startX * 0;

                    float startY = (CALVILIO_UIcommonFunc.ScaleY(40) * 1);
                    float startMaxY = startY + (startY * 2f);
                    float startMinY = startY * 0;


                    pBezierAnimation.Add(new CALVILIO_BezierAnimation(s, u, o, 0, .75f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, char.Parse(col.gameObject.name).ToString(), Color.yellow, 50));
                    nBezierAnimUIelementCount = pBezierAnimation.Count;




                }
            }




        }
        #endregion

        #region Super_Power
        if (col.gameObject.CompareTag(CALVILIO_Constants.Tag_SplPowers))
        {
            // Same duplicate guard as coins and letters; the name is then parsed as the power ID,
            // so it must be numeric.
            if (lastCollidedCoinPosition == col.gameObject.transform.position)
                return;


            lastCollidedCoinPosition = col.gameObject.transform.position;
            switch (Int32.Parse(col.gameObject.name))
            {
                // Magnet: the remove call with the same ID comes before the Add, and the layout
                // update follows. A repeated pickup enters its new start time and total time
                // through that sequence.
                case 900: //magnet
                    playSound(7, .8f);
                    bSplPowersActivated = true;
                    bMagnet = true;
                    CALVILIO_Constants.fMagnetPowerStartTime = Time.time;
                    _Go_Magnet.SetActive(true);

                    remove_SplPowerDisplayPos(900);
                    CALVILIO_GameView.pCalvilioDispProp.Add(new CALVILIO_DisplayProperties(900, new Rect(0, 0, 0, 0), CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._Magnet), CALVILIO_Constants.fMagnetPowerStartTime, CALVILIO_Constants.fMagnetPowerTotTime));
                    update_SplPowerDisplayPos();


                    break;
                // Med+ flies its icon to the top centre of the hero health bar and raises Next by
                // Multiplier_MedPlus. No cap is applied here.
                case 901: //Med+
                    playSound(7, .8f);

                    Vector3 t1 = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                    Vector3 s1 = new Vector3(t1.x, PlayerObj.fDeviceHeight - t1.y, 0);
                    Vector3 o1 = new Vector3(CALVILIO_GameView.rect_HeroHealthBar.x + CALVILIO_GameView.rect_HeroHealthBar.width / 2, CALVILIO_GameView.rect_HeroHealthBar.y, 0);

                    Vector3 u1 = new Vector3(o1.x, s1.y - CALVILIO_UIcommonFunc.ScaleY(40), -10);

                    //Start values
                    float startX = (CALVILIO_UIcommonFunc.ScaleX(32) * 1);
                    float startMaxX = startX + (startX * 2.5f);
                    float startMinX = startX - (startX * .5f);

                    float startY = (CALVILIO_UIcommonFunc.ScaleY(32) * 1);
                    float startMaxY = startY + (startY * 2.5f);
                    float startMinY = startY - (startY * .5f);
                    //End values


                    pBezierAnimation.Add(new CALVILIO_BezierAnimation(s1, u1, o1, 0, .75f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._MedPlus)));
                    nBezierAnimUIelementCount = pBezierAnimation.Count;

                    PlayerObj.nEnergyMeterPrev = PlayerObj.nEnergyMeter;
                    PlayerObj.nEnergyMeterNext = PlayerObj.nEnergyMeter + CALVILIO_Constants.Multiplier_MedPlus;

                    PlayerObj.fTimeForEnergyMeterChanges = 0;
                    PlayerObj.bEnergyMeterChangesinBezier = true;

                    CALVILIO_GameView.bLowEnergy_Hero = true;
                    CALVILIO_GameView.fLowEnergy_Hero_StrtTime = Time.time;

                    // _AudioSource3 is stopped only when it is playing and the new target energy
                    // is above 0.05.
                    if (_AudioSource3.isPlaying && PlayerObj.nEnergyMeterNext > 0.05f)
                    {
                        _AudioSource3.Stop();
                    }



                    break;

                // Locals declared in the Med+ section share the switch's scope in C#, so these
                // startX and min/max assignments reuse them without a type.
                case 902: //Med kit
                    playSound(7, .8f);

                    Vector3 t2 = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                    Vector3 s2 = new Vector3(t2.x, PlayerObj.fDeviceHeight - t2.y, 0);
                    Vector3 o2 = new Vector3(CALVILIO_GameView.rect_HeroHealthBar.x + CALVILIO_GameView.rect_HeroHealthBar.width / 2, CALVILIO_GameView.rect_HeroHealthBar.y, 0);

                    Vector3 u2 = new Vector3(o2.x, s2.y - CALVILIO_UIcommonFunc.ScaleY(40), -10);

                    //Start values
                    startX = (CALVILIO_UIcommonFunc.ScaleX(32) * 1);
                    startMaxX = startX + (startX * 2.5f);
                    startMinX = startX - (startX * .5f);

                    startY = (CALVILIO_UIcommonFunc.ScaleY(32) * 1);
                    startMaxY = startY + (startY * 2.5f);
                    startMinY = startY - (startY * .5f);
                    //End values


                    pBezierAnimation.Add(new CALVILIO_BezierAnimation(s2, u2, o2, 0, .75f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._MedKit)));
                    nBezierAnimUIelementCount = pBezierAnimation.Count;

                    PlayerObj.nEnergyMeterPrev = PlayerObj.nEnergyMeter;
                    PlayerObj.nEnergyMeterNext = PlayerObj.nEnergyMeter + CALVILIO_Constants.Multiplier_MedKit;

                    PlayerObj.fTimeForEnergyMeterChanges = 0;
                    PlayerObj.bEnergyMeterChangesinBezier = true;

                    CALVILIO_GameView.bLowEnergy_Hero = true;
                    CALVILIO_GameView.fLowEnergy_Hero_StrtTime = Time.time;

                    if (_AudioSource3.isPlaying && PlayerObj.nEnergyMeterNext > 0.05f)
                    {
                        _AudioSource3.Stop();
                    }

                    break;


                // Setting 2x clears 3x, so the most recent multiplier pickup wins. The coin
                // texture switches to match.
                case 903: //2x coins
                    playSound(7, .8f);
                    bSplPowersActivated = true;

                    bCoin_2x = true;
                    CALVILIO_Constants.fCoin_2x_StartTime = Time.time;

                    bCoin_3x = false; //3x solpower will be rejected if 2x is going on.
                    CALVILIO_ObjPlacing.Change_CoinTexture(2);

                    remove_SplPowerDisplayPos(903);
                    CALVILIO_GameView.pCalvilioDispProp.Add(new CALVILIO_DisplayProperties(903, new Rect(0, 0, 0, 0), CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._coin2X), CALVILIO_Constants.fCoin_2x_StartTime, CALVILIO_Constants.fCoin_2x_TotTime));
                    update_SplPowerDisplayPos();

                    break;

                // Mirror of the 2x case: sets 3x, clears 2x and switches the coin texture to 3.
                case 904: //3x coins
                    playSound(7, .8f);
                    bSplPowersActivated = true;

                    bCoin_3x = true;
                    CALVILIO_Constants.fCoin_3x_StartTime = Time.time;



                    bCoin_2x = false; //2x solpower will be rejected if 3x is going on.
                    CALVILIO_ObjPlacing.Change_CoinTexture(3);

                    remove_SplPowerDisplayPos(904);
                    CALVILIO_GameView.pCalvilioDispProp.Add(new CALVILIO_DisplayProperties(904, new Rect(0, 0, 0, 0), CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._coin3x), CALVILIO_Constants.fCoin_3x_StartTime, CALVILIO_Constants.fCoin_3x_TotTime));
                    update_SplPowerDisplayPos();

                    break;

                // Bomb: does nothing during the protection window or invisible mode. Otherwise,
                // for human play, it selects animation 1, plays smoke at the player and destroys
                // the glow at the bomb's position.
                case 905: //Bomb


                    if ((Time.time - CALVILIO_Constants.useKeyLifeStartTime) < CALVILIO_Constants.useKeyTotLifeTime || bInvisibleMode)
                    {
                        //useKey
                    }
                    else if (!bAIMode && !bAutoMaticModefrTesting)
                    {
                        playSound(1, 1);
                        playSound(26, 1);
                        GameOver_AnimationSelection(1);
                        _Go_Smoke.SetActive(true);
                        _Go_Smoke.transform.position = player.transform.position;

                        _Go_Smoke.GetComponent<ParticleSystem>().Play();

                        CALVILIO_ObjPlacing.destroy_GlowObjBased_GivenPos(col.gameObject.transform.position);
                    }

                    break;

                // Money failed gate selects animation -1. The check after the switch excludes 906,
                // so this object stays active and keeps its placed-detail entry.
                case 906: //money failed gate


                    if ((Time.time - CALVILIO_Constants.useKeyLifeStartTime) < CALVILIO_Constants.useKeyTotLifeTime || bInvisibleMode)
                    {
                        //useKey
                    }
                    else if (!bAIMode && !bAutoMaticModefrTesting)
                    {
                        playSound(21, 1);
                        playSound(26, 1);
                        GameOver_AnimationSelection(-1);


                    }

                    break;

                // Invisible mode is not blocked by the protection window, only by AI or test mode.
                // bReduceAlpha is set together with it.
                case 907: //Invisible mode 
                    if (!bAIMode && !bAutoMaticModefrTesting)
                    {
                        playSound(7, .8f);
                        bSplPowersActivated = true;

                        bInvisibleMode = true;
                        CALVILIO_Constants.fInvisbleMode_StartTime = Time.time;



                        bReduceAlpha = true;

                        remove_SplPowerDisplayPos(907);

                        CALVILIO_GameView.pCalvilioDispProp.Add(new CALVILIO_DisplayProperties(907, new Rect(0, 0, 0, 0), CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._Invisble), CALVILIO_Constants.fInvisbleMode_StartTime, CALVILIO_Constants.fInvisbleMode_TotTime));
                        update_SplPowerDisplayPos();


                        Vector3 t3 = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                        Vector3 s3 = new Vector3(t3.x, PlayerObj.fDeviceHeight - t3.y, 0);
                        // Targets the display entry added last. It was created with an empty Rect,
                        // so its position comes from the update_SplPowerDisplayPos call just
                        // above, and that order must be kept.
                        Vector3 o3 = new Vector3(CALVILIO_GameView.pCalvilioDispProp.ElementAt(CALVILIO_GameView.pCalvilioDispProp.Count - 1).drawPos.x + CALVILIO_GameView.pCalvilioDispProp.ElementAt(CALVILIO_GameView.pCalvilioDispProp.Count - 1).drawPos.width / 2, CALVILIO_GameView.pCalvilioDispProp.ElementAt(CALVILIO_GameView.pCalvilioDispProp.Count - 1).drawPos.y, 0);

                        Vector3 u3 = new Vector3(o3.x, s3.y - CALVILIO_UIcommonFunc.ScaleY(40), -10);

                        //Start values
                        startX = (CALVILIO_UIcommonFunc.ScaleX(32) * 1);
                        startMaxX = startX + (startX * 2.5f);
                        startMinX = startX - (startX * .5f);

                        startY = (CALVILIO_UIcommonFunc.ScaleY(32) * 1);
                        startMaxY = startY + (startY * 2.5f);
                        startMinY = startY - (startY * .5f);
                        //End values


                        pBezierAnimation.Add(new CALVILIO_BezierAnimation(s3, u3, o3, 0, .75f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._Invisble)));
                        nBezierAnimUIelementCount = pBezierAnimation.Count;
                    }
                    break;

                // Speed up is refused during the protection window or invisible mode. The old
                // speed is saved and multiplied by 1.25, e.g. 8 becomes 10.
                case 908: //Speed increase 
                    if ((Time.time - CALVILIO_Constants.useKeyLifeStartTime) < CALVILIO_Constants.useKeyTotLifeTime || bInvisibleMode)
                    {
                        //useKey
                    }
                    else if (!bAIMode && !bAutoMaticModefrTesting)
                    {
                        playSound(7, .8f);
                        bSplPowersActivated = true;

                        bSpdInc = true;
                        CALVILIO_Constants.fSpdInc_StartTime = Time.time;


                        fSpd_Inc_PrevSpd = PlayerObj.speed;
                        PlayerObj.speed = PlayerObj.speed * 1.25f; //25%Inc



                        remove_SplPowerDisplayPos(908);
                        CALVILIO_GameView.pCalvilioDispProp.Add(new CALVILIO_DisplayProperties(908, new Rect(0, 0, 0, 0), CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._SpdInc), CALVILIO_Constants.fSpdInc_StartTime, CALVILIO_Constants.fSpdInc_TotTime));
                        update_SplPowerDisplayPos();

                        // The t3/s3/o3/u3 names can repeat across cases because each case declares
                        // them inside its own braces.
                        Vector3 t3 = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                        Vector3 s3 = new Vector3(t3.x, PlayerObj.fDeviceHeight - t3.y, 0);
                        Vector3 o3 = new Vector3(CALVILIO_GameView.pCalvilioDispProp.ElementAt(CALVILIO_GameView.pCalvilioDispProp.Count - 1).drawPos.x + CALVILIO_GameView.pCalvilioDispProp.ElementAt(CALVILIO_GameView.pCalvilioDispProp.Count - 1).drawPos.width / 2, CALVILIO_GameView.pCalvilioDispProp.ElementAt(CALVILIO_GameView.pCalvilioDispProp.Count - 1).drawPos.y, 0);

                        Vector3 u3 = new Vector3(o3.x, s3.y - CALVILIO_UIcommonFunc.ScaleY(40), -10);

                        //Start values
                        startX = (CALVILIO_UIcommonFunc.ScaleX(32) * 1);
                        startMaxX = startX + (startX * 2.5f);
                        startMinX = startX - (startX * .5f);

                        startY = (CALVILIO_UIcommonFunc.ScaleY(32) * 1);
                        startMaxY = startY + (startY * 2.5f);
                        startMinY = startY - (startY * .5f);
                        //End values


                        pBezierAnimation.Add(new CALVILIO_BezierAnimation(s3, u3, o3, 0, .75f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._SpdInc)));
                        nBezierAnimUIelementCount = pBezierAnimation.Count;
                    }
                    break;


                // Speed down has the same guard. It saves the old speed and multiplies by 0.6,
                // e.g. 10 becomes 6, and informs the AI player when one is available.
                case 909: //Speed decrease 
                    if ((Time.time - CALVILIO_Constants.useKeyLifeStartTime) < CALVILIO_Constants.useKeyTotLifeTime || bInvisibleMode)
                    {
                        //useKey
                    }
                    else if (!bAIMode && !bAutoMaticModefrTesting)
                    {
                        playSound(7, .8f);
                        bSplPowersActivated = true;

                        bSpdDec = true;
                        CALVILIO_Constants.fSpdDec_StartTime = Time.time;


                        fSpd_Dec_PrevSpd = PlayerObj.speed;
                        PlayerObj.speed = PlayerObj.speed * 0.6f; //40%Dec


                        remove_SplPowerDisplayPos(909);
                        CALVILIO_GameView.pCalvilioDispProp.Add(new CALVILIO_DisplayProperties(909, new Rect(0, 0, 0, 0), CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._SpdDec), CALVILIO_Constants.fSpdDec_StartTime, CALVILIO_Constants.fSpdDec_TotTime));
                        update_SplPowerDisplayPos();


                        Vector3 t3 = Camera.main.WorldToScreenPoint(col.gameObject.transform.position);
                        Vector3 s3 = new Vector3(t3.x, PlayerObj.fDeviceHeight - t3.y, 0);
                        Vector3 o3 = new Vector3(CALVILIO_GameView.pCalvilioDispProp.ElementAt(CALVILIO_GameView.pCalvilioDispProp.Count - 1).drawPos.x + CALVILIO_GameView.pCalvilioDispProp.ElementAt(CALVILIO_GameView.pCalvilioDispProp.Count - 1).drawPos.width / 2, CALVILIO_GameView.pCalvilioDispProp.ElementAt(CALVILIO_GameView.pCalvilioDispProp.Count - 1).drawPos.y, 0);

                        Vector3 u3 = new Vector3(o3.x, s3.y - CALVILIO_UIcommonFunc.ScaleY(40), -10);

                        //Start values
                        startX = (CALVILIO_UIcommonFunc.ScaleX(32) * 1);
                        startMaxX = startX + (startX * 2.5f);
                        startMinX = startX - (startX * .5f);

                        startY = (CALVILIO_UIcommonFunc.ScaleY(32) * 1);
                        startMaxY = startY + (startY * 2.5f);
                        startMinY = startY - (startY * .5f);
                        //End values


                        pBezierAnimation.Add(new CALVILIO_BezierAnimation(s3, u3, o3, 0, .75f, startX, startY, startMaxX, startMaxY, startMinX, startMinY, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._SpdDec)));
                        nBezierAnimUIelementCount = pBezierAnimation.Count;

                        if (isAIplayerAvailable)
                            CALVILIO_AIPlayer.setDissconnectSpdCalc();
                    }
                    break;
            }
            // Every power except 906 has its placed-detail entry removed (the last match by x and
            // z, scanning backwards) and is hidden. IDs with no case are hidden too.
            if (Int32.Parse(col.gameObject.name) != 906)
            {
                for (int i = PlayerObj.pObj.splPowersObj_PlacedDetails.Count - 1; i >= 0; i--)
                {
                    Vector3 previousItemPos = new Vector3(PlayerObj.pObj.splPowersObj_PlacedDetails.ElementAt(i).ObjPos.x, 0, PlayerObj.pObj.splPowersObj_PlacedDetails.ElementAt(i).ObjPos.z);
                    Vector3 currentItemPos = new Vector3(col.gameObject.transform.position.x, 0, col.gameObject.transform.position.z);
                    if (previousItemPos == currentItemPos)
                    {
                        PlayerObj.pObj.splPowersObj_PlacedDetails.RemoveAt(i);
                        break;
                    }
                }
                col.gameObject.SetActive(false);
            }
        }
        #endregion

        // Destroy is deferred to the end of the frame, so the position read on the next line is
        // still valid.
        if (col.gameObject.CompareTag(CALVILIO_Constants.Tag_Glow))
        {
            UnityEngine.Object.Destroy(col.gameObject);
            CALVILIO_ObjPlacing.destroy_GlowObjBased_GivenPos(col.gameObject.transform.position);
        }
    }
}
