/*
 * Draws the mission-complete leaderboard panel in immediate-mode GUI, so it has to run on every
 * GUI pass that should show the list. nMC_ScrollType selects either the friends list
 * (pCALVILIO_ScrollData_MC_FbFriends) or the global list (pCALVILIO_ScrollData_MC_FbGlobal). Each
 * visible row gets a bar, a picture, a rank badge, a name and a score, and the current player's
 * row is shown in yellow. When the player is ranked below the top four, the third entry is skipped
 * and a dot separator appears, so the player's own row still fits. The friends tab also shows an
 * invite button when rows are missing, or a Facebook connect prompt when logged out.
 */
using UnityEngine;



using System;
using UnityEngine.UI;


using System.Linq;
using Facebook.Unity;
















public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner , CALVILIO_GestureDetector
{
        /// <summary>
        /// Builds the whole panel fresh on each call from shared state: the scroll data lists,
        /// pFacebook's login status and mission dictionaries, and layout fields such as
        /// Gameover_FBitems_StrtY and GameoverScroll_BarHeight. The only field it writes is
        /// bDrawInvite_Mission. It also renames the player's own entry, which is a side effect on
        /// the scroll data itself.
        /// </summary>
        public void Alt_missionCompletedScrollDataSel ()
	{	string lcDevideId = null;

	
		// The Facebook user id identifies the player's own row in the friends list and, when
		// logged in, in the global list too. It stays null while logged out.
		if(pFacebook.isFBLoginSucess())  
		{  
			lcDevideId = pFacebook.getMEUserID ();
		}



		// Extra spacing added to each row's stride. Because it is multiplied by the slot index, it
		// moves rows further down the lower they are.
		float lcTempScrollStrtY = 0;

		// Reset on every pass so the invite button only shows when this pass found an empty row
		// slot.
		bDrawInvite_Mission = false;



		// Number of rows to try drawing: 4 normally, 5 when the player is outside the top four.
		int lcMaxCount;

		// Index of the visual slot a row is drawn into. It starts at -1 and is incremented before
		// each row is drawn, so the first drawn row lands in slot 0.
		int lcLeaderBoardDataCount = -1;



		// Text color for the current row: yellow for the player, white for everyone else. It is
		// reassigned on every row before use.
		Color lcColor = Color.white ;

		// Mode 0 is the friends leaderboard and mode 1 is the global leaderboard. Any other value
		// draws nothing.
		switch (nMC_ScrollType) 
		{

		// Friends tab. It needs a Facebook login. Without one, only the connect prompt is drawn.
		case 0:

			if (pFacebook.isFBLoginSucess())   
			{

				// If the friends data has not been loaded yet, nothing is drawn for this tab, not
				// even the invite button.
				if(pCALVILIO_ScrollData_MC_FbFriends != null)

				{	
					// Becomes true when the player appears in the friends list with a rank above
					// 4. That switches the layout to top-two, a dot separator, then two more rows.
					bool lcFlag = false;

					// The scan is guarded by a lookup in Mission_Friends. A player missing from
					// that dictionary always gets the plain four-row layout.
					if(pFacebook.Mission_Friends != null  &&  !string.IsNullOrEmpty (lcDevideId) && pFacebook.Mission_Friends.ContainsKey (lcDevideId) )
					{


						for (int i = 0; i < pCALVILIO_ScrollData_MC_FbFriends.Count; i++)
						{

							// Rank is a string, and int.Parse throws if the player's matching
							// entry holds something that is not a whole number. The loop has no
							// break, so any matching entry with rank above 4 sets the flag.
							if(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Id.Equals (lcDevideId) && int.Parse(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank) > 4)
							{
								lcFlag = true; 
							}
						} 
					}
						

					// With the flag set, the loop runs to 5 because index 2 is skipped below. Four
					// rows are still drawn: indices 0, 1, 3 and 4.
					if( lcFlag)
					{

						lcMaxCount = 5;

					}

					else
					{
						lcMaxCount = 4; 
					}


					// Walks the first lcMaxCount list positions. Positions past the end of the
					// list mark that the invite button is needed instead of drawing a row.
					for(int i =0 ; i < lcMaxCount; i++)
					
					{
		
						// Rows exist only for positions inside the list. For example, a list of 2
						// with lcMaxCount 4 draws two rows and sets bDrawInvite_Mission at i = 2
						// and 3.
						if(i < pCALVILIO_ScrollData_MC_FbFriends.Count)
						{
					
							// The null check on the entry runs before Id is read, so a null slot
							// is just treated as another player and drawn in white.
							if ((pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i) != null)  && pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Id.Equals (lcDevideId) ) 
							{
								lcColor = Color.yellow;
								// Overwrites the stored Name of the player's own entry with
								// CALVILIO_Constants.Me. The change persists in the shared list,
								// not only for this draw.
								pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name = CALVILIO_Constants.Me;


							}

							else 
							{
								lcColor = Color.white ;


							}

							// Split layout used when the player ranks below the top four. Slots
							// are filled as i=0 → slot 0, i=1 → slot 1, i=3 → slot 2, i=4 → slot
							// 3.
							if(lcFlag)
							{

								// Index 2 is never drawn in the split layout. Its slot goes to the
								// dot separator, and the player's row is pushed into view at the
								// bottom.
								if(i == 2)
								{ 
									continue;
								}

								// The counter only advances for rows that are actually drawn. That
								// keeps slots packed even though index 2 is skipped.
								lcLeaderBoardDataCount++;

							 	// Default extra stride for the top rows in the split layout.
							 	// Indices 3 and 4 override it just below.
							 	lcTempScrollStrtY = CALVILIO_UIcommonFunc.ScaleY(0.1f);

								// The first row after the gap draws the dot separator. Its Y uses
								// only BarHeight × slot, with no gap or extra spacing. With StrtY
								// 100 and BarHeight 40, the dot sits at 180 plus
								// rect_GameoverScroll_Dot.y.
								if(i == 3)
									
								{ 
									
										// The dot is drawn before the bar of index 3, so that
										// row's bar is painted over it wherever they overlap.
										pCalvilio_Textures.DrawTexture (CALVILIO_Constants._DotImg,new Rect (rect_GameoverScroll_Dot.x, Gameover_FBitems_StrtY + (GameoverScroll_BarHeight * lcLeaderBoardDataCount) + rect_GameoverScroll_Dot.y, rect_GameoverScroll_Dot.width, rect_GameoverScroll_Dot.height),false);



									
									// A larger extra stride opens room for the separator. With
									// BarHeight 40, Gap 5 and ScaleY returning its input, slot 2
									// lands at StrtY + (45 + 4.7) × 2 = StrtY + 99.4.
									lcTempScrollStrtY = CALVILIO_UIcommonFunc.ScaleY(4.7f); 
										
								}

								else if(i >= 3)
									
								{ 
									
									// For index 4 (slot 3) the extra is 3.2. Example: StrtY + (45
									// + 3.2) × 3 = StrtY + 144.6. That stays below slot 2 while
									// keeping the bottom rows close together.
									lcTempScrollStrtY = CALVILIO_UIcommonFunc.ScaleY(3.2f); 
										
								}


								// Every element of a row shares the same Y base: StrtY +
								// (BarHeight + Gap + extra) × slot. Each element then adds its own
								// rect offset, so changing this formula means changing it in every
								// draw call of the row.
								pCalvilio_Textures.DrawTexture (CALVILIO_Constants._GameOver_ScrollBar,new Rect(GameoverScroll_BarStrtPosX ,(Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) ), GameoverScroll_BarWid , GameoverScroll_BarHeight),false);


								// Draws the entry's pTexture straight through GUI.DrawTexture,
								// with no fallback when the picture is missing. Case 1, by
								// contrast, swaps in defaultFB for a null texture.
								GUI.DrawTexture (new Rect (rect_GameoverScroll_pic.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) + rect_GameoverScroll_pic.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height) ,pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).pTexture);

								pCalvilio_Textures.drawBorder (new Rect (rect_GameoverScroll_pic.x,
									Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount )
									+ rect_GameoverScroll_pic.y 
									+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height) , 2.0f, Border_White);


								// Only the top three positions get a medal-style background from
								// rankbg, indexed by i. Rank strings in these rows use a fixed
								// font slightly smaller than the name font.
								if(i < 3)
								{

									// rankbg is indexed by the list position i, not by the slot.
									// Index 2 never reaches here in this layout, so only rankbg[0]
									// and rankbg[1] are used.
									GUI.DrawTexture (new Rect (rect_GameoverScroll_IdxBg.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) + rect_GameoverScroll_IdxBg.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_IdxBg.width, rect_GameoverScroll_IdxBg.height) ,rankbg[i]);

									// The rank text is shifted down by ScaleY(3) relative to lower
									// rows, so it sits centered on the badge background.
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
										+ rect_GameoverScroll_Idx.y 
										+ GameoverScroll_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (3), rect_GameoverScroll_Idx.width, 
										rect_GameoverScroll_Idx.height),

										pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName - (int)CALVILIO_UIcommonFunc.ScaleX(2), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);



								}
								else 
								{


									// Lower ranks can be long numbers. In both branches the font
									// size comes from getRankFontSize using the rank string's
									// length, so wider ranks can use a different size.
									if(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length < 7)
									{

										pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
											+ rect_GameoverScroll_Idx.y 
											+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, 

											rect_GameoverScroll_Idx.height),

											pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank+ string.Empty, CALVILIO_Constants.Font_TTMasters, (int) getRankFontSize(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);

									}


									else
									{
										pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
											+ rect_GameoverScroll_Idx.y 
											+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, 
											rect_GameoverScroll_Idx.height),

											pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank+ string.Empty, CALVILIO_Constants.Font_TTMasters, (int) getRankFontSize(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);


									}


								}



								// Entries without a name fall back to "Player_" plus the one-based
								// list position, for example "Player_4" for i = 3.
								if(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name != null)
								{
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
										+ rect_GameoverScroll_Name.y 
										+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, 
										rect_GameoverScroll_Name.height),


										pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name , CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
								}
								else
								{
									// Uses i + 1, the list position, not the slot. In the split
									// layout the labels can therefore be Player_4 or Player_5
									// while appearing in slots 2 and 3.
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
										+ rect_GameoverScroll_Name.y 
										+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, 
										rect_GameoverScroll_Name.height),


										"Player_"+(i+ 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);

								}

								// The score is passed as stored, with no formatting, in the row's
								// highlight color.
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Score.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
									+ rect_GameoverScroll_Score.y 
									+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Score.width, 
									rect_GameoverScroll_Score.height),


									pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, lcColor , TextAnchor.MiddleCenter, false, 0, 0, 0);
							
							}
							else
							{
							  

								// Plain layout: every position draws, so here the slot number
								// always equals i.
								lcLeaderBoardDataCount++;
								// The extra stride is a constant ScaleY(1), so spacing is even.
								// Example with StrtY 100, BarHeight 40, Gap 5 and ScaleY returning
								// its input: row i = 2 sits at 3 + 100 + 46 × 2 = 195.
								lcTempScrollStrtY = CALVILIO_UIcommonFunc.ScaleY(1);

								// The whole plain layout is shifted down by ScaleY(3) compared
								// with the split layout. Every element in this branch repeats that
								// offset to stay aligned with its bar.
								pCalvilio_Textures.DrawTexture (CALVILIO_Constants._GameOver_ScrollBar,new Rect(GameoverScroll_BarStrtPosX , CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount , GameoverScroll_BarWid , GameoverScroll_BarHeight),false);


								GUI.DrawTexture (new Rect (rect_GameoverScroll_pic.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) + rect_GameoverScroll_pic.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height) ,pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).pTexture);

								pCalvilio_Textures.drawBorder (new Rect (rect_GameoverScroll_pic.x,
									CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount )
									+ rect_GameoverScroll_pic.y 
									+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height) , 2.0f, Border_White);

								if(i < 3)
								{

									// This call multiplies by i while the others use
									// lcLeaderBoardDataCount. In this branch the two are always
									// equal, so the badge lines up with its row.
									GUI.DrawTexture (new Rect (rect_GameoverScroll_IdxBg.x, CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *i) + rect_GameoverScroll_IdxBg.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_IdxBg.width, rect_GameoverScroll_IdxBg.height) ,rankbg[i]);



									// The rank label offset mirrors the split layout's top-three
									// case: an extra ScaleY(3) on top of the branch-wide ScaleY(3)
									// shift.
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) * lcLeaderBoardDataCount ) 
										+ rect_GameoverScroll_Idx.y 
										+ GameoverScroll_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (3), rect_GameoverScroll_Idx.width, 
										rect_GameoverScroll_Idx.height),

										pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank+ string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName - (int)CALVILIO_UIcommonFunc.ScaleX(2), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);

								}  
								else 
								{


									if(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length < 7)
									{

										pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
											+ rect_GameoverScroll_Idx.y 
											+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, 

											rect_GameoverScroll_Idx.height),

											pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, (int) getRankFontSize(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);

									}


									else
									{
									 

										pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) * lcLeaderBoardDataCount ) 
											+ rect_GameoverScroll_Idx.y 
											+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, 
											rect_GameoverScroll_Idx.height),

											pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank +string.Empty, CALVILIO_Constants.Font_TTMasters, (int) getRankFontSize(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);


									}


								}


								// Same name fallback as the split layout. Since slot equals i
								// here, "Player_N" matches the on-screen position.
								if(pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name != null)
								{
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) * lcLeaderBoardDataCount ) 
										+ rect_GameoverScroll_Name.y 
										+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, 
										rect_GameoverScroll_Name.height),


										pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name , CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
								}
								else
								{
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
										+ rect_GameoverScroll_Name.y 
										+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, 
										rect_GameoverScroll_Name.height),


										"Player_"+(i+ 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);

								}

								// The score label closes the row. Any new element added to a row
								// must use the same Y base to stay aligned.
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Score.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) * lcLeaderBoardDataCount ) 
									+ rect_GameoverScroll_Score.y 
									+ GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Score.width, 
									rect_GameoverScroll_Score.height),


									pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, lcColor , TextAnchor.MiddleCenter, false, 0, 0, 0);
							
							}



						} 


						else 
						{
							// Seen on any pass where the list is shorter than lcMaxCount. It
							// triggers the invite button below once the loop finishes.
							bDrawInvite_Mission = true;
						}



					} 
					// The invite button is drawn after all rows, so it paints over anything it
					// overlaps. It only appears on the friends tab.
					if (bDrawInvite_Mission) 
					{
						// The button rectangle is chosen from the number of entries, which lets it
						// sit under the last drawn row. The same rectangle then positions the
						// label, icon and reward badge.
						Rect dimensions = GO_Invitebtn_decide_rect (pCALVILIO_ScrollData_MC_FbFriends.Count);
						btnFBLeaderBoardInvite.setX (dimensions.x);
						btnFBLeaderBoardInvite.setY (dimensions.y);
						btnFBLeaderBoardInvite.setWidth (dimensions.width);
						btnFBLeaderBoardInvite.setHeight (dimensions.height);
						btnFBLeaderBoardInvite.Draw_Button ();


				

						// The label uses getCurrentDimension rather than the rectangle just set.
						// It is shifted 10 units right to leave room for the Facebook icon drawn
						// at the left edge.
						pCalvilio_Lable.DrawLable (new Rect (btnFBLeaderBoardInvite.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (10), btnFBLeaderBoardInvite.getCurrentDimension ().y,
							btnFBLeaderBoardInvite.getCurrentDimension ().width,
							btnFBLeaderBoardInvite.getCurrentDimension ().height), CALVILIO_Constants.Invite, CALVILIO_Constants.Font_alpha_echo, ( int )StringFontSize (CALVILIO_Constants.Invite.Length), TextAnchor.MiddleCenter, false, Color.white, 1);

						// adj_drawrect adjusts the icon rectangle relative to the button's
						// dimensions before drawing.
						pCalvilio_Textures.DrawTexture (CALVILIO_Constants._FbIcon,
							adj_drawrect (dimensions, new Rect (btnFBLeaderBoardInvite.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (8),
								btnFBLeaderBoardInvite.getCurrentDimension ().y + CALVILIO_UIcommonFunc.ScaleY (8),CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)), 0), false);
					
                        // The "+2" reward badge shows only after the cooldown: stored last-invite
                        // time (read as float, default 0, cast to long) plus dFBInviteTime must be
                        // at or before currentTimeMins().
                        if (pFacebook.isFBLoginSucess() && ((long)CALVILIO_Preference.getInstance()._Get<float>(kFBInviteLastUpdateTime, 0) + CALVILIO_Constants.dFBInviteTime <= currentTimeMins()))
                        {
                            // The badge floats 115 units right of the button's left edge and 8
                            // units above its top, so it overlaps the button's upper corner.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(115),
                                    btnFBLeaderBoardInvite.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30)), 24, Vector2.zero);

                            // The "+2" label is drawn over the life icon, slightly smaller and 4
                            // units lower than it, so the text sits inside the icon.
                            pCalvilio_Lable.DrawLable(new Rect(btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(115),
                                    btnFBLeaderBoardInvite.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(4), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+2", CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, Vector2.zero, Color.black, 20);
                        }
					}
				}

			}


		else {


				// Logged-out friends tab: shows the login prompt text at a fixed Y, then the
				// connect button below it, instead of any leaderboard rows.
				pCalvilio_Lable.DrawLable (new Rect (rect_purchaseProductDescp.x + CALVILIO_UIcommonFunc.ScaleX (10), CALVILIO_UIcommonFunc.ScaleY(70),
				rect_purchaseProductDescp.width,

				rect_purchaseProductDescp.height), fbLogInTxt, CALVILIO_Constants.Font_TitanOne, ( int )CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, true, Color.white, 1);


					
					// Only the Y position is set on each pass. The button's X and size come from
					// elsewhere.
					But_MailBox_FBConnect.setY (CALVILIO_UIcommonFunc.ScaleY (120));
					But_MailBox_FBConnect.Draw_Button ();
                    // The login bonus badge is shown while the kFBLoginfirstTime preference is
                    // still 0, its default when never written.
                    if (CALVILIO_Preference.getInstance()._Get<int>(kFBLoginfirstTime, 0) == 0)
                    {
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(130),
                                But_MailBox_FBConnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30)), 20, Vector2.zero);


                        // The bonus amount comes from CALVILIO_Constants.nFBLoginLife, unlike the
                        // fixed "+2" on the invite badge.
                        pCalvilio_Lable.DrawLable(new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(130),
                                But_MailBox_FBConnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(4), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+" + CALVILIO_Constants.nFBLoginLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, Vector2.zero, Color.black, 22);
                    }

					// The font size is computed from the text length minus 2. The button label is
					// therefore sized as if it were two characters shorter than it is.
					pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (10), But_MailBox_FBConnect.getCurrentDimension ().y,
                        But_MailBox_FBConnect.getCurrentDimension().width,
                        But_MailBox_FBConnect.getCurrentDimension ().height), CALVILIO_Constants.FbConnect, CALVILIO_Constants.Font_alpha_echo, ( int )StringFontSize (CALVILIO_Constants.FbConnect.Length-2), TextAnchor.MiddleCenter, false, Color.white, 1);

					// The Facebook icon is drawn last, so it sits on top of the button and its
					// label.
					pCalvilio_Textures.DrawTexture (CALVILIO_Constants._FbIcon,
                        new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (8),
                            But_MailBox_FBConnect.getCurrentDimension ().y + CALVILIO_UIcommonFunc.ScaleY (10),CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)), false);

				}
		// Leaves the friends tab. The global tab below is never drawn in the same pass.
		break;
		// Global tab. Unlike the friends tab it draws without a Facebook login, and it never shows
		// an invite button.
		case 1:

			// Nothing is drawn for this tab until the global scroll data exists.
			if(pCALVILIO_ScrollData_MC_FbGlobal != null)
			
			{	
				bool lcFlag = false;
				// Reset explicitly here even though it starts at -1, so slot numbering always
				// begins at 0 for this list.
				lcLeaderBoardDataCount = -1;
				lcMaxCount = 4;
				// The player is matched by Facebook id when logged in, and by strDeviceID
				// otherwise. Logged-out players can still see their own highlighted row.
				string lcDeviceIdOrFb = null;
				if(pFacebook.isFBLoginSucess())

				{
					lcDeviceIdOrFb = lcDevideId;
				}
				else
				{
					lcDeviceIdOrFb = strDeviceID;
				}
				// Mission_Global must contain the player's id for the split layout to be
				// considered. Otherwise the plain four-row layout is used.
				if(pFacebook.Mission_Global != null  &&  pFacebook.Mission_Global.ContainsKey (lcDeviceIdOrFb) )
				{
					
					for (int i = 0; i < pCALVILIO_ScrollData_MC_FbGlobal.Count; i++)
					{
						// Same rule as the friends tab: a matching entry whose numeric Rank
						// exceeds 4 sets the flag, and a non-numeric rank makes int.Parse throw.
						if(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Id.Equals (lcDeviceIdOrFb) && int.Parse(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank) > 4)
						{
							lcFlag = true; 
						}
					} 
				}
				
				
				// Mirrors the friends tab. Five positions are scanned so that four remain after
				// index 2 is skipped.
				if( lcFlag)
				{
					
					lcMaxCount = 5;
					
					
				}
				
				else
				{
					lcMaxCount = 4; 
				}
				
				// Positions past the end of the list are silently left empty, because this tab has
				// no invite fallback.
				for(int i =0 ; i < lcMaxCount; i++)
				{

					// Guards ElementAt so a short global list (for example 3 entries) just draws
					// fewer rows.
					if(i < pCALVILIO_ScrollData_MC_FbGlobal.Count)
					{
						
						// Unlike the friends tab, there is no null check on the entry before Id is
						// read.
						if (pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Id.Equals (lcDeviceIdOrFb)) {
							lcColor = Color.yellow;
							// Renames the player's entry in the shared global list to
							// CALVILIO_Constants.Me, which persists across passes.
							pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name = CALVILIO_Constants.Me;
							

						} else {
							lcColor = Color.white ;
							
							
						}
						

						// Split layout, with the same slot mapping as the friends tab: i = 0, 1,
						// 3, 4 go to slots 0, 1, 2, 3.
						if(lcFlag)
						{

							// The default extra stride is set before the skip check. Index 2
							// leaves it at 0.1 without drawing anything.
							lcTempScrollStrtY = CALVILIO_UIcommonFunc.ScaleY(0.1f);

							// Index 2 is skipped to make room for the dot separator and the
							// player's row.
							if(i == 2)
							{ 
								continue;
							}

							lcLeaderBoardDataCount++;


							// At slot 2, the dot is placed at StrtY + BarHeight × 2 +
							// rect_GameoverScroll_Dot.y, ignoring the bar gap.
							if(i == 3)
														
							{ 

								// The dot is drawn before the index-3 bar, so that bar covers it
								// where they overlap.
								pCalvilio_Textures.DrawTexture (CALVILIO_Constants._DotImg,new Rect (rect_GameoverScroll_Dot.x, Gameover_FBitems_StrtY + (GameoverScroll_BarHeight * lcLeaderBoardDataCount) + rect_GameoverScroll_Dot.y, rect_GameoverScroll_Dot.width, rect_GameoverScroll_Dot.height),false);




								// Same separator spacing as the friends tab. Slot 2's stride
								// becomes BarHeight + Gap + ScaleY(4.7).
								lcTempScrollStrtY = CALVILIO_UIcommonFunc.ScaleY(4.7f); 
									
							}
							
							else if(i >= 3)
								
							{ 
								
								// Index 4 lands in slot 3 with a 3.2 extra, giving StrtY + (45 +
								// 3.2) × 3 = StrtY + 144.6 when BarHeight 40, Gap 5 and ScaleY
								// returns its input.
								lcTempScrollStrtY = CALVILIO_UIcommonFunc.ScaleY(3.2f); 
									
							}

							// The bar is drawn for every global row, whether or not the player is
							// logged in.
							pCalvilio_Textures.DrawTexture (CALVILIO_Constants._GameOver_ScrollBar,new Rect(GameoverScroll_BarStrtPosX ,(Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) ), GameoverScroll_BarWid , GameoverScroll_BarHeight),false);


							// Profile pictures and their borders appear only when logged in.
							// Logged-out global rows show bar, rank, name and score only.
							if(pFacebook.isFBLoginSucess ()) {
								
								// A missing picture falls back to the defaultFB texture, so a row
								// never shows an empty picture area while logged in.
								if(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).pTexture == null)
								{
									pCalvilio_Textures.DrawTexture (CALVILIO_Constants.defaultFB,new Rect (rect_GameoverScroll_pic.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount )
			                               + rect_GameoverScroll_pic.y 
			                               + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height) , false);
								}
								
								else
								{
									GUI.DrawTexture (new Rect (rect_GameoverScroll_pic.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount )
													                               + rect_GameoverScroll_pic.y 
													                               + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height) ,pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).pTexture);

								}
								
								// The border is drawn after the picture so it frames whichever
								// texture was chosen.
								pCalvilio_Textures.drawBorder (new Rect (rect_GameoverScroll_pic.x,
				                   Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount )
				                   + rect_GameoverScroll_pic.y 
				                   + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height) , 2.0f, Border_White);
							}
							
							
							// Top three positions get a rankbg background and a fixed, slightly
							// reduced font. This matches the friends tab.
							if(i < 3)
							{
								
								GUI.DrawTexture (new Rect (rect_GameoverScroll_IdxBg.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) + rect_GameoverScroll_IdxBg.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_IdxBg.width, rect_GameoverScroll_IdxBg.height) ,rankbg[i]);
								
								
								
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Idx.y 
			                      + GameoverScroll_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (3), rect_GameoverScroll_Idx.width, rect_GameoverScroll_Idx.height),
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank+ string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName - (int)CALVILIO_UIcommonFunc.ScaleX(2), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
								
							}
							else 
							{
								
								
								if(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length < 7)
								{
									
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Idx.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, 
			                      
			                      rect_GameoverScroll_Idx.height),
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank+ string.Empty, CALVILIO_Constants.Font_TTMasters, (int) getRankFontSize(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);

									
								}
								
								
								else
								{
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Idx.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, 
			                      rect_GameoverScroll_Idx.height),
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank+ string.Empty, CALVILIO_Constants.Font_TTMasters, (int) getRankFontSize(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
									
									
								}
								
								
							}
							
							
							
							// Nameless entries show "Player_" plus the one-based list position,
							// which in the split layout can differ from the slot shown.
							if(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name != null)
							{
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Name.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, 
			                      rect_GameoverScroll_Name.height),
			                      
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name , CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
							}
							else
							{
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Name.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, 
			                      rect_GameoverScroll_Name.height),
			                      
			                      
			                      "Player_"+(i+ 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
								
							}
							
							// The score label uses the same row Y base as the other elements of
							// this row.
							pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Score.x,Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Score.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Score.width, 
			                      rect_GameoverScroll_Score.height),
			                      
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, lcColor , TextAnchor.MiddleCenter, false, 0, 0, 0);

						}
						
						else
						{
						
							// Plain layout: slot equals i because every position in range is
							// drawn.
							lcLeaderBoardDataCount++;
							lcTempScrollStrtY = CALVILIO_UIcommonFunc.ScaleY(1);
							
							
							// The ScaleY(3) offset shifts every plain-layout element. Each call in
							// this branch must include it to stay aligned with the bar.
							pCalvilio_Textures.DrawTexture (CALVILIO_Constants._GameOver_ScrollBar,new Rect(GameoverScroll_BarStrtPosX , CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount , GameoverScroll_BarWid , GameoverScroll_BarHeight),false);
							
							// As in the split layout, pictures are only drawn when logged in.
							if(pFacebook.isFBLoginSucess ()) {
								
								if(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).pTexture == null)
								{
									// Null textures get the defaultFB placeholder, with the same
									// ScaleY(3) shift applied.
									pCalvilio_Textures.DrawTexture (CALVILIO_Constants.defaultFB,new Rect (rect_GameoverScroll_pic.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                              + rect_GameoverScroll_pic.y 
			                              + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height), false);
								}
								
								else
								{
									GUI.DrawTexture (new Rect (rect_GameoverScroll_pic.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
										                      + rect_GameoverScroll_pic.y 
										                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height) ,pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).pTexture);
								}
								
								
								
								pCalvilio_Textures.drawBorder (new Rect (rect_GameoverScroll_pic.x,
				                         CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount )
				                         + rect_GameoverScroll_pic.y 
				                         + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height) , 2.0f, Border_White);
								
							}
							
							// The rank badge background and label for the top three use the same Y
							// base plus the branch's ScaleY(3) shift.
							if(i < 3)
							{
								
								GUI.DrawTexture (new Rect (rect_GameoverScroll_IdxBg.x, CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount) + rect_GameoverScroll_IdxBg.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_IdxBg.width, rect_GameoverScroll_IdxBg.height) ,rankbg[i]);


								
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Idx.y 
			                      + GameoverScroll_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (3), rect_GameoverScroll_Idx.width, 
			                      rect_GameoverScroll_Idx.height),
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank+ string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName - (int)CALVILIO_UIcommonFunc.ScaleX(2), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
								
							}  
							else 
							{
								
								

								if(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length < 7)
								{
									
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Idx.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, 
			                      
			                      rect_GameoverScroll_Idx.height),
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank+ string.Empty, CALVILIO_Constants.Font_TTMasters, (int) getRankFontSize(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
									
								}
								
								
								else
								{
									pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) * lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Idx.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, 
			                      rect_GameoverScroll_Idx.height),
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, (int) getRankFontSize(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length), lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);

									
								}
								
								
							}
							
							
							// Name fallback uses the list position. Here it always matches the
							// visible slot.
							if(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name != null)
							{
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Name.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, 
			                      rect_GameoverScroll_Name.height),
			                      
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name , CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
							}
							else
							{
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) *lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Name.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, 
			                      rect_GameoverScroll_Name.height),
			                      
			                      
			                      "Player_"+(i+ 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, lcColor, TextAnchor.MiddleCenter, false, 0, 0, 0);
								
							}
							
							// The score closes the row. Spacing per row is BarHeight + Gap +
							// ScaleY(1), for example 46 units with BarHeight 40 and Gap 5.
							pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Score.x,CALVILIO_UIcommonFunc.ScaleY(3) + Gameover_FBitems_StrtY + ( (GameoverScroll_BarHeight + GameoverScroll_BarGap + lcTempScrollStrtY) * lcLeaderBoardDataCount ) 
			                      + rect_GameoverScroll_Score.y 
			                      + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Score.width, 
			                      rect_GameoverScroll_Score.height),
			                      
			                      
			                      pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, lcColor , TextAnchor.MiddleCenter, false, 0, 0, 0);
							
						}
						
						
						
					} 
					
				} 

			}
		// End of the global tab. The method returns with bDrawInvite_Mission still false in this
		// mode.
		break;
		}

	}



}
