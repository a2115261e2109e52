/*
 * Draws the daily-challenge screen and turns taps on it into either a reward claim or the start of
 * a challenge, along with a timed alert that fades out. The draw method paints the currency
 * counters, then a custom-scrolled list of rows whose offset comes from pScroller_DailyChallenge,
 * and after the list it credits any pending reward. The tap handler uses the same scroll offset
 * and row stride to find the tapped row. For a finished challenge it marks the row claimed, saves,
 * queues fly-to-counter animations and sets bDailyChallenge_GiftAddingAnim with
 * nDailyChallenge_GiftIdx, so the next draw pass adds the reward and clears the flag. The lock
 * alert needs start_DailyChallenge_LockAlert to run before draw_DailyChallenge_LockAlert is called
 * each frame.
 */
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
	/// <summary>
	/// Redraws the whole screen each GUI pass in a fixed order: background, top counters, list
	/// frame and title, scrolled rows, then animations and reward crediting, so later items paint
	/// over earlier ones. Rows use the stride DailyChallenge_BarHeight + DailyChallenge_BarGap,
	/// which buyButevents_DailyChallenge also uses to hit-test taps, so changing the bar height or
	/// gap affects both.
	/// </summary>
	void draw_DailyChallengeScreen()
	{
		// The backdrop is drawn first so every later texture and label sits on top of it.
		pCalvilio_Textures.DrawTexture (CALVILIO_Constants._SettingsBg,rect_puchaseBG,false);
		
		// The back button is drawn only when nGetCurrentPlatform returns something other than 0.
		if (nGetCurrentPlatform() != 0)
		{
			But_DailyChallenge_Back.Draw();
		}
		
		// One scaled top margin shared by the life, spin and coin groups keeps the three badges on
		// one row; each badge background starts 3 scaled units above it.
		float _l_screen_top_margin = CALVILIO_UIcommonFunc.ScaleY(10f);
		
		// Life counter group: a blue badge, then the life icon placed through adj_drawrect, then
		// the current life count as text.
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue,new Rect(rect_Lifecount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(11f),
		                                                              _l_screen_top_margin - CALVILIO_UIcommonFunc.ScaleY(3f),
		                                                              CALVILIO_UIcommonFunc.ScaleX(60f),
		                                                              CALVILIO_UIcommonFunc.ScaleY(25f)),false);

		// The icon is a 33x33 scaled rect left of rect_Lifecount_Lw, passed to adj_drawrect along
		// with a 60x25 rect and 0; the rect it returns is the one drawn.
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life,adj_drawrect(new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(18f),
		                                                                    _l_screen_top_margin - CALVILIO_UIcommonFunc.ScaleY(3f),
		                                                                    CALVILIO_UIcommonFunc.ScaleX(60f),
		                                                                    CALVILIO_UIcommonFunc.ScaleY(25f)),
		                                                                  new Rect(rect_Lifecount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(26f),
		                                                                           _l_screen_top_margin - CALVILIO_UIcommonFunc.ScaleY(7f),
		                                                                           CALVILIO_UIcommonFunc.ScaleX(33f),
		                                                                           CALVILIO_UIcommonFunc.ScaleX(33f)),
		                                                                  0),false);
		
		// The font size comes from findFontSize_In_PurchaseWindow applied to the number of digits,
		// so a count of 100 gets the size chosen for length 3.
		pCalvilio_Lable.DrawLable(new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(110f),_l_screen_top_margin,rect_Keycount_Lw.width, rect_Keycount_Lw.height),
		                     pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString(),
		                     CALVILIO_Constants.Font_TTMasters,
		                     findFontSize_In_PurchaseWindow(pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString().Length),
		                     TextAnchor.MiddleCenter,false,new Color(0.96f,0.93f,0.47f),0,Color.black,new Vector2(2,2),Color.black);

		// Lucky-wheel spin counter group, laid out like the life group but anchored on
		// rect_Keycount_Lw.
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue,new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(18f),
		                                                              _l_screen_top_margin - CALVILIO_UIcommonFunc.ScaleY(3f),
		                                                              CALVILIO_UIcommonFunc.ScaleX(60f),
		                                                              CALVILIO_UIcommonFunc.ScaleY(25f)),false);

		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._luckyWheel,adj_drawrect(new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(18f),
		                                                                          _l_screen_top_margin - CALVILIO_UIcommonFunc.ScaleY(3f),
		                                                                          CALVILIO_UIcommonFunc.ScaleX(60f),
		                                                                          CALVILIO_UIcommonFunc.ScaleY(25f)),
		                                                                        new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(30f),
		                                                                                 _l_screen_top_margin - CALVILIO_UIcommonFunc.ScaleY(6f),
		                                                                                 CALVILIO_UIcommonFunc.ScaleX(32f),
		                                                                                 CALVILIO_UIcommonFunc.ScaleX(32f)),
		                                                                        0),false);
		
		// Shows pHero.nLuckyWheel_SpinCount in the same colour and shadow as the other two
		// counters.
		pCalvilio_Lable.DrawLable(new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(7f),_l_screen_top_margin,rect_Keycount_Lw.width, rect_Keycount_Lw.height),
		                     pHero.nLuckyWheel_SpinCount.ToString(),
		                     CALVILIO_Constants.Font_TTMasters,
		                     findFontSize_In_PurchaseWindow(CALVILIO_Constants.nTotKeysCount.ToString().Length),
		                     TextAnchor.MiddleCenter,
		                     false,
		                     new Color(0.96f,0.93f,0.47f),0,Color.black,new Vector2(2,2),Color.black);
		
		// Coin counter group; its badge is 65 scaled units wide, while the other two are 60.
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue,new Rect(rect_Coincount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(20f),
		                                                              _l_screen_top_margin - CALVILIO_UIcommonFunc.ScaleY(3f),
		                                                              CALVILIO_UIcommonFunc.ScaleX(65f),
		                                                              CALVILIO_UIcommonFunc.ScaleY(25f)),false);

		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg,adj_drawrect(new Rect(rect_Coincount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(20f),
		                                                                       _l_screen_top_margin - CALVILIO_UIcommonFunc.ScaleY(3f),
		                                                                       CALVILIO_UIcommonFunc.ScaleX(65f),
		                                                                       CALVILIO_UIcommonFunc.ScaleY(25f)),
		                                                                     new Rect(rect_Coincount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(39f),
		                                                                              _l_screen_top_margin - CALVILIO_UIcommonFunc.ScaleY(4f),
		                                                                              CALVILIO_UIcommonFunc.ScaleX(32),
		                                                                              CALVILIO_UIcommonFunc.ScaleX(32f)),
		                                                                     0),false);
		
		
		// The coin total is the static CALVILIO_Constants.nTotNoOfCoins, the same value the reward
		// block at the end of this method increases and saves.
		pCalvilio_Lable.DrawLable(new Rect(rect_Coincount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(5f), _l_screen_top_margin, rect_Coincount_Lw.width, rect_Coincount_Lw.height),
		                     CALVILIO_Constants.nTotNoOfCoins.ToString(),
		                     CALVILIO_Constants.Font_TTMasters,
		                     findFontSize_In_PurchaseWindow(CALVILIO_Constants.nTotNoOfCoins.ToString().Length),
		                     TextAnchor.MiddleCenter,
		                     false,
		                     new Color(0.96f,0.93f,0.47f),0,Color.black,new Vector2(2,2),Color.black);
		
		// The frame behind the list extends 5 scaled units above and below
		// ScrollViewRect_DailyChallenge, so it borders the clipped area.
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Leaderboard_FB_Alert, new Rect(ScrollViewRect_DailyChallenge.x,ScrollViewRect_DailyChallenge.y - CALVILIO_UIcommonFunc.ScaleY(5f),ScrollViewRect_DailyChallenge.width,ScrollViewRect_DailyChallenge.height + CALVILIO_UIcommonFunc.ScaleY(10f)),false);
		
		// Screen-wide title, centred horizontally at scaled y 60, above the list.
		pCalvilio_Lable.DrawLable (new Rect(CALVILIO_UIcommonFunc.ScaleX(0f), CALVILIO_UIcommonFunc.ScaleY(60f),Screen.width, CALVILIO_UIcommonFunc.ScaleY (32f)), CALVILIO_Constants.DailyChallenges, 
		                      CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(19f), TextAnchor.MiddleCenter,false,Color.white,Vector2.one * 2,Color.black);




		// While bScrollAnim is set the scroller is not polled, so the list offset stays as it is.
		if (!bScrollAnim)
		{
			// The fling step runs first and the edge step second; if both report activity in the
			// same pass, the edge position is written last and wins. Values are stored with
			// reScaleY and converted back with ScaleY when the rows are laid out.
			if (pScroller_DailyChallenge.computeFlingScroller())
			{
				DailyChallenge_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(pScroller_DailyChallenge.getFlingY());
			}
			
			if (pScroller_DailyChallenge.CalcEdgeEffect())
			{
				DailyChallenge_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(pScroller_DailyChallenge.getEdgeY());
			}
		}



		// Row i's top inside the view is bulletCurPosY + stride * i, so this is row 0's top, which
		// goes below zero once row 0 is above the view.
		float bulletCurPosY = CALVILIO_UIcommonFunc.ScaleY(DailyChallenge_CurPos.y);
		
		// Three sub-rects of a row: day badge on the left, description in the middle, reward slot
		// on the right, each 8 scaled units shorter than the bar. The y given here is only a
		// starting value; each drawn row overwrites it.
		Rect BarDetails_DayConfig_Sized = new Rect(DailyChallenge_BarStrtPosX + CALVILIO_UIcommonFunc.ScaleX(2f),
		                                           bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap),
		                                           CALVILIO_UIcommonFunc.ScaleX(60f),
		                                           DailyChallenge_BarHeight - CALVILIO_UIcommonFunc.ScaleY(8f));
		
		Rect BarDetails_DayDesc_Sized = new Rect(DailyChallenge_BarStrtPosX + CALVILIO_UIcommonFunc.ScaleX(60f),
		                                         bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap),
		                                         CALVILIO_UIcommonFunc.ScaleX(170f),
		                                         DailyChallenge_BarHeight - CALVILIO_UIcommonFunc.ScaleY(8f));
		
		Rect BarDetails_Reward_Sized = new Rect(DailyChallenge_BarStrtPosX + CALVILIO_UIcommonFunc.ScaleX(225f),
		                                        bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap),
		                                        CALVILIO_UIcommonFunc.ScaleX(70f),
		                                        DailyChallenge_BarHeight - CALVILIO_UIcommonFunc.ScaleY(8f));
		
		// The content rect is all zero, and the rows never add the returned scroll position, so
		// the scroll view only sets the clip area and the origin for the rows. Rows are placed
		// relative to ScrollViewRect_DailyChallenge and offset by the custom scroller instead.
		DailyChallenge_beginScrollViewScrollPos = GUI.BeginScrollView(ScrollViewRect_DailyChallenge,
		                                                               DailyChallenge_beginScrollViewScrollPos, new Rect(0, 0, 0, 0));
		
		// Zero rows draws nothing. Every row other than the last indexes
		// pHero.pCALVILIO_DailyChallenge, so that array must hold at least nDailyChallengeCount -
		// 1 entries.
		for(int i = 0; i < nDailyChallengeCount; i ++)
		{
			// Culling: a row is drawn when its top lies between minus one stride and the view
			// height, so a row partly above the top edge is still drawn. With stride 50 and
			// bulletCurPosY -120, row 0 at -120 and row 1 at -70 are skipped and row 2 at -20 is
			// drawn.
			if(bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i >= 0 - (DailyChallenge_BarHeight + DailyChallenge_BarGap) &&
			   bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i <= ScrollViewRect_DailyChallenge.height)
			{
				
				// All three sub-rects move to this row's top plus 4 scaled units, which centres
				// the 8-unit-shorter rects vertically in the bar.
				BarDetails_DayConfig_Sized.y = CALVILIO_UIcommonFunc.ScaleY(4) + bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i;
				BarDetails_DayDesc_Sized.y = CALVILIO_UIcommonFunc.ScaleY(4) + bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i;
				BarDetails_Reward_Sized.y = CALVILIO_UIcommonFunc.ScaleY(4) + bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i;
				
				// The final row is a placeholder that does not read pCALVILIO_DailyChallenge. It
				// shows the come-back-later text and, in the reward slot, the time from
				// getRemainingTimeFor_DailyChallenge.
				if(i + 1 == nDailyChallengeCount)
				{
					// The placeholder uses the normal settings bar, the same background as an
					// unclaimed challenge row.
					pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBar,new Rect(DailyChallenge_BarStrtPosX, 
					                                                                     bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i,
					                                                                     DailyChallenge_BarWid,
					                                                                     DailyChallenge_BarHeight),false);
				
					pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, BarDetails_Reward_Sized,false);
					// The text box starts 5 scaled units into the bar and is 80 narrower than it;
					// its font size comes from PurchaseScreen_fontSize applied to the text length.
					pCalvilio_Lable.DrawLable(new Rect(DailyChallenge_BarStrtPosX + CALVILIO_UIcommonFunc.ScaleX(5f),bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i,DailyChallenge_BarWid - CALVILIO_UIcommonFunc.ScaleX(80f),DailyChallenge_BarHeight),
					                     CALVILIO_Constants.ComeLaterDailyChallenge,
					                     CALVILIO_Constants.Font_Jellee_Roman,
					                     (int)PurchaseScreen_fontSize(CALVILIO_Constants.ComeLaterDailyChallenge.Length),
					                     TextAnchor.MiddleCenter, true,Color.white,new Vector2(2,2),Color.black);
				
					// The timer string is drawn in the seven-segment font inside the reward slot,
					// over the icon background drawn just before.
					pCalvilio_Lable.DrawLable (BarDetails_Reward_Sized, pHero.getRemainingTimeFor_DailyChallenge(),
					                      CALVILIO_Constants.Font_SevenSegment, (int)CALVILIO_UIcommonFunc.ScaleX(14f), TextAnchor.MiddleCenter,false,Color.white,Vector2.one * 2,Color.black);
				}
				else
				{
					// A row that is both finished and claimed gets the _DC_ScrollBar background
					// and a white description; any other state keeps the normal bar and a yellow
					// description.
					if(pHero.pCALVILIO_DailyChallenge[i].bFinished && pHero.pCALVILIO_DailyChallenge[i].bClaimed)
					{
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants._DC_ScrollBar,new Rect(DailyChallenge_BarStrtPosX,
						                                                                      bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i,
						                                                                      DailyChallenge_BarWid,
						                                                                      DailyChallenge_BarHeight),false);
					
						pCalvilio_Lable.DrawLable(BarDetails_DayDesc_Sized,
						                     pHero.pCALVILIO_DailyChallenge[i].sDescription,
						                     CALVILIO_Constants.Font_Nunito_Bold, fontSize_DChallenge_Title,TextAnchor.MiddleCenter
						                     ,true,Color.white,new Vector2(2,2),Color.black);
					}
					else
					{
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBar,new Rect(DailyChallenge_BarStrtPosX, 
						                                                                     bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i,
						                                                                     DailyChallenge_BarWid,
						                                                                     DailyChallenge_BarHeight),false);
					
						pCalvilio_Lable.DrawLable(BarDetails_DayDesc_Sized,
						                     pHero.pCALVILIO_DailyChallenge[i].sDescription,
						                     CALVILIO_Constants.Font_Nunito_Bold, fontSize_DChallenge_Title,TextAnchor.MiddleCenter
						                     ,true,Color.yellow,new Vector2(2,2),Color.black);
					}
				
				
				
				
					pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, BarDetails_DayConfig_Sized,false);
				
					// The badge text is the Day label, a newline, then nDay; the font size is
					// computed as if the string were three characters longer than the Day label.
					pCalvilio_Lable.DrawLable (BarDetails_DayConfig_Sized, CALVILIO_Constants.Day +"\n"+ pHero.pCALVILIO_DailyChallenge[i].nDay.ToString(),
					                      CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.Day.Length + 3), TextAnchor.MiddleCenter,false,Color.white,Vector2.one * 2,Color.black);
				
				
					// The reward slot has three states: finished and claimed shows a tick,
					// finished and unclaimed shows a Claim button with the reward, and anything
					// not finished shows a Play button with a gift icon.
					if(pHero.pCALVILIO_DailyChallenge[i].bFinished && pHero.pCALVILIO_DailyChallenge[i].bClaimed)
					{
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants._TickMark,new Rect(BarDetails_Reward_Sized.x + CALVILIO_UIcommonFunc.ScaleX(20f), 
						                                                                      BarDetails_Reward_Sized.y + CALVILIO_UIcommonFunc.ScaleY(10f),
						                                                                      CALVILIO_UIcommonFunc.ScaleX(40f),
						                                                                      CALVILIO_UIcommonFunc.ScaleX(30f)),false);
					}
					else if(pHero.pCALVILIO_DailyChallenge[i].bFinished && !pHero.pCALVILIO_DailyChallenge[i].bClaimed)
					{
						// adj_drawrect receives a square the height of the reward slot at this
						// row's top and a 50x20 rect. The label beside it is built the same way,
						// with its second rect shifted right by that height.
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BtnEnable_MC_LB,adj_drawrect(new Rect(rect_DchallengeReward.x,
						                                                                               bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y + CALVILIO_UIcommonFunc.ScaleY(1.5f),
						                                                                               rect_DchallengeReward.height,
						                                                                               rect_DchallengeReward.height),
						                                                                             new Rect(rect_DchallengeReward.x + CALVILIO_UIcommonFunc.ScaleY(15f),
						                                                                                      bulletCurPosY,
						                                                                                      CALVILIO_UIcommonFunc.ScaleX(50f),
						                                                                                      CALVILIO_UIcommonFunc.ScaleY(20f)),
						                                                                             0),false);
					                                                                             
						pCalvilio_Lable.DrawLable(adj_drawrect(new Rect(rect_DchallengeReward.x, bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y + CALVILIO_UIcommonFunc.ScaleY(1.5f),rect_DchallengeReward.height,rect_DchallengeReward.height),
						                                                      new Rect(rect_DchallengeReward.x + rect_DchallengeReward.height,bulletCurPosY,CALVILIO_UIcommonFunc.ScaleX(40f),CALVILIO_UIcommonFunc.ScaleY(20f)),
						                                                      0),
						                     CALVILIO_Constants.Claim,
						                     CALVILIO_Constants.Font_LemonR,(int)StringFontSize(CALVILIO_Constants.Claim.Length + 5) - 5, TextAnchor.MiddleLeft,false,Color.white,Vector2.one,Color.black);
					                     
						// nRewardType picks what is drawn: 1 is a life, 0 is coins, 2 is
						// lucky-wheel spins, and any other value draws no reward icon or count.
						// The same codes drive the crediting at the end of the draw method and the
						// animations in buyButevents_DailyChallenge.
						if(pHero.pCALVILIO_DailyChallenge[i].nRewardType == 1)
						{
							pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life,new Rect(rect_DchallengeReward.x + CALVILIO_UIcommonFunc.ScaleX(2f),
							                                                       bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y,
							                                                       rect_DchallengeReward.height,
							                                                       rect_DchallengeReward.height),false);
						                                                                         
						    // For lives the count is drawn in the same square as the icon; for
						    // coins and spins it is drawn at the top-left of the row's reward rect
						    // instead.
						    pCalvilio_Lable.DrawLable(new Rect(rect_DchallengeReward.x + CALVILIO_UIcommonFunc.ScaleX(2f), bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y,rect_DchallengeReward.height,rect_DchallengeReward.height),
						                     pHero.pCALVILIO_DailyChallenge[i].nRewardCount.ToString(),CALVILIO_Constants.Font_alpha_echo,(int)CALVILIO_UIcommonFunc.ScaleX(10f), TextAnchor.MiddleCenter,false,Color.white,Vector2.one,Color.black);
						}
						else if(pHero.pCALVILIO_DailyChallenge[i].nRewardType == 0)
						{
							pCalvilio_Lable.DrawLable(new Rect(BarDetails_Reward_Sized.x + CALVILIO_UIcommonFunc.ScaleX(5f), 
							                                     BarDetails_Reward_Sized.y  - CALVILIO_UIcommonFunc.ScaleY(3f),
							                                     CALVILIO_UIcommonFunc.ScaleX(20f),
							                                     CALVILIO_UIcommonFunc.ScaleX(20f))
							                     ,pHero.pCALVILIO_DailyChallenge[i].nRewardCount.ToString(),CALVILIO_Constants.Font_alpha_echo,(int)CALVILIO_UIcommonFunc.ScaleX(10f), TextAnchor.MiddleCenter,false,Color.white,Vector2.one,Color.black);
					         

						    // The coin icon sits in the square at rect_DchallengeReward, moved
						    // down to this row's top.
						    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg,new Rect(rect_DchallengeReward.x,
						                                                              bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y,
						                                                              rect_DchallengeReward.height,
						                                                              rect_DchallengeReward.height),false);
						}
						else if(pHero.pCALVILIO_DailyChallenge[i].nRewardType == 2)
						{
		                // Spin rewards show a leading plus sign; life and coin counts do not.
		                pCalvilio_Lable.DrawLable(new Rect(BarDetails_Reward_Sized.x + CALVILIO_UIcommonFunc.ScaleX(5f), 
                                     BarDetails_Reward_Sized.y  - CALVILIO_UIcommonFunc.ScaleY(3f),
                                     CALVILIO_UIcommonFunc.ScaleX(20f),
                                     CALVILIO_UIcommonFunc.ScaleX(20f))
                     ,"+"+pHero.pCALVILIO_DailyChallenge[i].nRewardCount.ToString(),CALVILIO_Constants.Font_alpha_echo,(int)CALVILIO_UIcommonFunc.ScaleX(10f), TextAnchor.MiddleCenter,false,Color.white,Vector2.one,Color.black);
						                    
						    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._luckyWheel,new Rect(rect_DchallengeReward.x,
						                                                                 bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y,
						                                                                 rect_DchallengeReward.height,
						                                                                 rect_DchallengeReward.height),false);
						}
					}
					else
					{
						// Unfinished row: _Shop_PriceBg serves as the button background, with the
						// Play label in black text.
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_PriceBg,adj_drawrect(new Rect(rect_DchallengeReward.x,
						                                                                       bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y + CALVILIO_UIcommonFunc.ScaleY(1.5f),
						                                                                       rect_DchallengeReward.height,
						                                                                       rect_DchallengeReward.height),
						                                                                     new Rect(rect_DchallengeReward.x + CALVILIO_UIcommonFunc.ScaleY(15f),
						                                                                              bulletCurPosY,
						                                                                              CALVILIO_UIcommonFunc.ScaleX(50f),
						                                                                              CALVILIO_UIcommonFunc.ScaleY(20f)),
						                                                                     0),false);
						
						pCalvilio_Lable.DrawLable(adj_drawrect(new Rect(rect_DchallengeReward.x, bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y + CALVILIO_UIcommonFunc.ScaleY(1.5f),rect_DchallengeReward.height,rect_DchallengeReward.height),
						                                                      new Rect(rect_DchallengeReward.x + rect_DchallengeReward.height,bulletCurPosY,CALVILIO_UIcommonFunc.ScaleX(40f),CALVILIO_UIcommonFunc.ScaleY(20f)),
						                                                      0),
						                     CALVILIO_Constants.Play,
						                     CALVILIO_Constants.Font_LemonR,(int)StringFontSize(CALVILIO_Constants.Play.Length + 5) - 4, TextAnchor.MiddleLeft,false,Color.black,Vector2.one,Color.black);
						
						// Gift colour depends only on the row index and cycles blue, orange, rose;
						// row 4 gives 4 % 3 = 1, orange. Since i is never negative, the three
						// branches cover every case.
						if(i % 3 == 0)
						{
							pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BlueGift,new Rect(rect_DchallengeReward.x,
						                                                          bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y,
						                                                          rect_DchallengeReward.height,
						                                                          rect_DchallengeReward.height),false);
						}
						else if(i % 3 == 1)
						{
							pCalvilio_Textures.DrawTexture(CALVILIO_Constants._OrangeGift,new Rect(rect_DchallengeReward.x,
					                                                            bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y,
					                                                            rect_DchallengeReward.height,
					                                                            rect_DchallengeReward.height),false);
						}
						else if(i % 3 == 2)
						{
							pCalvilio_Textures.DrawTexture(CALVILIO_Constants._RoseGift,new Rect(rect_DchallengeReward.x,
					                                                          bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * i + rect_DchallengeReward.y,
					                                                          rect_DchallengeReward.height,
					                                                          rect_DchallengeReward.height),false);
						}
					}
				}
			}
		}
		
		// Closes the scroll view opened above; anything drawn after this is no longer clipped to
		// the list.
		GUI.EndScrollView();

		// Runs the fly-to-counter animations queued by buyButevents_DailyChallenge; they are drawn
		// after the list, so they are not clipped by it.
		if (pHero.nBezierAnimUIelementCount > 0)
			pHero.BezierMovement_UiElements ();

		// Credits a claimed reward once. The tap handler sets the flag and the index, and this
		// block adds the amount and clears the flag, so the next pass does nothing. With index -1
		// the method returns and the flag stays set.
		if (bDailyChallenge_GiftAddingAnim)
		{
			if (nDailyChallenge_GiftIdx == -1)
				return;
			
			if(pHero.pCALVILIO_DailyChallenge[nDailyChallenge_GiftIdx].nRewardType == 1)
			{
				// Lives are added through forceAddLifeCount and spins through
				// add_LuckyWheel_SpinCount, so those paths handle their own storage.
				pHero.pCalviLio_LifeCalc.forceAddLifeCount(pHero.pCALVILIO_DailyChallenge[nDailyChallenge_GiftIdx].nRewardCount);
			}
			else if(pHero.pCALVILIO_DailyChallenge[nDailyChallenge_GiftIdx].nRewardType == 2)
			{
				pHero.add_LuckyWheel_SpinCount(pHero.pCALVILIO_DailyChallenge[nDailyChallenge_GiftIdx].nRewardCount);
			}
			else if(pHero.pCALVILIO_DailyChallenge[nDailyChallenge_GiftIdx].nRewardType == 0)
			{
				// A total of 250 coins with a reward of 50 becomes 300, written to preferences at
				// once so the stored total matches the one shown at the top.
				CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Constants.nTotNoOfCoins + pHero.pCALVILIO_DailyChallenge[nDailyChallenge_GiftIdx].nRewardCount;
				CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
			}
			
			// Cleared even when nRewardType matched no branch, so an unknown type credits nothing
			// but still ends the pending claim.
			bDailyChallenge_GiftAddingAnim = false;
		}
	}
	
	
	
	/// <summary>
	/// Handles a tap on the list. OnClickEventsInPurchaseWindow receives the touch, the row-0
	/// offset and stride used by the draw method, the view rect and rect_ClickPos_DailyChallenge,
	/// and returns a row index or -1.
	/// </summary>
	void buyButevents_DailyChallenge()
	{
		// The touch y is flipped with Screen.height - y so it is measured from the top of the
		// screen, like the GUI rects.
		int _li_index = OnClickEventsInPurchaseWindow(pTouchPositon.x,
		                               Screen.height - pTouchPositon.y,
		                               pTouchPhase,
		                               CALVILIO_UIcommonFunc.ScaleY(DailyChallenge_CurPos.y),
		                               DailyChallenge_BarHeight + DailyChallenge_BarGap,
		                               ScrollViewRect_DailyChallenge,
		                               rect_ClickPos_DailyChallenge);

		// Accepts rows 0 to nDailyChallengeCount - 2, which leaves out the timer placeholder row;
		// with 8 rows, indexes 0 to 6 respond and 7 is ignored.
		if(_li_index != -1 && _li_index < CALVILIO_GameView.nDailyChallengeCount - 1)
		{
			// A finished, unclaimed row is claimed; every other accepted row, including one
			// already claimed, opens the mission through mission_ButtonEvents.
			if (pHero.pCALVILIO_DailyChallenge[_li_index].bFinished && !pHero.pCALVILIO_DailyChallenge[_li_index].bClaimed)
			{
				// bClaimed is set and saved before any reward is added; the reward itself is added
				// on the next draw_DailyChallengeScreen pass, using the flag and index set below.
				pHero.pCALVILIO_DailyChallenge[_li_index].bClaimed = true;
				
				pHero.save_DailyChallenge_Details();
				
				bDailyChallenge_GiftAddingAnim = true;
				nDailyChallenge_GiftIdx = _li_index;
				
				// Clearing the list drops any animation left from an earlier claim;
				// nBezierAnimUIelementCount is reset from the new list at the end.
				pHero.pBezierAnimation.Clear ();
				
				Vector3 _lv_mid,_lv_end,_lv_start,_lv_mid2,_lv_end2,_lv3_mid3;
				
				float bulletCurPosY = CALVILIO_UIcommonFunc.ScaleY(DailyChallenge_CurPos.y);
					
				// Both mid points use the top of row _li_index + 2 near the reward slot; tapping
				// index 3 gives bulletCurPosY plus 5 strides.
				_lv_mid  = new Vector3( DailyChallenge_BarStrtPosX + CALVILIO_UIcommonFunc.ScaleX(245f),
				                           bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * (_li_index + 2),
				                           0);
				
				_lv_mid2 = new Vector3( DailyChallenge_BarStrtPosX + CALVILIO_UIcommonFunc.ScaleX(227f),
				                        bulletCurPosY + (DailyChallenge_BarHeight + DailyChallenge_BarGap) * (_li_index + 2) - CALVILIO_UIcommonFunc.ScaleY(5f),
				                        0);
				
				// Start and end sizes for the two animated elements; all four groups hold the same
				// scaled values and go to CALVILIO_BezierAnimation for the icon and for the count
				// text.
				float stX = CALVILIO_UIcommonFunc.ScaleX(20f);
				float stY = CALVILIO_UIcommonFunc.ScaleX(60f);
				float stW = CALVILIO_UIcommonFunc.ScaleX(32f);
				
				float end1X = CALVILIO_UIcommonFunc.ScaleX(20f);
				float end1Y = CALVILIO_UIcommonFunc.ScaleY(60f);
				float end1W = CALVILIO_UIcommonFunc.ScaleX(32f);
				
				float st2X = CALVILIO_UIcommonFunc.ScaleX(20f);
				float st2Y = CALVILIO_UIcommonFunc.ScaleX(60f);
				float st2W = CALVILIO_UIcommonFunc.ScaleX(32f);
				
				float end2X = CALVILIO_UIcommonFunc.ScaleX(20f);
				float end2Y = CALVILIO_UIcommonFunc.ScaleY(60f);
				float end2W = CALVILIO_UIcommonFunc.ScaleX(32f);
				
				
				// Each reward type queues two animations, an icon texture and the count as text,
				// ending at the matching top counter: lives at rect_Lifecount_Lw, spins at
				// rect_Keycount_Lw, coins at rect_Coincount_Lw. A type with no branch queues
				// nothing, so the count set below becomes 0.
				if(pHero.pCALVILIO_DailyChallenge[_li_index].nRewardType == 1)
				{
					_lv_end = new Vector3(rect_Lifecount_Lw.x,
					                      CALVILIO_UIcommonFunc.ScaleY(3),
					                      0);
					
					// The start point is fixed at scaled (20, 240) for every reward type,
					// whichever row was tapped.
					_lv_start = new Vector3(CALVILIO_UIcommonFunc.ScaleX(20f),CALVILIO_UIcommonFunc.ScaleY(240));
					
					pHero.pBezierAnimation.Add(new CALVILIO_BezierAnimation(_lv_mid, _lv_start, _lv_end,
					                                                   0, 0.3f,
					                                                   stX, end1X, stY, end1Y, stW, end1W,
					                                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._Life), false));

					// The life count text reuses the icon's three points and is yellow; spin and
					// coin texts get their own points, _lv_mid2, _lv3_mid3 and _lv_end2, and are
					// white.
					pHero.pBezierAnimation.Add(new CALVILIO_BezierAnimation(_lv_mid, _lv_start, _lv_end,
					                                                   0, 0.3f,
					                                                   st2X, end2X, st2Y, end2Y, st2W, end2W,
					                                                   pHero.pCALVILIO_DailyChallenge[_li_index].nRewardCount.ToString(),Color.yellow,CALVILIO_UIcommonFunc.ScaleX(9f)));
				}
				else if(pHero.pCALVILIO_DailyChallenge[_li_index].nRewardType == 2)
				{
					_lv_end = new Vector3(rect_Keycount_Lw.x,
					                      CALVILIO_UIcommonFunc.ScaleY(4),
					                      0);
					
					_lv_start = new Vector3(CALVILIO_UIcommonFunc.ScaleX(20f),CALVILIO_UIcommonFunc.ScaleY(240));
					
					_lv_end2 = new Vector3(rect_Keycount_Lw.x,
					                       CALVILIO_UIcommonFunc.ScaleY(4),
					                       0);
					
					// The text's middle point is fixed at scaled (18, 180), while the icon's
					// middle follows the tapped row.
					_lv3_mid3  = new Vector3(CALVILIO_UIcommonFunc.ScaleX(18f),CALVILIO_UIcommonFunc.ScaleY(180));
					
					pHero.pBezierAnimation.Add(new CALVILIO_BezierAnimation(_lv_mid, _lv_start, _lv_end,
					                                                   0, 0.3f,
					                                                   stX, end1X, stY, end1Y, stW, end1W,
					                                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._luckyWheel), false));

					pHero.pBezierAnimation.Add(new CALVILIO_BezierAnimation(_lv_mid2, _lv3_mid3, _lv_end2,
					                                                   0, 0.3f,
					                                                   st2X, end2X, st2Y, end2Y, st2W, end2W,
					                                                   "+" + pHero.pCALVILIO_DailyChallenge[_li_index].nRewardCount.ToString(),Color.white,CALVILIO_UIcommonFunc.ScaleX(9f)));
				}
				else if(pHero.pCALVILIO_DailyChallenge[_li_index].nRewardType == 0)
				{
					_lv_end = new Vector3(rect_Coincount_Lw.x,
					                      CALVILIO_UIcommonFunc.ScaleY(6),
					                      0);
					
					_lv_start = new Vector3(CALVILIO_UIcommonFunc.ScaleX(20f),CALVILIO_UIcommonFunc.ScaleY(240));
					
					_lv_end2 = new Vector3(rect_Coincount_Lw.x,
					                       CALVILIO_UIcommonFunc.ScaleY(6),
					                       0);
					
					_lv3_mid3  = new Vector3(CALVILIO_UIcommonFunc.ScaleX(18f),CALVILIO_UIcommonFunc.ScaleY(180));
					
					pHero.pBezierAnimation.Add(new CALVILIO_BezierAnimation(_lv_mid, _lv_start, _lv_end,
					                                                   0, 0.3f,
					                                                   stX, end1X, stY, end1Y, stW, end1W,
					                                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._CoinImg), false));

					pHero.pBezierAnimation.Add(new CALVILIO_BezierAnimation(_lv_mid2, _lv3_mid3, _lv_end2,
					                                                   0, 0.3f,
					                                                   st2X, end2X, st2Y, end2Y, st2W, end2W,
					                                                   pHero.pCALVILIO_DailyChallenge[_li_index].nRewardCount.ToString(),Color.white,CALVILIO_UIcommonFunc.ScaleX(9f)));
				}
				
				// The draw method calls BezierMovement_UiElements only while this count is above
				// 0; with two queued elements it becomes 2.
				pHero.nBezierAnimUIelementCount = pHero.pBezierAnimation.Count;
			}
			else
			{
				// These static fields record that a daily challenge is being played, and which
				// one, before mission_ButtonEvents starts it with the same index.
				CALVILIO_GameView.bDailyChallenge = true;
				CALVILIO_GameView.nDailyChallengeCurIndex = _li_index;

				mission_ButtonEvents(nDailyChallengeCurIndex);
			}
			
			// Plays sound 6 for every accepted row, whether it was claimed or opened.
			pHero.playSound(6,1.0f,false);
		}
	}
	
	
	/// <summary>
	/// Shows the lock alert at full opacity and restarts its timing: the hold starts now and the
	/// fade has not begun.
	/// </summary>
	void start_DailyChallenge_LockAlert()
	{
		bDailyChallenge_LockedAlert = true;
		
		bDailyChallenge_Lock_Alpha = false;
		
		fDailyChallenge_LockAlert_StartTime = Time.time;
		
		fDailyChallenge_LockAlpha_StartTime = 0;
	}
	
	
	/// <summary>
	/// Called each frame while the alert is shown. It holds alpha 1 for one second after
	/// start_DailyChallenge_LockAlert, fades over 0.5 s of accumulated frame time, then clears
	/// bDailyChallenge_LockedAlert.
	/// </summary>
	void draw_DailyChallenge_LockAlert()
	{
		float _li_alert_Alpha = 1.0f;
		
		if(bDailyChallenge_Lock_Alpha)
		{
			// Linear_ease gets the fade time so far along with 1, 0.1 and 0.5, and only after that
			// is this frame's deltaTime added, so each frame uses the time reached by the previous
			// one.
			_li_alert_Alpha = CALVILIO_EaseFunction.Linear_ease(fDailyChallenge_LockAlpha_StartTime, 1, 0.1f, 0.5f);
			fDailyChallenge_LockAlpha_StartTime = fDailyChallenge_LockAlpha_StartTime + Time.deltaTime;
			
			// Once more than 0.5 s of fade has built up, both flags drop; this pass still draws,
			// using the alpha just computed.
			if(fDailyChallenge_LockAlpha_StartTime > 0.5f)
			{
				bDailyChallenge_LockedAlert = false;
				
				bDailyChallenge_Lock_Alpha = false;
			}
		}
		else
		{
			// The switch to fading happens on the first pass after one second has gone by; that
			// pass itself still draws at alpha 1.
			if(Time.time - fDailyChallenge_LockAlert_StartTime > 1.0f && bDailyChallenge_Lock_Alpha == false)
			{
				fDailyChallenge_LockAlpha_StartTime = 0;
				
				bDailyChallenge_Lock_Alpha = true;
			}
		}
		
		// Only the alpha of GUI.color changes; the saved colour is restored at the end so later
		// GUI drawing is not faded.
		Color _oldColor = GUI.color;
		
		GUI.color = new Color(_oldColor.r, _oldColor.g, _oldColor.b, _li_alert_Alpha);
		
		pCalvilio_Textures.DrawTexture (CALVILIO_Constants._AlertBoard_IconBG, new Rect(CALVILIO_UIcommonFunc.ScaleX(3), CALVILIO_UIcommonFunc.ScaleY(200),
		                                                                      CALVILIO_UIcommonFunc.ScaleX(314), CALVILIO_UIcommonFunc.ScaleY(80)), false);
		

		pCalvilio_Textures.DrawTexture (CALVILIO_Constants._AlertBoard_IconBG, new Rect(CALVILIO_UIcommonFunc.ScaleX(3), CALVILIO_UIcommonFunc.ScaleY(200),
		                                                                      CALVILIO_UIcommonFunc.ScaleX(314), CALVILIO_UIcommonFunc.ScaleY(80)), false);
		
		// The message box spans scaled y 200 to 280, the same band as the board background drawn
		// under it.
		pCalvilio_Lable.DrawLable (new Rect(CALVILIO_UIcommonFunc.ScaleX(20f), CALVILIO_UIcommonFunc.ScaleY(200f), CALVILIO_UIcommonFunc.ScaleX(280f), CALVILIO_UIcommonFunc.ScaleY(80f)), CALVILIO_Constants.Complete10Mission, 
		                      CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(14f), TextAnchor.MiddleCenter,true,Color.white,1,
		                      Color.black,Vector2.one,Color.black);
		
		// Restoring here matters because GUI.color is global GUI state and would otherwise tint
		// everything drawn later.
		GUI.color = _oldColor;
	}

}
