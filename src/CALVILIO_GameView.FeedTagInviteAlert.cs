/*
 * Draws, on each GUI pass, a panel that slides in from the left for choosing friends to tag in a
 * shared post. It also clears bFeedInviteFriendAlert once the panel has slid back out. The
 * horizontal slide offset is added to every rect and button, so the whole panel moves as one
 * piece. Static status flags choose one body: loading text, a post preview with loading text, an
 * error message, or a paged friend list with checkboxes. The list body sets prevBtnEnabled and
 * nextBtnEnabled, which the arrow buttons drawn at the end read, so the rows must be drawn before
 * those buttons within the same call.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    /// <summary>
    /// Uses GUI.DrawTexture, so it has to run inside Unity's OnGUI pass to draw anything.
    /// </summary>
    public void drawfeedInvite_Alert()
    {
        // x starts at -ScaleX(300) and ends at 0; adding it to each element's resting x slides the
        // panel horizontally without changing its layout.
        float x = pAnim_feedinvite.easeFunctions(-CALVILIO_UIcommonFunc.ScaleX(300.0f), 0.0f, 1.0f, 29);

        // A finished reverse run ends the alert: the flag is cleared and nothing is drawn this
        // frame, so the panel disappears instead of staying at its last offset.
        if (pAnim_feedinvite.isAnimFinished() && pAnim_feedinvite.getIsReverse())
        {
            bFeedInviteFriendAlert = false;
            return;
        }

        // showLoading is cleared on every frame that gets past the close check, before the state
        // chain below reads it.
        showLoading = false;

        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Leaderboard_FB_Alert, new Rect(rect_feedInvBG.x + x, rect_feedInvBG.y, rect_feedInvBG.width, rect_feedInvBG.height), false);
        pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(60.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(5.0f), CALVILIO_UIcommonFunc.ScaleX(150.0f), CALVILIO_UIcommonFunc.ScaleY(30.0f)), "Tag Your Friends", CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(16.0f), TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, new Vector2(1.0f, 1.0f), Color.black);


        // The flags are tested in order and only the first true one is drawn, so when several are
        // set, loading beats partial loading, which beats either error.
        if (showLoading)
        {
            pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(100.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(150.0f), CALVILIO_UIcommonFunc.ScaleX(80.0f), CALVILIO_UIcommonFunc.ScaleY(80.0f)), CALVILIO_Constants.Loading, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(16.0f), TextAnchor.MiddleLeft, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);
            // Once Time.time is more than 10 seconds past feedLoadingTime, every other status flag
            // is cleared and the network error is set, and the error message is drawn from the
            // next frame on.
            if (Time.time - feedLoadingTime > 10)
            {
                showLoading = false;
                showPartialLoading = false;
                showNetworkError = true;
                showFriendListError = false;
            }
        }
        else if (showPartialLoading)
        {
            // Same 10-second timeout as the full loading state, but the check runs before drawing,
            // so the partial view is still drawn for the rest of this frame.
            if (Time.time - feedLoadingTime > 10)
            {
                showLoading = false;
                showPartialLoading = false;
                showNetworkError = true;
                showFriendListError = false;
            }
            // The loading text sits lower here (y 220 instead of 150) because the caption bar and
            // preview take the upper part of the panel.
            pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(100.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(220.0f), CALVILIO_UIcommonFunc.ScaleX(80.0f), CALVILIO_UIcommonFunc.ScaleY(80.0f)), CALVILIO_Constants.Loading, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(17.0f), TextAnchor.MiddleLeft, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Hs_Menu_Bg, new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(154.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(30.0f)), false);
            pCalvilio_Textures.drawBorder(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(156.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(30.0f)), 2, Border_White);

            // feedType 1 picks the score caption; any other value picks the milestone caption.
            if (feedType == 1)
                pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(155.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(29.0f)), "Chase Score " + "Street Chaser" + " for Testing", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(11.0f), TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);
            else
                pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(155.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(29.0f)), "Mission milestone" + " Street Chaser" + " for Testing", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(11.0f), TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);
            // tex[5] holds the post preview image; until that slot is filled the caption bar is
            // drawn on its own.
            if (tex[5] != null)
            {
                GUI.DrawTexture(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(30.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(130.0f)), tex[5]);
                pCalvilio_Textures.drawBorder(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(30.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(130.0f)), 2, Border_White);
            }
        }
        else if (showNetworkError)
        {
            pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(100.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(150.0f), CALVILIO_UIcommonFunc.ScaleX(80.0f), CALVILIO_UIcommonFunc.ScaleY(80.0f)), "Connection Failed! \n Please Retry Later.", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(15.0f), TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);
        }
        else if (showFriendListError)
        {
            pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(100.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(150.0f), CALVILIO_UIcommonFunc.ScaleX(80.0f), CALVILIO_UIcommonFunc.ScaleY(80.0f)), "FriendList Error! \n No Permission Given.", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(15.0f), TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);
        }
        else
        {
            // The caption bar and preview are repeated at the same positions as in the
            // partial-loading state, so the preview stays put when the friend rows appear below
            // it.
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Hs_Menu_Bg, new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(154.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(30.0f)), false);
            pCalvilio_Textures.drawBorder(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(156.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(30.0f)), 2, Border_White);

            if (feedType == 1)
                pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(155.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(29.0f)), "Chase Score " + "Street Chaser" + " for Testing", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(11.0f), TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);
            else
                pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(155.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(29.0f)), "Mission milestone" + " Street Chaser" + " for Testing", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(11.0f), TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);

            if (tex[5] != null)
            {
                GUI.DrawTexture(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(30.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(130.0f)), tex[5]);
                pCalvilio_Textures.drawBorder(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(9.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(30.0f), CALVILIO_UIcommonFunc.ScaleX(262.0f), CALVILIO_UIcommonFunc.ScaleY(130.0f)), 2, Border_White);
            }

            // Each page holds five rows, and currentPage counts from 1. Row i shows the friend
            // whose key is at index 5*(currentPage-1)+i of feedTagkeys; for example, page 3 with
            // i=1 gives index 11, shown as number 12.
            for (int i = 0; i < 5; i++)
            {
                // A row is drawn only if both collections exist, the index is inside feedTagkeys,
                // the key is in fbTagableFriends and its userName is set, so slots past the end of
                // the list stay blank.
                if (fbTagableFriends != null && feedTagkeys != null && feedTagkeys.Count > 5 * (currentPage - 1) + i && fbTagableFriends.ContainsKey(feedTagkeys[5 * (currentPage - 1) + i]) && fbTagableFriends[feedTagkeys[5 * (currentPage - 1) + i]].userName != null)
                {
                    // draw profile image
                    pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(-50.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(170.0f + 30.0f * i), CALVILIO_UIcommonFunc.ScaleX(150.0f), CALVILIO_UIcommonFunc.ScaleY(80.0f)), (5 * (currentPage - 1) + i + 1) + "", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(11.0f), TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);
                    // The avatar comes from tex[i], the row's slot on the page, not from the
                    // friend's overall index, so tex's first five entries have to hold the current
                    // page's pictures.
                    GUI.DrawTexture(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(50.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(198.0f + 30.0f * i), CALVILIO_UIcommonFunc.ScaleX(25.0f), CALVILIO_UIcommonFunc.ScaleY(25.0f)), tex[i]);
                    pCalvilio_Textures.drawBorder(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(50.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(198.0f + 30.0f * i), CALVILIO_UIcommonFunc.ScaleX(25.0f), CALVILIO_UIcommonFunc.ScaleY(25.0f)), 2, Border_White);

                    // write name of friend
                    pCalvilio_Lable.DrawLable(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(90.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(170.0f + 30.0f * i), CALVILIO_UIcommonFunc.ScaleX(80.0f), CALVILIO_UIcommonFunc.ScaleY(80.0f)), fbTagableFriends[feedTagkeys[5 * (currentPage - 1) + i]].userName, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(10.0f), TextAnchor.MiddleLeft, false, Color.white, 1.0f, Color.black, Vector2.zero, Color.black);
                    // write tick mark
                    if (fbTagableFriends[feedTagkeys[5 * (currentPage - 1) + i]].isCheckBoxTicked)
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants.mailCheckMarkBox, new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(220.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(198.0f + 30.0f * i), CALVILIO_UIcommonFunc.ScaleX(23.0f), CALVILIO_UIcommonFunc.ScaleY(23.0f)), false);
                    else
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants.mailCheckBox, new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(220.0f) + x, rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(198.0f + 30.0f * i), CALVILIO_UIcommonFunc.ScaleX(23.0f), CALVILIO_UIcommonFunc.ScaleY(23.0f)), false);

                    // Every drawn row rewrites both button flags, so the last visible row decides
                    // their final values. If no row is drawn, the flags keep the values from an
                    // earlier frame.
                    if(currentPage == 1)
                    {
                        prevBtnEnabled = false;
                    }
                    else
                    {
                        prevBtnEnabled = true;
                    }

                    // Next is disabled when this row's 1-based number equals
                    // fbTagableFriends.Count, that is, when the last friend is on screen. For
                    // example, 12 friends on page 3 gives rows 11 and 12: row 11 enables next and
                    // row 12 turns it off again.
                    if((5 * (currentPage - 1)) + 1 + i == fbTagableFriends.Count)
                    {
                        nextBtnEnabled = false;
                    }
                    else
                    {
                        nextBtnEnabled = true;
                    }
                }

            }
        }

        // Each button is placed from its original x plus the offset on every frame, so the offset
        // never piles up. Close is drawn in every state, so the panel can be dismissed even during
        // loading or errors.
        But_feedInvite_Close.setX(But_feedInvite_Close.getOriginalDimension().x + x);
        But_feedInvite_Close.Draw_Button();

        // The paging, share and check-all controls appear only when no status flag is set, which
        // is the friend-list state.
        if (!CALVILIO_GameView.showLoading && !CALVILIO_GameView.showNetworkError && !CALVILIO_GameView.showPartialLoading && !CALVILIO_GameView.showFriendListError)
        {
            But_feedInvite_Next.setX(But_feedInvite_Next.getOriginalDimension().x + x);
            But_feedInvite_Next.Draw_Button();
            // A disabled arrow is still drawn and then covered by an overlay. The overlay is inset
            // 2.5 scaled units from the left and top, with its width reduced by 5 and its height
            // by 6.
            if (!nextBtnEnabled)
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._countDown_Bg, new Rect(But_feedInvite_Next.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(2.5f), But_feedInvite_Next.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(2.5f), But_feedInvite_Next.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(5.0f), But_feedInvite_Next.getCurrentDimension().height - CALVILIO_UIcommonFunc.ScaleY(6.0f)), false);

            But_feedInvite_Prev.setX(But_feedInvite_Prev.getOriginalDimension().x + x);
            But_feedInvite_Prev.Draw_Button();
            // prevBtnEnabled is false only when the last drawn row was on page 1, so the back
            // arrow is marked on the first page.
            if (!prevBtnEnabled)
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._countDown_Bg, new Rect(But_feedInvite_Prev.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(2.5f), But_feedInvite_Prev.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(2.5f), But_feedInvite_Prev.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(5.0f), But_feedInvite_Prev.getCurrentDimension().height - CALVILIO_UIcommonFunc.ScaleY(6.0f)), false);

            But_feedInvite_Submit.setX(But_feedInvite_Submit.getOriginalDimension().x + x);
            But_feedInvite_Submit.Draw_Button();

            But_feedInvite_Checkall.setX(But_feedInvite_Checkall.getOriginalDimension().x + x);
            But_feedInvite_Checkall.Draw_Button();

            // The captions are drawn after all the buttons, using each button's current rect, so
            // the text lies over the button art and slides with it.
            pCalvilio_Lable.DrawLable(But_feedInvite_Next.getCurrentDimension(), ">>", CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(15.0f), TextAnchor.MiddleCenter, true, Color.white, 2.0f, Color.black, new Vector2(1.0f, 1.0f), Color.black);
            pCalvilio_Lable.DrawLable(But_feedInvite_Prev.getCurrentDimension(), "<<", CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(15.0f), TextAnchor.MiddleCenter, true, Color.white, 2.0f, Color.black, new Vector2(1.0f, 1.0f), Color.black);
            pCalvilio_Lable.DrawLable(But_feedInvite_Submit.getCurrentDimension(), "Share", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(13.0f), TextAnchor.MiddleCenter, true, Color.white, 2.0f, Color.black, new Vector2(1.0f, 1.0f), Color.black);
            pCalvilio_Lable.DrawLable(But_feedInvite_Checkall.getCurrentDimension(), "Check All", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(10.0f), TextAnchor.MiddleCenter, true, Color.white, 2.0f, Color.black, new Vector2(1.0f, 1.0f), Color.black);
        }
    }
}
