/*
 * Draws the two friend lists of the mailbox window, one for asking lives and one for sending them,
 * with Unity's immediate-mode GUI, so each method is meant to run on every GUI pass. Both methods
 * follow the same path: advance the fling and edge-bounce scrollers into a stored unscaled scroll
 * offset, then pick a screen from the Facebook login state, the mailbox open animation and whether
 * the friend list has loaded. With a loaded list of at least two entries, only rows near the
 * visible area are drawn, each with a picture, a name and a checkbox. Otherwise the code shows a
 * loading text, an invite prompt or a connect prompt, with reward badges gated by stored
 * preferences.
 */
using UnityEngine;
using Facebook.Unity;


public partial class CALVILIO_GameView : MonoBehaviour,ButtonClickListner,CALVILIO_GestureDetector
{
		/// <summary>
		/// Renders the ask-life list for one GUI pass. It reads row models from listAskLife,
		/// pictures from userProfilePicDict and names from fbList, and writes the scroll state
		/// fields and the connect button position.
		/// </summary>
		public void AskLifeWindowDataSelection()
		{
				// While bScrollAnim is set, the scroller is not advanced, so the offset stays
				// where it was for that pass.
				if (!bScrollAnim) {
					// The scroller works in scaled screen units; reScaleY converts its fling
					// position back to the unscaled units kept in AskLifeScroll_CurPos.y.
					if (pScroller_AskLifeScroll.computeFlingScroller ()) {// unscaling
						AskLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY (pScroller_AskLifeScroll.getFlingY ());
					}

					// The edge check runs after the fling step, so when both report a change in
					// the same pass the edge position is the one kept.
					if (pScroller_AskLifeScroll.CalcEdgeEffect ()) {// unscaling
						AskLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY (pScroller_AskLifeScroll.getEdgeY ());
					}
				}

			// Converted back to screen units once per pass; every row position below is tmpY plus
			// a whole number of row strides (bar height plus gap).
			float tmpY = CALVILIO_UIcommonFunc.ScaleY(AskLifeScroll_CurPos.y);

			// Both conditions must hold to show list content; if login succeeded but the mailbox
			// animation is still playing, neither branch below runs and this panel draws nothing.
			if(pFacebook.isFBLoginSucess() && pAnim_MailBox.isAnimFinished()){
				if(isFbFriendListCompleted){
					// Count-1>0 requires at least two entries in fbList; with zero or one entry,
					// or a null list, the invite screen is shown instead.
					if(fbList != null && fbList.Count-1>0){
						// The content rect is empty, so Unity adds no scrolling of its own; the
						// view only clips and re-bases coordinates to its top-left corner, which
						// is why rows are placed from tmpY and culled against the view height
						// rather than its y.
						AskLifeScroll_beginScrollViewScrollPos = GUI.BeginScrollView(new Rect(ScrollViewRect_AskLifeScroll.x,ScrollViewRect_AskLifeScroll.y, ScrollViewRect_AskLifeScroll.width, ScrollViewRect_AskLifeScroll.height), AskLifeScroll_beginScrollViewScrollPos, new Rect());
						// Rows come from listAskLife, not fbList, so the row count follows the
						// ask-life models.
						for(int j=0;j<listAskLife.Count;j++){	
							// A row is drawn when its top lies between one stride above the view
							// and the view's bottom. E.g. stride 50, tmpY -120, height 300: row 0
							// at -120 and row 1 at -70 are skipped, rows 2 (-20) through 8 (280)
							// are drawn, row 9 at 330 is skipped.
							if (tmpY + ((AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j) >= 0 - ((AskLifeScroll_BarHeight + AskLifeScroll_BarGap)) &&
								tmpY + ((AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j) <= ScrollViewRect_AskLifeScroll.height) {

								// The background bar is drawn first so picture, border, name and
								// checkbox appear on top of it.
								pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBar, AskLifeScroll_BarStrtPosX, (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j, AskLifeScroll_BarWid, AskLifeScroll_BarHeight);

								// The tests short-circuit left to right, so the dictionary lookup
								// is reached only with a non-null dictionary and user ID; any
								// missing picture falls back to the default texture.
								if(userProfilePicDict==null||listAskLife[j].userID==null|| (!userProfilePicDict.ContainsKey(listAskLife[j].userID))){
									pCalvilio_Textures.DrawTexture(CALVILIO_Constants.defaultFB, adj_drawrect(new Rect(AskLifeScroll_BarStrtPosX,  (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j
										, AskLifeScroll_BarWid, AskLifeScroll_BarHeight),new Rect(rect_AskLifeNamePos.x,  (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleX(32)),0), false);
								}else{
									// The loaded picture goes straight to GUI.DrawTexture; width
									// and height both use ScaleX(32), so the icon stays square
									// whatever the vertical scale.
									GUI.DrawTexture(adj_drawrect(new Rect(AskLifeScroll_BarStrtPosX,  (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j
										, AskLifeScroll_BarWid, AskLifeScroll_BarHeight),new Rect(rect_AskLifeNamePos.x,  (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleX(32)),0),userProfilePicDict[listAskLife[j].userID] );
								}

								// The border takes the same rect as the picture, so it frames
								// either the loaded or the default image.
								pCalvilio_Textures.drawBorder(adj_drawrect(new Rect(AskLifeScroll_BarStrtPosX,  (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j
									, AskLifeScroll_BarWid, AskLifeScroll_BarHeight),new Rect(rect_AskLifeNamePos.x,  (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleX(32)),0),2,Border_White);

								// Presence is tested in pFacebook.UserFrndsInfo, while the name
								// shown is read from fbList by the same user ID.
								if(pFacebook.UserFrndsInfo!= null && listAskLife[j].userID!=null && pFacebook.UserFrndsInfo.ContainsKey(listAskLife[j].userID)){
									pCalvilio_Lable.DrawLable(rect_AskLifeNamePos.x+CALVILIO_UIcommonFunc.ScaleX(20),(tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar +CALVILIO_UIcommonFunc.ScaleY(3), rect_AskLifeNamePos.width, rect_AskLifeNamePos.height,fbList[listAskLife[j].userID].userName, CALVILIO_Constants.Font_Nunito_Bold, fontSz_fbName, Color.yellow, TextAnchor.MiddleCenter);
								}else{
									// Rows with a null or unknown ID get the generic name
									// "Player".
									pCalvilio_Lable.DrawLable(rect_AskLifeNamePos.x+CALVILIO_UIcommonFunc.ScaleX(20),(tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar +CALVILIO_UIcommonFunc.ScaleY(3), rect_AskLifeNamePos.width, rect_AskLifeNamePos.height,"Player", CALVILIO_Constants.Font_Nunito_Bold, fontSz_fbName, Color.yellow, TextAnchor.MiddleCenter);
								}




								// bCheckbox picks the texture: false draws the empty box, true the
								// ticked one, both at the same rect so a toggle only swaps the
								// image.
								if(!listAskLife[j].bCheckbox)
									pCalvilio_Textures.DrawTexture(CALVILIO_Constants.mailCheckBox, adj_drawrect(new Rect(AskLifeScroll_BarStrtPosX,  (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j
										, AskLifeScroll_BarWid, AskLifeScroll_BarHeight),new Rect(rect_AskLifeNamePos.x + CALVILIO_UIcommonFunc.ScaleX(155), (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j + PurchaseScroll_ProductNameGapFrmBar+ CALVILIO_UIcommonFunc.ScaleY(8),CALVILIO_UIcommonFunc.ScaleX(25),CALVILIO_UIcommonFunc.ScaleX(25)),0), false);								
								else
									pCalvilio_Textures.DrawTexture(CALVILIO_Constants.mailCheckMarkBox, adj_drawrect(new Rect(AskLifeScroll_BarStrtPosX,  (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j
										, AskLifeScroll_BarWid, AskLifeScroll_BarHeight),new Rect(rect_AskLifeNamePos.x + CALVILIO_UIcommonFunc.ScaleX(155), (tmpY) + (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) * j + PurchaseScroll_ProductNameGapFrmBar+ CALVILIO_UIcommonFunc.ScaleY(8),CALVILIO_UIcommonFunc.ScaleX(25),CALVILIO_UIcommonFunc.ScaleX(25)),0), false);
							}
						}
						// Pairs with BeginScrollView above and is reached only on the branch that
						// opened the view.
						GUI.EndScrollView();
					}else{
						// Fallback when fewer than two friends are known: a message centred around
						// scaled x 160, followed by the invite button.
						pCalvilio_Lable.DrawLable(new Rect((CALVILIO_UIcommonFunc.ScaleX(160)-(rect_purchaseProductDescp.width*0.5f)) , CALVILIO_UIcommonFunc.ScaleY (180), (rect_purchaseProductDescp.width), rect_purchaseProductDescp.height),CALVILIO_Constants.EmptyFriendList, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, Vector2.zero, Color.black);

						// The button is drawn before its caption and icon so that, in IMGUI call
						// order, those appear on top of it.
						But_MailBox_FBInvite.Draw_Button();
						// Placed from the button's original dimension; the font size comes from
						// StringFontSize applied to the caption length.
						pCalvilio_Lable.DrawLable(new Rect(But_MailBox_FBInvite.getOriginalDimension().x+ CALVILIO_UIcommonFunc.ScaleX (10), (But_MailBox_FBInvite.getOriginalDimension().y), (But_MailBox_FBInvite.getOriginalDimension().width), (But_MailBox_FBInvite.getOriginalDimension().height)),CALVILIO_Constants.Invite, CALVILIO_Constants.Font_alpha_echo,(int)StringFontSize(CALVILIO_Constants.Invite.Length), TextAnchor.MiddleCenter , false, Color.white, 1f, Color.black, Vector2.zero,Color.black);
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, new Rect (But_MailBox_FBInvite.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX (8), (But_MailBox_FBInvite.getOriginalDimension().y + CALVILIO_UIcommonFunc.ScaleY (10)), CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)),false);

						// The stored time is read as a float and cast to long, which drops any
						// fraction; an unset key yields 0.
						long tmp_fbInviteLastUpdateTime = (long)CALVILIO_Preference.getInstance()._Get(kFBInviteLastUpdateTime, 0f) ;
						// The badge shows once the stored minute plus dFBInviteTime has been
						// reached. E.g. a stored 1000 with an interval of 60 shows it from minute
						// 1060 on.
						if(tmp_fbInviteLastUpdateTime+CALVILIO_Constants.dFBInviteTime <= currentTimeMins()){
							pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect (But_MailBox_FBInvite.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX (130), (But_MailBox_FBInvite.getOriginalDimension().y - CALVILIO_UIcommonFunc.ScaleY (8)), CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)),20);
							pCalvilio_Lable.DrawLable (new Rect(But_MailBox_FBInvite.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX(132),(But_MailBox_FBInvite.getOriginalDimension().y - CALVILIO_UIcommonFunc.ScaleY (4)), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)),"+2", CALVILIO_Constants.Font_TitanOne,(int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter ,false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 22);
						}
					}
				}else{
					// Shown while isFbFriendListCompleted is false, using the whole mailbox rect.
					pCalvilio_Lable.DrawLable(rect_MailBoxWin, CALVILIO_Constants.Loading, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(17), TextAnchor.MiddleCenter ,false, Color.white, 1f, Color.black, Vector2.zero, Color.black);			
				}
			}else if(!pFacebook.isFBLoginSucess()){
				// Reached only when login has not succeeded; the mailbox animation state is not
				// tested on this path.
				pCalvilio_Lable.DrawLable(new Rect(rect_MailBoxWin.x+ CALVILIO_UIcommonFunc.ScaleX (53) , CALVILIO_UIcommonFunc.ScaleY (180), rect_purchaseProductDescp.width, rect_purchaseProductDescp.height),fbLogInTxt, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, true, Color.white, 1f, Color.black, Vector2.zero, Color.black);
				// The connect button is repositioned on every pass before drawing, so the current
				// dimension read below reflects these values.
				But_MailBox_FBConnect.setX(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(56));
				But_MailBox_FBConnect.setY(CALVILIO_UIcommonFunc.ScaleY(225));
				But_MailBox_FBConnect.Draw_Button();
				// A stored 0, which is also the default for an unset key, shows the login reward
				// badge.
				if(CALVILIO_Preference.getInstance()._Get(kFBLoginfirstTime, 0) == 0)
				{
					pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (130), (But_MailBox_FBConnect.getCurrentDimension ().y - CALVILIO_UIcommonFunc.ScaleY (8)), CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)),20);
					// The badge text is built from nFBLoginLife, so that constant alone sets the
					// number shown.
					pCalvilio_Lable.DrawLable (new Rect(But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX(130),(But_MailBox_FBConnect.getCurrentDimension ().y - CALVILIO_UIcommonFunc.ScaleY (4)), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)),"+" + CALVILIO_Constants.nFBLoginLife, CALVILIO_Constants.Font_TitanOne,(int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter ,false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 22);
				}


				// The caption length minus two is passed to StringFontSize, so the size differs
				// from what the plain length would give.
				pCalvilio_Lable.DrawLable(new Rect(But_MailBox_FBConnect.getCurrentDimension ().x+ CALVILIO_UIcommonFunc.ScaleX (10), (But_MailBox_FBConnect.getCurrentDimension().y), (But_MailBox_FBConnect.getCurrentDimension().width), (But_MailBox_FBConnect.getCurrentDimension().height)),CALVILIO_Constants.FbConnect, CALVILIO_Constants.Font_alpha_echo,(int)StringFontSize(CALVILIO_Constants.FbConnect.Length-2), TextAnchor.MiddleCenter , false, Color.white, 1f, Color.black, Vector2.zero,Color.black);
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (8), (But_MailBox_FBConnect.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY (10)), CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)),false);
			}
		}

		/// <summary>
		/// Same flow as AskLifeWindowDataSelection but over listSendLife and the send-life
		/// scroller, scroll state and rects; a change to one method's layout or conditions is not
		/// picked up by the other.
		/// </summary>
		public void SendLifeWindowDataSelection()
		{
			// Scrolling is frozen while bScrollAnim is set, matching the ask-life list.
			if (!bScrollAnim) {
						// The fling position is converted from screen units back to the unscaled
						// offset stored in SendLifeScroll_CurPos.y.
						if (pScroller_SendLifeScroll.computeFlingScroller ()) {// unscaling
							SendLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY (pScroller_SendLifeScroll.getFlingY ());
						}

						// Runs after the fling step, so an edge position replaces a fling position
						// set in the same pass.
						if (pScroller_SendLifeScroll.CalcEdgeEffect ()) {// unscaling
							SendLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY (pScroller_SendLifeScroll.getEdgeY ());
						}
			}

			// Screen-space offset used for every row placement and for culling below.
			float tmpY = CALVILIO_UIcommonFunc.ScaleY(SendLifeScroll_CurPos.y);

			// If login succeeded but the animation is unfinished, the panel stays empty for that
			// pass.
			if(pFacebook.isFBLoginSucess() && pAnim_MailBox.isAnimFinished()){
				if(isFbFriendListCompleted){
					// At least two entries in fbList are needed to show rows; otherwise the invite
					// screen appears.
					if(fbList != null && fbList.Count-1>0){
						// Empty content rect: the view clips and re-bases coordinates but does not
						// scroll, so rows are positioned from tmpY relative to the view's top.
						SendLifeScroll_beginScrollViewScrollPos = GUI.BeginScrollView(new Rect(ScrollViewRect_SendLifeScroll.x,ScrollViewRect_SendLifeScroll.y, ScrollViewRect_SendLifeScroll.width, ScrollViewRect_SendLifeScroll.height), SendLifeScroll_beginScrollViewScrollPos, new Rect());
						for(int j=0;j<listSendLife.Count;j++){	
							// Same culling window as the ask-life list. E.g. stride 40, tmpY 0,
							// height 200: rows 0 to 5 (tops 0 to 200) are drawn and row 6 at 240
							// is skipped.
							if (tmpY + ((SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j) >= 0 - ((SendLifeScroll_BarHeight + SendLifeScroll_BarGap)) &&
								tmpY + ((SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j) <= ScrollViewRect_SendLifeScroll.height) {

								pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBar, SendLifeScroll_BarStrtPosX, (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j, SendLifeScroll_BarWid, SendLifeScroll_BarHeight);
								// Short-circuit order keeps the lookup away from a null dictionary
								// or ID; any miss draws the default picture.
								if(userProfilePicDict==null||listSendLife[j].userID==null||(!userProfilePicDict.ContainsKey(listSendLife[j].userID)) ){
									pCalvilio_Textures.DrawTexture(CALVILIO_Constants.defaultFB, adj_drawrect(new Rect(SendLifeScroll_BarStrtPosX,  (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j
										, SendLifeScroll_BarWid, SendLifeScroll_BarHeight),new Rect(rect_SendLifeNamePos.x,  (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleX(32)),0), false);
								}
								else{
									// Square icon at the same offset as in the ask-life rows,
									// showing the loaded texture.
									GUI.DrawTexture(adj_drawrect(new Rect(SendLifeScroll_BarStrtPosX,  (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j
										, SendLifeScroll_BarWid, SendLifeScroll_BarHeight),new Rect(rect_SendLifeNamePos.x,  (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar+ CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleX(32)),0),userProfilePicDict[listSendLife[j].userID] );
								}

								// Frames the picture rect whether the loaded or the default image
								// was drawn.
								pCalvilio_Textures.drawBorder(adj_drawrect(new Rect(SendLifeScroll_BarStrtPosX,  (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j
									, SendLifeScroll_BarWid, SendLifeScroll_BarHeight),new Rect(rect_SendLifeNamePos.x,  (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar+ CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleX(32)),0),2f,Border_White);


								// The name comes from fbList by user ID when the ID is present in
								// UserFrndsInfo; otherwise "Player" is shown.
								if(pFacebook.UserFrndsInfo!= null && listSendLife[j].userID!=null && pFacebook.UserFrndsInfo.ContainsKey(listSendLife[j].userID)){
									pCalvilio_Lable.DrawLable(rect_SendLifeNamePos.x+CALVILIO_UIcommonFunc.ScaleX(20),(tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar +CALVILIO_UIcommonFunc.ScaleY(3), rect_SendLifeNamePos.width, rect_SendLifeNamePos.height,fbList[listSendLife[j].userID].userName, CALVILIO_Constants.Font_Nunito_Bold, fontSz_fbName, Color.yellow, TextAnchor.MiddleCenter);
								}else{
									pCalvilio_Lable.DrawLable(rect_SendLifeNamePos.x+CALVILIO_UIcommonFunc.ScaleX(20),(tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j+ PurchaseScroll_ProductNameGapFrmBar +CALVILIO_UIcommonFunc.ScaleY(3), rect_SendLifeNamePos.width, rect_SendLifeNamePos.height,"Player", CALVILIO_Constants.Font_Nunito_Bold, fontSz_fbName, Color.yellow, TextAnchor.MiddleCenter);
								}
								// bCheckbox false draws the empty box, true the ticked box, both
								// at the same rect.
								if(listSendLife.Count >= j && !listSendLife[j].bCheckbox)
									pCalvilio_Textures.DrawTexture(CALVILIO_Constants.mailCheckBox, adj_drawrect(new Rect(SendLifeScroll_BarStrtPosX,  (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j
										, SendLifeScroll_BarWid, SendLifeScroll_BarHeight),new Rect(rect_SendLifeNamePos.x + CALVILIO_UIcommonFunc.ScaleX(155), (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j + PurchaseScroll_ProductNameGapFrmBar+ CALVILIO_UIcommonFunc.ScaleY(8),CALVILIO_UIcommonFunc.ScaleX(25),CALVILIO_UIcommonFunc.ScaleX(25)),0), false);								
								else
									pCalvilio_Textures.DrawTexture(CALVILIO_Constants.mailCheckMarkBox, adj_drawrect(new Rect(SendLifeScroll_BarStrtPosX,  (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j
										, SendLifeScroll_BarWid, SendLifeScroll_BarHeight),new Rect(rect_SendLifeNamePos.x + CALVILIO_UIcommonFunc.ScaleX(155), (tmpY) + (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) * j + PurchaseScroll_ProductNameGapFrmBar+ CALVILIO_UIcommonFunc.ScaleY(8),CALVILIO_UIcommonFunc.ScaleX(25),CALVILIO_UIcommonFunc.ScaleX(25)),0), false);
							}
						}
						// Closes the scroll view opened on this branch.
						GUI.EndScrollView();
					}else{
						// Empty-list screen, matching the ask-life version in position, font and
						// button use.
						pCalvilio_Lable.DrawLable(new Rect((CALVILIO_UIcommonFunc.ScaleX(160)-(rect_purchaseProductDescp.width*0.5f)) , CALVILIO_UIcommonFunc.ScaleY (180), (rect_purchaseProductDescp.width), rect_purchaseProductDescp.height),CALVILIO_Constants.EmptyFriendList, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, Vector2.zero, Color.black);
						But_MailBox_FBInvite.Draw_Button();
						pCalvilio_Lable.DrawLable(new Rect(But_MailBox_FBInvite.getOriginalDimension().x+ CALVILIO_UIcommonFunc.ScaleX (10), (But_MailBox_FBInvite.getOriginalDimension().y), (But_MailBox_FBInvite.getOriginalDimension().width), (But_MailBox_FBInvite.getOriginalDimension().height)),CALVILIO_Constants.Invite, CALVILIO_Constants.Font_alpha_echo,(int)StringFontSize(CALVILIO_Constants.Invite.Length), TextAnchor.MiddleCenter , false, Color.white, 1f, Color.black, Vector2.zero,Color.black);
						pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, new Rect (But_MailBox_FBInvite.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX (8), (But_MailBox_FBInvite.getOriginalDimension().y + CALVILIO_UIcommonFunc.ScaleY (10)), CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)),false);

						// The float preference is truncated to a whole minute count; an unset key
						// yields 0.
						long tmp_fbInviteLastUpdateTime = (long)CALVILIO_Preference.getInstance()._Get(kFBInviteLastUpdateTime, 0f) ;
						// The badge appears once the stored minute plus dFBInviteTime is at or
						// before currentTimeMins().
						if(tmp_fbInviteLastUpdateTime+CALVILIO_Constants.dFBInviteTime <= currentTimeMins()){
							pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect (But_MailBox_FBInvite.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX (130), (But_MailBox_FBInvite.getOriginalDimension().y - CALVILIO_UIcommonFunc.ScaleY (8)), CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)),20);
							pCalvilio_Lable.DrawLable (new Rect(But_MailBox_FBInvite.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX(132),(But_MailBox_FBInvite.getOriginalDimension().y - CALVILIO_UIcommonFunc.ScaleY (4)), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)),"+2", CALVILIO_Constants.Font_TitanOne,(int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter ,false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 22);
						}
					}
				}else{
					// Loading text until isFbFriendListCompleted becomes true.
					pCalvilio_Lable.DrawLable(rect_MailBoxWin, CALVILIO_Constants.Loading, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(17), TextAnchor.MiddleCenter ,false, Color.white, 1f, Color.black, Vector2.zero, Color.black);			
				}
			}else if(!pFacebook.isFBLoginSucess()){
				// Connect prompt shown only while login has not succeeded.
				pCalvilio_Lable.DrawLable(new Rect(rect_MailBoxWin.x+ CALVILIO_UIcommonFunc.ScaleX (53) , CALVILIO_UIcommonFunc.ScaleY (180), rect_purchaseProductDescp.width, rect_purchaseProductDescp.height),fbLogInTxt, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, true, Color.white, 1f, Color.black, Vector2.zero, Color.black);
				// Repositioned before every draw, as in the ask-life version.
				But_MailBox_FBConnect.setX(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(56));
				But_MailBox_FBConnect.setY(CALVILIO_UIcommonFunc.ScaleY(225));
				But_MailBox_FBConnect.Draw_Button();
				// 0, also the default for an unset key, shows the login reward badge.
				if(CALVILIO_Preference.getInstance()._Get(kFBLoginfirstTime, 0) == 0)
				{
					// Here x comes from the current dimension and y from the original one, so the
					// badge y follows the button's original dimension rather than the setY value
					// above.
					pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (130), (But_MailBox_FBConnect.getOriginalDimension ().y - CALVILIO_UIcommonFunc.ScaleY (8)), CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)),20);
					pCalvilio_Lable.DrawLable (new Rect(But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX(130),(But_MailBox_FBConnect.getOriginalDimension ().y - CALVILIO_UIcommonFunc.ScaleY (4)), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)),"+" + CALVILIO_Constants.nFBLoginLife, CALVILIO_Constants.Font_TitanOne,(int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter ,false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 22);
				}
				// The caption mixes current x with original y, width and height; its font size
				// uses the caption length minus two.
				pCalvilio_Lable.DrawLable(new Rect(But_MailBox_FBConnect.getCurrentDimension ().x+ CALVILIO_UIcommonFunc.ScaleX (10), (But_MailBox_FBConnect.getOriginalDimension().y), (But_MailBox_FBConnect.getOriginalDimension().width), (But_MailBox_FBConnect.getOriginalDimension().height)),CALVILIO_Constants.FbConnect, CALVILIO_Constants.Font_alpha_echo,(int)StringFontSize(CALVILIO_Constants.FbConnect.Length-2), TextAnchor.MiddleCenter , false, Color.white, 1f, Color.black, Vector2.zero,Color.black);
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, new Rect (But_MailBox_FBConnect.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (8), (But_MailBox_FBConnect.getOriginalDimension().y + CALVILIO_UIcommonFunc.ScaleY (10)), CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)),false);
			}
	
		}
}
