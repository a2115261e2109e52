/*
 * Draws the mission popup's leaderboard panel of up to five rows using Unity immediate-mode GUI
 * calls, for either the Facebook friends list or the global list chosen by nMC_ScrollType.
 * GUI.DrawTexture only works during Unity's GUI pass, so the method must be called from there
 * every frame. Each row reads rank, name, score and picture from the selected scroll data list.
 * The row whose Id matches the player is drawn in yellow and has its Name overwritten in the
 * shared list. A player ranked outside the top five switches the panel to a gapped layout with a
 * dot marker before the fourth row. For friends, a list shorter than five sets bDrawInvite_Mission
 * and brings up an invite button with a timed reward badge. A player not logged in sees a connect
 * prompt instead.
 */
using System;
using System.Linq;
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    #region Facebook Global LeaderBoard
    /// <summary>
    /// Draws one frame of the leaderboard panel and keeps no state between frames except
    /// bDrawInvite_Mission and the Name overwrites made on the scroll data entries.
    /// </summary>
    public void Alt_GFBleaderBoardData ()
    {
        // Stays null when not logged in; the friends branch only reads it after confirming login,
        // and the global branch swaps in strDeviceID in that case.
        string strUserID = null;
        if (pFacebook.isFBLoginSucess()) {
            strUserID = pFacebook.getMEUserID ();
        }

        // Extra vertical spacing per row, multiplied by the row index in every y formula below;
        // each layout branch sets it again for each row before it is used.
        float dGap = 0;
        // Cleared on every call so the invite button only appears on frames where the friends loop
        // finds fewer than five entries.
        bDrawInvite_Mission = false;
        // Text colour shared by rank, name and score labels of the current row; reassigned at the
        // top of each drawn row.
        Color Name2_Color = Color.white;
        // Any scroll type other than the two cases below draws nothing.
        switch (nMC_ScrollType) {
        case eMC_ScrollType.eMC_FbFriends:
            // Without a login the connect prompt is drawn instead; with a login but a null friends
            // list, nothing is drawn at all.
            if (pFacebook.isFBLoginSucess ()) {
                if (pCALVILIO_ScrollData_MC_FbFriends != null) {
                    //Check whether the user is ranked below the top 5 to draw the dotted scroll view
                    bool bDrawScroll = false;
                    // The player's own rank is only checked when Mission_Friends has the player's
                    // id as a key. Rank must parse as an integer or int.Parse throws and the rest
                    // of the frame's drawing stops. For example, Rank "12" selects the gapped
                    // layout and Rank "4" keeps the even one.
                    if (pFacebook.Mission_Friends != null && pFacebook.Mission_Friends.ContainsKey (strUserID)) {
                        for (int i = 0; i < pCALVILIO_ScrollData_MC_FbFriends.Count; i++) {
                            if (pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Id.Equals (strUserID) && (int.Parse (pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank) > 5))
                                bDrawScroll = true;
                        }
                    }

                    // Always five slots. Slots past the end of the list draw nothing but raise the
                    // invite flag, so a three-entry list raises it twice and still shows the
                    // button once.
                    for (int i = 0; i < 5; i++) {
                        if (i < pCALVILIO_ScrollData_MC_FbFriends.Count) {
                            // Marks the player's row in yellow. It also overwrites that entry's
                            // Name in the shared data with CALVILIO_Constants.Me, so the real name
                            // is replaced for every later reader of this list.
                            if (pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Id.Equals (strUserID)) {
                                Name2_Color = Color.yellow;
                                pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name = CALVILIO_Constants.Me;
                            } else {
                                Name2_Color = Color.white;
                            }

                            // Gapped layout, used when the player sits below fifth place, so the
                            // fourth and fifth rows are set apart from the top three.
                            if (bDrawScroll) {
                                // Base gap for rows 0 to 2; row 3 gets 2.4 and row 4 gets 1.8,
                                // before ScaleY. Assuming bar height 40, gap 5 and no scaling, the
                                // step for rows 0 to 2 is 40+5+1+0.8 = 46.8, giving 0, 46.8 and
                                // 93.6. Row 3 lands at 3×48.4 = 145.2 and row 4 at 4×47.8 = 191.2.
                                dGap = CALVILIO_UIcommonFunc.ScaleY (0.8f);
                                // The dot marker's y is startY plus three bar heights plus
                                // ScaleY(8). It leaves out the gap and dGap terms, so its position
                                // relative to the rows depends on those values.
                                if (i == 3) {
                                    //Draw 3 DOTs
                                    pCalvilio_Textures.DrawTexture (CALVILIO_Constants._DotImg, new Rect (rect_menuLB_dot.x, menuLB_FBitems_startY + (menuLB_BarHeight * i) + CALVILIO_UIcommonFunc.ScaleY (8), rect_menuLB_dot.width, rect_menuLB_dot.height), false);
                                    dGap = CALVILIO_UIcommonFunc.ScaleY (2.4f);
                                } else if (i >= 3) {
                                    dGap = CALVILIO_UIcommonFunc.ScaleY (1.8f);
                                }

                                // Background bar for the row. Every later element in the row
                                // repeats this y formula and then adds its own offset from the
                                // template rect plus menuLB_DatasGapFrmBar.
                                GUI.DrawTexture (new Rect (menuLB_BarStrtPosX, menuLB_FBitems_startY + ((menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i), menuLB_BarWidth, menuLB_BarHeight), Drawrect_clr1);
                                // Row bounds that adj_drawrect receives together with each picture
                                // rect below.
                                Rect pic = new Rect (menuLB_BarStrtPosX, menuLB_FBitems_startY + ((menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i), menuLB_BarWidth, menuLB_BarHeight);
                                // In the friends list, pTexture is drawn as is, with no defaultFB
                                // fallback, unlike the global list.
                                GUI.DrawTexture (
                                    adj_drawrect (pic,
                                    new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_pic.width, rect_menuLB_pic.height), 0),
                                    pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).pTexture);
                                // Two-unit white border around the same rectangle the picture was
                                // just drawn into.
                                pCalvilio_Textures.drawBorder (adj_drawrect (pic, 
                                    new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_pic.width, rect_menuLB_pic.height), 0), 2, Border_White);

                                //Draw Rank BG for Top 3
                                if (i < 3) {
                                    // rankbg is indexed by row number, so it needs at least three
                                    // textures. The top three rank labels sit ScaleY(5) lower and
                                    // use the fixed name font size rather than getRankFontSize.
                                    GUI.DrawTexture (new Rect (rect_menuLB_IdxBG.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_IdxBG.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_IdxBG.width + CALVILIO_UIcommonFunc.ScaleX (5), rect_menuLB_IdxBG.height + CALVILIO_UIcommonFunc.ScaleY (5)), rankbg [i]);
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (5),
                                        rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                                } else if (pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length < 7) {
                                    // Ranks shorter than seven characters get a font size from
                                    // getRankFontSize based on the text length.
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, getRankFontSize ((pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length)), Name2_Color, TextAnchor.MiddleCenter);
                                } else {
                                    // Ranks of seven or more characters also take their font size
                                    // from getRankFontSize with the full length.
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x + CALVILIO_UIcommonFunc.ScaleX (0), menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, getRankFontSize ((pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length)), Name2_Color, TextAnchor.MiddleCenter);
                                }

                                // A null Name falls back to a position label, e.g. the third row
                                // (i = 2) shows "Player_3". In the friends list, the label height
                                // comes from rect_GameoverScroll_Name rather than
                                // rect_menuLB_Name.
                                if (pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name != null) {
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Name.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_Name.width, rect_GameoverScroll_Name.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                                } else {
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Name.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_Name.width, rect_GameoverScroll_Name.height), "Player_" + (i + 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                                }

                                // Score is passed straight to DrawLable with its own font size,
                                // fontSize_GameoverScrollScore.
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Score.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Score.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Score.width, rect_menuLB_Score.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, Name2_Color, TextAnchor.MiddleCenter);
                            } else {
                                // Even layout: every row gets the same ScaleY(1) extra, so the
                                // step is constant. Assuming bar height 40, gap 5 and no scaling,
                                // rows fall at 0, 47, 94, 141 and 188 below startY.
                                dGap = CALVILIO_UIcommonFunc.ScaleY (1);
                                // From here the row is drawn exactly as in the gapped branch; only
                                // dGap differs.
                                GUI.DrawTexture (new Rect (menuLB_BarStrtPosX, menuLB_FBitems_startY + ((menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i), menuLB_BarWidth, menuLB_BarHeight), Drawrect_clr1);
                                Rect pic = new Rect (menuLB_BarStrtPosX, menuLB_FBitems_startY + ((menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i), menuLB_BarWidth, menuLB_BarHeight);
                                GUI.DrawTexture (
                                    adj_drawrect (pic,
                                    new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_pic.width, rect_menuLB_pic.height), 0),
                                    pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).pTexture);
                                // Border drawn over the picture rectangle, as in the gapped
                                // branch.
                                pCalvilio_Textures.drawBorder (adj_drawrect (pic, 
                                    new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_pic.width, rect_menuLB_pic.height), 0), 2, Border_White);

                                //Draw Rank BG for Top 3
                                if (i < 3) {
                                    // Same top-three rank background and lowered rank text as the
                                    // gapped branch.
                                    GUI.DrawTexture (new Rect (rect_menuLB_IdxBG.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_IdxBG.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_IdxBG.width + CALVILIO_UIcommonFunc.ScaleX (5), rect_menuLB_IdxBG.height + CALVILIO_UIcommonFunc.ScaleY (5)), rankbg [i]);
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (5),
                                        rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                                } else if (pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length < 7) {
                                    // Same length-based rank font sizing as the gapped branch.
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, getRankFontSize ((pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length)), Name2_Color, TextAnchor.MiddleCenter);
                                } else {
                                    // Seven-character and longer ranks, sized by getRankFontSize
                                    // as above.
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x + CALVILIO_UIcommonFunc.ScaleX (0), menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, getRankFontSize ((pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Rank.Length)), Name2_Color, TextAnchor.MiddleCenter);
                                }

                                // Same Name null fallback to "Player_" plus the one-based row
                                // number.
                                if (pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name != null) {
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Name.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_Name.width, rect_GameoverScroll_Name.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Name, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                                } else {
                                    pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Name.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_Name.width, rect_GameoverScroll_Name.height), "Player_" + (i + 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                                }

                                // Score label for the even-layout row.
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Score.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Score.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Score.width, rect_menuLB_Score.height), pCALVILIO_ScrollData_MC_FbFriends.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, Name2_Color, TextAnchor.MiddleCenter);
                            }
                        } else {
                            // Set once for each empty slot; only whether it ends up true matters.
                            bDrawInvite_Mission = true;
                        }
                    }

                    //Button Invite in MC_ScrollType.eMC_FbFriends
                    if (bDrawInvite_Mission) {
                        // The button position is derived from how many entries the list holds, so
                        // it follows the last drawn row.
                        Rect FbInviteBtn = HS_Invitebtn_decide_rect (pCALVILIO_ScrollData_MC_FbFriends.Count);
                        // The button's geometry is written again on every call before Draw_Button,
                        // so any position stored elsewhere is replaced here each frame.
                        btnFBLeaderBoardInvite.setX (FbInviteBtn.x);
                        btnFBLeaderBoardInvite.setY (FbInviteBtn.y);
                        btnFBLeaderBoardInvite.setWidth (FbInviteBtn.width);
                        btnFBLeaderBoardInvite.setHeight (FbInviteBtn.height);
                        btnFBLeaderBoardInvite.Draw_Button ();

                        //Button Name
                        pCalvilio_Lable.DrawLable (new Rect (btnFBLeaderBoardInvite.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (10),
                            btnFBLeaderBoardInvite.getCurrentDimension ().y,
                            btnFBLeaderBoardInvite.getCurrentDimension ().width, btnFBLeaderBoardInvite.getCurrentDimension ().height),
                            CALVILIO_Constants.Invite, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize (CALVILIO_Constants.Invite.Length),
                            TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);

                        // The Facebook icon is placed ScaleX(8) and ScaleY(6) inside the button's
                        // current dimension and fitted through adj_drawrect against the button
                        // rect.
                        pCalvilio_Textures.DrawTexture (CALVILIO_Constants._FbIcon,
                            adj_drawrect (FbInviteBtn,
                            new Rect (btnFBLeaderBoardInvite.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (8),
                                btnFBLeaderBoardInvite.getCurrentDimension ().y + CALVILIO_UIcommonFunc.ScaleY (6),
                                CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)), 0), false);

                        //FB Invite Life Icon and it's +2 Count
                        if (pFacebook.isFBLoginSucess () && ((long)CALVILIO_Preference.getInstance ()._Get<float> (kFBInviteLastUpdateTime, 0) + CALVILIO_Constants.dFBInviteTime) <= ((long)currentTimeMins ())) {
                            // The reward badge shows only once the invite cooldown has passed. The
                            // stored float time is cast to long, dFBInviteTime is added, and the
                            // sum is compared with currentTimeMins(). For example, a stored 1000
                            // and a dFBInviteTime of 60 show the badge from 1060 on. With nothing
                            // stored, the default 0 shows it once the current value reaches
                            // dFBInviteTime.
                            pCalvilio_Textures.DrawTexture (CALVILIO_Constants._Life,
                                new Rect (btnFBLeaderBoardInvite.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (115),
                                    btnFBLeaderBoardInvite.getCurrentDimension ().y - CALVILIO_UIcommonFunc.ScaleY (8),
                                    CALVILIO_UIcommonFunc.ScaleX (30), CALVILIO_UIcommonFunc.ScaleY (30)), 24);

                            // The reward text is a fixed "+2" here, whatever reward the invite
                            // actually grants.
                            pCalvilio_Lable.DrawLable (new Rect (btnFBLeaderBoardInvite.getCurrentDimension ().x + CALVILIO_UIcommonFunc.ScaleX (115),
                                btnFBLeaderBoardInvite.getCurrentDimension ().y - CALVILIO_UIcommonFunc.ScaleY (4),
                                CALVILIO_UIcommonFunc.ScaleX (22), CALVILIO_UIcommonFunc.ScaleY (22)), "+" + "2", CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX (11),
                                TextAnchor.MiddleCenter, false, Color.yellow, 1.0f, Color.black, Vector2.zero, Color.black, 20);
                        }
                    }
                }
            } else {        //FB Log in required
                // Login prompt text, placed relative to rect_purchaseProductDescp at a fixed
                // scaled height of 220.
                pCalvilio_Lable.DrawLable (new Rect (rect_purchaseProductDescp.x + CALVILIO_UIcommonFunc.ScaleX (10), CALVILIO_UIcommonFunc.ScaleY (220),
                    rect_purchaseProductDescp.width, rect_purchaseProductDescp.height), fbLogInTxt,
                    CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX (12), TextAnchor.MiddleCenter, true, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);

                // The connect button's y is pinned to a scaled 270 on every call. The label drawn
                // after the badge sizes its font from FbConnect.Length minus 2.
                But_MailBox_FBConnect.setY(CALVILIO_UIcommonFunc.ScaleY(270));
                But_MailBox_FBConnect.Draw_Button();

                //Check for First Time
                if (CALVILIO_Preference.getInstance()._Get<int>(kFBLoginfirstTime, 0) == 0)
                {
                    // The first-time reward badge shows while kFBLoginfirstTime is still unset,
                    // because the default 0 passes the check, or while it is stored as 0.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life,
                            new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(130),
                                But_MailBox_FBConnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8),
                                CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30)), 20);

                    // The reward number comes from CALVILIO_Constants.nFBLoginLife, unlike the
                    // fixed "+2" on the invite badge.
                    pCalvilio_Lable.DrawLable(new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(130),
                                        But_MailBox_FBConnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(4),
                                        CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+" + CALVILIO_Constants.nFBLoginLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11),
                                        TextAnchor.MiddleCenter, false, Color.yellow, 1.0f, Color.black, Vector2.zero, Color.black, 22);
                }

                //FB Connect button
                pCalvilio_Lable.DrawLable(new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(10),
                    But_MailBox_FBConnect.getCurrentDimension().y,
                        But_MailBox_FBConnect.getCurrentDimension().width, But_MailBox_FBConnect.getCurrentDimension().height),
                        CALVILIO_Constants.FbConnect, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.FbConnect.Length - 2),
                        TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);

                // Facebook icon, 30 by 30 scaled units, placed inside the left edge of the connect
                // button.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon,
                        new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8),
                            But_MailBox_FBConnect.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(10),
                            CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30)), false);
            }
            // The friends case ends here; nothing below runs for it.
            break;
        case eMC_ScrollType.eMC_FbGlobal:
            // A null global list draws nothing, and no login prompt is shown in this case.
            if (pCALVILIO_ScrollData_MC_FbGlobal != null) {
                // The row to highlight is matched by Facebook id when logged in, and by
                // strDeviceID otherwise, so anonymous players can still find their own row.
                string strMyID = null;
                if (pFacebook.isFBLoginSucess ()) {
                    strMyID = strUserID;
                } else {
                    strMyID = strDeviceID;
                }
                // The same five slots as the friends list, but short lists just draw fewer rows
                // and no invite button is offered.
                for (int i = 0; i < 5; i++) {
                    if (i < pCALVILIO_ScrollData_MC_FbGlobal.Count) {
                        // As in the friends list, the matching entry is drawn in yellow and its
                        // Name in the shared list is replaced with CALVILIO_Constants.Me.
                        if (pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Id.Equals (strMyID)) {
                            Name2_Color = Color.yellow;
                            pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name = CALVILIO_Constants.Me;
                        } else {
                            Name2_Color = Color.white;
                        }
                        // The layout choice comes from the pFacebook flag rather than from parsing
                        // ranks. A false value selects the same gapped spacing and dot marker as
                        // the friends list.
                        if (pFacebook.bGlobalTop5inMission == false) {
                            // Same per-row gaps as the friends list: 0.8 for rows 0 to 2, 2.4 for
                            // row 3 and 1.8 for row 4.
                            dGap = CALVILIO_UIcommonFunc.ScaleY (0.8f);
                            if (i == 3) {
                                //Draw 3 DOTs
                                pCalvilio_Textures.DrawTexture (CALVILIO_Constants._DotImg, new Rect (rect_menuLB_dot.x, menuLB_FBitems_startY + (menuLB_BarHeight * i) + CALVILIO_UIcommonFunc.ScaleY (8), rect_menuLB_dot.width, rect_menuLB_dot.height), false);
                                dGap = CALVILIO_UIcommonFunc.ScaleY (2.4f);
                            } else if (i >= 3) {
                                dGap = CALVILIO_UIcommonFunc.ScaleY (1.8f);
                            }

                            GUI.DrawTexture (new Rect (menuLB_BarStrtPosX, menuLB_FBitems_startY + ((menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i), menuLB_BarWidth, menuLB_BarHeight), Drawrect_clr1);
                            Rect pic = new Rect (menuLB_BarStrtPosX, menuLB_FBitems_startY + ((menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i), menuLB_BarWidth, menuLB_BarHeight);
                            // Profile pictures and borders are drawn only when logged in.
                            // Device-id rows show rank, name and score over the bar with no
                            // picture.
                            if (pFacebook.isFBLoginSucess ()) {
                                // A missing downloaded picture is replaced by the defaultFB
                                // texture, so every logged-in row gets an image.
                                if (pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).pTexture == null) {
                                    pCalvilio_Textures.DrawTexture (CALVILIO_Constants.defaultFB,
                                        adj_drawrect (pic,
                                        new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_pic.width, rect_menuLB_pic.height), 0), false);
                                } else {
                                    GUI.DrawTexture (
                                        adj_drawrect (pic,
                                        new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_pic.width, rect_menuLB_pic.height), 0),
                                        pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).pTexture);
                                }
                                // Border is drawn whether the picture came from pTexture or from
                                // defaultFB.
                                pCalvilio_Textures.drawBorder (adj_drawrect (pic, 
                                    new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_pic.width, rect_menuLB_pic.height), 0), 2, Border_White);
                            }

                            //Draw Rank BG for Top 3
                            if (i < 3) {
                                // The top three global rows get the rankbg background and lowered
                                // rank text, as in the friends list.
                                GUI.DrawTexture (new Rect (rect_menuLB_IdxBG.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_IdxBG.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_IdxBG.width + CALVILIO_UIcommonFunc.ScaleX (5), rect_menuLB_IdxBG.height + CALVILIO_UIcommonFunc.ScaleY (5)), rankbg [i]);
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (5),
                                    rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                            } else if (pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length < 7) {
                                // Rank font sizing by text length, matching the friends list.
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, getRankFontSize ((pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length)), Name2_Color, TextAnchor.MiddleCenter);
                            } else {
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x + CALVILIO_UIcommonFunc.ScaleX (0), menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, getRankFontSize ((pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length)), Name2_Color, TextAnchor.MiddleCenter);
                            }

                            // Name fallback as in the friends list; in the global list the label
                            // height comes from rect_menuLB_Name.
                            if (pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name != null) {
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Name.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Name.width, rect_menuLB_Name.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                            } else {
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Name.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Name.width, rect_menuLB_Name.height), "Player_" + (i + 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                            }

                            // Score label for the gapped global row.
                            pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Score.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Score.y + menuLB_DatasGapFrmBar,
                                rect_menuLB_Score.width, rect_menuLB_Score.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, Name2_Color, TextAnchor.MiddleCenter);
                        } else {
                            // Even spacing for the global list when the flag is true, using the
                            // same constant step as the friends list.
                            dGap = CALVILIO_UIcommonFunc.ScaleY (1);
                            GUI.DrawTexture (new Rect (menuLB_BarStrtPosX, menuLB_FBitems_startY + ((menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i), menuLB_BarWidth, menuLB_BarHeight), Drawrect_clr1);
                            Rect pic = new Rect (menuLB_BarStrtPosX, menuLB_FBitems_startY + ((menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i), menuLB_BarWidth, menuLB_BarHeight);
                            // Same login-gated picture logic with the defaultFB fallback as the
                            // gapped branch.
                            if (pFacebook.isFBLoginSucess ()) {
                                if (pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).pTexture == null) {
                                    pCalvilio_Textures.DrawTexture (CALVILIO_Constants.defaultFB,
                                        adj_drawrect (pic,
                                        new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_pic.width, rect_menuLB_pic.height), 0), false);
                                } else {
                                    GUI.DrawTexture (
                                        adj_drawrect (pic,
                                        new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                        rect_menuLB_pic.width, rect_menuLB_pic.height), 0),
                                        pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).pTexture);
                                }
                                pCalvilio_Textures.drawBorder (adj_drawrect (pic, 
                                    new Rect (rect_menuLB_pic.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_pic.width, rect_menuLB_pic.height), 0), 2, Border_White);
                            }

                            //Draw Rank BG for Top 3
                            if (i < 3) {
                                // Top-three rank background and lowered rank text for the even
                                // layout.
                                GUI.DrawTexture (new Rect (rect_menuLB_IdxBG.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_IdxBG.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_IdxBG.width + CALVILIO_UIcommonFunc.ScaleX (5), rect_menuLB_IdxBG.height + CALVILIO_UIcommonFunc.ScaleY (5)), rankbg [i]);
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar + CALVILIO_UIcommonFunc.ScaleY (5),
                                    rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                            } else if (pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length < 7) {
                                // Length-based rank font sizing for the even layout.
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, getRankFontSize ((pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length)), Name2_Color, TextAnchor.MiddleCenter);
                            } else {
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Idx.x + CALVILIO_UIcommonFunc.ScaleX (0), menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Idx.width, rect_menuLB_Idx.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank + string.Empty, CALVILIO_Constants.Font_TTMasters, getRankFontSize ((pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Rank.Length)), Name2_Color, TextAnchor.MiddleCenter);
                            }

                            // Name or "Player_" fallback, with the height taken from
                            // rect_menuLB_Name.
                            if (pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name != null) {
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Name.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Name.width, rect_menuLB_Name.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Name, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                            } else {
                                pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Name.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                    rect_menuLB_Name.width, rect_menuLB_Name.height), "Player_" + (i + 1), CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Name2_Color, TextAnchor.MiddleCenter);
                            }

                            // Score label for the even-layout global row.
                            pCalvilio_Lable.DrawLable (new Rect (rect_menuLB_Score.x, menuLB_FBitems_startY + (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY (1) + dGap) * i + rect_menuLB_Score.y + menuLB_DatasGapFrmBar,
                                rect_menuLB_Score.width, rect_menuLB_Score.height), pCALVILIO_ScrollData_MC_FbGlobal.ElementAt (i).Score, CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, Name2_Color, TextAnchor.MiddleCenter);
                        }
                    }
                }
            }
            // The global case draws no invite button or login prompt, whatever the list size.
            break;
        }
    }
    #endregion
}
