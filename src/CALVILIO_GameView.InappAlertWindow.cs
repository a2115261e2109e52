/*
 * Draws one frame of an in-app purchase alert per call and ends the alert once its reverse slide
 * has finished. A horizontal offset eased by pAnim_StartupAlert is added to the window rect or to
 * each button's original x, so the whole window slides together. For a nonzero _alertID it draws
 * the shared board and close button. It then draws either the Facebook connect/invite panel (ID 5)
 * or a store header with a fading remove-ads line (other nonzero IDs), and the switch adds three
 * priced purchase buttons for IDs 1 to 4. Shared state flows through fields: bInappAlert ends the
 * alert, pAnim_menu_LeaderBoard is advanced for the fade, and pHero supplies the item tables and
 * store prices.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    //-----------------------------------
    void draw_Inapp_AlertWindow(int _alertID)
    {
        // Offset added to the x of every element drawn this frame; 0 leaves each element at its
        // base position. It is recomputed from the animator on every call, so the method keeps no
        // position state of its own between frames.
        float anim_Alert = 0.0f;
        // The animator's reverse flag picks both the far end of the slide and the easing curve:
        // entering uses one start value and curve, leaving uses another.
        if (!pAnim_StartupAlert.getIsReverse())
        {
            // The far value puts the board entirely left of the screen. For example, with rect x =
            // 100 and width = 400 the value is -100 - 500 = -600, so the board spans -500 to -100.
            // The 1.25 factor adds a quarter of the width beyond the point where the right edge
            // would just touch 0.
            anim_Alert = pAnim_StartupAlert.easeFunctions(-rect_Inappalert_Win.x - rect_Inappalert_Win.width * 1.25f, 0, 1f, (int)EaseFuction.EASE_FUNCTIONS.BYINGUITAR);
        }
        else
        {
            // At this end of the range the board's left edge sits at x + Screen.width, which is
            // past the right edge of the screen for any x of 0 or more. The leaving slide
            // therefore uses the right side, not the left side the window came in from.
            anim_Alert = pAnim_StartupAlert.easeFunctions((float)Screen.width, 0, 1f, (int)EaseFuction.EASE_FUNCTIONS.EASEINBUBBLE);
        }
        // This check runs before any drawing, so on the frame the reverse slide finishes nothing
        // is drawn and the method returns. A finished forward slide fails the check and falls
        // through, so the window keeps drawing at its resting position.
        if (pAnim_StartupAlert.isAnimFinished() && pAnim_StartupAlert.getIsReverse())
        {
            // Clearing this flag is what ends the alert; case 0 in the switch below clears it too,
            // but through a different path.
            bInappAlert = false;
            // Records the current size of the hero's bezier animation list at the moment the alert
            // closes, so the count matches the list length at that point.
            pHero.nBezierAnimUIelementCount = pHero.pBezierAnimation.Count;
            // The lucky-wheel animation is only switched on when the spin count is above zero;
            // with zero or fewer spins the flag is left as it was, not cleared.
            if (pHero.nLuckyWheel_SpinCount > 0)
            {
                bLuckywheelAddingAnimEnabled = true;
            }
            // Returning here also skips the switch below, so no item buttons are drawn on the
            // closing frame.
            return;
        }
        else
        {
            // ID 0 skips all drawing and goes straight to the switch, where case 0 clears
            // bInappAlert. That closes the alert at once, without the reverse slide, the bezier
            // count update or the lucky-wheel check above.
            if (_alertID != 0)
            {
                // The board keeps the size and y of rect_Inappalert_Win; only x moves, by the
                // slide offset.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_Green, new Rect(rect_Inappalert_Win.x + anim_Alert, rect_Inappalert_Win.y, rect_Inappalert_Win.width, rect_Inappalert_Win.height), false);
                // X is rebuilt from the original dimension every frame rather than from the
                // current x. Because of this the offset never accumulates across frames, and the
                // button always lands at base + offset.
                But_Inapp__Alert_Close.setX(But_Inapp__Alert_Close.getOriginalDimension().x + anim_Alert);
                But_Inapp__Alert_Close.Draw();
                // Only the logged-in invite branch assigns this, and it uses the value right after
                // computing it.
                int stringFont;
                // ID 5 shows the Facebook panel in place of the store header, store button and
                // remove-ads line that every other nonzero ID shows.
                if (_alertID == 5)
                {
                    // The panel has two layouts: a connect button while login has not succeeded,
                    // and invite and ask-friends buttons after it has.
                    if (!pFacebook.isFBLoginSucess())
                    {
                        // But_Inapp_fbconnect is shared by both layouts, which set different
                        // sizes, positions and textures on it. So its whole geometry is written
                        // again here every frame before it is drawn.
                        But_Inapp_fbconnect.setX(But_Inapp_fbconnect.getOriginalDimension().x + anim_Alert);
                        // The button sits ScaleY(95) above the window's bottom edge. With y = 200,
                        // height = 500 and ScaleY(95) taken as 95, its top is at 605.
                        But_Inapp_fbconnect.setY((rect_Inappalert_Win.y + rect_Inappalert_Win.height) - CALVILIO_UIcommonFunc.ScaleY(95f));
                        But_Inapp_fbconnect.setWidth(CALVILIO_UIcommonFunc.ScaleX(140f));
                        // Height is scaled with ScaleX, not ScaleY, so it follows the horizontal
                        // scale like the width does.
                        But_Inapp_fbconnect.setHeight(CALVILIO_UIcommonFunc.ScaleX(48f));
                        // The texture is set every frame because the logged-in layout puts
                        // _Button_Blue on this same button.
                        But_Inapp_fbconnect.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar));
                        But_Inapp_fbconnect.Draw_Button();
                        // The headline is inset ScaleX(20) from each side (width minus ScaleX(40))
                        // and placed ScaleY(60) below the window top, moving with the slide
                        // offset.
                        pCalvilio_Lable.DrawLable(new Rect((rect_Inappalert_Win.x + anim_Alert) + CALVILIO_UIcommonFunc.ScaleX(20f), rect_Inappalert_Win.y + CALVILIO_UIcommonFunc.ScaleY(60f), rect_Inappalert_Win.width - CALVILIO_UIcommonFunc.ScaleX(40f), CALVILIO_UIcommonFunc.ScaleY(40f)), CALVILIO_Constants.ConnectAndEarn, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(20f), TextAnchor.MiddleCenter, true, Color.yellow, 1f, Color.black, new Vector2(2f, 2f), Color.black);
                        // The caption is shifted ScaleX(10) right of the button to leave room for
                        // the icon. Its font size is computed as if the text were two characters
                        // shorter: a 10-character caption is sized with StringFontSize(8).
                        pCalvilio_Lable.DrawLable(new Rect(But_Inapp_fbconnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(10f), But_Inapp_fbconnect.getCurrentDimension().y, But_Inapp_fbconnect.getCurrentDimension().width, But_Inapp_fbconnect.getCurrentDimension().height), CALVILIO_Constants.FbConnect, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.FbConnect.Length - 2), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, Vector2.zero, Color.black, 0f, Vector2.zero);
                        // The icon is centred vertically on the button: top = y + h/2 - ScaleY(15)
                        // with height ScaleY(30). For h = 48 at unit scale it spans y+9 to y+39,
                        // centred on y+24.
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, new Rect(But_Inapp_fbconnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8f), But_Inapp_fbconnect.getCurrentDimension().y + (But_Inapp_fbconnect.getCurrentDimension().height / 2f) - CALVILIO_UIcommonFunc.ScaleY(15f), CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleY(30f)), false);
                        // The preference is read with a default of 0, so the reward badge shows
                        // when the key has never been written and hides for any nonzero value.
                        if (!pFacebook.isFBLoginSucess() && CALVILIO_Preference.getInstance()._Get<int>(kFBLoginfirstTime, 0) == 0)
                        {
                            // The badge starts ScaleX(130) into a button that is ScaleX(140) wide
                            // and is 30 wide. It spans 130 to 160, so it hangs past the right edge
                            // and ScaleY(13) above the top edge.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(But_Inapp_fbconnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(130f), But_Inapp_fbconnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(13f), CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleY(30f)), 20f, Vector2.zero);
                            // The text rect sits 2 in from the badge's left and 3 down from its
                            // top, at 22x22, so the "+" and the nFBLoginLife amount land on the
                            // 30x30 icon.
                            pCalvilio_Lable.DrawLable(new Rect(But_Inapp_fbconnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(132f), But_Inapp_fbconnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(10f), CALVILIO_UIcommonFunc.ScaleX(22f), CALVILIO_UIcommonFunc.ScaleY(22f)), "+" + CALVILIO_Constants.nFBLoginLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11f), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 24f, Vector2.zero);
                        }
                    }
                    else
                    {
                        // The label is centred on the window: left = window centre + offset -
                        // ScaleX(50), width ScaleX(100).
                        pCalvilio_Lable.DrawLable(new Rect(((rect_Inappalert_Win.x + (rect_Inappalert_Win.width * 0.5f)) + anim_Alert) - CALVILIO_UIcommonFunc.ScaleX(50f), rect_Inappalert_Win.y + CALVILIO_UIcommonFunc.ScaleY(25f), CALVILIO_UIcommonFunc.ScaleX(100f), CALVILIO_UIcommonFunc.ScaleY(40f)), CALVILIO_Constants.InviteMore, CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15f), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, Vector2.one * 2f, Color.black);
                        // The invite button's size comes from the ask-friends button: width +
                        // ScaleX(5), height - ScaleX(5). Size must be set before setX below,
                        // because that centring reads getWidth().
                        But_Inapp_fbconnect.setWidth(But_Inapp_fAskFriends.getWidth() + CALVILIO_UIcommonFunc.ScaleX(5f));
                        But_Inapp_fbconnect.setHeight(But_Inapp_fAskFriends.getHeight() - CALVILIO_UIcommonFunc.ScaleX(5f));
                        // Centring: x = rect.x + w/2 - buttonWidth/2 + offset. With rect.x = 100,
                        // w = 400 and button width 210 at rest, x = 100 + 200 - 105 = 195.
                        But_Inapp_fbconnect.setX(((rect_Inappalert_Win.x + (rect_Inappalert_Win.width / 2f)) - (But_Inapp_fbconnect.getWidth() * 0.5f)) + anim_Alert);
                        // The button top sits ScaleY(40) above the window's vertical centre. The
                        // free-lives label and the ask-friends button below take their y from this
                        // value, so it must be set first.
                        But_Inapp_fbconnect.setY((rect_Inappalert_Win.y + (rect_Inappalert_Win.height / 2f)) - CALVILIO_UIcommonFunc.ScaleY(40f));
                        But_Inapp_fbconnect.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Blue));
                        But_Inapp_fbconnect.Draw_Button();
                        // The caption is shifted ScaleX(13) right to clear the icon. Its size
                        // comes from the full text length, unlike the connect caption, which
                        // subtracts 2.
                        pCalvilio_Lable.DrawLable(new Rect(But_Inapp_fbconnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(13f), But_Inapp_fbconnect.getCurrentDimension().y, But_Inapp_fbconnect.getCurrentDimension().width, But_Inapp_fbconnect.getCurrentDimension().height), CALVILIO_Constants.Invite, CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize(CALVILIO_Constants.Invite.Length), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, Vector2.zero, Color.black, 0f, Vector2.zero);
                        // This icon is 22x22, smaller than the 30x30 connect-layout icon, and sits
                        // ScaleX(8) in from the button's left.
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, new Rect(But_Inapp_fbconnect.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8f), But_Inapp_fbconnect.getCurrentDimension().y + (But_Inapp_fbconnect.getCurrentDimension().height / 2f) - CALVILIO_UIcommonFunc.ScaleY(10f), CALVILIO_UIcommonFunc.ScaleX(22f), CALVILIO_UIcommonFunc.ScaleY(22f)), false);
                        // The stored time is read as a float with a default of 0 and truncated to
                        // long. The badge shows once that time plus dFBInviteTime is at most the
                        // current time, also truncated. For example, stored 5000 and interval 120
                        // show the badge from 5120 onward; with no stored value it shows once the
                        // current time reaches dFBInviteTime.
                        if (((long)CALVILIO_Preference.getInstance()._Get<float>(kFBInviteLastUpdateTime, 0f) + CALVILIO_Constants.dFBInviteTime) <= (long)currentTimeMins())
                        {
                            // This badge is anchored at the button's right edge, ScaleX(5) inside
                            // it, and rises ScaleY(13) above the top, so it sits on the top-right
                            // corner.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect((But_Inapp_fbconnect.getCurrentDimension().x + But_Inapp_fbconnect.getCurrentDimension().width) - CALVILIO_UIcommonFunc.ScaleX(5f), But_Inapp_fbconnect.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(13f), CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleY(30f)), 20f, Vector2.zero);
                            pCalvilio_Lable.DrawLable(new Rect((But_Inapp_fbconnect.getCurrentDimension().x + But_Inapp_fbconnect.getCurrentDimension().width) - CALVILIO_UIcommonFunc.ScaleX(3f), But_Inapp_fbconnect.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(-10f), CALVILIO_UIcommonFunc.ScaleX(22f), CALVILIO_UIcommonFunc.ScaleY(22f)), "+" + CALVILIO_Constants.nFBInviteLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11f), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 24f, Vector2.zero);
                        }
                        // The measured rect matches the label rect on the next line exactly, and
                        // the result is used as that label's size. A change to one rect needs the
                        // same change to the other. Its y is the invite button's y plus
                        // ScaleY(50), so it follows the button set above.
                        stringFont = CalculateFontSize(new Rect((rect_Inappalert_Win.x + anim_Alert) + CALVILIO_UIcommonFunc.ScaleX(20f), But_Inapp_fbconnect.getY() + CALVILIO_UIcommonFunc.ScaleY(50f), rect_Inappalert_Win.width - CALVILIO_UIcommonFunc.ScaleX(40f), CALVILIO_UIcommonFunc.ScaleY(40f)), 0.5f, CALVILIO_Constants.GetFreeLives, (int)CALVILIO_UIcommonFunc.ScaleX(6f), (int)CALVILIO_UIcommonFunc.ScaleX(16f), 0.04f);
                        pCalvilio_Lable.DrawLable(new Rect((rect_Inappalert_Win.x + anim_Alert) + CALVILIO_UIcommonFunc.ScaleX(20f), But_Inapp_fbconnect.getY() + CALVILIO_UIcommonFunc.ScaleY(50f), rect_Inappalert_Win.width - CALVILIO_UIcommonFunc.ScaleX(40f), CALVILIO_UIcommonFunc.ScaleY(40f)), CALVILIO_Constants.GetFreeLives, CALVILIO_Constants.Font_Jellee_Roman, stringFont, TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, Vector2.one * 2f, Color.black);
                        // Centred with the same formula as the invite button. Its own size is not
                        // changed here, while the invite button's size is derived from it each
                        // frame.
                        But_Inapp_fAskFriends.setX(((rect_Inappalert_Win.x + (rect_Inappalert_Win.width / 2f)) - (But_Inapp_fAskFriends.getWidth() * 0.5f)) + anim_Alert);
                        // Placed ScaleY(90) below the invite button's top. It relies on that
                        // button's y having been set earlier in this frame.
                        But_Inapp_fAskFriends.setY(But_Inapp_fbconnect.getY() + CALVILIO_UIcommonFunc.ScaleY(90f));
                        But_Inapp_fAskFriends.Draw_Button();
                        // Only when bIsEnglishLanguage is false is a life icon and the AskFriends
                        // text drawn over the button; in English the button is drawn alone.
                        if (!bIsEnglishLanguage)
                        {
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(But_Inapp_fAskFriends.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8f), But_Inapp_fAskFriends.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(10f), CALVILIO_UIcommonFunc.ScaleX(20f), CALVILIO_UIcommonFunc.ScaleY(20f)), false);
                            // The text rect starts ScaleX(28) in, just past the 20-wide icon at
                            // ScaleX(8). Its width is the original width minus ScaleX(36), and it
                            // uses the original height, so it does not follow any change in the
                            // button's current size.
                            pCalvilio_Lable.DrawLable(new Rect(But_Inapp_fAskFriends.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(28f), But_Inapp_fAskFriends.getCurrentDimension().y, But_Inapp_fAskFriends.getOriginalDimension().width - CALVILIO_UIcommonFunc.ScaleX(36f), But_Inapp_fAskFriends.getOriginalDimension().height), CALVILIO_Constants.AskFriends, CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(8f), TextAnchor.MiddleCenter, true, Color.black, 0f, Color.black, new Vector2(0f, 0f), Color.black);
                        }
                    }
                }
                else
                {
                    // The header rect is the window rect moved up by ScaleY(74) and centred in the
                    // middle. The text therefore sits ScaleY(74) above the window's vertical
                    // centre, not at its top.
                    pCalvilio_Lable.DrawLable(new Rect(rect_Inappalert_Win.x + anim_Alert, (rect_Inappalert_Win.y - CALVILIO_UIcommonFunc.ScaleY(74f)), rect_Inappalert_Win.width, rect_Inappalert_Win.height), CALVILIO_Constants.GrabOffer + "!!!", CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(17f), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, new Vector2(2f, 2f), Color.black);
                    // Same base + offset positioning as the close button, so the store button
                    // slides with the board.
                    But_Inapp__Alert_Store.setX(But_Inapp__Alert_Store.getOriginalDimension().x + anim_Alert);
                    But_Inapp__Alert_Store.Draw();
                    // The shop icon is drawn after the button, at ScaleX(10) and ScaleY(4.5)
                    // inside its current rect.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_HS, new Rect(But_Inapp__Alert_Store.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(10f), But_Inapp__Alert_Store.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(4.5f), CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleY(30f)), true);
                    pCalvilio_Lable.DrawLable(new Rect(rect_Inappalert_Win.x + CALVILIO_UIcommonFunc.ScaleX(75f) + anim_Alert, (rect_Inappalert_Win.y + rect_Inappalert_Win.height) - CALVILIO_UIcommonFunc.ScaleY(46f), CALVILIO_UIcommonFunc.ScaleX(150f), CALVILIO_UIcommonFunc.ScaleY(30f)), CALVILIO_Constants.MoreOffer, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(12f), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, new Vector2(2f, 2f), Color.black);
                    // The store caption is placed from the button's original dimension plus the
                    // offset, not its current dimension, so it does not follow changes to the
                    // button's current size.
                    pCalvilio_Lable.DrawLable(new Rect((But_Inapp__Alert_Store.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX(16f)) + anim_Alert, But_Inapp__Alert_Store.getOriginalDimension().y, But_Inapp__Alert_Store.getOriginalDimension().width, But_Inapp__Alert_Store.getOriginalDimension().height), CALVILIO_Constants.StoreLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.StoreLableName.Length), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, Vector2.zero, Color.black);
                    // The remove-ads line is drawn only while pHero.bRemoveAds is false.
                    if (!pHero.bRemoveAds)
                    {
                        // ID 4 uses a narrower inset (ScaleX(15) each side) and sits ScaleY(59)
                        // above the bottom, against ScaleX(10) and ScaleY(64) for the other IDs.
                        // Its size step is 0.02 instead of 0.04. Its measuring rect takes x from
                        // rect.x + 1 rather than the animated x, with the same width and height as
                        // the drawn rect.
                        if (_alertID == 4)
                        {
                            // Alpha comes from pAnim_menu_LeaderBoard eased between 0 and 1, so
                            // the text fades in and out as that animator runs and the two checks
                            // below restart it.
                            pCalvilio_Lable.DrawLable(new Rect((rect_Inappalert_Win.x + anim_Alert) + CALVILIO_UIcommonFunc.ScaleX(15f), (rect_Inappalert_Win.y + rect_Inappalert_Win.height) - CALVILIO_UIcommonFunc.ScaleY(59f), rect_Inappalert_Win.width - CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleY(30f)), CALVILIO_Constants.RemoveAds, CALVILIO_Constants.Font_Nunito_Bold, CalculateFontSize(new Rect(((rect_Inappalert_Win.x + 1f) + CALVILIO_UIcommonFunc.ScaleX(15f)), (rect_Inappalert_Win.y + rect_Inappalert_Win.height) - CALVILIO_UIcommonFunc.ScaleY(59f), rect_Inappalert_Win.width - CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleY(30f)), 0.6f, CALVILIO_Constants.RemoveAds, (int)CALVILIO_UIcommonFunc.ScaleX(0f), (int)CALVILIO_UIcommonFunc.ScaleX(14f), 0.02f), TextAnchor.MiddleCenter, false, new Color(1f, 1f, 1f, pAnim_menu_LeaderBoard.easeFunctions(0f, 1f, 0.95f, 0)), new Vector2(1f, 1f), Color.black);
                        }
                        else
                        {
                            // Same size computation as the ID 4 branch, but the measuring rect
                            // matches the drawn rect exactly, including the slide offset in x.
                            pCalvilio_Lable.DrawLable(new Rect((rect_Inappalert_Win.x + anim_Alert) + CALVILIO_UIcommonFunc.ScaleX(10f), (rect_Inappalert_Win.y + rect_Inappalert_Win.height) - CALVILIO_UIcommonFunc.ScaleY(64f), rect_Inappalert_Win.width - CALVILIO_UIcommonFunc.ScaleX(20f), CALVILIO_UIcommonFunc.ScaleY(30f)), CALVILIO_Constants.RemoveAds, CALVILIO_Constants.Font_Nunito_Bold, CalculateFontSize(new Rect((rect_Inappalert_Win.x + anim_Alert) + CALVILIO_UIcommonFunc.ScaleX(10f), (rect_Inappalert_Win.y + rect_Inappalert_Win.height) - CALVILIO_UIcommonFunc.ScaleY(64f), rect_Inappalert_Win.width - CALVILIO_UIcommonFunc.ScaleX(20f), CALVILIO_UIcommonFunc.ScaleY(30f)), 0.6f, CALVILIO_Constants.RemoveAds, (int)CALVILIO_UIcommonFunc.ScaleX(0f), (int)CALVILIO_UIcommonFunc.ScaleX(14f), 0.04f), TextAnchor.MiddleCenter, false, new Color(1f, 1f, 1f, pAnim_menu_LeaderBoard.easeFunctions(0f, 1f, 0.95f, 0)), new Vector2(1f, 1f), Color.black);
                        }
                        // A finished reverse pass is reset. This shared animator is advanced from
                        // here whenever this line shows, so other readers of
                        // pAnim_menu_LeaderBoard see these resets.
                        if (pAnim_menu_LeaderBoard.isAnimFinished() && pAnim_menu_LeaderBoard.getIsReverse())
                        {
                            pAnim_menu_LeaderBoard.resetAllValues();
                        }
                        // A finished forward pass is reset and flipped to reverse, so the fade
                        // next runs the other way. This check comes second, so a forward pass that
                        // finishes is not also caught by the reverse check above in the same
                        // frame.
                        if (pAnim_menu_LeaderBoard.isAnimFinished() && !pAnim_menu_LeaderBoard.getIsReverse())
                        {
                            pAnim_menu_LeaderBoard.resetAllValues();
                            pAnim_menu_LeaderBoard.setIsReverse(true);
                        }
                    }
                }

            }
            // The switch runs for every ID that did not return early. IDs with no case, such as 5,
            // add nothing more and leave bInappAlert set.
            switch (_alertID)
            {
                case 0:
                    // Only the ID 0 path ends the alert from inside the switch; every other ID
                    // needs the reverse slide to finish first.
                    bInappAlert = false;
                    break;
                // Coin offers: button 1 shows Store[1] with 30000, button 2 Store[2] with 125000,
                // and button 3 Store[4] with 1000000. The amounts are literal strings, separate
                // from the item table.
                case 1:
                    // Each button's x is set before it is drawn and before getX() is read below.
                    // The icons and labels take their positions from these updated values.
                    But_Inapp_Alert_Coin1.setX(But_Inapp_Alert_Coin1.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Coin1.Draw();
                    But_Inapp_Alert_Coin2.setX(But_Inapp_Alert_Coin2.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Coin2.Draw();
                    But_Inapp_Alert_Coin3.setX(But_Inapp_Alert_Coin3.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Coin3.Draw();
                    //coin
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Coin2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Coin2.getY() - CALVILIO_UIcommonFunc.ScaleY(83), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(85f)), false);
                    // The item image path is Path_purchaseItemsImages plus the item's ImageName.
                    // It is drawn after the background, 70x55, shifted ScaleX(2) right of it.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[2].ImageName, new Rect(But_Inapp_Alert_Coin2.getX() + CALVILIO_UIcommonFunc.ScaleX(4f), But_Inapp_Alert_Coin2.getY() - CALVILIO_UIcommonFunc.ScaleY(83), CALVILIO_UIcommonFunc.ScaleX(70f), CALVILIO_UIcommonFunc.ScaleY(55f)), false);

                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Coin1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Coin1.getY() - CALVILIO_UIcommonFunc.ScaleY(83), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(85f)), false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[1].ImageName, new Rect(But_Inapp_Alert_Coin1.getX() + CALVILIO_UIcommonFunc.ScaleX(4f), But_Inapp_Alert_Coin1.getY() - CALVILIO_UIcommonFunc.ScaleY(83), CALVILIO_UIcommonFunc.ScaleX(70f), CALVILIO_UIcommonFunc.ScaleY(55f)), false);

                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Coin3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Coin3.getY() - CALVILIO_UIcommonFunc.ScaleY(83), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(85f)), false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[4].ImageName, new Rect(But_Inapp_Alert_Coin3.getX() + CALVILIO_UIcommonFunc.ScaleX(4f), But_Inapp_Alert_Coin3.getY() - CALVILIO_UIcommonFunc.ScaleY(83), CALVILIO_UIcommonFunc.ScaleX(70f), CALVILIO_UIcommonFunc.ScaleY(55f)), false);

                    // The amount is left-aligned inside a 75-wide rect starting ScaleX(12) in,
                    // ScaleY(28) above the button top; each amount string ends with a space.
                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Coin2.getX() + CALVILIO_UIcommonFunc.ScaleX(12f), But_Inapp_Alert_Coin2.getY() - CALVILIO_UIcommonFunc.ScaleY(28f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(30f)), "125000 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(11f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    // The coin icon is 16x16 at ScaleX(10)+ScaleX(1)+ScaleX(40) = ScaleX(51) from
                    // the button x. It goes through adj_drawrect together with the 75x20 container
                    // rect. The other two coin buttons use 50 and 56.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(new Rect(But_Inapp_Alert_Coin2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Coin2.getY() - CALVILIO_UIcommonFunc.ScaleY(23), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), new Rect(But_Inapp_Alert_Coin2.getX() + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(1f) + CALVILIO_UIcommonFunc.ScaleX(40f), But_Inapp_Alert_Coin2.getY() - CALVILIO_UIcommonFunc.ScaleY(23f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Coin1.getX() + CALVILIO_UIcommonFunc.ScaleX(15f), But_Inapp_Alert_Coin1.getY() - CALVILIO_UIcommonFunc.ScaleY(28f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(30f)), "30000 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(11f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(new Rect(But_Inapp_Alert_Coin1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Coin1.getY() - CALVILIO_UIcommonFunc.ScaleY(23), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), new Rect(But_Inapp_Alert_Coin1.getX() + CALVILIO_UIcommonFunc.ScaleX(8f) + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(40f), But_Inapp_Alert_Coin1.getY() - CALVILIO_UIcommonFunc.ScaleY(23f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Coin3.getX() + CALVILIO_UIcommonFunc.ScaleX(10f), But_Inapp_Alert_Coin3.getY() - CALVILIO_UIcommonFunc.ScaleY(28f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(30f)), "1000000 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(11f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(new Rect(But_Inapp_Alert_Coin3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Coin3.getY() - CALVILIO_UIcommonFunc.ScaleY(23), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), new Rect(But_Inapp_Alert_Coin3.getX() + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(6f) + CALVILIO_UIcommonFunc.ScaleX(40f), But_Inapp_Alert_Coin3.getY() - CALVILIO_UIcommonFunc.ScaleY(23f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);
                    // Store prices from the IAP helper are used once it reports successful
                    // initialisation; otherwise each item's DefaultPrice is shown.
                    if (pHero.pCALVILIO_IAPManagerAssist.isInitialisedSuccess())
                    {
                        // The price is drawn over the button's current rect. Its size is scaled by
                        // current width over set width: with ScaleX(13) = 26, current width 180
                        // and width 200, 26 × 180 / 200 = 23.4, truncated to 23.
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Coin2.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[2].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Coin2.getCurrentDimension().width / But_Inapp_Alert_Coin2.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        // Button 1 uses a base size of ScaleX(14), one larger than buttons 2 and
                        // 3, in both price branches.
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Coin1.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[1].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(14f) * But_Inapp_Alert_Coin1.getCurrentDimension().width / But_Inapp_Alert_Coin1.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Coin3.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[4].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Coin3.getCurrentDimension().width / But_Inapp_Alert_Coin3.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                    }

                    else
                    {
                        // The fallback prices use the same sizes and colours, through the shorter
                        // DrawLable overload without the last two arguments.
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Coin2.getCurrentDimension(), pHero.pPurchaseItemsData_Store[2].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Coin2.getCurrentDimension().width / But_Inapp_Alert_Coin2.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.green, new Vector2(1, 1), Color.black);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Coin1.getCurrentDimension(), pHero.pPurchaseItemsData_Store[1].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(14f) * But_Inapp_Alert_Coin1.getCurrentDimension().width / But_Inapp_Alert_Coin1.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.green, new Vector2(1, 1), Color.black);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Coin3.getCurrentDimension(), pHero.pPurchaseItemsData_Store[4].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Coin3.getCurrentDimension().width / But_Inapp_Alert_Coin3.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.green, new Vector2(1, 1), Color.black);
                    }
                    break;

                // Key offers: button 1 shows Store[5] with 30, button 2 Store[6] with 120, and
                // button 3 Store[7] with 300, again as literal strings.
                case 2:
                    But_Inapp_Alert_Key1.setX(But_Inapp_Alert_Key1.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Key1.Draw();
                    But_Inapp_Alert_Key2.setX(But_Inapp_Alert_Key2.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Key2.Draw();
                    But_Inapp_Alert_Key3.setX(But_Inapp_Alert_Key3.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Key3.Draw();
                    //key
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Key2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Key2.getY() - CALVILIO_UIcommonFunc.ScaleY(82), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(85f)), false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[6].ImageName, new Rect(But_Inapp_Alert_Key2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Key2.getY() - CALVILIO_UIcommonFunc.ScaleY(80), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), false);

                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Key1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Key1.getY() - CALVILIO_UIcommonFunc.ScaleY(82), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(85f)), false);
                    // Key 1's image starts ScaleY(75) above its button, 5 lower than the
                    // ScaleY(80) used for keys 2 and 3.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[5].ImageName, new Rect(But_Inapp_Alert_Key1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Key1.getY() - CALVILIO_UIcommonFunc.ScaleY(75), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), false);

                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Key3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Key3.getY() - CALVILIO_UIcommonFunc.ScaleY(82), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(85f)), false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[7].ImageName, new Rect(But_Inapp_Alert_Key3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Key3.getY() - CALVILIO_UIcommonFunc.ScaleY(80), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), false);

                    // The amount rect is 60 tall, starting ScaleY(40) above the button, which puts
                    // its vertical centre ScaleY(10) above the button top.
                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Key2.getX() + CALVILIO_UIcommonFunc.ScaleX(24f), But_Inapp_Alert_Key2.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), "120 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(14f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    // The key icon is at ScaleX(46) from the button x (2+10+34); keys 1 and 3 use
                    // 44 and 47. Its height is scaled with ScaleY, whereas the coin icons use
                    // ScaleX for both sides.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, adj_drawrect(new Rect(But_Inapp_Alert_Key2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Key2.getY() - CALVILIO_UIcommonFunc.ScaleY(23), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), new Rect(But_Inapp_Alert_Key2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(34f), But_Inapp_Alert_Key2.getY() - CALVILIO_UIcommonFunc.ScaleY(23f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleY(16f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Key1.getX() + CALVILIO_UIcommonFunc.ScaleX(26f), But_Inapp_Alert_Key1.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), "30 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(14f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, adj_drawrect(new Rect(But_Inapp_Alert_Key1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Key1.getY() - CALVILIO_UIcommonFunc.ScaleY(23), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), new Rect(But_Inapp_Alert_Key1.getX() + CALVILIO_UIcommonFunc.ScaleX(1f) + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(33f), But_Inapp_Alert_Key1.getY() - CALVILIO_UIcommonFunc.ScaleY(23f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleY(16f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Key3.getX() + CALVILIO_UIcommonFunc.ScaleX(24f), But_Inapp_Alert_Key3.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), "300 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(14f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, adj_drawrect(new Rect(But_Inapp_Alert_Key3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Key3.getY() - CALVILIO_UIcommonFunc.ScaleY(23), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), new Rect(But_Inapp_Alert_Key3.getX() + CALVILIO_UIcommonFunc.ScaleX(3f) + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(34f), But_Inapp_Alert_Key3.getY() - CALVILIO_UIcommonFunc.ScaleY(23f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleY(16f))), false);

                    // Same price choice as the coin case, using Store indices 6, 5 and 7 to match
                    // the images above.
                    if (pHero.pCALVILIO_IAPManagerAssist.isInitialisedSuccess())
                    {
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Key2.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[6].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Key2.getCurrentDimension().width / But_Inapp_Alert_Key2.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Key1.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[5].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(14f) * But_Inapp_Alert_Key1.getCurrentDimension().width / But_Inapp_Alert_Key1.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Key3.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[7].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Key3.getCurrentDimension().width / But_Inapp_Alert_Key3.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                    }

                    else
                    {
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Key2.getCurrentDimension(), pHero.pPurchaseItemsData_Store[6].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Key2.getCurrentDimension().width / But_Inapp_Alert_Key2.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Key1.getCurrentDimension(), pHero.pPurchaseItemsData_Store[5].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(14f) * But_Inapp_Alert_Key1.getCurrentDimension().width / But_Inapp_Alert_Key1.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Key3.getCurrentDimension(), pHero.pPurchaseItemsData_Store[7].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Key3.getCurrentDimension().width / But_Inapp_Alert_Key3.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0F, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                    }
                    break;

                // Life offers: button 1 shows Store[9] with 5, button 2 Store[10] with 25, and
                // button 3 Store[11] with 100.
                case 3:
                    But_Inapp_Alert_Life1.setX(But_Inapp_Alert_Life1.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Life1.Draw();
                    But_Inapp_Alert_Life2.setX(But_Inapp_Alert_Life2.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Life2.Draw();
                    But_Inapp_Alert_Life3.setX(But_Inapp_Alert_Life3.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Life3.Draw();
                    // The background and image geometry match the key case: 75x85 background at
                    // ScaleY(82), 75x60 image at ScaleY(80).
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Life2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Life2.getY() - CALVILIO_UIcommonFunc.ScaleY(82), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(85f)), false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[10].ImageName, new Rect(But_Inapp_Alert_Life2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Life2.getY() - CALVILIO_UIcommonFunc.ScaleY(80), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), false);

                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Life1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Life1.getY() - CALVILIO_UIcommonFunc.ScaleY(82), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(85f)), false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[9].ImageName, new Rect(But_Inapp_Alert_Life1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Life1.getY() - CALVILIO_UIcommonFunc.ScaleY(80), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), false);

                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Life3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Life3.getY() - CALVILIO_UIcommonFunc.ScaleY(82), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(85f)), false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[11].ImageName, new Rect(But_Inapp_Alert_Life3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Life3.getY() - CALVILIO_UIcommonFunc.ScaleY(80), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Life2.getX() + CALVILIO_UIcommonFunc.ScaleX(25f), But_Inapp_Alert_Life2.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), "25 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(13f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    // The life icon is 16x16 at ScaleX(42) from the button x (2+10+30), in a 75x60
                    // container starting ScaleY(40) above the button top.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, adj_drawrect(new Rect(But_Inapp_Alert_Life2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Life2.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), new Rect(But_Inapp_Alert_Life2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(30f), But_Inapp_Alert_Life2.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Life1.getX() + CALVILIO_UIcommonFunc.ScaleX(29f), But_Inapp_Alert_Life1.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), "5 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(13f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    // This icon's y comes from Life2's button, not Life1's. It stays on Life2's
                    // row, so moving Life1 vertically on its own would leave the icon behind.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, adj_drawrect(new Rect(But_Inapp_Alert_Life1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Life1.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), new Rect(But_Inapp_Alert_Life1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(8f) + CALVILIO_UIcommonFunc.ScaleX(30f), But_Inapp_Alert_Life2.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Life3.getX() + CALVILIO_UIcommonFunc.ScaleX(24f), But_Inapp_Alert_Life3.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), "100 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(13f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    // Life 3's icon also takes its y from Life2's button; its x offset is
                    // ScaleX(45) (2+13+30).
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, adj_drawrect(new Rect(But_Inapp_Alert_Life3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Life3.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(60f)), new Rect(But_Inapp_Alert_Life3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(13f) + CALVILIO_UIcommonFunc.ScaleX(30f), But_Inapp_Alert_Life2.getY() - CALVILIO_UIcommonFunc.ScaleY(40f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);

                    // Same price choice, using Store indices 10, 9 and 11.
                    if (pHero.pCALVILIO_IAPManagerAssist.isInitialisedSuccess())
                    {
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Life2.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[10].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Life2.getCurrentDimension().width / But_Inapp_Alert_Life2.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Life1.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[9].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(14f) * But_Inapp_Alert_Life1.getCurrentDimension().width / But_Inapp_Alert_Life1.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Life3.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[11].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Life3.getCurrentDimension().width / But_Inapp_Alert_Life3.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                    }

                    else
                    {
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Life2.getCurrentDimension(), pHero.pPurchaseItemsData_Store[10].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Life2.getCurrentDimension().width / But_Inapp_Alert_Life2.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.green, new Vector2(1, 1), Color.black);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Life1.getCurrentDimension(), pHero.pPurchaseItemsData_Store[9].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(14f) * But_Inapp_Alert_Life1.getCurrentDimension().width / But_Inapp_Alert_Life1.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.green, new Vector2(1, 1), Color.black);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Life3.getCurrentDimension(), pHero.pPurchaseItemsData_Store[11].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Life3.getCurrentDimension().width / But_Inapp_Alert_Life3.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.green, new Vector2(1, 1), Color.black);
                    }
                    break;

                // Combo offers come from pHero.pPurchaseItemsData_Deals, not the store table.
                // Button 1 shows Deals[0] with 25000 coins and 25 keys, button 2 Deals[1] with
                // 50000 coins and 30 lives, and button 3 Deals[3] with 150000 coins, 150 keys and
                // 150 lives.
                case 4:
                    But_Inapp_Alert_Combo1.setX(But_Inapp_Alert_Combo1.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Combo1.Draw();
                    But_Inapp_Alert_Combo2.setX(But_Inapp_Alert_Combo2.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Combo2.Draw();
                    But_Inapp_Alert_Combo3.setX(But_Inapp_Alert_Combo3.getOriginalDimension().x + anim_Alert);
                    But_Inapp_Alert_Combo3.Draw();
                    // Combo backgrounds are taller, 75x100 starting ScaleY(97) above the button,
                    // leaving room for the two- and three-row contents. The images are smaller,
                    // 55x40.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Combo2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Combo2.getY() - CALVILIO_UIcommonFunc.ScaleY(97), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(100f)), false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Deals[1].ImageName, new Rect(But_Inapp_Alert_Combo2.getX() + CALVILIO_UIcommonFunc.ScaleX(12f), But_Inapp_Alert_Combo2.getY() - CALVILIO_UIcommonFunc.ScaleY(93), CALVILIO_UIcommonFunc.ScaleX(55f), CALVILIO_UIcommonFunc.ScaleY(40f)), false);

                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Combo1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Combo1.getY() - CALVILIO_UIcommonFunc.ScaleY(97), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(100f)), false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Deals[0].ImageName, new Rect(But_Inapp_Alert_Combo1.getX() + CALVILIO_UIcommonFunc.ScaleX(12f), But_Inapp_Alert_Combo1.getY() - CALVILIO_UIcommonFunc.ScaleY(93), CALVILIO_UIcommonFunc.ScaleX(55f), CALVILIO_UIcommonFunc.ScaleY(40f)), false);

                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(97), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(100f)), false);
                    // Combo 3's image starts ScaleY(95) above its button, 2 lower than the
                    // ScaleY(93) used for combos 1 and 2.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Deals[3].ImageName, new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(12f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(95), CALVILIO_UIcommonFunc.ScaleX(55f), CALVILIO_UIcommonFunc.ScaleY(40f)), false);

                    // Each row is ScaleY(40)/2 = ScaleY(20) tall. The coin row is at ScaleY(50),
                    // the "+" at 37.5 and the second row at 26 above the button top, giving gaps
                    // of 12.5 and 11.5.
                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo2.getX() + CALVILIO_UIcommonFunc.ScaleX(16f), But_Inapp_Alert_Combo2.getY() - CALVILIO_UIcommonFunc.ScaleY(50f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), "50000 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12f), TextAnchor.MiddleLeft, false, Color.white, 1f, Color.black);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(new Rect(But_Inapp_Alert_Combo2.getX() + CALVILIO_UIcommonFunc.ScaleX(15f), But_Inapp_Alert_Combo2.getY() - CALVILIO_UIcommonFunc.ScaleY(50f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), new Rect(But_Inapp_Alert_Combo2.getX() + CALVILIO_UIcommonFunc.ScaleX(15f) + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(35f), But_Inapp_Alert_Combo2.getY() - CALVILIO_UIcommonFunc.ScaleY(50f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);

                    // The "+" is centred across the full 75 width, while the amounts beside it are
                    // left-aligned from ScaleX(16) or ScaleX(26).
                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo2.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Combo2.getY() - CALVILIO_UIcommonFunc.ScaleY(37.5f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), "+", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12f), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo2.getX() + CALVILIO_UIcommonFunc.ScaleX(26f), But_Inapp_Alert_Combo2.getY() - CALVILIO_UIcommonFunc.ScaleY(26f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), "30 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12f), TextAnchor.MiddleLeft, false, Color.white, 1f, Color.black);
                    // The life icon on combo 2 sits at ScaleX(42) (10+2+30), on the same row as
                    // the "30 " label.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, adj_drawrect(new Rect(But_Inapp_Alert_Combo2.getX() + CALVILIO_UIcommonFunc.ScaleX(15f), But_Inapp_Alert_Combo2.getY() - CALVILIO_UIcommonFunc.ScaleY(26f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), new Rect(But_Inapp_Alert_Combo2.getX() + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(30f), But_Inapp_Alert_Combo2.getY() - CALVILIO_UIcommonFunc.ScaleY(26f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo1.getX() + CALVILIO_UIcommonFunc.ScaleX(16f), But_Inapp_Alert_Combo1.getY() - CALVILIO_UIcommonFunc.ScaleY(50f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), "25000 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12f), TextAnchor.MiddleLeft, false, Color.white, 1f, Color.black);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(new Rect(But_Inapp_Alert_Combo1.getX() + CALVILIO_UIcommonFunc.ScaleX(15f), But_Inapp_Alert_Combo1.getY() - CALVILIO_UIcommonFunc.ScaleY(50f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), new Rect(But_Inapp_Alert_Combo1.getX() + CALVILIO_UIcommonFunc.ScaleX(15f) + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(35f), But_Inapp_Alert_Combo1.getY() - CALVILIO_UIcommonFunc.ScaleY(50f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo1.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Combo1.getY() - CALVILIO_UIcommonFunc.ScaleY(37.5f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), "+", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12f), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo1.getX() + CALVILIO_UIcommonFunc.ScaleX(26f), But_Inapp_Alert_Combo1.getY() - CALVILIO_UIcommonFunc.ScaleY(26f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), "25 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12f), TextAnchor.MiddleLeft, false, Color.white, 1f, Color.black);
                    // Combo 1's second row shows keys, where combo 2's shows lives; the icon
                    // offset is the same ScaleX(42).
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, adj_drawrect(new Rect(But_Inapp_Alert_Combo1.getX() + CALVILIO_UIcommonFunc.ScaleX(15f), But_Inapp_Alert_Combo1.getY() - CALVILIO_UIcommonFunc.ScaleY(26f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), new Rect(But_Inapp_Alert_Combo1.getX() + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(30f), But_Inapp_Alert_Combo1.getY() - CALVILIO_UIcommonFunc.ScaleY(26f), CALVILIO_UIcommonFunc.ScaleX(16f), CALVILIO_UIcommonFunc.ScaleX(16f))), false);

                    // Combo 3 fits three rows into the same space. Rows are at ScaleY(58), 38 and
                    // 18, with "+" signs at 48 and 28, 10 apart each, using a smaller ScaleX(10)
                    // font and 15x15 icons.
                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(16f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(58f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), "150000 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(10f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    // The coin icon for the six-digit amount sits further right, at ScaleX(49)
                    // (15+4+30), than the key and life icons on the rows below.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(3f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(58f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(15f) + CALVILIO_UIcommonFunc.ScaleX(4f) + CALVILIO_UIcommonFunc.ScaleX(30f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(58f), CALVILIO_UIcommonFunc.ScaleX(15f), CALVILIO_UIcommonFunc.ScaleX(15f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(48f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), "+", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(11f), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(26f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(38f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), "150 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(10f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, adj_drawrect(new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(3f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(38f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(30f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(38f), CALVILIO_UIcommonFunc.ScaleX(15f), CALVILIO_UIcommonFunc.ScaleX(15f))), false);

                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(2f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(28f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(40f) / 2), "+", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(11f), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(26f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(18f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), "150 ", CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(10f), TextAnchor.MiddleLeft, false, Color.white, 0f, Color.black);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, adj_drawrect(new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(3f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(18f), CALVILIO_UIcommonFunc.ScaleX(75f), CALVILIO_UIcommonFunc.ScaleY(20f)), new Rect(But_Inapp_Alert_Combo3.getX() + CALVILIO_UIcommonFunc.ScaleX(10f) + CALVILIO_UIcommonFunc.ScaleX(2f) + CALVILIO_UIcommonFunc.ScaleX(30f), But_Inapp_Alert_Combo3.getY() - CALVILIO_UIcommonFunc.ScaleY(18f), CALVILIO_UIcommonFunc.ScaleX(15f), CALVILIO_UIcommonFunc.ScaleX(15f))), false);

                    // Combo prices use the Deals entries 1, 0 and 3, matching the images drawn
                    // above.
                    if (pHero.pCALVILIO_IAPManagerAssist.isInitialisedSuccess())
                    {
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Combo2.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Deals[1].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Combo2.getCurrentDimension().width / But_Inapp_Alert_Combo2.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Combo1.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Deals[0].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(14f) * But_Inapp_Alert_Combo1.getCurrentDimension().width / But_Inapp_Alert_Combo1.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Combo3.getCurrentDimension(), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Deals[3].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Combo3.getCurrentDimension().width / But_Inapp_Alert_Combo3.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black, 0f, Vector2.zero);
                    }

                    else
                    {
                        // Fallback to DefaultPrice from the same Deals entries, with the same size
                        // scaling as the store-price branch.
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Combo2.getCurrentDimension(), pHero.pPurchaseItemsData_Deals[1].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Combo2.getCurrentDimension().width / But_Inapp_Alert_Combo2.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0F, Color.green, new Vector2(1, 1), Color.black);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Combo1.getCurrentDimension(), pHero.pPurchaseItemsData_Deals[0].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(14f) * But_Inapp_Alert_Combo1.getCurrentDimension().width / But_Inapp_Alert_Combo1.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0.0f, Color.green, new Vector2(1, 1), Color.black);
                        pCalvilio_Lable.DrawLable(But_Inapp_Alert_Combo3.getCurrentDimension(), pHero.pPurchaseItemsData_Deals[3].DefaultPrice, CALVILIO_Constants.Font_Nunito_Bold, (int)(CALVILIO_UIcommonFunc.ScaleX(13f) * But_Inapp_Alert_Combo3.getCurrentDimension().width / But_Inapp_Alert_Combo3.getWidth()), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.green, new Vector2(1, 1), Color.black);
                    }
                    break;
            }
        }
    }

}
