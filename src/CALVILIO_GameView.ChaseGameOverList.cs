/*
 * Draws one of three game-over panels inside an IMGUI pass, chosen by nGameoverScrollType: 0 is
 * the friends leaderboard from pCALVILIO_ScrollData_GameOver_Fb, 1 is the global leaderboard from
 * pCALVILIO_ScrollData_GameOver_Topchase, and 2 is a scrollable list of caught entries from
 * pHero.pCALVILIO_CaughtDet. Both leaderboards use the same row layout. When the player's own
 * entry ranks above 4, the third row is dropped and a dot marker is drawn so the player's row can
 * appear fifth. The method writes shared state as it draws: bDrawInvite_Chase, the Name of the
 * player's own entry, and GameoverScroll_CurPos.y during fling and edge scrolling. It must run
 * inside OnGUI-style drawing because it calls GUI.DrawTexture and
 * GUI.BeginScrollView/EndScrollView.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;

public partial class CALVILIO_GameView:MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{

	#region GameOver
	/// <summary>
	/// Redraws the whole panel on every call and keeps no per-frame cache, so any layout change
	/// shows up on the next GUI event.
	/// </summary>
	void Alt_gameOverScrollDataSel()
	{
		// myID stays null when not logged in to Facebook. Every later ID comparison checks
		// IsNullOrEmpty before using it.
		string myID = null;
		if (pFacebook.isFBLoginSucess()) 
		{
			myID = pFacebook.getMEUserID ();
		}

		// adj is extra vertical spacing added to each row stride. Every drawn row resets it before
		// use, so no value carries over between rows.
		float adj = 0;
		// Reset on each call. Only mode 0 sets it again, when the friends list has fewer entries
		// than the rows to show.
		bDrawInvite_Chase = false;
		Color objColll = Color.white;
		switch (nGameoverScrollType) {
		case 0:
			// Logged in: draw the friends leaderboard. Otherwise: draw a connect prompt.
			if (pFacebook.isFBLoginSucess()) {
					

				// isme_out1 becomes true only if the player's ID is among the friends entries with
				// a parsed Rank greater than 4. int.Parse throws if that Rank is not a whole
				// number.
				bool isme_out1 = false;
				// q is the visual row index. It differs from i when row i==2 is skipped.
				int q = -1; 
				if (pFacebook.Chase_Friends != null && !string.IsNullOrEmpty (myID) && pFacebook.Chase_Friends.ContainsKey (myID)) {
					for (int i = 0; i < pCALVILIO_ScrollData_GameOver_Fb.Count; i++) {
						if (pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Id.Equals (myID) && (int.Parse(pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Rank) > 4)) {
							isme_out1 = true;
						}
					}
				}
				// Four rows normally. Five when the player's entry sits outside the top four,
				// because one of the five loop passes (i==2) is skipped, which leaves four visible
				// rows.
				int count;
				if (isme_out1) {
					count = 5;
				} else {
					count = 4;
				}
				for (int i = 0; i < count; i++) {

					// Indexes beyond the list length draw nothing and instead request the invite
					// button below.
					if (i < pCALVILIO_ScrollData_GameOver_Fb.Count) {

						if (!string.IsNullOrEmpty (myID) && pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Id.Equals (myID)) {
							
							objColll = Color.yellow;
							// Overwrites the entry's Name in the shared list, so the label reads
							// Me on this and later frames.
							pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Name = CALVILIO_Constants.Me;
						} else {
							objColll = Color.white;
						}


                        // In the out-of-top-four layout, index 2 is skipped after the colour
                        // choice. Rows 0, 1, 3 and 4 land on q = 0, 1, 2, 3.
                        if (isme_out1)
                        {
                            if (i == 2)
                                continue;
                        }
						q++;
						// offY only shifts rows in the normal layout.
						float offY = 0f;
						// Example with ScaleY as identity, bar height 50 and gap 5. Row i=0 sits
						// at StrtY. Row i=1 sits at StrtY+55.1 (adj 0.1). Row i=3 sits at
						// StrtY+2*59.7=StrtY+119.4 (adj 4.7). Row i=4 sits at
						// StrtY+3*58.2=StrtY+174.6 (adj 3.2).
						if (isme_out1) {
							adj = CALVILIO_UIcommonFunc.ScaleY (0.1f);
							if (i == 3) {
								// The dot's y uses only BarHeight*q, with no gap or adj. With q=2
								// and height 50, it lands at StrtY+100 plus the dot offset, just
								// above the shifted row.
								pCalvilio_Textures.DrawTexture (CALVILIO_Constants._DotImg, new Rect (rect_GameoverScroll_Dot.x, Gameover_FBitems_StrtY + GameoverScroll_BarHeight * q + rect_GameoverScroll_Dot.y, rect_GameoverScroll_Dot.width, rect_GameoverScroll_Dot.height), false);
								adj = CALVILIO_UIcommonFunc.ScaleY (4.7f);
							} else if (i >= 3) {
								adj = CALVILIO_UIcommonFunc.ScaleY (3.2f);
							}
						} else {
							// Normal layout: the stride is BarHeight+Gap+ScaleY(1) and every row
							// shifts down by ScaleY(3). Row q then sits at StrtY+3+56q for height
							// 50 and gap 5.
							adj = CALVILIO_UIcommonFunc.ScaleY (1f);
							offY = CALVILIO_UIcommonFunc.ScaleY (3f);
						}

						// Every element of the row repeats the same y expression with q so that
						// bar, picture, rank, name and score stay aligned.
						pCalvilio_Textures.DrawTexture (CALVILIO_Constants._GameOver_ScrollBar, new Rect (GameoverScroll_BarStrtPosX, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * (q), GameoverScroll_BarWid, GameoverScroll_BarHeight), false);

						// Draws the friend picture with GUI.DrawTexture. Unlike mode 1, there is
						// no placeholder here for a missing texture.
						GUI.DrawTexture (new Rect (rect_GameoverScroll_pic.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * q + rect_GameoverScroll_pic.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height), pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).pTexture);
						pCalvilio_Textures.drawBorder (new Rect (rect_GameoverScroll_pic.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * q + rect_GameoverScroll_pic.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height), 2f, Border_White);
						// Rows 0 to 2 get a rank badge from rankbg. The badge y uses i, which
						// equals q for these rows in both layouts because only i==2 is ever
						// skipped.
						if (i < 3) {
							GUI.DrawTexture (new Rect (rect_GameoverScroll_IdxBg.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * i + rect_GameoverScroll_IdxBg.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_IdxBg.width, rect_GameoverScroll_IdxBg.height), rankbg[i]);
							// The badge rank text is nudged down ScaleY(3) and drawn two scaled
							// units smaller than the name font.
							pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * q + rect_GameoverScroll_Idx.y + GameoverScroll_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(3f), rect_GameoverScroll_Idx.width, rect_GameoverScroll_Idx.height), pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName - (int)CALVILIO_UIcommonFunc.ScaleX (2f), objColll);
						} else {
							// Beyond the top three, the rank font size comes from getRankFontSize
							// of the rank string's length, so longer ranks can get a size suited
							// to their width.
							if (pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Rank.Length < 7) {
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * q + rect_GameoverScroll_Idx.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, rect_GameoverScroll_Idx.height), pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, (int)getRankFontSize (pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Rank.Length), objColll);
							} else {
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * q + rect_GameoverScroll_Idx.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, rect_GameoverScroll_Idx.height), pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, (int)getRankFontSize (pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Rank.Length), objColll);

							}
						}

						if (pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Name != null) {
							pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * q + rect_GameoverScroll_Name.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, rect_GameoverScroll_Name.height), pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Name, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, objColll);
						} else {
							// Entries without a name fall back to "Player_" plus the 1-based index
							// i. For example, i=3 shows Player_4.
							pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * q + rect_GameoverScroll_Name.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, rect_GameoverScroll_Name.height), "Player_" + (i + 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, objColll);
						}

						// The score is drawn as the string stored on the entry, in the player's
						// highlight colour when it is their row.
						pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Score.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * q + rect_GameoverScroll_Score.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Score.width, rect_GameoverScroll_Score.height), pCALVILIO_ScrollData_GameOver_Fb.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, objColll);

					}else {
						bDrawInvite_Chase = true;
					}
				}
				// Example: with two friends and count 4, passes i=2 and i=3 set the flag, so the
				// invite button is drawn once after the loop.
				if(bDrawInvite_Chase){
					// The button rectangle depends on how many entries were listed, so it sits
					// below the last drawn row.
					Rect invbtn_rect = GO_Invitebtn_decide_rect (pCALVILIO_ScrollData_GameOver_Fb.Count);
					btnFBLeaderBoardInvite.setX (invbtn_rect.x);
					btnFBLeaderBoardInvite.setY (invbtn_rect.y);
					btnFBLeaderBoardInvite.setWidth (invbtn_rect.width);
					btnFBLeaderBoardInvite.setHeight (invbtn_rect.height);
					btnFBLeaderBoardInvite.Draw_Button ();
					// The invite text is offset ScaleX(10) right of the button origin to leave
					// room for the icon drawn next.
					pCalvilio_Lable.DrawLable (new Rect (btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX (10f), btnFBLeaderBoardInvite.getCurrentDimension().y, btnFBLeaderBoardInvite.getCurrentDimension().width, btnFBLeaderBoardInvite.getCurrentDimension().height), CALVILIO_Constants.Invite, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize (CALVILIO_Constants.Invite.Length), TextAnchor.MiddleCenter, false);
					// adj_drawrect receives both the button rect and the icon rect. It is applied
					// only to the icon here.
					pCalvilio_Textures.DrawTexture (CALVILIO_Constants._FbIcon, adj_drawrect (invbtn_rect, new Rect (btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX (8f), btnFBLeaderBoardInvite.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(8f), CALVILIO_UIcommonFunc.ScaleX (30f), CALVILIO_UIcommonFunc.ScaleY (30f))), false);
					// The saved last-invite time is read as a float and truncated to long. The +2
					// reward badge shows only once that time plus dFBInviteTime is at or before
					// currentTimeMins().
					if (pFacebook.isFBLoginSucess () && ((long)CALVILIO_Preference.getInstance ()._Get<float> (kFBInviteLastUpdateTime, 0f) + CALVILIO_Constants.dFBInviteTime) <= (long)currentTimeMins ()) {
						// The life icon sits ScaleX(115) right and slightly above the button's
						// top-left corner. The "+2" label is drawn over it.
						pCalvilio_Textures.DrawTexture (CALVILIO_Constants._Life, new Rect (btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX (115f), btnFBLeaderBoardInvite.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY (12f), CALVILIO_UIcommonFunc.ScaleX (30f), CALVILIO_UIcommonFunc.ScaleY (30f)), 24f, Vector2.zero);

						pCalvilio_Lable.DrawLable (new Rect (btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX (115f), btnFBLeaderBoardInvite.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY (8f), CALVILIO_UIcommonFunc.ScaleX (22f), CALVILIO_UIcommonFunc.ScaleY (22f)), "+2", CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX (11), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 20f, Vector2.zero);

					}
				}
			} else {
				// Not logged in: a login prompt and a connect button placed at ScaleY(120) replace
				// the list.
				pCalvilio_Lable.DrawLable (new Rect (rect_purchaseProductDescp.x + CALVILIO_UIcommonFunc.ScaleX (10f), CALVILIO_UIcommonFunc.ScaleY (70f), rect_purchaseProductDescp.width, rect_purchaseProductDescp.height), fbLogInTxt, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX (12f), TextAnchor.MiddleCenter, true, Color.white);
				But_MailBox_FBConnect.setY (CALVILIO_UIcommonFunc.ScaleY (120f));
				But_MailBox_FBConnect.Draw_Button ();
				// The reward badge shows while the first-login preference is 0, which includes the
				// case where it has never been stored.
				if (CALVILIO_Preference.getInstance ()._Get<int> (kFBLoginfirstTime, 0) == 0) {
					pCalvilio_Textures.DrawTexture (CALVILIO_Constants._Life, new Rect (But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX (130f), But_MailBox_FBConnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY (8f), CALVILIO_UIcommonFunc.ScaleX (30f), CALVILIO_UIcommonFunc.ScaleY (30f)), 20f, Vector2.zero);
					pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX (130f), But_MailBox_FBConnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY (4f), CALVILIO_UIcommonFunc.ScaleX (22f), CALVILIO_UIcommonFunc.ScaleY (22f)), "+" + CALVILIO_Constants.nFBLoginLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX (11), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 22f, Vector2.zero);
				}
				// The label's font size is computed from the text length minus 2, which gives a
				// slightly larger font than its real length would.
				pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX (10f), But_MailBox_FBConnect.getCurrentDimension().y, But_MailBox_FBConnect.getCurrentDimension().width, But_MailBox_FBConnect.getCurrentDimension().height), CALVILIO_Constants.FbConnect, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize (CALVILIO_Constants.FbConnect.Length-2), TextAnchor.MiddleCenter, false);
				pCalvilio_Textures.DrawTexture (CALVILIO_Constants._FbIcon, new Rect (But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX (8f), But_MailBox_FBConnect.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY (10f), CALVILIO_UIcommonFunc.ScaleX (30f), CALVILIO_UIcommonFunc.ScaleY (30f)), false);
			}
			break;
		case 1:
			// Mode 1 draws nothing when the global list is null. Missing rows beyond its length
			// are skipped silently, with no invite button.
			if (pCALVILIO_ScrollData_GameOver_Topchase != null ) {

				bool isme_out = false;
				int p = -1; 
				// The global list is keyed by the Facebook ID when logged in, otherwise by
				// strDeviceID. This lets players who are not logged in find their own row.
				string topChase_ID;
				if (pFacebook.isFBLoginSucess ()) {
					topChase_ID = myID;
				} else {
					topChase_ID = strDeviceID;
				}
				// Uses the same rule as mode 0: the out-of-top-four layout applies only when the
				// ID is in Chase_Global and its parsed Rank exceeds 4.
				if (pFacebook.Chase_Global != null && !string.IsNullOrEmpty (topChase_ID) && pFacebook.Chase_Global.ContainsKey (topChase_ID)) {
					for (int i = 0; i < pCALVILIO_ScrollData_GameOver_Topchase.Count; i++) {
						if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Id.Equals (topChase_ID) && (int.Parse(pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Rank) > 4)) {
							isme_out = true;
						}
					}
				}
				int count;
				if (isme_out) {
					count = 5;
				} else {
					count = 4;
				}
				// Uses the same four- or five-pass loop as mode 0, with p as the visible row
				// index.
				for (int i = 0; i < count; i++) {

					if (i < pCALVILIO_ScrollData_GameOver_Topchase.Count) {
						if (!string.IsNullOrEmpty (topChase_ID) && pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Id.Equals (topChase_ID)) {

							objColll = Color.yellow;
							// The matching row is renamed to Me in the shared global list, as in
							// mode 0.
							pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Name = CALVILIO_Constants.Me;
						} else {
							objColll = Color.white;
						}


						if (isme_out) {
							if (i == 2)
								continue;
						}
						p++;
						float offY = 0f;
						// Uses the same spacing rules and worked numbers as mode 0, including the
						// dot drawn before row i==3.
						if (isme_out) {
							adj = CALVILIO_UIcommonFunc.ScaleY (0.1f);
							if (i == 3) {
								pCalvilio_Textures.DrawTexture (CALVILIO_Constants._DotImg, new Rect (rect_GameoverScroll_Dot.x, Gameover_FBitems_StrtY + GameoverScroll_BarHeight * p + rect_GameoverScroll_Dot.y, rect_GameoverScroll_Dot.width, rect_GameoverScroll_Dot.height), false);
								adj = CALVILIO_UIcommonFunc.ScaleY (4.7f);
							} else if (i >= 3) {
								adj = CALVILIO_UIcommonFunc.ScaleY (3.2f);
							}
						} else {
							adj = CALVILIO_UIcommonFunc.ScaleY (1f);
							offY = CALVILIO_UIcommonFunc.ScaleY (3f);
						}

						pCalvilio_Textures.DrawTexture (CALVILIO_Constants._GameOver_ScrollBar, new Rect (GameoverScroll_BarStrtPosX, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p, GameoverScroll_BarWid, GameoverScroll_BarHeight), false);
						// Pictures are drawn only when logged in. Device-ID players get bars and
						// text without a picture or border.
						if (pFacebook.isFBLoginSucess ()) {
							if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).pTexture == null) {//use a placeholder pic while we wait for fb to do it slow
								pCalvilio_Textures.DrawTexture (CALVILIO_Constants.defaultFB, new Rect (rect_GameoverScroll_pic.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p + rect_GameoverScroll_pic.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height), false);
							} else {
								GUI.DrawTexture (new Rect (rect_GameoverScroll_pic.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p + rect_GameoverScroll_pic.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height), pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).pTexture);
							}
							pCalvilio_Textures.drawBorder (new Rect (rect_GameoverScroll_pic.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p + rect_GameoverScroll_pic.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_pic.width, rect_GameoverScroll_pic.height), 2f, Border_White);
						}
						if (i < 3) {
							GUI.DrawTexture (new Rect (rect_GameoverScroll_IdxBg.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * i + rect_GameoverScroll_IdxBg.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_IdxBg.width, rect_GameoverScroll_IdxBg.height), rankbg[i]);
							pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p + rect_GameoverScroll_Idx.y + GameoverScroll_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(3f), rect_GameoverScroll_Idx.width, rect_GameoverScroll_Idx.height), pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName - (int)CALVILIO_UIcommonFunc.ScaleX (2f), objColll);
						} else {
							// Both branches draw the same label. Rank length only affects the font
							// size through getRankFontSize.
							if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Rank.Length < 7) {
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p + rect_GameoverScroll_Idx.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, rect_GameoverScroll_Idx.height), pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, (int)getRankFontSize (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Rank.Length), objColll);
							} else {
								pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p + rect_GameoverScroll_Idx.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, rect_GameoverScroll_Idx.height), pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, (int)getRankFontSize (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Rank.Length), objColll);

							}
						}

						// A null Name shows Player_ plus i+1, so a row's number follows its list
						// index rather than its visual row p.
						if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Name != null) {
							pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p + rect_GameoverScroll_Name.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, rect_GameoverScroll_Name.height), pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Name, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, objColll);
						} else {
							pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p + rect_GameoverScroll_Name.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Name.width, rect_GameoverScroll_Name.height), "Player_" + (i + 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, objColll);
						}

						pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Score.x, offY + Gameover_FBitems_StrtY + (GameoverScroll_BarHeight + GameoverScroll_BarGap + adj) * p + rect_GameoverScroll_Score.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Score.width, rect_GameoverScroll_Score.height), pCALVILIO_ScrollData_GameOver_Topchase.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, objColll);
					}
				}
			}

			break;
		case 2:
			
			// While bScrollAnim is set, fling and edge updates are skipped and
			// GameoverScroll_CurPos.y is left unchanged.
			if (!bScrollAnim) {
				if (pScroller_GameoverScroll.computeFlingScroller ()) {
					// The scroller works in scaled pixels. reScaleY stores the position back in
					// unscaled units, and ScaleY below converts it again for drawing.
					GameoverScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY (pScroller_GameoverScroll.getFlingY ());
				}
				// The edge-effect position is applied after the fling, so it overrides the fling
				// value on frames where both report true.
				if (pScroller_GameoverScroll.CalcEdgeEffect ()) {
					GameoverScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY (pScroller_GameoverScroll.getEdgeY ());
				}
			}

			// posY is the scaled top of row 0. Rows are positioned by hand from it rather than
			// through the scroll view's own offset.
			float posY = CALVILIO_UIcommonFunc.ScaleY (GameoverScroll_CurPos.y);
			// The content rect is empty. The scroll view mainly provides clipping to
			// ScrollViewRect_GameoverScreen, while the scroller drives the movement.
			GameoverScroll_beginScrollViewScrollPos = GUI.BeginScrollView (new Rect (ScrollViewRect_GameoverScreen.x, ScrollViewRect_GameoverScreen.y,
				ScrollViewRect_GameoverScreen.width, ScrollViewRect_GameoverScreen.height), GameoverScroll_beginScrollViewScrollPos, new Rect ());

			// nBustedScrollCount must not exceed the lengths of AIPlayer_FacePicx and
			// pHero.pCALVILIO_CaughtDet, because both are indexed by j.
			for (int j = 0; j < nBustedScrollCount; j++) {

				// Rows are drawn only when their top lies between minus one stride and the view
				// height. Example: stride 60, height 300, posY -100. Row 0 (top -100) is skipped,
				// row 1 (top -40) through row 6 (top 260) are drawn, and row 7 (top 320) is
				// skipped.
				if (posY + (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) * j >= 0 - (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) && posY + (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) * j <= ScrollViewRect_GameoverScreen.height) {
					pCalvilio_Textures.DrawTexture (CALVILIO_Constants._GameOver_ScrollBar, new Rect (GameoverScroll_BarStrtPosX, posY + (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) * j, GameoverScroll_BarWid, GameoverScroll_BarHeight), false);
					// The face picture is drawn 30 by 30 scaled units, offset 5 left and 4 up from
					// the standard picture rect.
					pCalvilio_Textures.DrawTexture (CALVILIO_Constants.AIPlayer_FacePicx [j], new Rect (rect_GameoverScroll_pic.x - CALVILIO_UIcommonFunc.ScaleX (5f), posY + (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) * j + rect_GameoverScroll_pic.y + GameoverScroll_DatasGapFrmBar - CALVILIO_UIcommonFunc.ScaleY (4f), CALVILIO_UIcommonFunc.ScaleX (30f), CALVILIO_UIcommonFunc.ScaleY (30f)), true);
					// Row numbers are 1-based with a trailing dot, so j=0 shows "1.".
					pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Idx.x, posY + (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) * j + rect_GameoverScroll_Idx.y + GameoverScroll_DatasGapFrmBar, rect_GameoverScroll_Idx.width, rect_GameoverScroll_Idx.height), (j + 1).ToString () + ".", CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName);
					pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Name.x + CALVILIO_UIcommonFunc.ScaleX (15f), posY + (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) * j + rect_GameoverScroll_Name.y + GameoverScroll_DatasGapFrmBar - CALVILIO_UIcommonFunc.ScaleY (3f), rect_GameoverScroll_Name.width, rect_GameoverScroll_Name.height), pHero.pCALVILIO_CaughtDet [j].Name, CALVILIO_Constants.Font_chelaOne, (int)CALVILIO_UIcommonFunc.ScaleX (17), Color.white, TextAnchor.MiddleLeft);
					// The caught label is offset up ScaleY(8) and the attempts label below it down
					// ScaleY(6). This stacks two lines in the score area.
					pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Score.x, posY + (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) * j + rect_GameoverScroll_Score.y + GameoverScroll_DatasGapFrmBar - CALVILIO_UIcommonFunc.ScaleY (8f), rect_GameoverScroll_Score.width, rect_GameoverScroll_Score.height), CALVILIO_Constants.Caught + ":  " + pHero.pCALVILIO_CaughtDet [j].nCaughtCount.ToString (), CALVILIO_Constants.Font_chelaOne, (int)StringFontSize (CALVILIO_Constants.Caught.Length + 2), Color.white);
					// Both branches draw the same attempts text in a pale yellow.
					if (pHero.pCALVILIO_CaughtDet [j].nAttempts < 2) {
						pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Score.x, posY + (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) * j + rect_GameoverScroll_Score.y + GameoverScroll_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (6f), rect_GameoverScroll_Score.width, rect_GameoverScroll_Score.height), pHero.pCALVILIO_CaughtDet [j].nAttempts.ToString () + "  " + CALVILIO_Constants.Attempt, CALVILIO_Constants.Font_chelaOne, (int)StringFontSize (CALVILIO_Constants.Attempt.Length), new Color (1, 1, 0.501f));
					} else {
						pCalvilio_Lable.DrawLable (new Rect (rect_GameoverScroll_Score.x, posY + (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) * j + rect_GameoverScroll_Score.y + GameoverScroll_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (6f), rect_GameoverScroll_Score.width, rect_GameoverScroll_Score.height), pHero.pCALVILIO_CaughtDet [j].nAttempts.ToString () + "  " + CALVILIO_Constants.Attempt, CALVILIO_Constants.Font_chelaOne, (int)StringFontSize (CALVILIO_Constants.Attempt.Length), new Color (1, 1, 0.501f));
					}
				}
			}
			// Must pair with BeginScrollView above, or IMGUI's clip stack stays unbalanced for the
			// rest of the GUI pass.
			GUI.EndScrollView ();
			break;
		}
	}
	#endregion


}
