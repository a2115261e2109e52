/*
 * Draws the mail box window's content on each GUI pass, plus helpers that paint solid rectangles
 * and rectangle outlines. MailBoxWindowDataSelection first moves the fling and edge scroll results
 * into MailBoxScroll_CurPos. It then shows one of four views: the scrolling list of ask/send
 * entries, a loading label, an empty-inbox view with an invite button, or a login prompt. Each
 * list row's top is the scaled scroll offset plus its index times bar height plus gap, and only
 * rows near the visible area are drawn. drawRectBorder builds four edge strips and hands each to
 * drawRect, which recolours one lazily created 1x1 texture and style.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Facebook.Unity;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
	public void MailBoxWindowDataSelection()
	{
		// While bScrollAnim is set, neither scroller is consulted, so MailBoxScroll_CurPos keeps
		// its previous value for this pass.
		if (!bScrollAnim) {
			// The fling Y goes through reScaleY because the stored field is passed through ScaleY
			// before use below.
			if (pScroller_MailBoxScroll.computeFlingScroller()) {
				MailBoxScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(pScroller_MailBoxScroll.getFlingY());

			}
			// This runs after the fling update, so when both report true in the same pass, the
			// edge Y is the one kept.
			if (pScroller_MailBoxScroll.CalcEdgeEffect()) {
				MailBoxScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(pScroller_MailBoxScroll.getEdgeY());
			}
		}

		float curPos_y = CALVILIO_UIcommonFunc.ScaleY(MailBoxScroll_CurPos.y);
		// z is a scaled 6-unit gap split evenly above and below the row centre, separating the
		// name label from the message label.
		float z = CALVILIO_UIcommonFunc.ScaleY(6);
		// The list and empty views need both a successful login and a finished window animation.
		// If the user is logged in but the animation is still running, no content is drawn.
		if (pFacebook.isFBLoginSucess () && pAnim_MailBox.isAnimFinished ()) {
			// A null or empty list goes straight to the empty-inbox view, so the loading label
			// only appears when the list already has entries.
			if (listAskSend != null && listAskSend.Count > 0) {
				if (!dMailBoxisLoading) {
					float tmp_y, tmp_height; 
					// The content rect is empty. Rows are positioned by hand from curPos_y instead
					// of from the returned scroll position.
					MailBoxScroll_beginScrollViewScrollPos = GUI.BeginScrollView (new Rect (ScrollViewRect_MailBoxScroll.x, ScrollViewRect_MailBoxScroll.y, ScrollViewRect_MailBoxScroll.width, ScrollViewRect_MailBoxScroll.height), MailBoxScroll_beginScrollViewScrollPos, new Rect ());
					for (int i = 0; i < listAskSend.Count; i++) {
						// Culling test on row top y = curPos_y + i*(H+G), drawn when -(H+G) <= y
						// <= view height. With H=60, G=10 and curPos_y=-150, row 1 sits at -80 and
						// is skipped, while row 2 at -10 is drawn partly visible.
						if (curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i >= 0 - (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) && curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i <= ScrollViewRect_MailBoxScroll.height) {
							pCalvilio_Textures.DrawTexture (CALVILIO_Constants._SettingsBar, (MailBoxScroll_BarStrtPosX), (curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i), (MailBoxScroll_BarWid), (MailBoxScroll_BarHeight));
							// The default picture is used when the picture map is missing, the
							// entry has no userID, or no picture is stored for that ID. The null
							// checks come first, so a null ID never reaches ContainsKey.
							if (userProfilePicDict == null || listAskSend [i].userID == null || !userProfilePicDict.ContainsKey (listAskSend [i].userID))
								pCalvilio_Textures.DrawTexture (CALVILIO_Constants.defaultFB, adj_drawrect (new Rect (MailBoxScroll_BarStrtPosX, curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i, MailBoxScroll_BarWid, MailBoxScroll_BarHeight), new Rect (rect_MailBoxNamePos.x, (curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i + PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(5)), CALVILIO_UIcommonFunc.ScaleX(32), CALVILIO_UIcommonFunc.ScaleX(32)), 0), false);
							else
								GUI.DrawTexture (adj_drawrect (new Rect (MailBoxScroll_BarStrtPosX, curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i, MailBoxScroll_BarWid, MailBoxScroll_BarHeight), new Rect (rect_MailBoxNamePos.x, (curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i + PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(5)), CALVILIO_UIcommonFunc.ScaleX(32), CALVILIO_UIcommonFunc.ScaleX(32)), 0), userProfilePicDict [listAskSend [i].userID]);
						
							// The 2-wide white border uses the same rect as the picture, so it
							// frames either the default or the loaded image.
							pCalvilio_Textures.drawBorder (adj_drawrect (new Rect (MailBoxScroll_BarStrtPosX, curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i, MailBoxScroll_BarWid, MailBoxScroll_BarHeight), new Rect (rect_MailBoxNamePos.x, (curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i + PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(5)), CALVILIO_UIcommonFunc.ScaleX(32), CALVILIO_UIcommonFunc.ScaleX(32)), 0), 2, Border_White);
							// tmp_y puts the name label's bottom z/2 above the row centre.
							// tmp_height is a y position, not a height: the message starts z/2
							// below the centre. With row top 0, H=60, name height 20 and z=6, the
							// name sits at 7 and the message at 33.
							tmp_y = curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i + MailBoxScroll_BarHeight/2 - (rect_MailBoxNamePos.height + z/2);
							tmp_height = curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i + MailBoxScroll_BarHeight/2 + z/2;
							// The friend's name is used only when the ID is found in
							// UserFrndsInfo. Otherwise the fixed text "Player" is shown.
							if (pFacebook.UserFrndsInfo != null && listAskSend [i].userID != null && pFacebook.UserFrndsInfo.ContainsKey (listAskSend [i].userID))
								pCalvilio_Lable.DrawLable (rect_MailBoxNamePos.x + CALVILIO_UIcommonFunc.ScaleX(20), tmp_y, (rect_MailBoxNamePos.width), rect_MailBoxNamePos.height, pFacebook.UserFrndsInfo [listAskSend [i].userID].userName, CALVILIO_Constants.Font_Nunito_Bold, fontSz_fbName, 
									Color.yellow, TextAnchor.MiddleCenter, false, 0f, 0f, 0f);
							else
								pCalvilio_Lable.DrawLable (rect_MailBoxNamePos.x + CALVILIO_UIcommonFunc.ScaleX(20), tmp_y, (rect_MailBoxNamePos.width), rect_MailBoxNamePos.height, "Player", CALVILIO_Constants.Font_Nunito_Bold, fontSz_fbName, 
									Color.yellow, TextAnchor.MiddleCenter, false, 0f, 0f, 0f);
							// The message font size comes from StringFontSize of the message
							// length, so longer messages can get a different size.
							pCalvilio_Lable.DrawLable (rect_MailBoxNamePos.x + CALVILIO_UIcommonFunc.ScaleX(20), tmp_height, (rect_MailBoxNamePos.width), CALVILIO_UIcommonFunc.ScaleY(20), listAskSend [i].Draw_msg, CALVILIO_Constants.Font_TitanOne, (int)StringFontSize (listAskSend [i].Draw_msg.Length), 
								Color.white, TextAnchor.MiddleCenter, false, 0f, 0f, 0f);
						
							// bCheckbox selects between the empty and the ticked box texture. Both
							// are drawn at the same spot, 155 scaled units right of the name x.
							if (!listAskSend [i].bCheckbox)
								pCalvilio_Textures.DrawTexture (CALVILIO_Constants.mailCheckBox, adj_drawrect (new Rect (MailBoxScroll_BarStrtPosX, curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i, MailBoxScroll_BarWid, MailBoxScroll_BarHeight), new Rect (rect_MailBoxNamePos.x + CALVILIO_UIcommonFunc.ScaleX(155), (curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i + PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(7)), CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleX(25)), 0), false);
							else
								pCalvilio_Textures.DrawTexture (CALVILIO_Constants.mailCheckMarkBox, adj_drawrect (new Rect (MailBoxScroll_BarStrtPosX, curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i, MailBoxScroll_BarWid, MailBoxScroll_BarHeight), new Rect (rect_MailBoxNamePos.x + CALVILIO_UIcommonFunc.ScaleX(155), (curPos_y + (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) * i + PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(7)), CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleX(25)), 0), false);
						}
					}
					// Closes the scroll view opened above. The loading branch never opens one.
					GUI.EndScrollView ();
				} else {
					// The loading label borrows the invite button's x and size but uses a fixed y,
					// so it lines up with that button's column.
					pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBInvite.getOriginalDimension ().x, CALVILIO_UIcommonFunc.ScaleY(190), But_MailBox_FBInvite.getOriginalDimension ().width, But_MailBox_FBInvite.getOriginalDimension ().height),CALVILIO_Constants.Loading, CALVILIO_Constants.Font_TitanOne
						, (int)CALVILIO_UIcommonFunc.ScaleX (17), TextAnchor.MiddleCenter, false, new Color (0.96f, 0.96f, 0.52f), 1, Color.black, Vector2.zero, Color.black, 0f, Vector2.zero);
				}
			} else {
				// All empty-inbox labels and icons are laid out relative to the invite button's
				// original dimension.
				pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBInvite.getOriginalDimension ().x, CALVILIO_UIcommonFunc.ScaleY(120), But_MailBox_FBInvite.getOriginalDimension ().width, But_MailBox_FBInvite.getOriginalDimension ().height), CALVILIO_Constants.NoNewMsgs, CALVILIO_Constants.Font_TitanOne
					, (int)CALVILIO_UIcommonFunc.ScaleX (11), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, Vector2.zero, Color.black, 0f, Vector2.zero);
				pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBInvite.getOriginalDimension ().x, CALVILIO_UIcommonFunc.ScaleY(190), But_MailBox_FBInvite.getOriginalDimension ().width, But_MailBox_FBInvite.getOriginalDimension ().height), CALVILIO_Constants.InviteAndAsk, CALVILIO_Constants.Font_TitanOne
					, (int)CALVILIO_UIcommonFunc.ScaleX (12), TextAnchor.MiddleCenter, true, new Color (0.96f, 0.96f, 0.52f), 1, Color.black, Vector2.zero, Color.black, 0f, Vector2.zero);
				But_MailBox_FBInvite.Draw_Button ();
				pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBInvite.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(10), But_MailBox_FBInvite.getOriginalDimension ().y, But_MailBox_FBInvite.getOriginalDimension ().width, But_MailBox_FBInvite.getOriginalDimension ().height), CALVILIO_Constants.Invite, CALVILIO_Constants.Font_alpha_echo
					, (int)StringFontSize (CALVILIO_Constants.Invite.Length), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, Vector2.zero, Color.black, 0f, Vector2.zero);
				pCalvilio_Textures.DrawTexture (CALVILIO_Constants._FbIcon, new Rect (But_MailBox_FBInvite.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(8), But_MailBox_FBInvite.getOriginalDimension ().y + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30)), false);
				// The stored last-invite time is read as a float and truncated to long. An unset
				// value reads as 0, so the bonus badge shows until an invite time is saved.
				long fbinviteTime = (long)CALVILIO_Preference.getInstance ()._Get<float> (kFBInviteLastUpdateTime, 0);
				// The "+2" badge appears once dFBInviteTime has passed since the stored time,
				// measured on currentTimeMins. For example, a stored 1000 with an interval of 60
				// shows it from 1060.
				if (fbinviteTime + CALVILIO_Constants.dFBInviteTime <= (long)currentTimeMins ()) {
					pCalvilio_Textures.DrawTexture (CALVILIO_Constants._Life, new Rect (But_MailBox_FBInvite.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(130), But_MailBox_FBInvite.getOriginalDimension ().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30)), 20f, Vector2.zero);
					pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBInvite.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(132), But_MailBox_FBInvite.getOriginalDimension ().y - CALVILIO_UIcommonFunc.ScaleY(4), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+2", CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX (11), TextAnchor.MiddleCenter, 
						false, Color.yellow, 1, Color.black, Vector2.zero, Color.black, 22f, Vector2.zero);
				}
			}
		} else {
			// This else branch is reached either when logged out or while the animation is still
			// running. Only the logged-out case draws anything.
			if (!pFacebook.isFBLoginSucess ()) {
				pCalvilio_Lable.DrawLable (new Rect (rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(53), CALVILIO_UIcommonFunc.ScaleY(LEADERBOARD_UPDATE_INTERVAL), rect_purchaseProductDescp.width, rect_purchaseProductDescp.height), fbLogInTxt, CALVILIO_Constants.Font_TitanOne
					, (int)CALVILIO_UIcommonFunc.ScaleX (12), TextAnchor.MiddleCenter, true, Color.white, 1, Color.black, Vector2.zero, Color.black, 0f, Vector2.zero);
				// The connect button is repositioned on every pass before drawing, so its position
				// does not depend on where it was set up.
				But_MailBox_FBConnect.setX (rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(56));
				But_MailBox_FBConnect.setY (CALVILIO_UIcommonFunc.ScaleY(225));
				But_MailBox_FBConnect.Draw_Button ();
				// The login bonus badge shows only while the kFBLoginfirstTime preference is 0,
				// which is also the default when it is unset.
				if (CALVILIO_Preference.getInstance ()._Get<int> (kFBLoginfirstTime, 0) == 0) {
					// x follows the button's current dimension and y its original one, so the
					// badge follows horizontal moves of the button but not vertical ones.
					pCalvilio_Textures.DrawTexture (CALVILIO_Constants._Life, new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX(130), But_MailBox_FBConnect.getOriginalDimension ().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30)), 20, Vector2.zero);
					pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX(130), But_MailBox_FBConnect.getOriginalDimension ().y - CALVILIO_UIcommonFunc.ScaleY(4), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+" + CALVILIO_Constants.nFBLoginLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX (11), 
						TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, Vector2.zero, Color.black, 22f, Vector2.zero);
				}
				// The font size is computed for the label length minus 2, which gives a different
				// size than the full text length would.
				pCalvilio_Lable.DrawLable (new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX(10), But_MailBox_FBConnect.getOriginalDimension ().y, But_MailBox_FBConnect.getOriginalDimension ().width, But_MailBox_FBConnect.getOriginalDimension ().height), CALVILIO_Constants.FbConnect, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize (CALVILIO_Constants.FbConnect.Length - 2), 
					TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, Vector2.zero, Color.black, 0f, Vector2.zero);
				pCalvilio_Textures.DrawTexture (CALVILIO_Constants._FbIcon, new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX(8), But_MailBox_FBConnect.getOriginalDimension ().y + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30)), false);
			} 
		}
	}

	/// <summary>
	/// Paints four strips inside the rect: top, left, right, then bottom, each thickness wide. The
	/// corner squares are painted twice, and the rect's outer edge is not exceeded.
	/// </summary>
	public void drawRectBorder(Rect rect, float thickness, Color color) {  
		drawRect(new Rect(rect.xMin, rect.yMin, rect.width, thickness), color);  
		drawRect(new Rect(rect.xMin, rect.yMin, thickness, rect.height), color);  
		drawRect(new Rect(rect.xMax-thickness, rect.yMin, thickness, rect.height), color);  
		drawRect(new Rect(rect.xMin, rect.yMax-thickness, rect.width, thickness), color);  
	}  

	/// <summary>
	/// Every call shares rectBgTexture and guiStyle. Both are created on first use and then
	/// recoloured in place.
	/// </summary>
	public void drawRect(Rect _position, Color _color) {  
		if (rectBgTexture == null) {
			rectBgTexture = new Texture2D (1,1);
		}
		if (guiStyle == null) {
			guiStyle = new GUIStyle ();
		}
		// The single pixel is overwritten and Apply is called on every call, so the shared texture
		// carries this call's colour when GUI.Box draws it.
		rectBgTexture.SetPixel(0, 0, _color);  
		rectBgTexture.Apply();  
		guiStyle.normal.background = rectBgTexture;
		GUI.Box(_position, GUIContent.none, guiStyle);  
	}  
}
