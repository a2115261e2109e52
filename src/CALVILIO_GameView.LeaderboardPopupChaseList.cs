/*
 * Draws the five-row "chase" leaderboard of the game-over popup with Unity's immediate-mode GUI,
 * so it must run on each GUI pass for the rows to stay on screen. nGameoverScrollType picks the
 * list: 0 draws Facebook friends from pCALVILIO_ScrollData_GameOver_Fb and, when that list is
 * short, an invite button; 1 draws the global list pCALVILIO_ScrollData_GameOver_Topchase. Both
 * cases share one row layout built from the menuLB_* fields, with an optional compressed form that
 * puts a dot before row index 3 when the player sits outside the top rows. The method writes back
 * to shared state: it resets and may set bDrawInvite_Chase, and it renames the player's own entry
 * in the stored list. When the player is not logged in to Facebook, case 0 shows a login prompt
 * and connect button instead.
 */
using System;
using UnityEngine;
using System.Linq;
using Facebook.Unity;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    /// <summary>
    /// Takes no arguments and returns nothing. Everything it reads comes from fields of this
    /// partial class and from pFacebook, so those must be filled before the first GUI pass that
    /// reaches it. Any nGameoverScrollType other than 0 or 1 matches no case and draws nothing.
    /// </summary>
    public void Alt_GFBleaderboardChase()
    {

        // Per-row text colour, shared by the rank, name and score labels of a row. Each row that
        // is drawn sets it again, so one row's colour never carries over to the next.
        Color Text_Color = Color.white;

        // Stays null when not logged in. Case 0 only compares against it inside a logged-in check,
        // and case 1 swaps in strDeviceID in that state.
        string myMEUserID = null;

        // Login state is queried again at several later points rather than cached here, so each
        // check reflects pFacebook at the moment it is made.
        if (pFacebook.isFBLoginSucess())
        {
            myMEUserID = pFacebook.getMEUserID();
        }
        // Extra vertical spacing added to the per-row step. It is set again in each drawn row, so
        // this starting 0 is never used in a position formula.
        float y_gap = 0;
        // Cleared on every call so the invite button only appears in a pass where this call finds
        // the friends list short. Case 1 and unknown types leave it false.
        bDrawInvite_Chase = false;

        // 0 selects the friends board and 1 the global board.
        switch (nGameoverScrollType)
        {
            // Friends board. Rows are drawn only for a logged-in player; otherwise the else branch
            // draws the login prompt.
            case 0:
                if (pFacebook.isFBLoginSucess())
                {
                    // True when the player's own friends-list entry has a rank above 5. It
                    // switches the row layout to the compressed form with a dot before row index
                    // 3.
                    bool bMyRankFbOrder3 = false;
                    // The own-rank scan runs only when the friends dictionary exists and holds the
                    // player's id. myMEUserID is non-null here because this branch already
                    // required a login.
                    if (pFacebook.Chase_Friends != null && pFacebook.Chase_Friends.ContainsKey(myMEUserID))
                    {
                        // Scans the whole list, not only the five drawn rows, so the player's
                        // entry is found even when it is stored beyond index 4. ElementAt walks
                        // the sequence on each call unless the collection supports indexing.
                        for (int iput = 0; iput < pCALVILIO_ScrollData_GameOver_Fb.Count; iput++)
                        {
                            // Rank is a string, parsed as a base-10 integer. int.Parse throws a
                            // FormatException on a non-numeric rank and an ArgumentNullException
                            // on null, and that aborts the whole draw. Rank "6" sets the flag; "5"
                            // does not. The condition is evaluated for every entry, and nothing
                            // resets the flag once it is set.
                            if (pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Id.Equals(myMEUserID) && int.Parse(pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank) > 5)
                            {
                                bMyRankFbOrder3 = true;
                            }
                        }
                    }

                    // Exactly five row slots. When the list is shorter, the missing slots turn on
                    // the invite button instead of drawing rows.
                    for (int iput = 0; iput < 5; iput++)
                    {
                        // For example, with Count 3, indices 0–2 draw rows and indices 3 and 4
                        // fall to the else branch.
                        if (iput < pCALVILIO_ScrollData_GameOver_Fb.Count)
                        {
                            // The player's own row is recognised by id, not by position. Its Name
                            // is overwritten with CALVILIO_Constants.Me on the stored entry itself, so
                            // the label persists in later frames and in anything else that reads
                            // this list.
                            if (pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Id.Equals(myMEUserID))
                            {
                                pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Name = CALVILIO_Constants.Me;
                                // Yellow marks the player's own row. Every other row is drawn
                                // white.
                                Text_Color = Color.yellow;
                            }
                            else
                            {
                                Text_Color = Color.white;
                            }

                            // Compressed layout when the player is ranked below 5, otherwise the
                            // uniform layout in the else branch. The two branches draw the same
                            // pieces and differ only in y_gap and the dot.
                            if (bMyRankFbOrder3)
                            {
                                // Default gap for rows 0–2 in the compressed layout. Rows 3 and 4
                                // overwrite it just below.
                                y_gap = CALVILIO_UIcommonFunc.ScaleY(0.8f);

                                // The dot is drawn only once, at index 3. Its y uses
                                // menuLB_BarHeight * iput plus ScaleY(8f) and leaves out BarGap
                                // and y_gap, so it does not move when those spacings change.
                                if (iput == 3)
                                {
                                    //DOT draw
                                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._DotImg, new Rect(rect_menuLB_dot.x,
                                        menuLB_FBitems_startY + menuLB_BarHeight * iput + CALVILIO_UIcommonFunc.ScaleY(8f),
                                        rect_menuLB_dot.width, rect_menuLB_dot.height));
                                    // Because y_gap is multiplied by the row index, it shifts the
                                    // whole row instead of adding a fixed gap. With bar height
                                    // plus gap 45 and ScaleY(1f)=1, row 2 sits at (46+0.8)*2=93.6
                                    // and row 3 at (46+2.4)*3=145.2. That is a jump of 51.6 where
                                    // the dot goes.
                                    y_gap = CALVILIO_UIcommonFunc.ScaleY(2.4f);
                                }
                                else if (iput >= 3)
                                {
                                    // Reached only for index 4. With the same numbers, row 4 is at
                                    // (46+1.8)*4=191.2, which is 46 below row 3. So the extra
                                    // space opens only between rows 2 and 3.
                                    y_gap = CALVILIO_UIcommonFunc.ScaleY(1.8f);
                                }


                                // Row background bar, filled with the Drawrect_clr1 texture. Its y
                                // formula, startY + (BarHeight + BarGap + ScaleY(1) + y_gap) *
                                // iput, is repeated in every piece of the row. A change to the
                                // spacing has to be made in all of them.
                                GUI.DrawTexture(new Rect(menuLB_BarStrtPosX,
                                        menuLB_FBitems_startY +
                                        (menuLB_BarHeight + menuLB_BarGap +
                                         CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput,
                                        menuLB_BarWidth, menuLB_BarHeight),
                                    Drawrect_clr1);

                                // Same rectangle as the bar. It is passed to adj_drawrect together
                                // with each picture rectangle, which places the picture relative
                                // to the bar.
                                Rect Tmp_Rect = new Rect(menuLB_BarStrtPosX,
                                       menuLB_FBitems_startY +
                                       (menuLB_BarHeight + menuLB_BarGap +
                                        CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput,
                                       menuLB_BarWidth, menuLB_BarHeight);


                                // Draws the entry's pTexture inside the adjusted picture
                                // rectangle. Unlike case 1, this branch has no fallback image when
                                // pTexture is null.
                                GUI.DrawTexture(
                                    adj_drawrect(Tmp_Rect, new Rect(rect_menuLB_pic.x, menuLB_FBitems_startY +
                                                                                       (menuLB_BarHeight +
                                                                                        menuLB_BarGap +
                                                                                        CALVILIO_UIcommonFunc.ScaleY(
                                                                                            1f) + y_gap) *
                                                                                       iput +
                                                                                       rect_menuLB_pic.y +
                                                                                       menuLB_DatasGapFrmBar,
                                        rect_menuLB_pic.width, rect_menuLB_pic.height), 0),
                                    pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).pTexture);
                                // Frames the same adjusted rectangle as the picture with a white
                                // border of width 2. The rectangle expression must stay identical
                                // to the picture's, or the border will drift off the image.
                                pCalvilio_Textures.drawBorder(
                                    adj_drawrect(Tmp_Rect, new Rect(rect_menuLB_pic.x, menuLB_FBitems_startY +
                                                                                       (menuLB_BarHeight +
                                                                                        menuLB_BarGap +
                                                                                        CALVILIO_UIcommonFunc.ScaleY(
                                                                                            1f) + y_gap) *
                                                                                       iput + rect_menuLB_pic.y +
                                                                                       menuLB_DatasGapFrmBar,
                                        rect_menuLB_pic.width, rect_menuLB_pic.height), 0)
                                    , 2, Border_White);


                                // Rows 0–2 get a rank background from rankbg indexed by row, so
                                // rankbg needs at least three entries. Those badges are
                                // ScaleX(5)/ScaleY(5) larger than rect_menuLB_IdxBG.
                                if (iput < 3)
                                {
                                    // The background is drawn before the rank label, so the label
                                    // ends up on top of it.
                                    GUI.DrawTexture(new Rect(rect_menuLB_IdxBG.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_IdxBG.y + menuLB_DatasGapFrmBar,
                                            rect_menuLB_IdxBG.width + CALVILIO_UIcommonFunc.ScaleX(5f),
                                            rect_menuLB_IdxBG.height + CALVILIO_UIcommonFunc.ScaleY(5f)),
                                        rankbg[iput]);
                                    // Top-three rank labels are moved down by ScaleY(5f) to sit
                                    // inside the enlarged badge and use the name font size.
                                    // Appending string.Empty turns a null Rank into "".
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Idx.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Idx.y + menuLB_DatasGapFrmBar +
                                            CALVILIO_UIcommonFunc.ScaleY(5f), rect_menuLB_Idx.width,
                                            rect_menuLB_Idx.height),
                                        pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank + string.Empty,
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }
                                else
                                {
                                    // Rows 3–4 size the rank text from its length through
                                    // getRankFontSize. The two calls differ only in adding
                                    // ScaleX(0f) to x, so ranks of 7 or more characters currently
                                    // land in the same place. Rank.Length throws if Rank is null
                                    // here.
                                    if (pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank.Length < 7)
                                        pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Idx.x,
                                                menuLB_FBitems_startY +
                                                (menuLB_BarHeight + menuLB_BarGap +
                                                 CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                                rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                                rect_menuLB_Idx.width,
                                                rect_menuLB_Idx.height),
                                            pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank + string.Empty,
                                            CALVILIO_Constants.Font_TTMasters,
                                            (int)getRankFontSize(pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank.Length),
                                            Text_Color,
                                            TextAnchor.MiddleCenter);
                                    else
                                        pCalvilio_Lable.DrawLable(
                                            new Rect(rect_menuLB_Idx.x + CALVILIO_UIcommonFunc.ScaleX(0f),
                                                menuLB_FBitems_startY +
                                                (menuLB_BarHeight + menuLB_BarGap +
                                                 CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                                rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                                rect_menuLB_Idx.width,
                                                rect_menuLB_Idx.height),
                                            pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank + string.Empty,
                                            CALVILIO_Constants.Font_TTMasters,
                                            (int)getRankFontSize(pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank.Length),
                                            Text_Color,
                                            TextAnchor.MiddleCenter);
                                }

                                // A null Name falls back to a position-based placeholder. The
                                // player's own row never reaches the fallback, because its Name
                                // was just set to CALVILIO_Constants.Me.
                                if (pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Name != null)
                                {
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Name.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Name.y + menuLB_DatasGapFrmBar, rect_menuLB_Name.width,
                                            rect_GameoverScroll_Name.height),
                                        pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Name,
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }
                                else
                                {
                                    // The placeholder numbers rows from 1. Index 3 shows
                                    // "Player_4", whatever the entry's actual rank.
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Name.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Name.y + menuLB_DatasGapFrmBar, rect_menuLB_Name.width,
                                            rect_GameoverScroll_Name.height),
                                        "Player_" + (iput + 1),
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }


                                // Score is passed to the label as it is stored, with its own font
                                // size fontSize_GameoverScrollScore.
                                pCalvilio_Lable.DrawLable(
                                    new Rect(rect_menuLB_Score.x,
                                        menuLB_FBitems_startY +
                                        (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY(1f) +
                                         y_gap) *
                                        iput +
                                        rect_menuLB_Score.y + menuLB_DatasGapFrmBar, rect_menuLB_Score.width,
                                        rect_menuLB_Score.height),
                                    pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Score,
                                    CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, Text_Color,
                                    TextAnchor.MiddleCenter);
                            }
                            else
                            {
                                // Uniform layout: each row steps by BarHeight + BarGap +
                                // 2*ScaleY(1), with no dot. For example, with bar height plus gap
                                // 45 and ScaleY(1f)=1, rows sit at 0, 47, 94, 141 and 188 below
                                // menuLB_FBitems_startY.
                                y_gap = CALVILIO_UIcommonFunc.ScaleY(1f);
                                // Row bar for the uniform layout. Its y formula matches the
                                // compressed branch except for the fixed y_gap.
                                GUI.DrawTexture(new Rect(menuLB_BarStrtPosX,
                                        menuLB_FBitems_startY +
                                        (menuLB_BarHeight + menuLB_BarGap +
                                         CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput,
                                        menuLB_BarWidth, menuLB_BarHeight),
                                    Drawrect_clr1);

                                Rect Tmp_Rect = new Rect(menuLB_BarStrtPosX,
                                    menuLB_FBitems_startY +
                                    (menuLB_BarHeight + menuLB_BarGap +
                                     CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput,
                                    menuLB_BarWidth, menuLB_BarHeight);


                                // Picture of the entry, placed relative to the bar by
                                // adj_drawrect. As in the compressed branch, a null pTexture gets
                                // no substitute image here.
                                GUI.DrawTexture(
                                    adj_drawrect(
                                        Tmp_Rect, new Rect(
                                            rect_menuLB_pic.x,
                                            menuLB_FBitems_startY + (menuLB_BarHeight +
                                                                     menuLB_BarGap +
                                                                     CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) *
                                            iput +
                                            rect_menuLB_pic.y + menuLB_DatasGapFrmBar, rect_menuLB_pic.width,
                                            rect_menuLB_pic.height), 0),
                                    pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).pTexture);
                                pCalvilio_Textures.drawBorder(
                                    adj_drawrect(Tmp_Rect, new Rect(
                                            rect_menuLB_pic.x,
                                            menuLB_FBitems_startY + (menuLB_BarHeight +
                                                                     menuLB_BarGap +
                                                                     CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) *
                                            iput +
                                            rect_menuLB_pic.y + menuLB_DatasGapFrmBar, rect_menuLB_pic.width,
                                            rect_menuLB_pic.height), 0)
                                    , 2, Border_White);


                                // Only the first three positions get a rankbg badge, chosen by row
                                // index and not by the entry's rank value.
                                if (iput < 3)
                                {
                                    GUI.DrawTexture(new Rect(rect_menuLB_IdxBG.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_IdxBG.y + menuLB_DatasGapFrmBar,
                                            rect_menuLB_IdxBG.width + CALVILIO_UIcommonFunc.ScaleX(5f),
                                            rect_menuLB_IdxBG.height + CALVILIO_UIcommonFunc.ScaleY(5f)),
                                        rankbg[iput]);
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Idx.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Idx.y + menuLB_DatasGapFrmBar +
                                            CALVILIO_UIcommonFunc.ScaleY(5f), rect_menuLB_Idx.width,
                                            rect_menuLB_Idx.height),
                                        pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank + string.Empty,
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }
                                else
                                {
                                    // Long ranks go through getRankFontSize(Rank.Length). The
                                    // character count drives the font size, so a shorter rank
                                    // string yields a different size from a longer one.
                                    if (pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank.Length < 7)
                                        pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Idx.x,
                                                menuLB_FBitems_startY +
                                                (menuLB_BarHeight + menuLB_BarGap +
                                                 CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                                rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                                rect_menuLB_Idx.width,
                                                rect_menuLB_Idx.height),
                                            pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank + string.Empty,
                                            CALVILIO_Constants.Font_TTMasters,
                                            (int)getRankFontSize(pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank.Length),
                                            Text_Color,
                                            TextAnchor.MiddleCenter);
                                    else
                                        pCalvilio_Lable.DrawLable(
                                            new Rect(rect_menuLB_Idx.x + CALVILIO_UIcommonFunc.ScaleX(0f),
                                                menuLB_FBitems_startY +
                                                (menuLB_BarHeight + menuLB_BarGap +
                                                 CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                                rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                                rect_menuLB_Idx.width,
                                                rect_menuLB_Idx.height),
                                            pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank + string.Empty,
                                            CALVILIO_Constants.Font_TTMasters,
                                            (int)getRankFontSize(pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Rank.Length),
                                            Text_Color,
                                            TextAnchor.MiddleCenter);
                                }

                                // Same Name-or-placeholder rule as the compressed branch. Note
                                // that both friends-board branches use
                                // rect_GameoverScroll_Name.height for the label height.
                                if (pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Name != null)
                                {
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Name.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Name.y + menuLB_DatasGapFrmBar, rect_menuLB_Name.width,
                                            rect_GameoverScroll_Name.height),
                                        pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Name,
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }
                                else
                                {
                                    // Placeholder text for unnamed friends, numbered by row index
                                    // plus one.
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Name.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Name.y + menuLB_DatasGapFrmBar, rect_menuLB_Name.width,
                                            rect_GameoverScroll_Name.height),
                                        "Player_" + (iput + 1),
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }


                                // Last piece of a uniform-layout row. The score label shares the
                                // row's y formula plus rect_menuLB_Score.y and
                                // menuLB_DatasGapFrmBar.
                                pCalvilio_Lable.DrawLable(
                                    new Rect(rect_menuLB_Score.x,
                                        menuLB_FBitems_startY +
                                        (menuLB_BarHeight + menuLB_BarGap + CALVILIO_UIcommonFunc.ScaleY(1f) +
                                         y_gap) *
                                        iput +
                                        rect_menuLB_Score.y + menuLB_DatasGapFrmBar, rect_menuLB_Score.width,
                                        rect_menuLB_Score.height),
                                    pCALVILIO_ScrollData_GameOver_Fb.ElementAt(iput).Score,
                                    CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, Text_Color,
                                    TextAnchor.MiddleCenter);
                            }
                        }
                        else
                        {
                            // Set on every missing slot, so with Count 0 all five iterations set
                            // it and no row is drawn. It stays set for the rest of this call.
                            bDrawInvite_Chase = true;
                        }
                    }


                    // Drawn after the rows, so the invite button and its badge appear on top of
                    // any row graphics drawn in the same area.
                    if (bDrawInvite_Chase)
                    {
                        // Count is passed in, so the button's placement can depend on how many
                        // rows were drawn.
                        Rect Tmp_Rect = HS_Invitebtn_decide_rect(pCALVILIO_ScrollData_GameOver_Fb.Count);

                        // The shared button object is moved and resized on each pass before
                        // Draw_Button, so its stored dimensions always match this popup at draw
                        // time.
                        btnFBLeaderBoardInvite.setX(Tmp_Rect.x);
                        btnFBLeaderBoardInvite.setY(Tmp_Rect.y);
                        btnFBLeaderBoardInvite.setWidth(Tmp_Rect.width);
                        btnFBLeaderBoardInvite.setHeight(Tmp_Rect.height);
                        // Text and icon are drawn after the button, so they sit on top of it. The
                        // later getCurrentDimension reads return the size and position just set.
                        btnFBLeaderBoardInvite.Draw_Button();
                        // Caption is shifted right by ScaleX(10), and its font size comes from
                        // StringFontSize of the caption's length.
                        pCalvilio_Lable.DrawLable(new Rect(btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(10),
                            btnFBLeaderBoardInvite.getCurrentDimension().y,
                            btnFBLeaderBoardInvite.getCurrentDimension().width,
                            btnFBLeaderBoardInvite.getCurrentDimension().height), CALVILIO_Constants.Invite,
                            CALVILIO_Constants.Font_alpha_echo,
                            (int)StringFontSize(CALVILIO_Constants.Invite.Length),
                            TextAnchor.MiddleCenter, false, Color.white);
                        // The Facebook icon goes at the button's left edge, offset by 8 scaled
                        // units and sized 30×30 scaled units, then adjusted against Tmp_Rect like
                        // the row pictures.
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(Tmp_Rect, new Rect(btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8),
                            btnFBLeaderBoardInvite.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(8),
                            CALVILIO_UIcommonFunc.ScaleX(30f),
                            CALVILIO_UIcommonFunc.ScaleY(30f)), 0)
                            , false);

                        // The reward badge shows once the saved invite time plus
                        // CALVILIO_Constants.dFBInviteTime is at or before currentTimeMins(). The
                        // time is stored as a float with a default of 0 and truncated to long.
                        // With a saved 1000 and a wait of 60, it appears from 1060 on. A
                        // never-saved time (0) shows it right away.
                        if (pFacebook.isFBLoginSucess() && (long)CALVILIO_Preference.getInstance()._Get(kFBInviteLastUpdateTime, 0f) + CALVILIO_Constants.dFBInviteTime <= (long)currentTimeMins())
                        {
                            // The life icon sits ScaleX(115) right of the button and ScaleY(8)
                            // above it. The 24 passed here differs from the 20 used for the login
                            // badge below.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(115),
                            btnFBLeaderBoardInvite.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8),
                            CALVILIO_UIcommonFunc.ScaleX(30f),
                            CALVILIO_UIcommonFunc.ScaleY(30f)), 24);
                            // The "+2" text is centred over the life icon, 4 scaled units lower
                            // than the icon's top, in yellow with a black outline.
                            pCalvilio_Lable.DrawLable(new Rect(btnFBLeaderBoardInvite.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(115),
                        btnFBLeaderBoardInvite.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(4),
                        CALVILIO_UIcommonFunc.ScaleX(22f),
                        CALVILIO_UIcommonFunc.ScaleY(22f)), "+2",
                        CALVILIO_Constants.Font_TitanOne,
                        (int)CALVILIO_UIcommonFunc.ScaleX(11f),
                        TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black,
                        Vector2.zero, Color.black, 20f);
                        }
                    }
                }
                else
                {
                    // Not-logged-in view: the login prompt fbLogInTxt at a fixed scaled y of 220,
                    // with the last boolean argument set to true, unlike the other labels here.
                    pCalvilio_Lable.DrawLable(new Rect(rect_purchaseProductDescp.x + CALVILIO_UIcommonFunc.ScaleX(10),
                        CALVILIO_UIcommonFunc.ScaleY(220f),
                        rect_purchaseProductDescp.width,
                        rect_purchaseProductDescp.height),
                        fbLogInTxt, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(12),
                        TextAnchor.MiddleCenter, true, Color.white);

                    // Only y is set here. The button's x, width and height come from wherever else
                    // it is configured, and its current dimensions then drive the icon and label
                    // positions below.
                    But_MailBox_FBConnect.setY(CALVILIO_UIcommonFunc.ScaleY(270f));
                    But_MailBox_FBConnect.Draw_Button();
                    // A stored kFBLoginfirstTime of 0, which is also the default when nothing is
                    // saved, shows the reward badge. Any other stored value hides it.
                    if (CALVILIO_Preference.getInstance()._Get(kFBLoginfirstTime, 0) == 0)
                    {
                        // Badge icon placed ScaleX(130) right of the connect button's x and
                        // ScaleY(8) above its top.
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(130),
                        But_MailBox_FBConnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8),
                        CALVILIO_UIcommonFunc.ScaleX(30f),
                        CALVILIO_UIcommonFunc.ScaleY(30f)), 20);
                        // The amount comes from CALVILIO_Constants.nFBLoginLife, so the badge follows
                        // that constant. The invite badge above is the fixed text "+2" instead.
                        pCalvilio_Lable.DrawLable(new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(130),
                        But_MailBox_FBConnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(4),
                        CALVILIO_UIcommonFunc.ScaleX(22f),
                        CALVILIO_UIcommonFunc.ScaleY(22f)), "+" + CALVILIO_Constants.nFBLoginLife,
                        CALVILIO_Constants.Font_TitanOne,
                        (int)CALVILIO_UIcommonFunc.ScaleX(11f),
                        TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black,
                        Vector2.zero, Color.black, 22f);
                    }



                    // The connect caption is sized by StringFontSize of its length minus 2, so it
                    // gets the font size of a string two characters shorter than the invite
                    // caption rule would give.
                    pCalvilio_Lable.DrawLable(new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(10),
                        But_MailBox_FBConnect.getCurrentDimension().y,
                        But_MailBox_FBConnect.getCurrentDimension().width,
                        But_MailBox_FBConnect.getCurrentDimension().height), CALVILIO_Constants.FbConnect,
                        CALVILIO_Constants.Font_alpha_echo,
                        (int)StringFontSize(CALVILIO_Constants.FbConnect.Length - 2),
                        TextAnchor.MiddleCenter, false, Color.white);
                    // Unlike the invite icon, this rectangle is used directly, without
                    // adj_drawrect. It is offset ScaleY(10) down instead of 8.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, new Rect(But_MailBox_FBConnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8),
                        But_MailBox_FBConnect.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(10),
                        CALVILIO_UIcommonFunc.ScaleX(30f),
                        CALVILIO_UIcommonFunc.ScaleY(30f)), false);
                }
                // The friends board never falls through into the global board.
                break;
            // Global board. Rows use the same layout rules as the friends board, but the
            // compressed layout is chosen by pFacebook.bGlobalTop5inChase, and there is no invite
            // button.
            case 1:

                // A null global list draws nothing at all for this board, and no placeholder is
                // shown.
                if (pCALVILIO_ScrollData_GameOver_Topchase != null)
                {
                    // The player is identified by Facebook id when logged in and by strDeviceID
                    // otherwise, so the "Me" row also works for players without a login.
                    string ID_to_compare = null;


                    if (pFacebook.isFBLoginSucess())
                    {
                        ID_to_compare = myMEUserID;
                    }
                    else
                    {
                        // strDeviceID is assumed to match the Id stored for this device's entries
                        // in the global list.
                        ID_to_compare = strDeviceID;
                    }

                    // Five slots, but unlike case 0 a short list just leaves the missing slots
                    // empty.
                    for (int iput = 0; iput < 5; iput++)
                    {
                        // Indices at or beyond Count are skipped silently.
                        if (iput < pCALVILIO_ScrollData_GameOver_Topchase.Count)
                        {
                            // As in the friends list, a match overwrites the stored entry's Name
                            // with CALVILIO_Constants.Me.
                            if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Id.Equals(ID_to_compare))
                            {
                                pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Name = CALVILIO_Constants.Me;
                                // Same yellow highlight as the friends board for the row matching
                                // ID_to_compare.
                                Text_Color = Color.yellow;
                            }
                            else
                            {
                                Text_Color = Color.white;
                            }

                            // When the player is not in the global top five, the compressed layout
                            // with the dot is used, and the uniform one otherwise. Unlike case 0,
                            // this board takes the decision from pFacebook rather than scanning
                            // ranks.
                            if (!pFacebook.bGlobalTop5inChase)
                            {
                                // Rows 0–2 use ScaleY(0.8f) in the compressed global layout.
                                // Because y_gap is multiplied by iput, changing these constants
                                // moves the later rows by larger amounts.
                                y_gap = CALVILIO_UIcommonFunc.ScaleY(0.8f);

                                if (iput == 3)
                                {
                                    //DOT draw
                                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._DotImg, new Rect(rect_menuLB_dot.x,
                                        menuLB_FBitems_startY + menuLB_BarHeight * iput + CALVILIO_UIcommonFunc.ScaleY(8f),
                                        rect_menuLB_dot.width, rect_menuLB_dot.height));
                                    // Larger gap at index 3 opens the space where the dot was just
                                    // drawn. It uses the same 2.4 and 1.8 constants as the friends
                                    // board, so both boards line up.
                                    y_gap = CALVILIO_UIcommonFunc.ScaleY(2.4f);
                                }
                                else if (iput >= 3)
                                {
                                    // Only index 4 reaches this, and its smaller gap keeps rows 3
                                    // and 4 one normal step apart.
                                    y_gap = CALVILIO_UIcommonFunc.ScaleY(1.8f);
                                }


                                // Row bar. Its y formula has to stay identical to the picture,
                                // badge, name and score rectangles below.
                                GUI.DrawTexture(new Rect(menuLB_BarStrtPosX,
                                        menuLB_FBitems_startY +
                                        (menuLB_BarHeight + menuLB_BarGap +
                                         CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput,
                                        menuLB_BarWidth, menuLB_BarHeight),
                                    Drawrect_clr1);

                                Rect Tmp_Rect = new Rect(menuLB_BarStrtPosX,
                                       menuLB_FBitems_startY +
                                       (menuLB_BarHeight + menuLB_BarGap +
                                        CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput,
                                       menuLB_BarWidth, menuLB_BarHeight);

                                // Pictures and their borders are drawn only for logged-in players.
                                // Without a login the picture slot in each row stays blank.
                                if (pFacebook.isFBLoginSucess())
                                {
                                    // Entries whose picture has not loaded get
                                    // CALVILIO_Constants.defaultFB in its place, so the border still
                                    // frames an image.
                                    if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).pTexture == null)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants.defaultFB, adj_drawrect(Tmp_Rect, new Rect(rect_menuLB_pic.x, menuLB_FBitems_startY +
                                                                                                                    (menuLB_BarHeight +
                                                                                                                     menuLB_BarGap +
                                                                                                                     CALVILIO_UIcommonFunc.ScaleY(
                                                                                                                         1f) +
                                                                                                                     y_gap) *
                                                                                                                    iput +
                                                                                                                    rect_menuLB_pic.y +
                                                                                                                    menuLB_DatasGapFrmBar,
                                            rect_menuLB_pic.width, rect_menuLB_pic.height), 0));
                                    }
                                    else
                                    {
                                        // A loaded picture is drawn with GUI.DrawTexture, while
                                        // the fallback above goes through
                                        // pCalvilio_Textures.DrawTexture. Both use the same
                                        // adjusted rectangle.
                                        GUI.DrawTexture(adj_drawrect(Tmp_Rect, new Rect(rect_menuLB_pic.x, menuLB_FBitems_startY +
                                                                                                           (menuLB_BarHeight +
                                                                                                            menuLB_BarGap +
                                                                                                            CALVILIO_UIcommonFunc.ScaleY(
                                                                                                                1f) +
                                                                                                            y_gap) *
                                                                                                           iput +
                                                                                                           rect_menuLB_pic.y +
                                                                                                           menuLB_DatasGapFrmBar,
                                            rect_menuLB_pic.width, rect_menuLB_pic.height), 0),
                                            pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).pTexture);
                                    }

                                    // The border is drawn after whichever picture was used, so it
                                    // frames the fallback image as well.
                                    pCalvilio_Textures.drawBorder(
                                        adj_drawrect(Tmp_Rect, new Rect(rect_menuLB_pic.x, menuLB_FBitems_startY +
                                                                                           (menuLB_BarHeight +
                                                                                            menuLB_BarGap +
                                                                                            CALVILIO_UIcommonFunc.ScaleY(
                                                                                                1f) + y_gap) *
                                                                                           iput + rect_menuLB_pic.y +
                                                                                           menuLB_DatasGapFrmBar,
                                            rect_menuLB_pic.width, rect_menuLB_pic.height), 0)
                                        , 2, Border_White);
                                }

                                // Top-three badge, chosen by row index, the same as on the friends
                                // board.
                                if (iput < 3)
                                {
                                    GUI.DrawTexture(new Rect(rect_menuLB_IdxBG.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_IdxBG.y + menuLB_DatasGapFrmBar,
                                            rect_menuLB_IdxBG.width + CALVILIO_UIcommonFunc.ScaleX(5f),
                                            rect_menuLB_IdxBG.height + CALVILIO_UIcommonFunc.ScaleY(5f)),
                                        rankbg[iput]);
                                    // Top-three rank label, shifted ScaleY(5f) down into the badge
                                    // and drawn at the name font size. A null Rank shows as empty.
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Idx.x, menuLB_FBitems_startY +
                                                                                     (menuLB_BarHeight +
                                                                                      menuLB_BarGap +
                                                                                      CALVILIO_UIcommonFunc.ScaleY(
                                                                                          1f) + y_gap) *
                                                                                     iput +
                                                                                     rect_menuLB_Idx.y +
                                                                                     menuLB_DatasGapFrmBar +
                                                                                     CALVILIO_UIcommonFunc.ScaleY(5f),
                                            rect_menuLB_Idx.width, rect_menuLB_Idx.height),
                                        pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank + string.Empty,
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }
                                else
                                {
                                    // As on the friends board, both rank calls differ only by
                                    // ScaleX(0f) on x. A null Rank throws here.
                                    if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank.Length < 7)
                                        pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Idx.x, menuLB_FBitems_startY +
                                                                                         (menuLB_BarHeight +
                                                                                          menuLB_BarGap +
                                                                                          CALVILIO_UIcommonFunc.ScaleY(
                                                                                              1f) + y_gap) *
                                                                                         iput +
                                                                                         rect_menuLB_Idx.y +
                                                                                         menuLB_DatasGapFrmBar,
                                                rect_menuLB_Idx.width,
                                                rect_menuLB_Idx.height),
                                            pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank + string.Empty,
                                            CALVILIO_Constants.Font_TTMasters,
                                            (int)getRankFontSize(pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank
                                                .Length),
                                            Text_Color, TextAnchor.MiddleCenter);
                                    else
                                        pCalvilio_Lable.DrawLable(
                                            new Rect(rect_menuLB_Idx.x + CALVILIO_UIcommonFunc.ScaleX(0f),
                                                menuLB_FBitems_startY +
                                                (menuLB_BarHeight + menuLB_BarGap +
                                                 CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                                rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                                rect_menuLB_Idx.width,
                                                rect_menuLB_Idx.height),
                                            pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank + string.Empty,
                                            CALVILIO_Constants.Font_TTMasters,
                                            (int)getRankFontSize(pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank
                                                .Length),
                                            Text_Color, TextAnchor.MiddleCenter);
                                }

                                // The global board's name label uses rect_menuLB_Name.height,
                                // while the friends board uses rect_GameoverScroll_Name.height.
                                if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Name != null)
                                {
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Name.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                            rect_menuLB_Name.width,
                                            rect_menuLB_Name.height),
                                        pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Name,
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }
                                else
                                {
                                    // Placeholder "Player_" plus the row index plus one, for
                                    // example "Player_1" for the first row.
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Name.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                            rect_menuLB_Name.width,
                                            rect_menuLB_Name.height),
                                        "Player_" + (iput + 1),
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }


                                // The score string is drawn at fontSize_GameoverScrollScore, in
                                // yellow on the player's own row.
                                pCalvilio_Lable.DrawLable(
                                    new Rect(rect_menuLB_Score.x,
                                        menuLB_FBitems_startY +
                                        (menuLB_BarHeight + menuLB_BarGap +
                                         CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                        rect_menuLB_Score.y + menuLB_DatasGapFrmBar, rect_menuLB_Score.width,
                                        rect_menuLB_Score.height),
                                    pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Score,
                                    CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, Text_Color,
                                    TextAnchor.MiddleCenter);
                            }
                            else
                            {
                                // Uniform layout when the player is in the global top five. Rows
                                // step by BarHeight + BarGap + 2*ScaleY(1), and no dot is drawn.
                                y_gap = CALVILIO_UIcommonFunc.ScaleY(1f);
                                GUI.DrawTexture(
                                    new Rect(menuLB_BarStrtPosX,
                                        menuLB_FBitems_startY +
                                        (menuLB_BarHeight + menuLB_BarGap +
                                         CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput,
                                        menuLB_BarWidth, menuLB_BarHeight),
                                    Drawrect_clr1);

                                Rect Tmp_Rect = new Rect(menuLB_BarStrtPosX,
                                    menuLB_FBitems_startY +
                                    (menuLB_BarHeight + menuLB_BarGap +
                                     CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput,
                                    menuLB_BarWidth, menuLB_BarHeight);


                                // Picture and border again depend on login, so a device-only
                                // player sees rows without images.
                                if (pFacebook.isFBLoginSucess())
                                {
                                    // A missing picture falls back to
                                    // CALVILIO_Constants.defaultFB, the same as in the compressed
                                    // branch.
                                    if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).pTexture == null)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants.defaultFB, adj_drawrect(Tmp_Rect, new Rect(rect_menuLB_pic.x, menuLB_FBitems_startY +
                                                                                                                    (menuLB_BarHeight +
                                                                                                                     menuLB_BarGap +
                                                                                                                     CALVILIO_UIcommonFunc.ScaleY(
                                                                                                                         1f) +
                                                                                                                     y_gap) *
                                                                                                                    iput +
                                                                                                                    rect_menuLB_pic.y +
                                                                                                                    menuLB_DatasGapFrmBar,
                                            rect_menuLB_pic.width, rect_menuLB_pic.height), 0));
                                    }
                                    else
                                    {
                                        GUI.DrawTexture(
                                            adj_drawrect(
                                                Tmp_Rect, new Rect(
                                                    rect_menuLB_pic.x,
                                                    menuLB_FBitems_startY +
                                                    (menuLB_BarHeight + menuLB_BarGap +
                                                     CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                                    rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                                    rect_menuLB_pic.width, rect_menuLB_pic.height), 0),
                                            pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).pTexture);
                                    }

                                    pCalvilio_Textures.drawBorder(
                                        adj_drawrect(Tmp_Rect, new Rect(
                                                rect_menuLB_pic.x,
                                                menuLB_FBitems_startY +
                                                (menuLB_BarHeight + menuLB_BarGap +
                                                 CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                                rect_menuLB_pic.y + menuLB_DatasGapFrmBar,
                                                rect_menuLB_pic.width, rect_menuLB_pic.height), 0)
                                        , 2, Border_White);
                                }

                                // Rank badges are drawn for row indices 0–2 only. Rows 3–4 show
                                // plain rank text.
                                if (iput < 3)
                                {
                                    GUI.DrawTexture(new Rect(rect_menuLB_IdxBG.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_IdxBG.y + menuLB_DatasGapFrmBar,
                                            rect_menuLB_IdxBG.width + CALVILIO_UIcommonFunc.ScaleX(5f),
                                            rect_menuLB_IdxBG.height + CALVILIO_UIcommonFunc.ScaleY(5f)),
                                        rankbg[iput]);
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Idx.x, menuLB_FBitems_startY +
                                                                                     (menuLB_BarHeight +
                                                                                      menuLB_BarGap +
                                                                                      CALVILIO_UIcommonFunc.ScaleY(
                                                                                          1f) + y_gap) *
                                                                                     iput +
                                                                                     rect_menuLB_Idx.y +
                                                                                     menuLB_DatasGapFrmBar +
                                                                                     CALVILIO_UIcommonFunc.ScaleY(5f),
                                            rect_menuLB_Idx.width, rect_menuLB_Idx.height),
                                        pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank + string.Empty,
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }
                                else
                                {
                                    // For row indices 3 and 4, the rank font size follows the
                                    // rank's character count through getRankFontSize.
                                    if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank.Length < 7)
                                        pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Idx.x, menuLB_FBitems_startY +
                                                                                         (menuLB_BarHeight +
                                                                                          menuLB_BarGap +
                                                                                          CALVILIO_UIcommonFunc.ScaleY(
                                                                                              1f) + y_gap) *
                                                                                         iput +
                                                                                         rect_menuLB_Idx.y +
                                                                                         menuLB_DatasGapFrmBar,
                                                rect_menuLB_Idx.width,
                                                rect_menuLB_Idx.height),
                                            pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank + string.Empty,
                                            CALVILIO_Constants.Font_TTMasters,
                                            (int)getRankFontSize(pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank
                                                .Length),
                                            Text_Color, TextAnchor.MiddleCenter);
                                    else
                                        pCalvilio_Lable.DrawLable(
                                            new Rect(rect_menuLB_Idx.x + CALVILIO_UIcommonFunc.ScaleX(0f),
                                                menuLB_FBitems_startY +
                                                (menuLB_BarHeight + menuLB_BarGap +
                                                 CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                                rect_menuLB_Idx.y + menuLB_DatasGapFrmBar,
                                                rect_menuLB_Idx.width,
                                                rect_menuLB_Idx.height),
                                            pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank + string.Empty,
                                            CALVILIO_Constants.Font_TTMasters,
                                            (int)getRankFontSize(pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Rank
                                                .Length),
                                            Text_Color, TextAnchor.MiddleCenter);
                                }

                                // A named entry shows its Name, and the player's own row already
                                // reads as CALVILIO_Constants.Me.
                                if (pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Name != null)
                                {
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Name.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                            rect_menuLB_Name.width, rect_menuLB_Name.height),
                                        pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Name,
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }
                                else
                                {
                                    pCalvilio_Lable.DrawLable(new Rect(rect_menuLB_Name.x,
                                            menuLB_FBitems_startY +
                                            (menuLB_BarHeight + menuLB_BarGap +
                                             CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                            rect_menuLB_Name.y + menuLB_DatasGapFrmBar,
                                            rect_menuLB_Name.width, rect_menuLB_Name.height),
                                        "Player_" + (iput + 1),
                                        CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollName, Text_Color,
                                        TextAnchor.MiddleCenter);
                                }


                                // Final piece of a uniform global row: the score, placed with the
                                // same row-offset formula as the bar.
                                pCalvilio_Lable.DrawLable(
                                    new Rect(rect_menuLB_Score.x,
                                        menuLB_FBitems_startY +
                                        (menuLB_BarHeight + menuLB_BarGap +
                                         CALVILIO_UIcommonFunc.ScaleY(1f) + y_gap) * iput +
                                        rect_menuLB_Score.y + menuLB_DatasGapFrmBar, rect_menuLB_Score.width,
                                        rect_menuLB_Score.height),
                                    pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(iput).Score,
                                    CALVILIO_Constants.Font_TTMasters, fontSize_GameoverScrollScore, Text_Color,
                                    TextAnchor.MiddleCenter);
                            }
                        }
                    }
                }
                // Leaves the switch. The method ends here with no further drawing for either
                // board.
                break;
        }
    }
}
