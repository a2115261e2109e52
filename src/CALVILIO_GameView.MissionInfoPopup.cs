/*
 * Draws the mission briefing popup over a darkened screen, sliding it in or out with the
 * pAnim_menu_LeaderBoard easing helper, and picks its layout from the mission's texture name and
 * mission type. When the reverse slide has finished, the same method ends the briefing: it
 * switches screen mode, starts the hero's run animation when the robbing scene is done, and hands
 * music over to the hero. Once the forward slide has settled, it shows a tap prompt and, five to
 * six seconds later, a tap hint sprite. The static Facebook helpers rebuild the shared mailbox
 * list (listAskSend) from the ask and send request dictionaries, guarded by
 * bProcessDeleteAppReqCall.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;


public partial class CALVILIO_GameView : MonoBehaviour,ButtonClickListner,CALVILIO_GestureDetector
{
	/// <summary>
	/// Each call draws the popup once at its current animation position and, if the closing slide
	/// is done, runs the end-of-briefing steps; it keeps no local state between calls, so the
	/// timers live in fields.
	/// </summary>
	private void MissionInfoScreenAnimation()
	{
		//draw screen fade out
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._countDown_Bg, new Rect(CALVILIO_UIcommonFunc.ScaleX(0f),
            CALVILIO_UIcommonFunc.ScaleY(0f), CALVILIO_UIcommonFunc.ScaleX(320f), CALVILIO_UIcommonFunc.ScaleY(480f)), false);

        //popup opening animation
        float yPos = 0;
		// The forward slide eases from 0 to the popup's centred top (design y 240 minus half the
		// popup height) with arguments 1.5 and 29. The reverse slide starts from one popup height
		// above the screen and uses 1 and 28. For example, with ScaleY(240) = 240 and a popup 200
		// high, the target y is 140.
		if (!pAnim_menu_LeaderBoard.getIsReverse())
		{
			// Only the closing branch below skips drawing the popup, so yPos is computed every
			// call even when it is not used for drawing.
			yPos = pAnim_menu_LeaderBoard.easeFunctions(0f, CALVILIO_UIcommonFunc.ScaleY(240f) - rect_MissionPopup.height * 0.5f, 1.5f, 29);
		}
		else
		{
			yPos = pAnim_menu_LeaderBoard.easeFunctions(0f - rect_MissionPopup.height, CALVILIO_UIcommonFunc.ScaleY(240f) - rect_MissionPopup.height * 0.5f, 1f, 28);
		}

		//popup closing
		if (pAnim_menu_LeaderBoard.isAnimFinished() && pAnim_menu_LeaderBoard.getIsReverse())
		{
			// Missions below the last tutorial index, outside a daily challenge, go to screen mode
			// 21 with the mission intro flag set. All other missions go to screen mode 1.
			if (pHero.nMissionID < pHero.nTutorialLevelCount - 1 && !bDailyChallenge)
			{
				//start run
                nArrowAnimType = -1;

                setScreenMode(21);
				CALVILIO_Hero.bMissionIntro = true;
			}
			else
			{
                setScreenMode(1);
                // For mission type 4, the bring-back alert is armed and both its start time and
                // its alpha start time are stamped with the current time, so its timers count from
                // this frame.
                if (pHero.pMissionData.nMissionType == 4)
				{
					bBringBackAlert = true;
					bBringBackAlert_Alpha = false;
					fBringBack_Alert_StrtTime = Time.time;
					sBringBackAlertText = CALVILIO_Constants.GoForIt;
					sBringBackDemoText = CALVILIO_Constants.MapToItem;
					fBringBack_Alert_Alpha_StartTime = Time.time;
				}
			}

			// When the robbing scene has finished, the hero animator jumps into IdleToRun on layer
			// 0 at normalized time 0.35 rather than from the start. The hero state is set to 1,
			// and the AI player's controller is given the same state when one is present.
			if (CALVILIO_Hero.bRobbingSceneFinished)
			{
				CALVILIO_Hero.bMissionIntro = true;
				CALVILIO_AnimStatesCntrler.HeroAnimator.Play("IdleToRun", 0, 0.35f);
				pAnim_MissionCompleted_star1.resetAllValues();
				CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;

				if (pHero.isAIplayerAvailable)
					CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState = 1;
			}

			// The music selector runs first, then StopMusicWithFadeAndPlayAnother is invoked on
			// the hero immediately and every 0.1 seconds after that.
			pHero.MusicAudioSelector();
			pHero.InvokeRepeating("StopMusicWithFadeAndPlayAnother", 0f, 0.1f);
            // The mission start time is set one second before now, so elapsed mission time reads
            // about 1 second from the first frame.
            pHero.dMissionStrtTime = Time.time-1;
		}
		else
		{
			//popup
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._PopupInfoBG, rect_MissionPopup.x, yPos - CALVILIO_UIcommonFunc.ScaleY(07f), rect_MissionPopup.width, rect_MissionPopup.height * 1.2f);

			// This compares against the literal text "Null". A null reference is not equal to it
			// and takes the texture branch below.
			if (pMissionInfo_TextureName == "Null")
			{
				// Mission type 3 draws the info text anchored at the top, then the word to find 12
				// design units lower, larger and in yellow.
				if (pHero.pMissionData.nMissionType == 3)
				{
					pCalvilio_Lable.DrawLable(new Rect(rect_MissionPopup.x, yPos,
							rect_MissionPopup.width, rect_MissionPopup.height), MissionInfo,
							CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(18f),
							TextAnchor.UpperCenter, true, Color.white, Vector2.one * 2f, Color.black);

					pCalvilio_Lable.DrawLable(new Rect(rect_MissionPopup.x, yPos + CALVILIO_UIcommonFunc.ScaleY(12f), rect_MissionPopup.width, rect_MissionPopup.height), 
							pHero.pMissionData.WordTobeFind, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(28f),TextAnchor.MiddleCenter,
                            false, Color.yellow, 2f, Color.black);
				}
				else
				{
					// The first mission outside a daily challenge shows the game icon beside the
					// text. Every other case shows the face of the AI player indexed by
					// nAIPlayerIndex.
					if (pHero.nMissionID == 0 && !bDailyChallenge)
					{
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameIcon,
                            adj_drawrect(new Rect(rect_MissionPopup.x,
								yPos - CALVILIO_UIcommonFunc.ScaleY(13f),rect_MissionPopup.width, rect_MissionPopup.height * 1.2f),
							new Rect(rect_MissionPopup.x + CALVILIO_UIcommonFunc.ScaleX(35f),
							yPos, CALVILIO_UIcommonFunc.ScaleX(80f), CALVILIO_UIcommonFunc.ScaleX(80f)), 0), false);
						// The label starts 80 design units in and is narrowed by the same amount.
						// Its font size is computed by CalculateFontSize for that same narrowed
						// rect, so the text is sized to the space right of the icon.
						pCalvilio_Lable.DrawLable(new Rect(rect_MissionPopup.x + CALVILIO_UIcommonFunc.ScaleX(80f), yPos,
							rect_MissionPopup.width - CALVILIO_UIcommonFunc.ScaleX(80f), rect_MissionPopup.height), MissionInfo, CALVILIO_Constants.Font_TitanOne,
							CalculateFontSize(new Rect(rect_MissionPopup.x + CALVILIO_UIcommonFunc.ScaleX(80f), yPos, 
								rect_MissionPopup.width - CALVILIO_UIcommonFunc.ScaleX(80f), rect_MissionPopup.height), 
								.7f, MissionInfo, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.01f), TextAnchor.MiddleCenter, 
							true, Color.white, Vector2.one * 2f, Color.black);
					}
					else
					{
						// AIPlayer_FacePicx is indexed directly by nAIPlayerIndex, so that index
						// must be inside the array's bounds.
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants.AIPlayer_FacePicx[pHero.nAIPlayerIndex],
							adj_drawrect(new Rect(rect_MissionPopup.x, yPos,rect_MissionPopup.width, rect_MissionPopup.height),
							new Rect(rect_MissionPopup.x + CALVILIO_UIcommonFunc.ScaleX(25f),yPos, CALVILIO_UIcommonFunc.ScaleX(64f),
                                CALVILIO_UIcommonFunc.ScaleX(64f)), 0), false);
						// Same layout as the icon case, but with a 90-unit inset so the text
						// clears the 64-unit face.
						pCalvilio_Lable.DrawLable(new Rect(rect_MissionPopup.x + CALVILIO_UIcommonFunc.ScaleX(90f), yPos,
							rect_MissionPopup.width- CALVILIO_UIcommonFunc.ScaleX(90f), rect_MissionPopup.height), MissionInfo, CALVILIO_Constants.Font_TitanOne,
							CalculateFontSize(new Rect(rect_MissionPopup.x + CALVILIO_UIcommonFunc.ScaleX(90f), yPos, 
								rect_MissionPopup.width - CALVILIO_UIcommonFunc.ScaleX(90f), rect_MissionPopup.height), 
								.7f, MissionInfo, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.01f), TextAnchor.MiddleCenter, 
							true, Color.white, Vector2.one * 2f, Color.black);
					}
				}
			}
			else
			{
				// The font size is computed for a rect inset 40 units on each side (x + 40, width
				// − 80), but the text is drawn in the full popup rect, so the size fits the
				// narrower middle area.
				pCalvilio_Lable.DrawLable(new Rect(rect_MissionPopup.x, yPos,rect_MissionPopup.width, rect_MissionPopup.height), MissionInfo, CALVILIO_Constants.Font_TitanOne,
					CalculateFontSize(new Rect(rect_MissionPopup.x+ CALVILIO_UIcommonFunc.ScaleX(40f), yPos, 
						rect_MissionPopup.width - CALVILIO_UIcommonFunc.ScaleX(80f), rect_MissionPopup.height), 
						.7f, MissionInfo, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.01f), TextAnchor.UpperCenter, 
					false, Color.white, Vector2.one * 2f, Color.black);

				// Mission type 5 draws count, "x", item image groups at fixed screen x positions;
				// only their y follows the popup. Column 2 of each nMultipleCollectionDatas row is
				// the count shown, and column 0 indexes collectionItemsImg.
				if (pHero.pMissionData.nMissionType == 5)
				{
					// Exactly three collections draw rows 0, 1 and 2 starting near x 8, 110 and
					// 204. Any other count takes the else branch, which draws only rows 0 and 1.
					if (pHero.pMissionData.nNumOfMultipleCollection == 3)
					{
						pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(08f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							pHero.pMissionData.nMultipleCollectionDatas[0, 2].ToString(), CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(30f), Color.white, TextAnchor.MiddleCenter, false, 0, 0,0);
						pCalvilio_Lable.DrawLable(adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(13.5f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f),
							CALVILIO_UIcommonFunc.ScaleY(50f)),
							new Rect(CALVILIO_UIcommonFunc.ScaleX(17f), yPos + CALVILIO_UIcommonFunc.ScaleY(45f), CALVILIO_UIcommonFunc.ScaleX(80f), CALVILIO_UIcommonFunc.ScaleY(20f)), 0), "x", CALVILIO_Constants.Font_Jellee_Roman,
							(int)CALVILIO_UIcommonFunc.ScaleX(15f), Color.white, TextAnchor.MiddleCenter, false, 0, 0, 0);
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants.collectionItemsImg[pHero.pMissionData.nMultipleCollectionDatas[0, 0]],
							adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(35f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f),CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							new Rect(CALVILIO_UIcommonFunc.ScaleX(64f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f), 
							CALVILIO_UIcommonFunc.ScaleY(50f)), 0), false);

						pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(110f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							pHero.pMissionData.nMultipleCollectionDatas[1, 2].ToString(), CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(30f), Color.white, TextAnchor.MiddleCenter, false, 0, 0, 0);
						pCalvilio_Lable.DrawLable(
							adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(110.5f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							new Rect(CALVILIO_UIcommonFunc.ScaleX(120f), yPos + CALVILIO_UIcommonFunc.ScaleY(45f), CALVILIO_UIcommonFunc.ScaleX(80f), CALVILIO_UIcommonFunc.ScaleY(20f)), 0), "x", CALVILIO_Constants.Font_Jellee_Roman,
							(int)CALVILIO_UIcommonFunc.ScaleX(15f), Color.white, TextAnchor.MiddleCenter, false, 0, 0, 0);
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants.collectionItemsImg[pHero.pMissionData.nMultipleCollectionDatas[1, 0]],
							adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(140f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f), 
							CALVILIO_UIcommonFunc.ScaleY(50f)),
							new Rect(CALVILIO_UIcommonFunc.ScaleX(159.5f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f), 
                                CALVILIO_UIcommonFunc.ScaleY(50f)), 0),false);
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(204f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), 
                            CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							pHero.pMissionData.nMultipleCollectionDatas[2, 2].ToString(), CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(30f), Color.white, TextAnchor.MiddleCenter, false, 0, 0, 0);
						pCalvilio_Lable.DrawLable(adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(200.5f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f), 
							CALVILIO_UIcommonFunc.ScaleY(50f)),
							new Rect(CALVILIO_UIcommonFunc.ScaleX(213f), yPos + CALVILIO_UIcommonFunc.ScaleY(45f), CALVILIO_UIcommonFunc.ScaleX(80f),
								CALVILIO_UIcommonFunc.ScaleY(20f)), 0), "x", CALVILIO_Constants.Font_Jellee_Roman,(int)CALVILIO_UIcommonFunc.ScaleX(15f), 
							Color.white, TextAnchor.MiddleCenter, false, 0, 0, 0);
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants.collectionItemsImg[pHero.pMissionData.nMultipleCollectionDatas[2, 0]],
							adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(250f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f), 
							CALVILIO_UIcommonFunc.ScaleY(50f)),
							new Rect(CALVILIO_UIcommonFunc.ScaleX(258.5f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f),
								CALVILIO_UIcommonFunc.ScaleY(50f)), 0), false);
					}
					else
					{
                        // Two-item layout: groups start at x 25 and 175, each image placed to the
                        // right of its count.
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(25f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), 
							CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							pHero.pMissionData.nMultipleCollectionDatas[0, 2].ToString(), CALVILIO_Constants.Font_alpha_echo, 
							(int)CALVILIO_UIcommonFunc.ScaleX(30f), Color.white, TextAnchor.MiddleCenter, 
							false, 0, 0, 0);
						pCalvilio_Lable.DrawLable(adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(30f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f),
							CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							new Rect(CALVILIO_UIcommonFunc.ScaleX(20f), yPos + CALVILIO_UIcommonFunc.ScaleY(45f),
							CALVILIO_UIcommonFunc.ScaleX(130f), CALVILIO_UIcommonFunc.ScaleY(20f)), 0), "x", CALVILIO_Constants
                            .Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(15f), Color.white, 
							TextAnchor.MiddleCenter, false, 0, 0, 0);

						pCalvilio_Textures.DrawTexture(CALVILIO_Constants.collectionItemsImg[pHero.pMissionData.nMultipleCollectionDatas[0, 0]],
							adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(25f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(50f),
							CALVILIO_UIcommonFunc.ScaleY(50f)), 
							new Rect(CALVILIO_UIcommonFunc.ScaleX(90f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), 
							CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)), 0), false);
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(175f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), 
							CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							pHero.pMissionData.nMultipleCollectionDatas[1, 2].ToString(), 
							CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(30f),
							Color.white, TextAnchor.MiddleCenter, false, 0, 0, 0);
						pCalvilio_Lable.DrawLable(adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(180f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f), 
							CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							new Rect(CALVILIO_UIcommonFunc.ScaleX(170f), yPos + CALVILIO_UIcommonFunc.ScaleY(45f), 
							CALVILIO_UIcommonFunc.ScaleX(130f), CALVILIO_UIcommonFunc.ScaleY(20f)), 0), "x",
							CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(15f), 
							Color.white, TextAnchor.MiddleCenter, false, 0, 0, 0);
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants.collectionItemsImg[pHero.pMissionData.nMultipleCollectionDatas[1, 0]],
							adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(185f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f),
							CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)), 
							new Rect(CALVILIO_UIcommonFunc.ScaleX(245f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f),
							CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)), 0), false);
					}
				}
				else if (pHero.pMissionData.nMissionType == 4)
				{
					// Type 4 shows only the item texture. It is 50 units wide and centred on
					// design x 160, so its left edge is 160 − 25 = 135.
					pCalvilio_Textures.DrawTexture(pMissionInfo_TextureName, new Rect(CALVILIO_UIcommonFunc.ScaleX(160f) - CALVILIO_UIcommonFunc.ScaleX(50f) / 2f, yPos + CALVILIO_UIcommonFunc.ScaleY(25f),
						CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)), true);
				}
				else
				{
					// The count label shifts left as the target count gets longer: one character
					// at x 100, two at 95, three or more at 90. For example, a count of 250 is
					// three characters, so x = 90. The first check repeats the default value.
					float targetsizeX = CALVILIO_UIcommonFunc.ScaleX(100f);
					if (pHero.pMissionData.nTargetCount.ToString().Length == 1)
					{ targetsizeX = CALVILIO_UIcommonFunc.ScaleX(100f); }
					else if (pHero.pMissionData.nTargetCount.ToString().Length == 2)
					{ targetsizeX = CALVILIO_UIcommonFunc.ScaleX(95f); }
					else
					{ targetsizeX = CALVILIO_UIcommonFunc.ScaleX(90f); }
					pCalvilio_Lable.DrawLable(new Rect(targetsizeX, yPos + CALVILIO_UIcommonFunc.ScaleY(25f),
						CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(50f)), pHero.pMissionData.nTargetCount.ToString(),
						CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(30f), TextAnchor.MiddleCenter
						, false, Color.white, Vector2.one * 2f, Color.black);


					// The "x" is placed through adj_drawrect on a 20-unit box centred on design x
					// 160, 55 units below the popup top.
					pCalvilio_Lable.DrawLable(adj_drawrect(new Rect(targetsizeX, yPos + CALVILIO_UIcommonFunc.ScaleY(25f),
							CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(50f)),
							new Rect(CALVILIO_UIcommonFunc.ScaleX(160f) - CALVILIO_UIcommonFunc.ScaleX(20f) / 2f,
							yPos + CALVILIO_UIcommonFunc.ScaleY(55f), CALVILIO_UIcommonFunc.ScaleX(20f), CALVILIO_UIcommonFunc.ScaleY(20f)), 0), "x",
							CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(15f), TextAnchor.MiddleCenter
						, false, Color.white, Vector2.one * 2f, Color.black);

					// The target item texture is a 40-by-40 box at x 175. Both sides use ScaleX,
					// so it stays square whatever the aspect ratio.
					pCalvilio_Textures.DrawTexture(pMissionInfo_TextureName, adj_drawrect(new Rect(targetsizeX,
							yPos + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(50f)),
						new Rect(CALVILIO_UIcommonFunc.ScaleX(150f) + CALVILIO_UIcommonFunc.ScaleX(25f), yPos + CALVILIO_UIcommonFunc.ScaleY(25f),
						CALVILIO_UIcommonFunc.ScaleX(40f), CALVILIO_UIcommonFunc.ScaleX(40f)), 0), false);
				}
			}
		}

		// The tap prompt appears only after the slide has finished and only while the popup top is
		// below the screen's top edge.
		if (pAnim_menu_LeaderBoard.isAnimFinished())
		{
			if(yPos > 0)
			{
                pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(125f), CALVILIO_UIcommonFunc.ScaleY(375f), 
					CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(30f)), CALVILIO_Constants.Tap + "...",
					CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(18f), Color.white, 
					TextAnchor.MiddleCenter, false, 0, 0, 0);

				// The start time is stamped once, on the first frame the prompt shows. While the
				// flag stays set, later calls keep that time, so the hint window below is measured
				// from it.
				if (!bShowMissionTapToContinue)
				{
					bShowMissionTapToContinue = true;
					fMissionInfoTapToContinue_StartTime = Time.time;
				}

				// The hint sprite animates only between 5 and 6 seconds after the prompt first
				// appeared. The glow is drawn on the sprite's frame 2.
				if (Time.time - fMissionInfoTapToContinue_StartTime > 5f && Time.time - fMissionInfoTapToContinue_StartTime <= 6f)
				{
					pCALVILIO_Sprites_MissionInfoTap.draw();
					if (pCALVILIO_Sprites_MissionInfoTap.getFramNumber() == 2)
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CountDown_Glow, new Rect(CALVILIO_UIcommonFunc.ScaleX(180f), CALVILIO_UIcommonFunc.ScaleY(285f),
							CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(60f)), false);
				}
			}
		}

	}
	/// <summary>
	/// Empty body: calling it with any action type has no effect.
	/// </summary>
	private void AppRequestSucess(int _actiontype)
	{

	}
	/// <summary>
	/// Empty body: calling it with any action type has no effect.
	/// </summary>
	private void AppRequestFailed(int _actiontype)
	{

	}

	/// <summary>
	/// Runs the rebuild without forcing, so a set bProcessDeleteAppReqCall flag blocks it.
	/// </summary>
	private static void ProcessAppRequestComplete()
	{
		processAppReqDataHandling();
	}
	/// <summary>
	/// Rebuilds listAskSend only when Facebook login has succeeded and bProcessDeleteAppReqCall is
	/// clear. Passing bForce clears the flag first so the rebuild can run, and the saved value is
	/// put back after a rebuild.
	/// </summary>
	public static void processAppReqDataHandling(bool bForce = false)
	{
		bool bCallStatus = bProcessDeleteAppReqCall;

		if (bForce)
			bProcessDeleteAppReqCall = false;

		if (pFacebook.isFBLoginSucess() && !bProcessDeleteAppReqCall)
		{
			// The list is cleared before refilling, so repeated calls replace entries instead of
			// adding duplicates. Ask entries always come before send entries.
			listAskSend.Clear();

			// Each dictionary key becomes one entry's userID. The dictionary values are not read
			// here, and every entry starts with its checkbox cleared.
			dictAskReqID = pFacebook.getDictAskReqID();
			foreach (KeyValuePair<string, string> item in dictAskReqID)
			{
				MailBoxAskSendInfo info = new MailBoxAskSendInfo();
				info.userID = item.Key;
				// msg holds fixed English text, while Draw_msg takes its text from the constants.
				info.msg = "asked a life";
				info.bCheckbox = false;
				info.Draw_msg = CALVILIO_Constants.AskedLife;
				listAskSend.Add(info);
			}

			dictSendReqID = pFacebook.getDictSendReqID();
			foreach (KeyValuePair<string, string> item in dictSendReqID)
			{
				MailBoxAskSendInfo info = new MailBoxAskSendInfo();
				info.userID = item.Key;
				info.msg = "sent a life";
				info.bCheckbox = false;
				info.Draw_msg = CALVILIO_Constants.SentLife;
				listAskSend.Add(info);
			}

			// The loading flag is cleared only after both lists have been added. The saved flag
			// value is then restored, so a forced call leaves bProcessDeleteAppReqCall as it found
			// it.
			dMailBoxisLoading = false;
			bProcessDeleteAppReqCall = bCallStatus;
		}

	}

}
