/*
 * Draws the game's whole immediate-mode interface. On each GUI event it switches on nScreenMode
 * and renders one screen: the landscape HUD, the in-game screen, the chase or mission result, the
 * shop, hero selection, the home menu, pause, countdown, map, help and so on. After the switch it
 * draws at most one alert from a prioritised else-if chain, then the no-internet alert, the
 * achievement alert, the toast and the FPS readout, each over what came before. Motion comes from
 * shared pAnim_* animator objects: a screen reads an eased value from easeFunctions, tests
 * isAnimFinished, and calls resetAllValues or setIsReverse to chain or loop steps, so one animator
 * often serves several screens. Popups are driven by boolean flags, and most popups clear their
 * own flag once their reverse (closing) run has finished.
 */
using UnityEngine;
using System;

public partial class CALVILIO_GameView : MonoBehaviour , ButtonClickListner , CALVILIO_GestureDetector
{
    /// <summary>
    /// Unity calls OnGUI several times per frame, once for each GUI event such as Layout, Repaint
    /// and each input event. Any statement here that is not inside an EventType.Repaint check
    /// therefore runs more than once per frame. That matters for the side effects scattered below:
    /// animator resets, index increments, timestamps, audio calls and ad requests outside a Repaint
    /// guard can all execute on any of those events.
    /// </summary>
    private void OnGUI()
    {        
        // Only the case that matches the current nScreenMode draws. A mode with no case here draws
        // nothing from the switch. The alert chain and the independent overlays after the switch
        // still run whatever the mode, so alerts can appear over any screen.
        switch (nScreenMode)
        {
            // Landscape HUD for chase and mission play. It mixes two kinds of output: writes into
            // retained UI components (fill bars and text fields, which keep their values between
            // calls) and immediate-mode gesture hints drawn through GUI calls, which must be
            // redrawn on every call to stay visible.
            case eScreenMode.ScrnMd_LandscapeGameScreen://landscape chase and mission hud
            {
                // The bars, names and counters are refreshed only while an AI player is available.
                // When none is, those components keep whatever they last showed; they are not
                // cleared.
                if (pHero.isAIplayerAvailable)
                {
                    // Mission IDs 0 and 3 use the chase layout (both life bars, the enemy name,
                    // the direction marker and the distance). IDs 1 and 2 show only the
                    // collected-item counter. Any other mission ID updates neither set of
                    // components.
                    if (pHero.nMissionID == 0 || pHero.nMissionID == 3)//chase
                    {
                        // The red bar shows the missing share of health, so its fill is one minus
                        // the hero's health fraction. Example: nHealth_hero of 0.75 gives a fill
                        // of 0.25, and the text two lines down reads "75%". Health at 0 fills the
                        // bar completely.
                        heroLifeRedBar.fillAmount = 1f - nHealth_hero;
                        nickNameTxt.text = strNickName;
                        // The int cast truncates rather than rounds, so 0.999 shows "99%" and only
                        // an exact 1 shows "100%". A small negative health such as -0.004
                        // truncates to "0%".
                        lifebarHeroTxt.text = ((int)(nHealth_hero * 100f)).ToString() + "%";
                        // The enemy bar uses the same inversion, driven by nHelath_Enemy. A value
                        // of 0.4 gives a fill of 0.6.
                        EnemyLifeRedBar.fillAmount = 1f - nHelath_Enemy;

                        // nAIPlayerIndex must be a valid index into pAIPlayerData or this line
                        // throws. The name is reassigned on every GUI event even when the index
                        // has not changed.
                        robberNameTxt.text = pHero.pAIPlayerData[pHero.nAIPlayerIndex].Name;

                        // The enemy percentage is truncated the same way as the hero's: 0.666
                        // shows "66%".
                        lifebarRobberTxt.text = ((int)(nHelath_Enemy * 100f)).ToString() + "%";

                        // Places the enemy's face on a circle of radius 22 around its parent
                        // anchor, as a direction marker. enemyAngle in degrees is converted to
                        // radians with 3.14/180; the sine gives x and the cosine gives y. Example:
                        // 0 degrees gives (0, 22), straight above the centre; 90 degrees gives
                        // roughly (22, 0), to the right; 180 gives roughly (0, -22), below.
                        EnemyFace.anchoredPosition = new Vector2(Mathf.Sin((float)enemyAngle * (3.14f / 180f)) * 22f, Mathf.Cos((float)enemyAngle * (3.14f / 180f)) * 22f);
                        // The "F1" format keeps one decimal place, so a distance of 12.345 shows
                        // "12.3 m" and 7 shows "7.0 m".
                        distanceBetweenTxt.text = fDirMapDist.ToString("F1") + " m";
                    }
                    else if (pHero.nMissionID == 1 || pHero.nMissionID == 2)//missions
                    {
                        // Shows collected over target. Example: 3 items collected with
                        // nTargetCount 10 reads "3/10". Nothing caps the first number, so
                        // collecting past the target shows values such as "11/10".
                        Single_CountVsTarget.text = pHero.nCollectedItemCount.ToString() + "/" + pHero.pMissionData.nTargetCount.ToString();
                    }
                }

                // The hand icon is 100 by 100 reference units and the swipe trail 64 by 32. Both
                // are converted to screen pixels by CALVILIO_UIcommonFunc.ScaleX and ScaleY, like
                // every hard-coded coordinate in this method, so the layout follows the screen
                // size.
                Vector2 handfilcdim = new Vector2(CALVILIO_UIcommonFunc.ScaleX(100f), CALVILIO_UIcommonFunc.ScaleY(100f));
                Vector2 handFilcTrailDim = new Vector2(CALVILIO_UIcommonFunc.ScaleX(64f), CALVILIO_UIcommonFunc.ScaleY(32f));
                // temp1 holds the eased hand coordinate for whichever gesture hint runs below: a y
                // value for the vertical swipes and an x value for the horizontal ones.
                float temp1 = 0f;
                // Gesture hints are drawn only while nAIPlayerActionState is 0. All five hints
                // share pAnim_MissionCompleted_star3 as their clock, which is why the reset after
                // the switch applies to every hint.
                if (pHero.nAIPlayerActionState == 0)
                {
                    // nArrowAnimType selects the hint: 0 swipe up, 1 swipe down, 2 swipe left, 3
                    // swipe right, 4 tap. Any other value draws no hint, but the shared animator
                    // is still checked and reset after the switch.
                    switch (nArrowAnimType)
                    {
                        case 0://swipe up
                            // The hand's y is eased linearly over 0.7 from ScaleY(300) toward the
                            // second argument, while its x stays fixed at ScaleX(130). The trail
                            // and hand below are both placed from this one value, so they move
                            // together.
                            temp1 = pAnim_MissionCompleted_star3.easeFunctions(CALVILIO_UIcommonFunc.ScaleY(300f), CALVILIO_UIcommonFunc.ScaleY(LEADERBOARD_UPDATE_INTERVAL), 0.7f, (int)eJTween_Ease.linear);
                            // The trail is rotated -90 degrees about its own centre (pivot 0.5,
                            // 0.5) and sits 1.2 trail-heights below the hand's top edge, so it
                            // lies behind the hand on an upward swipe. It is also shifted left by
                            // a quarter of its width.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Swipe_Trail, new Rect(CALVILIO_UIcommonFunc.ScaleX(130f) - handFilcTrailDim.x * 0.25f, temp1 + handFilcTrailDim.y * 1.2f, handFilcTrailDim.x, handFilcTrailDim.y), -90f, new Vector2(0.5f, 0.5f));
                            // The texture coordinates (0.5, 0, 0.25, 1) sample only the
                            // quarter-width column that starts halfway across the hand texture, at
                            // full height. That slice alone is stretched into the 100 by 100 rect,
                            // so the other three quarters of the image never appear here.
                            GUI.DrawTextureWithTexCoords(new Rect(CALVILIO_UIcommonFunc.ScaleX(130f), temp1, handfilcdim.x, handfilcdim.y), pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap), new Rect(0.5f, 0f, 0.25f, 1f));

                            // The instruction caption spans the full screen width at 50 reference
                            // units from the top, centred, white with a 2-unit black outline.
                            // nsizeSwipeUp sets its font size.
                            pCalvilio_Lable.DrawLable(new Rect(0f, CALVILIO_UIcommonFunc.ScaleY(50), Screen.width, CALVILIO_UIcommonFunc.ScaleY(100f)), CALVILIO_Constants.SwipeUp, CALVILIO_Constants.Font_TitanOne, nsizeSwipeUp, TextAnchor.MiddleCenter, false, Color.white, 2, Color.black);
                            break;
                        case 1://swipe down
                            // Swipe down: the hand's y eases linearly over 0.7 from
                            // rect_ArrowDim.y to 100 scaled units lower, and its x stays at
                            // rect_ArrowDim.x.
                            temp1 = pAnim_MissionCompleted_star3.easeFunctions(rect_ArrowDim.y, rect_ArrowDim.y + CALVILIO_UIcommonFunc.ScaleY(100), 0.7f, (int)eJTween_Ease.linear);
                            // This trail is rotated +90 degrees and offset 0.3 trail-heights from
                            // the hand's top, so it trails above the hand as it moves down.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Swipe_Trail, new Rect(rect_ArrowDim.x - handFilcTrailDim.x * 0.25f, temp1 + handFilcTrailDim.y * 0.3f, handFilcTrailDim.x, handFilcTrailDim.y), 90f, new Vector2(0.5f, 0.5f));
                            GUI.DrawTextureWithTexCoords(new Rect(rect_ArrowDim.x, temp1, handfilcdim.x, handfilcdim.y), pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap), new Rect(0.5f, 0f, 0.25f, 1f));

                            // Caption text and font size differ per hint; the rect, font, colours
                            // and outline are identical for all five.
                            pCalvilio_Lable.DrawLable(new Rect(0f, CALVILIO_UIcommonFunc.ScaleY(50), Screen.width, CALVILIO_UIcommonFunc.ScaleY(100f)), CALVILIO_Constants.SwipeDown, CALVILIO_Constants.Font_TitanOne, nsizeSwipeDown, TextAnchor.MiddleCenter, false, Color.white, 2, Color.black);
                            break;
                        case 2://swipe left
                            // Swipe left: the hand's x eases from rect_ArrowDim.x toward smaller x
                            // while its y stays at rect_ArrowDim.y.
                            temp1 = pAnim_MissionCompleted_star3.easeFunctions(rect_ArrowDim.x, rect_ArrowDim.x - CALVILIO_UIcommonFunc.ScaleY(100), 0.7f, (int)eJTween_Ease.linear);
                            // The trail sits at the hand's current x and 25 scaled units below
                            // rect_ArrowDim.y, so it runs along the lower part of the hand.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Swipe_Trail, new Rect(temp1 - handFilcTrailDim.x * 0f, rect_ArrowDim.y + CALVILIO_UIcommonFunc.ScaleY(25), handFilcTrailDim.x, handFilcTrailDim.y), LEADERBOARD_UPDATE_INTERVAL, new Vector2(0.5f, 0.5f));
                            GUI.DrawTextureWithTexCoords(new Rect(temp1, rect_ArrowDim.y, handfilcdim.x, handfilcdim.y), pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap), new Rect(0.5f, 0f, 0.25f, 1f));

                            pCalvilio_Lable.DrawLable(new Rect(0f, CALVILIO_UIcommonFunc.ScaleY(50), Screen.width, CALVILIO_UIcommonFunc.ScaleY(100f)), CALVILIO_Constants.SwipeLeft, CALVILIO_Constants.Font_TitanOne, nsizeSwipeLeft, TextAnchor.MiddleCenter, false, Color.white, 2, Color.black);
                            break;
                        case 3://swipe right
                            // Swipe right: x eases from rect_ArrowDim.x toward larger x by the
                            // same distance the left hint uses.
                            temp1 = pAnim_MissionCompleted_star3.easeFunctions(rect_ArrowDim.x, rect_ArrowDim.x + CALVILIO_UIcommonFunc.ScaleY(100), 0.7f, (int)eJTween_Ease.linear);
                            // This trail is drawn without rotation, starting half a trail-width
                            // left of the hand, so it leads out from behind the moving hand.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Swipe_Trail, new Rect(temp1 - handFilcTrailDim.x * 0.5f, rect_ArrowDim.y + CALVILIO_UIcommonFunc.ScaleY(25), handFilcTrailDim.x, handFilcTrailDim.y), false);
                            GUI.DrawTextureWithTexCoords(new Rect(temp1, rect_ArrowDim.y, handfilcdim.x, handfilcdim.y), pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap), new Rect(0.5f, 0f, 0.25f, 1f));

                            pCalvilio_Lable.DrawLable(new Rect(0f, CALVILIO_UIcommonFunc.ScaleY(50), Screen.width, CALVILIO_UIcommonFunc.ScaleY(100f)), CALVILIO_Constants.SwipeRight, CALVILIO_Constants.Font_TitanOne, nsizeSwipeRight, TextAnchor.MiddleCenter, false, Color.white, 2, Color.black);
                            break;
                        case 4://tap
                            // Tap hint: the sprite animation draws its own current frame. On frame
                            // 2 a glow texture is added over rect_TapGlow to mark the moment of
                            // contact, so the glow appears for one frame of the cycle only.
                            pCALVILIO_Sprites_Tap.draw();
                            // getFramNumber is compared to exactly 2, so the glow shows only while
                            // the sprite sits on that frame.
                            if(pCALVILIO_Sprites_Tap.getFramNumber()==2)
                            {
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CountDown_Glow, rect_TapGlow, false);
                            }

                            pCalvilio_Lable.DrawLable(new Rect(0f, CALVILIO_UIcommonFunc.ScaleY(50), Screen.width, CALVILIO_UIcommonFunc.ScaleY(100f)), CALVILIO_Constants.DemoTap, CALVILIO_Constants.Font_TitanOne, nsizeDemoTap, TextAnchor.MiddleCenter, false, Color.white, 2, Color.black);
                            break;
                    }
                }
                // When the shared animator finishes, it is reset so the hint loops. For mission ID
                // 3 and above it is not reset here, so the hint does not restart from this line.
                if (pAnim_MissionCompleted_star3.isAnimFinished() && pHero.nMissionID < 3)
                {
                    // Resetting here also restarts the clock for whichever hint nArrowAnimType
                    // selects next, so a hint switched mid-run starts from partway through the
                    // shared timing.
                    pAnim_MissionCompleted_star3.resetAllValues();
                }
                break;
            }
            // In-game screen. Everything in this case sits inside a Repaint check.
            case eScreenMode.ScrnMd_GameScreen://game screen------------------------------------------------------
                // Restricting the block to Repaint keeps draw_GameScreen, the Bezier step and the
                // timer text updates to one run per frame rather than one per GUI event.
                // BezierMovement_UiElements is called per run, so its effect would otherwise
                // multiply with the number of events in a frame.
                if (Event.current.type.Equals(EventType.Repaint))
                {
                    // The main game screen is drawn first; the Bezier-moving UI elements and power
                    // timers are processed after it.
                    draw_GameScreen();

                    //BezierMovement_UiElements
                    if (pHero.nBezierAnimUIelementCount > 0)
                    {
                        // Skipped when no UI elements are in Bezier motion.
                        // nBezierAnimUIelementCount is also tested on the home screen before that
                        // screen calls the same step.
                        pHero.BezierMovement_UiElements();
                    }

                    //activated spl power durations
                    if (pHero.bSplPowersActivated && pCalvilioDispProp.Count > 0)
                    {
                        // Each active special power shows its remaining seconds: fTotTime minus
                        // the time since fStrtTime, truncated. Example: fTotTime 10 started 3.4 s
                        // ago gives 6.6, shown "6". Only list counts of 1, 2 or 3 update the
                        // texts. A list of four or more updates none, and slots beyond the count
                        // keep their old text.
                        if (pCalvilioDispProp.Count == 1)
                        {
                            // After a power's time runs out the value goes negative. Truncation
                            // shows -0.5 as "0" but -1.2 as "-1", until the entry leaves
                            // pCalvilioDispProp.
                            SplPowerTimeText1.text = ((int)(pCalvilioDispProp[0].fTotTime - (Time.time - pCalvilioDispProp[0].fStrtTime))).ToString();
                        }
                        else if (pCalvilioDispProp.Count == 2)
                        {
                            // With two powers, the first two text slots refresh. Slot order
                            // follows list order, so removing the first entry shifts the second
                            // timer into slot 1.
                            SplPowerTimeText1.text = ((int)(pCalvilioDispProp[0].fTotTime - (Time.time - pCalvilioDispProp[0].fStrtTime))).ToString();
                            SplPowerTimeText2.text = ((int)(pCalvilioDispProp[1].fTotTime - (Time.time - pCalvilioDispProp[1].fStrtTime))).ToString();
                        }
                        else if (pCalvilioDispProp.Count == 3)
                        {
                            // With three powers, all three slots refresh from list entries 0, 1
                            // and 2.
                            SplPowerTimeText1.text = ((int)(pCalvilioDispProp[0].fTotTime - (Time.time - pCalvilioDispProp[0].fStrtTime))).ToString();
                            SplPowerTimeText2.text = ((int)(pCalvilioDispProp[1].fTotTime - (Time.time - pCalvilioDispProp[1].fStrtTime))).ToString();
                            SplPowerTimeText3.text = ((int)(pCalvilioDispProp[2].fTotTime - (Time.time - pCalvilioDispProp[2].fStrtTime))).ToString();
                        }
                    }
                }
                break;
            //Chase over screen--------------------------------------------------------------------------
            case eScreenMode.ScrnMd_ChaseOverScreen://gameover chase
            {
                // Chase and mission results share this background. It is drawn first so every
                // later element of the result screen lies over it.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameOver_BG, rect_GameoverBg, false);
                // Chase mode gets the score count-up, distance and busted-face sequence. Every
                // other game mode falls through to the mission result branch.
                if (pHero.nGameMode == (int)CALVILIO_game_conctants.eGameMode.ChaseMode)
                {
                    // draw_ChaseGameOverScreen runs before the buttons and labels, so those are
                    // drawn over whatever it draws.
                    draw_ChaseGameOverScreen();

                    // Home and restart buttons are drawn before the labels so the labels overlay
                    // them where they meet.
                    But_GameoverscreenHome.Draw();
                    But_GameoverscreenRestart.Draw();

                    // English sizes the score caption from its length through StringFontSize.
                    // Other languages use a fixed 14 scaled units and sit 5 units further right.
                    if (bIsEnglishLanguage == true)
                    {
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(105f), CALVILIO_UIcommonFunc.ScaleY(215f), CALVILIO_UIcommonFunc.ScaleX(80f), CALVILIO_UIcommonFunc.ScaleY(40f)), CALVILIO_Constants.Score, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.Score.Length), TextAnchor.MiddleCenter, false, Color.yellow, 0,Color.black, new Vector2(2, 2), Color.black, -10f, new Vector2(0f, 0f));
                    }
                    else
                    {
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(110f), CALVILIO_UIcommonFunc.ScaleY(215f), CALVILIO_UIcommonFunc.ScaleX(80f), CALVILIO_UIcommonFunc.ScaleY(40f)), CALVILIO_Constants.Score, CALVILIO_Constants.Font_alpha_echo, (int)(CALVILIO_UIcommonFunc.ScaleX(14f)), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.black, new Vector2(2, 2), Color.black, -10f, new Vector2(0f, 0f));
                    }

                    // The score font shrinks by one unit per digit from 38, with a floor of 30.
                    // Example: 123456 has 6 digits and gives 32; any score with 8 or more digits
                    // gives 30. A negative score counts its minus sign as a character.
                    float nSizeScore = 38f - pHero.nScore_Current.ToString().Length;
                    // The floor keeps very long scores readable; the fixed 125-unit-wide rect is
                    // what the value must fit into.
                    if (nSizeScore < 30f) { nSizeScore = 30f; }

                    // The displayed score counts up from 0 to nScore_Current over 1 s through
                    // pAnim_HS_menuBG and is truncated to an int each call. Example: halfway
                    // through with a score of 500 it shows 250.
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(90), CALVILIO_UIcommonFunc.ScaleY(240), CALVILIO_UIcommonFunc.ScaleX(125), CALVILIO_UIcommonFunc.ScaleY(40)), ((int)pAnim_HS_menuBG.easeFunctions(0f, (float)pHero.nScore_Current, 1f, (int)eJTween_Ease.linear)).ToString(), CALVILIO_Constants.Font_alpha_echo, (int)(CALVILIO_UIcommonFunc.ScaleX(nSizeScore)), TextAnchor.MiddleCenter, false, Color.white, 0, Color.black, new Vector2(2,2), Color.black, -10f, new Vector2(0f, 0f));

                    //coin collect sound while the score counts up
                    if (pHero.nSound == 0)
                    {
                        // When nSound is 0, a looping clip (index 16 of _AudioClips) plays while
                        // the count-up is running and the game is not paused by a timeScale of 0.
                        // Once the count-up finishes, the loop is stopped. This runs on every GUI
                        // event, so the isPlaying test is what keeps the clip from restarting
                        // several times a frame.
                        if (!pHero._AudioSource2.isPlaying && !pAnim_HS_menuBG.isAnimFinished() && (Time.timeScale != 0))
                        {
                            pHero._AudioSource2.clip = pHero._AudioClips[16];
                            pHero._AudioSource2.loop = true;
                            pHero._AudioSource2.Play();
                            // The audio source is moved to the player's position after Play is
                            // called, so the clip is heard from where the player stands.
                            pHero._AudioSource2.transform.position = pHero.player.transform.position;
                        }
                        else if (pAnim_HS_menuBG.isAnimFinished() && pHero._AudioSource2.isPlaying)
                        {
                            // The stop fires only while the clip is playing, so finished count-ups
                            // do not keep calling Stop.
                            pHero._AudioSource2.Stop();
                        }
                    }
                    // Key, coin and life totals are drawn for both the chase and mission results.
                    draw_KeyCoinLife_Datas();

                    //distance text label
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(183), CALVILIO_UIcommonFunc.ScaleY(290), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.Distance, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.Distance.Length), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.black, new Vector2(2, 2), Color.black, -10f, new Vector2(0f, 0f));
                    //tot dist traveld text
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(191), CALVILIO_UIcommonFunc.ScaleY(310), CALVILIO_UIcommonFunc.ScaleX(70), CALVILIO_UIcommonFunc.ScaleY(30)), ((int)pHero.PlayerObj.fTotDistTraveled).ToString() + string.Empty, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.white, 0, Color.black, new Vector2(2, 2), Color.black, -10f, new Vector2(0f, 0f));

                    //meters text
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(189), CALVILIO_UIcommonFunc.ScaleY(314), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.Meters, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(9), TextAnchor.MiddleCenter, false, Color.white, 0, Color.black, new Vector2(2, 2), Color.black, -10f, new Vector2(0f, 0f));

                    // Draws every face already revealed: faces up to and including nAIPlayerIndex
                    // in full colour, later ones tinted. Example: nAIPlayerIndex 3 and
                    // nCurBustedFaceIdx 6 draws faces 0 to 3 plain and faces 4 and 5 tinted.
                    for (int i = 0; i < nCurBustedFaceIdx; i++)
                    {
                        // Faces up to and including nAIPlayerIndex are drawn in their own colours.
                        if (i <= pHero.nAIPlayerIndex)
                        {
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants.AIPlayer_FacePicx[i], rect_Gameover_Busted_Face[i], true);
                        }
                        else
                        {
                            // GUI.color is multiplied into every texture GUI draws. It is saved
                            // and restored around the tinted draw so the translucent blue tint
                            // does not reach later draws.
                            Color startColor = GUI.color;
                            // The tint is a 75 percent opaque blue, which darkens faces beyond
                            // nAIPlayerIndex without hiding them.
                            GUI.color = new Color(0f, 0.352f, 0.552f, 0.75f);
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants.AIPlayer_FacePicx[i], rect_Gameover_Busted_Face[i], true);
                            GUI.color = startColor;
                        }
                    }
                    // The reveal steps through ten faces, one per animation. The face picture
                    // array and rect_Gameover_Busted_Face must both hold at least ten entries for
                    // indices 0 to 9.
                    if (nCurBustedFaceIdx < 10)
                    {
                        // Faces before nAIPlayerIndex pop in over 0.35 s (3.5 / 10); the rest pop
                        // in faster, over 0.15 s.
                        float fTotTime = 0.15f;
                        if (nCurBustedFaceIdx < pHero.nAIPlayerIndex)
                        { fTotTime = 3.5f / 10f; }

                        // The scale eases from 4 to 1, so each face lands in its slot from four
                        // times its size. The ease name ends in Reset; the explicit reset when the
                        // animation finishes still follows.
                        float fScale = pAnim_MissionCompleted_star1.easeFunctions(4f, 1f, fTotTime, (int)eJTween_Ease.easeOutBackAndReset);

                        // The face is scaled about its slot's centre: x + w/2 - (w/2)*s. Example:
                        // width 40 and scale 2 gives x - 20 and width 80, keeping the same centre.
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants.AIPlayer_FacePicx[nCurBustedFaceIdx], new Rect(rect_Gameover_Busted_Face[nCurBustedFaceIdx].x + rect_Gameover_Busted_Face[nCurBustedFaceIdx].width * 0.5f - rect_Gameover_Busted_Face[nCurBustedFaceIdx].width * 0.5f * fScale, rect_Gameover_Busted_Face[nCurBustedFaceIdx].y + rect_Gameover_Busted_Face[nCurBustedFaceIdx].height * 0.5f - rect_Gameover_Busted_Face[nCurBustedFaceIdx].height * 0.5f * fScale, rect_Gameover_Busted_Face[nCurBustedFaceIdx].width * fScale, rect_Gameover_Busted_Face[nCurBustedFaceIdx].height * fScale), false);
                        //scale anim
                        if (pAnim_MissionCompleted_star1.isAnimFinished())
                        {
                            // The reset lets the same animator time the next face.
                            pAnim_MissionCompleted_star1.resetAllValues();
                            // This increment is not guarded by a Repaint check, so it advances on
                            // whichever GUI event first sees the animation finished.
                            nCurBustedFaceIdx++;
                            // Once the tenth face finishes, the badge stage begins: star2 is reset
                            // and the badge index starts from 0. From then on the badge branch
                            // below runs instead of the face reveal.
                            if (nCurBustedFaceIdx == 10)
                            {
                                pAnim_MissionCompleted_star2.resetAllValues();
                                nCurBustedBadgeIdx = 0;
                            }
                        }
                    }
                    else//badge
                    {
                        // Badges: while nCurBustedBadgeIdx is below nAIPlayerIndex, the next badge
                        // pops in from 5 times to 1 times its size over 0.25 s. Once the index
                        // reaches nAIPlayerIndex, only the static loop below runs. With
                        // nAIPlayerIndex 0 no badge animates and none is drawn.
                        if (nCurBustedBadgeIdx < pHero.nAIPlayerIndex)
                        {
                            // scale multiplies the slot size, so a value of 5 draws the badge five
                            // times wider and taller than its slot, about the same centre.
                            float scale = pAnim_MissionCompleted_star2.easeFunctions(5f, 1f, 0.25f, (int)eJTween_Ease.easeOutIn);
                            // Non-English uses the _Busted texture at the slot's own size. English
                            // uses its own badge texture at a fixed 40 by 14. Both are scaled
                            // about the slot centre.
                            if (!bIsEnglishLanguage)
                            {
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Busted, new Rect(rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].x + rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].width * 0.5f - rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].width * 0.5f * scale, rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].y + rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].height * 0.5f - rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].height * 0.5f * scale, rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].width * scale, rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].height * scale), false);
                            }
                            else
                            {
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Eng_BustedBadge, new Rect(rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].x + rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].width * 0.5f - rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].width * 0.5f * scale, rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].y + rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].height * 0.5f - rect_Gameover_Busted_Badge[nCurBustedBadgeIdx].height * 0.5f * scale, CALVILIO_UIcommonFunc.ScaleX(40) * scale, CALVILIO_UIcommonFunc.ScaleY(14) * scale), false);
                            }

                            //scale anim
                            if (pAnim_MissionCompleted_star2.isAnimFinished())
                            {
                                // The reset lets the same animator time the next badge.
                                pAnim_MissionCompleted_star2.resetAllValues();
                                // Each finished pop advances the index by one.
                                nCurBustedBadgeIdx++;
                                // With nAIPlayerIndex 9 and the tenth enemy caught, each finished
                                // pop advances the index by two. The sequence goes 0, 2, 4, 6, 8,
                                // 10 and the animated branch then stops. The static loop then
                                // draws ten badges, 0 to 9, including the odd slots that never
                                // animated.
                                if (pHero.nAIPlayerIndex == 9 && pHero.b10thEnemyCaught == true)
                                {
                                    nCurBustedBadgeIdx++;
                                }
                            }
                        }
                        // Every badge below the current index is drawn at rest. The badge being
                        // animated has index nCurBustedBadgeIdx, which this loop excludes, so it
                        // is not drawn twice.
                        for (int i = 0; i < nCurBustedBadgeIdx; i++)
                        {
                            if (!bIsEnglishLanguage)
                            {
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Busted, rect_Gameover_Busted_Badge[i], false);
                            }
                            else
                            {
                                // English badges keep the slot's position but use the fixed 40 by
                                // 14 size, matching the animated version.
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Eng_BustedBadge, new Rect(rect_Gameover_Busted_Badge[i].x, rect_Gameover_Busted_Badge[i].y, CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(14)), false);
                            }
                        }
                    }

                    // The 3D overlay camera is rendered by hand, only on Repaint and only while
                    // is3dObjNeeded is set. This renders it in the middle of the GUI pass, after
                    // the GUI drawn so far.
                    if (is3dObjNeeded && (Event.current.type.Equals(EventType.Repaint)))
                    {
                        pOnGUI_3dObj_Camera.GetComponent<Camera>().Render();
                    }

                    // The rate-it alert takes priority. The interstitial is considered only while
                    // that alert is not showing, and also needs ads not removed, bCanShowAdd,
                    // CanIgnoreAdOnFirstInstall and no feed story on show.
                    if (pRateit.bShowRateItAlert)
                        pRateit.drawRateItAlert();
                    else if (!pHero.bRemoveAds && bCanShowAdd && CanIgnoreAdOnFirstInstall() && !pHero.isShowFeedStoryinChase)
                    {
                        // bCanShowAdd is cleared before the request, so the interstitial is asked
                        // for once rather than again on the next GUI event. Whoever sets
                        // bCanShowAdd decides when another ad may follow.
                        bCanShowAdd = false;
                        pAds.ShowInterstitial(false);
                    }
                }
                else
                {
                    //mission gameover screen
                    //Mission Failed
                    if (bIsEnglishLanguage == true)
                    {
                        // English writes the caption inline, with a line break and a tab. Other
                        // languages use the MissionFailed constant. Both versions use the same
                        // rect and size.
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(97), CALVILIO_UIcommonFunc.ScaleY(240), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(40)), "Mission\n\tFailed", CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(19), TextAnchor.MiddleCenter, true, Color.yellow, 0, Color.black, new Vector2(2, 2), Color.black, -15f, Vector2.zero);
                    }
                    else
                    {
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(97), CALVILIO_UIcommonFunc.ScaleY(240), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.MissionFailed, CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(19), TextAnchor.MiddleCenter, true, Color.yellow, 0, Color.black, new Vector2(2, 2), Color.black, -15f, Vector2.zero);
                    }
                    // The mission result body is drawn after the caption, then the key, coin and
                    // life totals.
                    draw_MissionGameOverScreen();
                    draw_KeyCoinLife_Datas();

                    // nLevelStarCount of -1 selects the failed layout with home, restart and an
                    // optional skip. Any other value shows next, retry and home.
                    if (pHero.pMissionData.nLevelStarCount == -1)
                    {
                        But_GameoverscreenHome.Draw();
                        But_GameoverscreenRestart.Draw();

                        //skip button
                        if (bSkipButNeeded && bSkipButEnable)
                        {
                            // The skip button needs both bSkipButNeeded and bSkipButEnable. Its
                            // label fills the top half of the button, and the coin cost and coin
                            // icon fill the bottom half.
                            But_MissionFailedSkip.Draw_Button();
                            // The label rect follows getX and getY, so the text moves with the
                            // button.
                            pCalvilio_Lable.DrawLable(new Rect(But_MissionFailedSkip.getX(), But_MissionFailedSkip.getY() + CALVILIO_UIcommonFunc.ScaleY(2), But_MissionFailedSkip.getWidth(), But_MissionFailedSkip.getHeight() / 2), CALVILIO_Constants.Skip + ">>", CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize(CALVILIO_Constants.Skip.Length + 5), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.black, new Vector2(0f, 0f), Color.black, 0f, Vector2.zero);

                            // The cost's font size is the button's current width minus 57 scaled
                            // units, so the number grows and shrinks with the button's press
                            // animation. A very narrow button would give a size of 0 or below.
                            pCalvilio_Lable.DrawLable(new Rect(But_MissionFailedSkip.getX() + CALVILIO_UIcommonFunc.ScaleX(21) + CALVILIO_UIcommonFunc.ScaleX(6), But_MissionFailedSkip.getY() + But_MissionFailedSkip.getHeight() / 2 + CALVILIO_UIcommonFunc.ScaleY(2), But_MissionFailedSkip.getWidth(), But_MissionFailedSkip.getHeight() / 2 - CALVILIO_UIcommonFunc.ScaleY(8)), SKIPLEVEL_COINS.ToString(), CALVILIO_Constants.Font_alpha_echo, (int)(But_MissionFailedSkip.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(57)), TextAnchor.MiddleLeft, false, Color.white, 0, Color.black, new Vector2(0f, 0f), Color.black, 0f, Vector2.zero);

                            // The coin icon rect is built from the button's current dimension and
                            // passed through adj_drawrect together with a second rect based on the
                            // current width, so it follows the button's animated size.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(new Rect(But_MissionFailedSkip.getX() + CALVILIO_UIcommonFunc.ScaleY(20) + CALVILIO_UIcommonFunc.ScaleY(2), But_MissionFailedSkip.getCurrentDimension().y + But_MissionFailedSkip.getCurrentDimension().height / 2 + CALVILIO_UIcommonFunc.ScaleY(2), But_MissionFailedSkip.getWidth(), But_MissionFailedSkip.getHeight() / 2 - CALVILIO_UIcommonFunc.ScaleY(8)), new Rect(But_MissionFailedSkip.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(10), But_MissionFailedSkip.getY(), But_MissionFailedSkip.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(56), But_MissionFailedSkip.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(56)), 0), false);
                        }
                    }
                    else
                    {
                        // The completed layout's next, retry and home buttons, also used by the
                        // mission completed screen.
                        But_MissonCompleted_Next.Draw();
                        But_MissonCompleted_Retry.Draw();
                        But_MissonCompleted_Home.Draw();
                    }

                    // Same manual 3D camera render as the chase result: Repaint only, and only
                    // when is3dObjNeeded.
                    if (is3dObjNeeded && (Event.current.type.Equals(EventType.Repaint)))
                    {
                        pOnGUI_3dObj_Camera.GetComponent<Camera>().Render();
                    }
                    //interstitial ad in missions
                    if (!pHero.bRemoveAds && bCanShowAdd && (CanIgnoreAdOnFirstInstall()))
                    {
                        // Mission ad pacing, with n = 1 + nMissionID: main = n / 5 and sub = n %
                        // 5. The ad shows when main is even, when sub is not 0, or when the stored
                        // feed-share count is at least main. Traces: nMissionID 5 gives main 1,
                        // sub 1, so it shows. nMissionID 9 gives main 2, so it shows. nMissionID 4
                        // gives main 1, sub 0, so it needs one share. nMissionID 14 gives main 3,
                        // sub 0, so it needs three.
                        int nAdddInterval_MainPart = (1 + pHero.nMissionID) / 5;
                        int nAdddInterval_SubPart = (1 + pHero.nMissionID) % 5;

                        //ad frequency checking
                        if (nAdddInterval_MainPart % 2 == 0 || nAdddInterval_SubPart != 0
                            || CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_feedShareCount, 0) >= nAdddInterval_MainPart)
                        {
                            // Cleared before the request so one result screen asks for one
                            // interstitial.
                            bCanShowAdd = false;
                            pAds.ShowInterstitial(false);
                        }
                    }
                }
                break;
            }
            //mission gameover screen
            case eScreenMode.ScrnMd_MissionGameOverScreen:
            {
                // Mission completed screen: background, result body, buttons, stars, score
                // count-up, totals and then any alert or ad.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameOver_BG, rect_GameoverBg, false);
                //mission complete scren
                draw_MissionGameOverScreen();
                But_MissonCompleted_Next.Draw();
                But_MissonCompleted_Retry.Draw();
                But_MissonCompleted_Home.Draw();
                //stars
                for (int i = 0; i < 3; i++)
                {
                    // Three empty stars are drawn every call; earned stars are drawn over them, so
                    // unearned slots stay visibly empty.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Star_Empty, rect_starPos[i], false);
                }
                float scale = 1f;
                //star anim
                if (pHero.nStar_Current > 2 && pAnim_MissionCompleted_star1.isAnimFinished() && pAnim_MissionCompleted_star2.isAnimFinished())
                {
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._StarImg, rect_starPos[0], false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._StarImg, rect_starPos[1], false);
                    // Each star pops from 3 times to 1 times its size over 0.5 s with a sine ease,
                    // scaled about its slot centre.
                    scale = pAnim_MissionCompleted_star3.easeFunctions(3f, 1f, 0.5f, (int)eJTween_Ease.easeInOutSine);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._StarImg, new Rect(rect_starPos[2].x + rect_starPos[2].width * 0.5f - rect_starPos[2].width * 0.5f * scale, rect_starPos[2].y + rect_starPos[2].height * 0.5f - rect_starPos[2].height * 0.5f * scale, rect_starPos[2].width * scale, rect_starPos[2].height * scale), false);
                }
                else if (pHero.nStar_Current > 1 && pAnim_MissionCompleted_star1.isAnimFinished())
                {
                    // The first star is drawn at rest here because its own animation finished
                    // before this branch could be reached.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._StarImg, rect_starPos[0], false);
                    scale = pAnim_MissionCompleted_star2.easeFunctions(3f, 1f, 0.5f, (int)eJTween_Ease.easeInOutSine);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._StarImg, new Rect(rect_starPos[1].x + rect_starPos[1].width * 0.5f - rect_starPos[1].width * 0.5f * scale, rect_starPos[1].y + rect_starPos[1].height * 0.5f - rect_starPos[1].height * 0.5f * scale, rect_starPos[1].width * scale, rect_starPos[1].height * scale), false);
                    if (pAnim_MissionCompleted_star2.isAnimFinished())
                    {
                        // Arms the third star's animator. With exactly two stars it is reset on
                        // every call after the second pop, and nothing reads it.
                        pAnim_MissionCompleted_star3.resetAllValues();
                    }
                }
                else if (pHero.nStar_Current > 0)
                {
                    // First star: a pop from 3 times to 1 times its size, the same ease as the
                    // other two.
                    scale = pAnim_MissionCompleted_star1.easeFunctions(3f, 1f, 0.5f, (int)eJTween_Ease.easeInOutSine);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._StarImg, new Rect(rect_starPos[0].x + rect_starPos[0].width * 0.5f - rect_starPos[0].width * 0.5f * scale, rect_starPos[0].y + rect_starPos[0].height * 0.5f - rect_starPos[0].height * 0.5f * scale, rect_starPos[0].width * scale, rect_starPos[0].height * scale), false);
                    //star anim
                    if (pAnim_MissionCompleted_star1.isAnimFinished())
                    {
                        // Arms the second star's animator. With exactly one star this branch keeps
                        // running after the pop, and star2 is reset on every call.
                        pAnim_MissionCompleted_star2.resetAllValues();
                    }
                }

                //nScore_Current text
                float nSizeScore = 30f - pHero.nScore_Current.ToString().Length;
                // The font shrinks by one per digit from 30, with a floor of 22. Example: a
                // 5-digit score gives 25; any score of 8 or more digits gives 22.
                if (nSizeScore < 22f) { nSizeScore = 22f; }
                // The same 1 s linear count-up as the chase result, through pAnim_HS_menuBG.
                pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(100f), CALVILIO_UIcommonFunc.ScaleY(240f), CALVILIO_UIcommonFunc.ScaleX(125f), CALVILIO_UIcommonFunc.ScaleY(40f)), ((int)pAnim_HS_menuBG.easeFunctions(0f, (float)pHero.nScore_Current, 1f, (int)eJTween_Ease.linear)).ToString(), CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(nSizeScore), TextAnchor.MiddleCenter, false, Color.white, 0, Color.black, new Vector2(2,2), Color.black);

                //coin collect sound while the score counts up
                if (pHero.nSound == 0)
                {
                    // The same looping coin clip as the chase result, but without the timeScale
                    // check, so it can start even while time is paused.
                    if (!pHero._AudioSource2.isPlaying && !pAnim_HS_menuBG.isAnimFinished())
                    {
                        pHero._AudioSource2.clip = pHero._AudioClips[16];
                        pHero._AudioSource2.loop = true;
                        pHero._AudioSource2.Play();
                        pHero._AudioSource2.transform.position = pHero.player.transform.position;
                    }
                    else if (pAnim_HS_menuBG.isAnimFinished() && pHero._AudioSource2.isPlaying)
                    {
                        pHero._AudioSource2.Stop();
                    }
                }

                // Totals are drawn after the stars and score.
                draw_KeyCoinLife_Datas();

                if (is3dObjNeeded && (Event.current.type.Equals(EventType.Repaint)))
                {
                    pOnGUI_3dObj_Camera.GetComponent<Camera>().Render();
                }
                // The rate-it alert takes precedence over any interstitial on this screen too.
                if (pRateit.bShowRateItAlert)
                    pRateit.drawRateItAlert();
                else if (!pHero.bRemoveAds && bCanShowAdd && pAnim_HS_menuBG.isAnimFinished() && (CanIgnoreAdOnFirstInstall()))
                {
                    // The ad also waits for the score count-up to finish. The pacing formula is
                    // the same one used by the mission-failed branch: with nMissionID 19, n is 20,
                    // main 4 (even), so it shows.
                    int nAdddInterval_MainPart = (1 + pHero.nMissionID) / 5;
                    int nAdddInterval_SubPart = (1 + pHero.nMissionID) % 5;

                    //ad frequency checking
                    if (nAdddInterval_MainPart % 2 == 0 || nAdddInterval_SubPart != 0
                        || CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_feedShareCount, 0) >= nAdddInterval_MainPart)
                    {
                        // Cleared first so the request is made once.
                        bCanShowAdd = false;
                        pAds.ShowInterstitial(false);
                    }
                }
                break;
            }
            //purchase screen
            case eScreenMode.ScrnMd_PurchaseScreen:
            {
                // Shop screen: background, tab strip, the selected tab's panel, list contents,
                // optional web view, upgrade animation, more-games window and the remove-ads line.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBg, rect_puchaseBG, false);

                // The back button is hidden on the OtherPC platform.
                if (nGetCurrentPlatform() != (int)eDeviceType.OtherPC)
                    But_BackpurchaseWindow.Draw();

                // Non-English builds the tab strip from code, with an icon and a label per tab.
                // English uses one prebuilt _Eng_Shop_Tabs image instead.
                if (!bIsEnglishLanguage)
                {
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_Tab, rect_purchaseTitlebar, false);

                    //store
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Store_Icon, new Rect(0 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(12), rect_purchaseTitlebar.y + CALVILIO_UIcommonFunc.ScaleY(6), CALVILIO_UIcommonFunc.ScaleX(16), CALVILIO_UIcommonFunc.ScaleY(16)), false);
                    // Tabs are quarter-widths of the title bar. Tab k starts at k times width/4,
                    // measured from screen x 0, plus a small per-tab inset. Example: a 320-wide
                    // bar puts tab 2 at x 160 before the inset.
                    pCalvilio_Lable.DrawLable(new Rect(0 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(33), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.StoreLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.StoreLableName.Length + 4), TextAnchor.MiddleLeft, false, Color.white, new Vector2(0, 0), Color.black);

                    //combo
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Combo_Icon, new Rect(1 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(9), rect_purchaseTitlebar.y + CALVILIO_UIcommonFunc.ScaleY(7), CALVILIO_UIcommonFunc.ScaleX(16), CALVILIO_UIcommonFunc.ScaleY(16)), false);
                    // Combo, boost and free-life labels follow the same quarter-width layout, each
                    // with slightly different insets to line up with its icon.
                    pCalvilio_Lable.DrawLable(new Rect(1 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(31), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.ComboLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.ComboLableName.Length + 4), TextAnchor.MiddleLeft, false, Color.white, new Vector2(0, 0), Color.black);

                    //boost
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Boost_Icon, new Rect(2 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(4), rect_purchaseTitlebar.y + CALVILIO_UIcommonFunc.ScaleY(7), CALVILIO_UIcommonFunc.ScaleX(16), CALVILIO_UIcommonFunc.ScaleY(16)), false);
                    pCalvilio_Lable.DrawLable(new Rect(2 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(23), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.BoostLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.BoostLableName.Length + 5), TextAnchor.MiddleLeft, false, Color.white, new Vector2(0, 0), Color.black);

                    //free life
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Free_Icon, new Rect(3 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(3), rect_purchaseTitlebar.y + CALVILIO_UIcommonFunc.ScaleY(7), CALVILIO_UIcommonFunc.ScaleX(16), CALVILIO_UIcommonFunc.ScaleY(16)), false);
                    pCalvilio_Lable.DrawLable(new Rect(3 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(23), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.FreeLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.FreeLableName.Length + 4), TextAnchor.MiddleLeft, false, Color.white, new Vector2(0, 0), Color.black);
                }
                else
                {
                    // The English strip is one texture covering the whole title bar; the
                    // selected-tab highlight below still draws over it.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Eng_Shop_Tabs, rect_purchaseTitlebar, false);
                }

                // The selected tab's panel image fills the scroll area. A larger 20 by 20 icon and
                // a centred label are drawn over the strip to highlight that tab. An nPurchaseType
                // matching no tab draws neither.
                if (nPurchaseType == (int)ePurchaseType.Store)//store
                {
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_Store, ScrollViewRectImg_purchaseWindow, false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Store_Icon, new Rect(0 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(6), rect_purchaseTitlebar.y + CALVILIO_UIcommonFunc.ScaleY(4), CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(20)), false);

                    // English uses a fixed size of 17 scaled units for the highlighted label;
                    // other languages use a length-based size.
                    if (!bIsEnglishLanguage)
                    {
                        pCalvilio_Lable.DrawLable(new Rect(0 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(13), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.StoreLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.StoreLableName.Length + 2), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
                    }
                    else
                    {
                        pCalvilio_Lable.DrawLable(new Rect(0 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(13), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.StoreLableName, CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(17), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
                    }
                }
                else if (nPurchaseType == (int)ePurchaseType.Combo)//combo
                {
                    // Combo tab highlight; same pattern as the store tab, with its own insets.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_Combo, ScrollViewRectImg_purchaseWindow, false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Combo_Icon, new Rect(1 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(3.5f), rect_purchaseTitlebar.y + CALVILIO_UIcommonFunc.ScaleY(5), CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(20)), false);
                    if (!bIsEnglishLanguage)
                    {
                        pCalvilio_Lable.DrawLable(new Rect(1 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(11), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.ComboLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.ComboLableName.Length + 2), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
                    }
                    else
                    {
                        pCalvilio_Lable.DrawLable(new Rect(1 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(11), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.ComboLableName, CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(17), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
                    }
                }
                else if (nPurchaseType == (int)ePurchaseType.Boost)//boost
                {
                    // Boost tab highlight; the icon's -1 inset puts it slightly left of the tab's
                    // start.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_Boost, ScrollViewRectImg_purchaseWindow, false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Boost_Icon, new Rect(2 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(-1), rect_purchaseTitlebar.y + CALVILIO_UIcommonFunc.ScaleY(5), CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(20)), false);
                    if (!bIsEnglishLanguage)
                    {
                        pCalvilio_Lable.DrawLable(new Rect(2 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(6), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.BoostLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.BoostLableName.Length + 2), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
                    }
                    else
                    {
                        pCalvilio_Lable.DrawLable(new Rect(2 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(6), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.BoostLableName, CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(17), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
                    }
                }
                else if (nPurchaseType == (int)ePurchaseType.FreeLife)//free life
                {
                    // Free-life tab highlight, the last of the four.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_Free, ScrollViewRectImg_purchaseWindow, false);
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Free_Icon, new Rect(3 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(4), rect_purchaseTitlebar.y + CALVILIO_UIcommonFunc.ScaleY(5), CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(20)), false);
                    if (!bIsEnglishLanguage)
                    {
                        pCalvilio_Lable.DrawLable(new Rect(3 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(6), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.FreeLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.FreeLableName.Length + 2), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
                    }
                    else
                    {
                        pCalvilio_Lable.DrawLable(new Rect(3 * (rect_purchaseTitlebar.width / 4) + CALVILIO_UIcommonFunc.ScaleX(6), rect_purchaseTitlebar.y, rect_purchaseTitlebar.width / 4, rect_purchaseTitlebar.height), CALVILIO_Constants.FreeLableName, CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(17), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
                    }
                }

                // Called after the backgrounds so the list contents lie on top of the panel image.
                PurchaseWindowDataSelection();

                // The web view page is drawn only on the free-life tab, and only while the web
                // view exists and reports itself visible. A null web view skips the draw.
                if (nPurchaseType == (int)ePurchaseType.FreeLife && pMoregame.webViewObject != null && pMoregame.webViewObject.GetVisibility() == true)
                {
                    pMoregame.draw(pCalvilio_Textures, CALVILIO_Constants.LikePageTitle);
                }

                // The group Bezier animation runs on each call until the group list is empty, then
                // the flag is cleared. Because this is not guarded by Repaint, it steps once per
                // GUI event.
                if (bBoostUpgradeAnim)
                {
                    if (pHero.pBezierAnimation_Group.Count > 0) pHero.BezierMovementGroupAnimation();
                    else bBoostUpgradeAnim = false;
                }

                // The more-games window is drawn over the shop when its flag is set.
                if (bHS_moregames)
                {
                    Moregames_window();
                }

                //remove ads text
                if (!pHero.bRemoveAds)
                {
                    // The remove-ads line pulses: its alpha eases from 0 to 1 over 0.95 s through
                    // pAnim_menu_LeaderBoard, which the hero-selection leaderboard popup and the
                    // chase-unlock alert also use.
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(8), ScrollViewRectImg_purchaseWindow.y + ScrollViewRectImg_purchaseWindow.height - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(304), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.RemoveAds, CALVILIO_Constants.Font_Nunito_Bold, (int)PurchaseScreen_fontSize(CALVILIO_Constants.RemoveAds.Length), TextAnchor.MiddleCenter, true, new Color(1f, 1f, 1f, pAnim_menu_LeaderBoard.easeFunctions(0f, 1f, 0.95f, (int)eJTween_Ease.linear)), new Vector2(1, 1), Color.black);                    
                    // A finished reverse run is reset, restarting the fade cycle.
                    if (pAnim_menu_LeaderBoard.isAnimFinished() && pAnim_menu_LeaderBoard.getIsReverse())
                    {
                        pAnim_menu_LeaderBoard.resetAllValues();
                    }
                    // A finished forward run is reset and set to reverse, so the text fades back
                    // out before the next cycle.
                    if (pAnim_menu_LeaderBoard.isAnimFinished() && !pAnim_menu_LeaderBoard.getIsReverse())
                    {
                        pAnim_menu_LeaderBoard.resetAllValues();
                        pAnim_menu_LeaderBoard.setIsReverse(true);
                    }
                }
                break;
            }
            //menu and hero selection screen
            case eScreenMode.ScrnMd_HeroSelectionScreen:
            {
                // Hero selection and menu screen. The background differs by language.
                if (!bIsEnglishLanguage)
                {
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Menu_Bg, rect_Menu_Bg, false);
                }
                else
                {
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Eng_MenuBg, rect_Menu_Bg, false);
                }

                //life, key and coin buttons with plus icons
                But_Menu_life.Draw();
                // Plus icon at each button's top-right corner: its centre lies on the button's
                // right edge (half its width overhangs), and it sits 3 units above the top.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Plus_Icon, new Rect(But_Menu_life.getCurrentDimension().x + But_Menu_life.getCurrentDimension().width - MenuPlusDimension.x * 0.5f, But_Menu_life.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(3), MenuPlusDimension.x, MenuPlusDimension.y), true);
                But_Menu_Key.Draw();
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Plus_Icon, new Rect(But_Menu_Key.getCurrentDimension().x + But_Menu_Key.getCurrentDimension().width - MenuPlusDimension.x * 0.5f, But_Menu_Key.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(3), MenuPlusDimension.x, MenuPlusDimension.y), true);
                But_Menu_Coin.Draw();
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Plus_Icon, new Rect(But_Menu_Coin.getCurrentDimension().x + But_Menu_Coin.getCurrentDimension().width - MenuPlusDimension.x * 0.5f, But_Menu_Coin.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(3), MenuPlusDimension.x, MenuPlusDimension.y), true);

                //life, key and coin icons
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, adj_drawrect(But_Menu_life.getOriginalDimension(), new Rect(But_Menu_life.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(10.5f), But_Menu_life.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(32), But_Menu_life.getCurrentDimension().height + CALVILIO_UIcommonFunc.ScaleY(6)), 0), false);
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, adj_drawrect(But_Menu_Key.getOriginalDimension(), new Rect(But_Menu_Key.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(4), But_Menu_Key.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(5), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleX(30)), 0), false);
                // The coin icon offset grows by 2 per digit of the coin total, so the icon moves
                // further left as the number widens. Example: four digits add 8 to the offset.
                float fCoinIconOffset = CALVILIO_UIcommonFunc.ScaleX(1.75f) + CALVILIO_Constants.nTotNoOfCoins.ToString().Length * 2;
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(But_Menu_Coin.getOriginalDimension(), new Rect(But_Menu_Coin.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(fCoinIconOffset), But_Menu_Coin.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleX(30)), 0), false);

                //key count
                float fCountFontSize = 22f - CALVILIO_Constants.nTotKeysCount.ToString().Length * 2;
                // Key count font: 22 minus 2 per digit, with a floor of 14. Example: 3 digits
                // gives 16; 5 digits gives 12, raised to 14.
                if (fCountFontSize < 14f) { fCountFontSize = 14f; }
                // Multiplying by current width over base width lets the number scale with the
                // button's press animation.
                pCalvilio_Lable.DrawLable(new Rect(But_Menu_Key.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(4), But_Menu_Key.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(1), But_Menu_Key.getCurrentDimension().width, But_Menu_Key.getCurrentDimension().height), CALVILIO_Constants.nTotKeysCount.ToString(), CALVILIO_Constants.Font_TTMasters, (int)(CALVILIO_UIcommonFunc.ScaleX(fCountFontSize) * But_Menu_Key.getCurrentDimension().width / But_Menu_Key.getWidth()), TextAnchor.MiddleCenter, false, new Color(1f, 1f, 1f, 1f), 1.5f, Color.black, new Vector2(0f, 0f), Color.black);

                //coin count
                fCountFontSize = 24f - CALVILIO_Constants.nTotNoOfCoins.ToString().Length * 2;
                // The coin count starts from 24 with the same per-digit step and the same floor of
                // 14.
                if (fCountFontSize < 14f) { fCountFontSize = 14f; }
                pCalvilio_Lable.DrawLable(new Rect(But_Menu_Coin.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(3), But_Menu_Coin.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(1), But_Menu_Coin.getCurrentDimension().width, But_Menu_Coin.getCurrentDimension().height), CALVILIO_Constants.nTotNoOfCoins.ToString(), CALVILIO_Constants.Font_TTMasters, (int)(CALVILIO_UIcommonFunc.ScaleX(fCountFontSize) * But_Menu_Coin.getCurrentDimension().width / But_Menu_Coin.getWidth()), TextAnchor.MiddleCenter, false, new Color(1f, 1f, 1f, 1f), 1.5f, Color.black, new Vector2(0f, 0f), Color.black);

                //life count
                fCountFontSize = 22f - pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString().Length * 2;
                // The life count starts from 22. getCurrentLifeCount is called again for the label
                // text, so both values come from the same source.
                if (fCountFontSize < 14f) { fCountFontSize = 14f; }
                pCalvilio_Lable.DrawLable(new Rect(But_Menu_life.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(6), But_Menu_life.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(1), But_Menu_life.getCurrentDimension().width, But_Menu_life.getCurrentDimension().height), pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString(), CALVILIO_Constants.Font_TTMasters, (int)(CALVILIO_UIcommonFunc.ScaleX(fCountFontSize) * But_Menu_life.getCurrentDimension().width / But_Menu_life.getWidth()), TextAnchor.MiddleCenter, false, new Color(1f, 1f, 1f, 1f), 1.5f, Color.black, new Vector2(0f, 0f), Color.black);

                //menu buttons
                But_Menu_Shop.Draw();
                // Menu buttons are drawn before their name labels, which sit below each button.
                But_Menu_LeaderBoard.Draw();
                But_Menu_Achievement.Draw();
                But_Menu_Free.Draw();
                But_Menu_Share.Draw();
                But_Menu_Settings.Draw();
                But_Menu_MoreGames.Draw();
                But_Menu_About.Draw();
                But_Menu_back.Draw();

                //menu button name areas
                rect_Menu_Shop = new Rect(But_Menu_Shop.getOriginalDimension().x - CALVILIO_UIcommonFunc.ScaleX(11), CALVILIO_UIcommonFunc.ScaleY(2) + But_Menu_Shop.getOriginalDimension().y + But_Menu_Shop.getOriginalDimension().height, But_Menu_Shop.getOriginalDimension().width + CALVILIO_UIcommonFunc.ScaleX(22), But_Menu_Shop.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(37));
                // Name areas are recomputed on every call from the buttons' original (unanimated)
                // dimensions: under each button, 22 units wider and as tall as the button minus
                // 37. The shop area sits 2 units below its button and the rest 3; the leaderboard
                // area is shifted 13 units left and the others 11. Pressing a button therefore
                // does not move its name.
                rect_Menu_LeaderBoard = new Rect(But_Menu_LeaderBoard.getOriginalDimension().x - CALVILIO_UIcommonFunc.ScaleX(13), CALVILIO_UIcommonFunc.ScaleY(3) + But_Menu_LeaderBoard.getOriginalDimension().y + But_Menu_LeaderBoard.getOriginalDimension().height, But_Menu_LeaderBoard.getOriginalDimension().width + CALVILIO_UIcommonFunc.ScaleX(22), But_Menu_LeaderBoard.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(37));
                rect_Menu_Achievement = new Rect(But_Menu_Achievement.getOriginalDimension().x - CALVILIO_UIcommonFunc.ScaleX(11), CALVILIO_UIcommonFunc.ScaleY(3) + But_Menu_Achievement.getOriginalDimension().y + But_Menu_Achievement.getOriginalDimension().height, But_Menu_Achievement.getOriginalDimension().width + CALVILIO_UIcommonFunc.ScaleX(22), But_Menu_Achievement.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(37));
                rect_Menu_Free = new Rect(But_Menu_Free.getOriginalDimension().x - CALVILIO_UIcommonFunc.ScaleX(11), CALVILIO_UIcommonFunc.ScaleY(3) + But_Menu_Free.getOriginalDimension().y + But_Menu_Free.getOriginalDimension().height, But_Menu_Free.getOriginalDimension().width + CALVILIO_UIcommonFunc.ScaleX(22), But_Menu_Free.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(37));
                rect_Menu_Share = new Rect(But_Menu_Share.getOriginalDimension().x - CALVILIO_UIcommonFunc.ScaleX(11), CALVILIO_UIcommonFunc.ScaleY(3) + But_Menu_Share.getOriginalDimension().y + But_Menu_Share.getOriginalDimension().height, But_Menu_Share.getOriginalDimension().width + CALVILIO_UIcommonFunc.ScaleX(22), But_Menu_Share.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(37));
                rect_Menu_Settings = new Rect(But_Menu_Settings.getOriginalDimension().x - CALVILIO_UIcommonFunc.ScaleX(11), CALVILIO_UIcommonFunc.ScaleY(3) + But_Menu_Settings.getOriginalDimension().y + But_Menu_Settings.getOriginalDimension().height, But_Menu_Settings.getOriginalDimension().width + CALVILIO_UIcommonFunc.ScaleX(22), But_Menu_Settings.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(37));
                rect_Menu_MoreGames = new Rect(But_Menu_MoreGames.getOriginalDimension().x - CALVILIO_UIcommonFunc.ScaleX(11), CALVILIO_UIcommonFunc.ScaleY(3) + But_Menu_MoreGames.getOriginalDimension().y + But_Menu_MoreGames.getOriginalDimension().height, But_Menu_MoreGames.getOriginalDimension().width + CALVILIO_UIcommonFunc.ScaleX(22), But_Menu_MoreGames.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(37));
                rect_Menu_About = new Rect(But_Menu_About.getOriginalDimension().x - CALVILIO_UIcommonFunc.ScaleX(11), CALVILIO_UIcommonFunc.ScaleY(3) + But_Menu_About.getOriginalDimension().y + But_Menu_About.getOriginalDimension().height, But_Menu_About.getOriginalDimension().width + CALVILIO_UIcommonFunc.ScaleX(22), But_Menu_About.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(37));

                // Names are drawn only for non-English. CalculateFontSize picks each size from its
                // rect and text, so longer names get smaller type.
                if (!bIsEnglishLanguage)
                {
                    pCalvilio_Lable.DrawLable(rect_Menu_Shop, CALVILIO_Constants.HS_Shop_Name, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_Menu_Shop, 0.8f, CALVILIO_Constants.HS_Shop_Name, (int)CALVILIO_UIcommonFunc.ScaleX(0), (int)CALVILIO_UIcommonFunc.ScaleX(50), 0.09f), TextAnchor.MiddleCenter, false, Color.white, 1.5f, Color.black, new Vector2(0f, 0f), Color.black);
                    pCalvilio_Lable.DrawLable(rect_Menu_LeaderBoard, CALVILIO_Constants.Leaderboard, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_Menu_LeaderBoard, 0.8f, CALVILIO_Constants.Leaderboard, 0, 99, 0.09f), TextAnchor.MiddleCenter, false, Color.white, 1.5f, Color.black, new Vector2(0f, 0f), Color.black);
                    pCalvilio_Lable.DrawLable(rect_Menu_Achievement, CALVILIO_Constants.Achievement, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_Menu_Achievement, 0.8f, CALVILIO_Constants.Achievement, 0, 99, 0.09f), TextAnchor.MiddleCenter, false, Color.white, 1.5f, Color.black, new Vector2(0f, 0f), Color.black);
                    pCalvilio_Lable.DrawLable(rect_Menu_Free, CALVILIO_Constants.FreeLableName, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_Menu_Free, 0.8f, CALVILIO_Constants.FreeLableName, 0, 99, 0.09f), TextAnchor.MiddleCenter, false, Color.white, 1.5f, Color.black, new Vector2(0f, 0f), Color.black);
                    pCalvilio_Lable.DrawLable(rect_Menu_Share, CALVILIO_Constants.Share, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_Menu_Share, 0.8f, CALVILIO_Constants.Share, 0, 100, 0.09f), TextAnchor.MiddleCenter, false, Color.white, 1.5f, Color.black, new Vector2(0f, 0f), Color.black);
                    pCalvilio_Lable.DrawLable(rect_Menu_Settings, CALVILIO_Constants.Settings, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_Menu_Settings, 0.8f, CALVILIO_Constants.Settings, 0, 99, 0.1f), TextAnchor.MiddleCenter, false, Color.white, 1.5f, Color.black, new Vector2(0f, 0f), Color.black);
                    pCalvilio_Lable.DrawLable(rect_Menu_MoreGames, CALVILIO_Constants.MoreGames, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_Menu_MoreGames, 0.8f, CALVILIO_Constants.MoreGames, 0, 99, 0.09f), TextAnchor.MiddleCenter, false, Color.white, 1.5f, Color.black, new Vector2(0f, 0f), Color.black);
                    pCalvilio_Lable.DrawLable(rect_Menu_About, CALVILIO_Constants.About, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_Menu_About, 0.8f, CALVILIO_Constants.About, 0, 99, 0.09f), TextAnchor.MiddleCenter, false, Color.white, 1.5f, Color.black, new Vector2(0f, 0f), Color.black);
                }

                //hero selection screen
                if (Event.current.type.Equals(EventType.Repaint))
                {
                    // The hero-selection 3D camera is rendered on Repaint only, after the menu
                    // labels and before the ready or select button.
                    heroSelection_onGUICam.GetComponent<Camera>().Render();
                }

                // When ready_character_idx for the centred character is 1 and no coin burst is
                // running, the Ready button shows. Otherwise the Select button shows with its coin
                // price. Ready also sets menu_btn_rotAng to 0.
                if (ready_character_idx[centre_character] == 1 && !coins_fission)
                {
                    But_Menu_Ready.Draw_Button();
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(155), CALVILIO_UIcommonFunc.ScaleY(135), CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(50)), CALVILIO_Constants.Ready, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.white, 2, Color.black, new Vector2(1, 1), Color.black);

                    menu_btn_rotAng = 0;
                }
                else
                {
                    // The price label is prefixed with five spaces so the number clears the coin
                    // icon drawn at the button's left.
                    But_Menu_Select.Draw_Button();
                    //coin image
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(But_Menu_Select.getOriginalDimension(), new Rect(But_Menu_Select.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8), But_Menu_Select.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(6), CALVILIO_UIcommonFunc.ScaleX(16), CALVILIO_UIcommonFunc.ScaleX(16)), 0), false);
                    //coin text
                    pCalvilio_Lable.DrawLable(new Rect(But_Menu_Select.getCurrentDimension().x, But_Menu_Select.getCurrentDimension().y, But_Menu_Select.getCurrentDimension().width, But_Menu_Select.getCurrentDimension().height), "     " + Character_Buy_Coins[centre_character], CALVILIO_Constants.Font_TitanOne, (int)(But_Menu_Select.getCurrentDimension().width / 8), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(1, 1), Color.gray);
                }

                // A tagline for each centred character: index 0 draws empty text, and any index
                // outside 0 to 4 draws nothing.
                if (centre_character == 0)
                {
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(155), CALVILIO_UIcommonFunc.ScaleY(113), CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(50)), string.Empty, CALVILIO_Constants.Font_LemonR, (int)(But_Menu_Select.getCurrentDimension().width / 8), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, new Vector2(1, 1), Color.gray);
                }
                else if (centre_character == 1)
                {
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(155), CALVILIO_UIcommonFunc.ScaleY(113), CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(50)), string.Empty + CALVILIO_Constants.SuperAgile, CALVILIO_Constants.Font_LemonR, (int)(But_Menu_Select.getCurrentDimension().width / 8), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, new Vector2(1, 1), Color.gray);
                }
                else if (centre_character == 2)
                {
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(155), CALVILIO_UIcommonFunc.ScaleY(113), CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(50)), string.Empty + CALVILIO_Constants.MoreStamina, CALVILIO_Constants.Font_LemonR, (int)(But_Menu_Select.getCurrentDimension().width / 8), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, new Vector2(1, 1), Color.gray);
                }
                else if (centre_character == 3)
                {
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(155), CALVILIO_UIcommonFunc.ScaleY(113), CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(50)), string.Empty + CALVILIO_Constants.Champion, CALVILIO_Constants.Font_LemonR, (int)(But_Menu_Select.getCurrentDimension().width / 8), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, new Vector2(1, 1), Color.gray);
                }
                else if (centre_character == 4)
                {
                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(155), CALVILIO_UIcommonFunc.ScaleY(113), CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(50)), string.Empty + CALVILIO_Constants.SpecialOne, CALVILIO_Constants.Font_LemonR, (int)(But_Menu_Select.getCurrentDimension().width / 8), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, new Vector2(1, 1), Color.gray);
                }

                // Coin burst: coins drawn at coin_curve points 1 to 9, in reference units. Point 0
                // is not drawn, and the array needs at least ten entries.
                if (ready_character_idx[centre_character] == 1 && coins_fission)
                {
                    for (int i = 1; i < 10; i++)
                    {
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, new Rect(CALVILIO_UIcommonFunc.ScaleX(coin_curve[i].x), CALVILIO_UIcommonFunc.ScaleY(coin_curve[i].y), CALVILIO_UIcommonFunc.ScaleX(18), CALVILIO_UIcommonFunc.ScaleY(18)), true);
                    }
                }

                // The left arrow is hidden at index 0 and the right arrow at index 4, the two ends
                // of the carousel.
                if (centre_character != 0)
                {
                    But_Menu_left.Draw();
                }
                if (centre_character != 4)
                {
                    But_Menu_Right.Draw();
                }

                //menu popups
                if (bLeaderBoardbtnClick)
                {
                    // Popups in priority order: only the first flag that is set draws. The grey
                    // overlay darkens the menu beneath.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0f, 0, Screen.width, Screen.height), false);
                    // The popup scales from 0.01 to 1 around the centre of the menu background by
                    // changing GUI.matrix. The reset to identity further down returns later draws
                    // to normal scale; it replaces the matrix rather than restoring a saved one.
                    float fLBScale = pAnim_menu_LeaderBoard.easeFunctions(0.01f, 1f, 1f, (int)eJTween_Ease.easeInOutSine);
                    GUIUtility.ScaleAroundPivot(new Vector2(fLBScale, fLBScale), new Vector2(rect_Menu_Bg.x + rect_Menu_Bg.width * 0.5f, rect_Menu_Bg.y + rect_Menu_Bg.height * 0.5f));
                    // When the closing run finishes, the flag is cleared and nothing more of the
                    // popup is drawn on this call.
                    if (pAnim_menu_LeaderBoard.getIsReverse() && pAnim_menu_LeaderBoard.isAnimFinished())
                    {
                        bLeaderBoardbtnClick = false;
                    }
                    else
                    {
                        But_Menu_GoogleLB.Draw();
                        But_Menu_FBLB.Draw();
                        // The glow is drawn before the leaderboard button so the button sits on
                        // top of it, inside the scaled area.
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._glowLB, new Rect(CALVILIO_UIcommonFunc.ScaleX(121), CALVILIO_UIcommonFunc.ScaleY(170), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(80)), false);
                        But_Menu_LeaderBoard.Draw();
                    }
                    GUI.matrix = Matrix4x4.identity;
                }
                else if (bFBbtnClick)// fb leaderboard alert
                {
                    // Facebook leaderboard alert, shown only when the scaled popup flag is clear.
                    draw_Leaderboard_FBAlert();
                }
                else if (bGoogleLbbtnClick)// google leaderboard alert
                {
                    // The Google leaderboard alert gets a grey overlay here, then the shared alert
                    // window.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0f, 0, Screen.width, Screen.height), false);
                    GplusAlertWindow();
                }
                else if (bHS_allshare)
                {
                    drawAllShare();
                }
                else if (bHS_moregames)
                {
                    Moregames_window();
                }
                else if (bHS_settings)
                {
                    settings_window();
                }
                else if (bHS_about)//about window
                {
                    // The about window slides up from 480 units below to an offset of 1 over 0.8
                    // s. It closes once its reverse run finishes.
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0f, 0, Screen.width, Screen.height), false);
                    if (pAnim_MailBox.getIsReverse() && pAnim_MailBox.isAnimFinished())
                    {
                        bHS_about = false;
                    }
                    else
                    {
                        float fAboutMove = pAnim_MailBox.easeFunctions(CALVILIO_UIcommonFunc.ScaleY(480), 1f, 0.8f, (int)eJTween_Ease.easeOutBackAndReset);
                        // rectAboutBG.y is updated on every call so the background, text and
                        // buttons share the slide.
                        rectAboutBG.y = CALVILIO_UIcommonFunc.ScaleY(20) + fAboutMove;
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBg, rectAboutBG.x, rectAboutBG.y, rectAboutBG.width, rectAboutBG.height);
                        drawAbout();
                        // The close and privacy buttons are repositioned from the moving
                        // background before being drawn, so their hit areas match where they
                        // appear.
                        btn_AboutClose.setY(rectAboutBG.y + CALVILIO_UIcommonFunc.ScaleY(5));
                        btn_AboutClose.Draw_Button();
                        // A grey strip behind the privacy button sets it apart from the about
                        // text.
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(CALVILIO_UIcommonFunc.ScaleX(16), rectAboutBG.y + CALVILIO_UIcommonFunc.ScaleY(390), CALVILIO_UIcommonFunc.ScaleX(287), CALVILIO_UIcommonFunc.ScaleY(40)), false);
                        btn_AboutPrivacy.setY(rectAboutBG.y + CALVILIO_UIcommonFunc.ScaleY(390));
                        btn_AboutPrivacy.Draw_Button();
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(100), rectAboutBG.y + CALVILIO_UIcommonFunc.ScaleY(390), CALVILIO_UIcommonFunc.ScaleX(120), CALVILIO_UIcommonFunc.ScaleY(40)), "Privacy Policy", CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(13), TextAnchor.MiddleCenter, false, Color.white, 0, Color.green, new Vector2(1, 1), Color.black);
                        // The privacy web view is drawn last, over the about window, while its
                        // flag is set.
                        if (bPrivacyWindow)
                        {
                            PrivacyPolicyWebView();
                        }
                    }
                }
                break;
            }
            //not enough keys alert screen
            case eScreenMode.ScrnMd_NOMORELIVESAlert:
            {
                // Not-enough-keys alert: background, key icon, close button, text and three
                // purchase options with amounts and prices.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._NotEnoughKeys_BG, rect_NotEnoughKeysBG, false);

                // The key icon overlaps the background's top-left corner by about a third of its
                // size.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, new Rect(rect_NotEnoughKeysBG.x - CALVILIO_UIcommonFunc.ScaleX(37) / 3, rect_NotEnoughKeysBG.y - CALVILIO_UIcommonFunc.ScaleY(30) / 3, CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(50)), true);

                // The close button is drawn before the text so the caption sits over it where they
                // meet.
                But_NotEnoughKeys_Close.Draw();
                //not enough keys text
                pCalvilio_Lable.DrawLable(new Rect(rect_NotEnoughKeysBG.x + rect_NotEnoughKeysBG.width / 2 - CALVILIO_UIcommonFunc.ScaleX(50) / 2, rect_NotEnoughKeysBG.y + CALVILIO_UIcommonFunc.ScaleY(18), CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.NotEnoughKeys, CALVILIO_Constants.Font_alpha_echo, (int)PurchaseScreen_fontSize(CALVILIO_Constants.NotEnoughKeys.Length + 3), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(4f, 4f), Color.black);

                // The buttons are drawn in the order 2, 1, 3; each button's labels use that
                // button's current dimension.
                But_NotEnoughKeys_Purchase2.Draw();
                But_NotEnoughKeys_Purchase1.Draw();
                But_NotEnoughKeys_Purchase3.Draw();

                //key count 
                pCalvilio_Lable.DrawLable(new Rect(But_NotEnoughKeys_Purchase2.getCurrentDimension().x + But_NotEnoughKeys_Purchase2.getCurrentDimension().width / 4.5f, But_NotEnoughKeys_Purchase2.getCurrentDimension().y + But_NotEnoughKeys_Purchase2.getCurrentDimension().height / 3 / 2 + CALVILIO_UIcommonFunc.ScaleY(2), But_NotEnoughKeys_Purchase2.getCurrentDimension().width / 3, But_NotEnoughKeys_Purchase2.getCurrentDimension().height / 3), pHero.pPurchaseItemsData_Store[6].ProductDescription.Split(' ')[0], CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(13), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(1, 1), Color.black);
                pCalvilio_Lable.DrawLable(new Rect(But_NotEnoughKeys_Purchase1.getCurrentDimension().x + But_NotEnoughKeys_Purchase1.getCurrentDimension().width / 4.5f + CALVILIO_UIcommonFunc.ScaleX(2.5f), But_NotEnoughKeys_Purchase1.getCurrentDimension().y + But_NotEnoughKeys_Purchase2.getCurrentDimension().height / 3 / 2 + CALVILIO_UIcommonFunc.ScaleY(2), But_NotEnoughKeys_Purchase1.getCurrentDimension().width / 3, But_NotEnoughKeys_Purchase1.getCurrentDimension().height / 3), pHero.pPurchaseItemsData_Store[5].ProductDescription.Split(' ')[0], CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(13), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(1, 1), Color.black);
                pCalvilio_Lable.DrawLable(new Rect(But_NotEnoughKeys_Purchase3.getCurrentDimension().x + But_NotEnoughKeys_Purchase3.getCurrentDimension().width / 4.5f, But_NotEnoughKeys_Purchase3.getCurrentDimension().y + But_NotEnoughKeys_Purchase2.getCurrentDimension().height / 3 / 2 + CALVILIO_UIcommonFunc.ScaleY(2), But_NotEnoughKeys_Purchase3.getCurrentDimension().width / 3, But_NotEnoughKeys_Purchase3.getCurrentDimension().height / 3), pHero.pPurchaseItemsData_Store[7].ProductDescription.Split(' ')[0], CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(1, 1), Color.black);

                //price for product 
                if (pHero.pCALVILIO_IAPManagerAssist.isInitialisedSuccess())
                {
                    pCalvilio_Lable.DrawLable(new Rect(But_NotEnoughKeys_Purchase2.getCurrentDimension().x, But_NotEnoughKeys_Purchase2.getCurrentDimension().y + But_NotEnoughKeys_Purchase2.getCurrentDimension().height / 2, But_NotEnoughKeys_Purchase2.getCurrentDimension().width, But_NotEnoughKeys_Purchase2.getCurrentDimension().height / 2.6f), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[6].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(10), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_NotEnoughKeys_Purchase1.getCurrentDimension().x, But_NotEnoughKeys_Purchase1.getCurrentDimension().y + But_NotEnoughKeys_Purchase1.getCurrentDimension().height / 2, But_NotEnoughKeys_Purchase1.getCurrentDimension().width, But_NotEnoughKeys_Purchase1.getCurrentDimension().height / 2.6f), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[5].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_NotEnoughKeys_Purchase3.getCurrentDimension().x, But_NotEnoughKeys_Purchase3.getCurrentDimension().y + But_NotEnoughKeys_Purchase3.getCurrentDimension().height / 2, But_NotEnoughKeys_Purchase3.getCurrentDimension().width, But_NotEnoughKeys_Purchase3.getCurrentDimension().height / 2.6f), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[7].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(10), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                }
                else
                {
                    // The fallback prices use a different font and size than the live ones.
                    pCalvilio_Lable.DrawLable(new Rect(But_NotEnoughKeys_Purchase2.getCurrentDimension().x, But_NotEnoughKeys_Purchase2.getCurrentDimension().y + But_NotEnoughKeys_Purchase2.getCurrentDimension().height / 2, But_NotEnoughKeys_Purchase2.getCurrentDimension().width, But_NotEnoughKeys_Purchase2.getCurrentDimension().height / 2.6f), pHero.pPurchaseItemsData_Store[6].DefaultPrice, CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_NotEnoughKeys_Purchase1.getCurrentDimension().x, But_NotEnoughKeys_Purchase1.getCurrentDimension().y + But_NotEnoughKeys_Purchase1.getCurrentDimension().height / 2, But_NotEnoughKeys_Purchase1.getCurrentDimension().width, But_NotEnoughKeys_Purchase1.getCurrentDimension().height / 2.6f), pHero.pPurchaseItemsData_Store[5].DefaultPrice, CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_NotEnoughKeys_Purchase3.getCurrentDimension().x, But_NotEnoughKeys_Purchase3.getCurrentDimension().y + But_NotEnoughKeys_Purchase3.getCurrentDimension().height / 2, But_NotEnoughKeys_Purchase3.getCurrentDimension().width, But_NotEnoughKeys_Purchase3.getCurrentDimension().height / 2.6f), pHero.pPurchaseItemsData_Store[7].DefaultPrice, CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                }
                break;
            }

            //Home screen
            case eScreenMode.ScrnMd_MenuScreen:
            {
                // While bLuckyWheel is set, the wheel and its windows replace the home screen
                // entirely. The nickname window below is skipped too.
                if (bLuckyWheel)
                {
                    pLuckyWheel.draw_LuckyWheel();
                    draw_LuckyWheelWindow();
                    pLuckyWheel.drawHandAnim();
                    draw_NoSpinAlert();
                }
                else
                {
                    //hs top frame(score bar)
                    if (Event.current.type.Equals(EventType.Repaint))
                    {
                        // The top bar slides from ScaleY(500) plus its height to its rest y over 1
                        // s with a bounce. pAnim_HS_menudwn is shared with the button slides
                        // below, so they all arrive together.
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Hs_Menu_Bg, new Rect(rect_HS_MenuBarBg.x, pAnim_HS_menudwn.easeFunctions(CALVILIO_UIcommonFunc.ScaleY(500) + rect_HS_MenuBarBg.height, rect_HS_MenuBarBg.y, 1f, (int)eJTween_Ease.easeOutBounce), rect_HS_MenuBarBg.width, rect_HS_MenuBarBg.height), false);

                        //animation
                        But_HS_Missions_Icon.setY(pAnim_HS_menudwn.easeFunctions(CALVILIO_UIcommonFunc.ScaleY(420 + 120), CALVILIO_UIcommonFunc.ScaleY(312), 1f, (int)eJTween_Ease.easeOutBounce));
                        // The Missions button sits 63 units below its icon. The icon's y eases
                        // from 540 to 312 reference units.
                        But_HS_Missions.setY(But_HS_Missions_Icon.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(63));

                        // The shop button rises to the bar's vertical middle minus 25 units; the
                        // menu and connect buttons keep 3- and 4-unit offsets from it.
                        But_HS_Shop.setY(pAnim_HS_menudwn.easeFunctions(CALVILIO_UIcommonFunc.ScaleY(575), rect_HS_MenuBarBg.y + rect_HS_MenuBarBg.height / 2 - CALVILIO_UIcommonFunc.ScaleX(25), 1f, (int)eJTween_Ease.easeOutBounce));
                        But_HS_Menu.setY(But_HS_Shop.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(3));
                        But_HS_FConnect.setY(But_HS_Shop.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(4));
                        //---------------------------------------------------------------------------------
                        //bottom menu bar

                        //shop
                        But_HS_Shop.Draw();
                        // A small caption is placed just under each bottom-bar button, following
                        // its current y.
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(20), But_HS_Shop.getCurrentDimension().y + But_HS_Shop.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(1), CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(6)), CALVILIO_Constants.HS_Shop_Name, CALVILIO_Constants.Font_TitanOne, fontSize_HS_MenuBar, Color.white, TextAnchor.MiddleCenter, false);

                        //menu
                        But_HS_Menu.Draw();
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(132.5f), But_HS_Menu.getCurrentDimension().y + But_HS_Menu.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(6)), CALVILIO_Constants.HS_Menu_Name, CALVILIO_Constants.Font_TitanOne, fontSize_HS_MenuBar, Color.white, TextAnchor.MiddleCenter, false);

                        But_HS_FConnect.Draw();
                        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(245f), But_HS_FConnect.getCurrentDimension().y + But_HS_FConnect.getOriginalDimension().height - CALVILIO_UIcommonFunc.ScaleY(4), CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(6)), CALVILIO_Constants.HS_Fconnect_Name, CALVILIO_Constants.Font_TitanOne, fontSize_HS_MenuBar, Color.white, TextAnchor.MiddleCenter, false);

                        // Reward badge on the connect button: "+5" when not logged in and the
                        // kFBLoginfirstTime preference is 0; "+2" when logged in and the invite
                        // cooldown has passed; no badge otherwise.
                        if (!pFacebook.isFBLoginSucess() && CALVILIO_Preference.getInstance()._Get<int>(kFBLoginfirstTime, 0) == 0)
                        {
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(But_HS_FConnect.getCurrentDimension().x + But_HS_FConnect.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(36), But_HS_FConnect.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleX(25)), -26f, new Vector2(0, 0));
                            pCalvilio_Lable.DrawLable(new Rect(But_HS_FConnect.getCurrentDimension().x + But_HS_FConnect.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(36), But_HS_FConnect.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleX(25)), "+5", CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(0, 0), Color.black, -30f, new Vector2(0, 0));
                        }
                        else if (pFacebook.isFBLoginSucess() && (((long)CALVILIO_Preference.getInstance()._Get<float>(kFBInviteLastUpdateTime, 0f) + CALVILIO_Constants.dFBInviteTime) <= (long)currentTimeMins()))
                        {
                            // Cooldown test: the stored last invite time (minutes, stored as a
                            // float) plus dFBInviteTime must be at most currentTimeMins(). With a
                            // stored 1000 and a cooldown of 60, the badge shows from minute 1060.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(But_HS_FConnect.getCurrentDimension().x + But_HS_FConnect.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(36), But_HS_FConnect.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleX(25)), -26f, new Vector2(0, 0));
                            pCalvilio_Lable.DrawLable(new Rect(But_HS_FConnect.getCurrentDimension().x + But_HS_FConnect.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(36), But_HS_FConnect.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleX(25)), "+2", CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(0, 0), Color.black, -30f, new Vector2(0, 0));
                        }

                        //HOMESCREEN buttons:: CHASE,Missions,daily challenge
                        if (!bNoMoreLiveAlert && !bInappAlert && !bHS_mailbox && !bHS_sendlife && !bHS_asklife && !bHS_settings && !bHS_allshare)
                        {
                            // Chase slides in from past the right edge and Daily Challenge from
                            // past the left edge, both to their original x. These buttons are
                            // drawn only when none of the listed alerts is open.
                            But_HS_Chase.setX(pAnim_HS_menudwn.easeFunctions(Screen.width + But_HS_Chase.getWidth(), But_HS_Chase.getOriginalDimension().x, 1f, (int)eJTween_Ease.easeOutBounce));
                            But_HS_DailyChallenge.setX(pAnim_HS_menudwn.easeFunctions(0 - But_HS_DailyChallenge.getWidth(), But_HS_DailyChallenge.getOriginalDimension().x, 1f, (int)eJTween_Ease.easeOutBounce));

                            But_HS_Missions_Icon.Draw();
                            But_HS_Missions.Draw_Button();
                            But_HS_Chase.Draw_ButtonModify();
                            But_HS_DailyChallenge.Draw_ButtonModify();

                            if (!bIsEnglishLanguage)
                            {
                                // selectedLanguage 4 gets a narrower inset and an 11-unit font,
                                // instead of 12, for the daily challenge label.
                                if (selectedLanguage == 4)
                                {
                                    pCalvilio_Lable.DrawLable(new Rect(But_HS_DailyChallenge.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(5), But_HS_DailyChallenge.getCurrentDimension().y, But_HS_DailyChallenge.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(10), But_HS_DailyChallenge.getCurrentDimension().height), CALVILIO_Constants.DailyChallenges, CALVILIO_Constants.Font_Nunito, (int)((int)CALVILIO_UIcommonFunc.ScaleX(11) * But_HS_DailyChallenge.getCurrentDimension().width / But_HS_DailyChallenge.getWidth()), Color.black, TextAnchor.MiddleCenter, true, 10, 0f, 0f);
                                }
                                else
                                {
                                    pCalvilio_Lable.DrawLable(new Rect(But_HS_DailyChallenge.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8), But_HS_DailyChallenge.getCurrentDimension().y, But_HS_DailyChallenge.getCurrentDimension().width - CALVILIO_UIcommonFunc.ScaleX(16), But_HS_DailyChallenge.getCurrentDimension().height), CALVILIO_Constants.DailyChallenges, CALVILIO_Constants.Font_Nunito, (int)((int)CALVILIO_UIcommonFunc.ScaleX(12) * But_HS_DailyChallenge.getCurrentDimension().width / But_HS_DailyChallenge.getWidth()), Color.black, TextAnchor.MiddleCenter, true, 10, 0f, 0f);
                                }
                                // The chase label is sized by the button's current width over its
                                // base width, so it scales with the press animation.
                                pCalvilio_Lable.DrawLable(But_HS_Chase.getCurrentDimension(), CALVILIO_Constants.HomeScreen_ChaseLableName, CALVILIO_Constants.Font_Nunito, (int)((int)CALVILIO_UIcommonFunc.ScaleX(12) * But_HS_Chase.getCurrentDimension().width / But_HS_Chase.getWidth()), Color.black, TextAnchor.MiddleCenter, false, -10, 1f, 0f);
                                pCalvilio_Lable.DrawLable(But_HS_Missions.getCurrentDimension(), CALVILIO_Constants.HomeScreen_MissionLableName, CALVILIO_Constants.Font_Nunito, (int)(fontSize_HS_Chase_Mission * But_HS_Missions.getCurrentDimension().width / But_HS_Missions.getWidth()), TextAnchor.MiddleCenter, true, Color.black, Vector2.zero, Color.black);
                            }
                            else
                            {
                                pCalvilio_Lable.DrawLable(But_HS_Chase.getCurrentDimension(), CALVILIO_Constants.HomeScreen_ChaseLableName, CALVILIO_Constants.Font_TakeYour, (int)((int)CALVILIO_UIcommonFunc.ScaleX(15) * But_HS_Chase.getCurrentDimension().width / But_HS_Chase.getWidth()), Color.black, TextAnchor.MiddleCenter, false, -10, 1f, 0f);
                                // The English daily challenge label uses a two-line literal and
                                // the button's original width minus 6 units.
                                pCalvilio_Lable.DrawLable(new Rect(But_HS_DailyChallenge.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(3), But_HS_DailyChallenge.getCurrentDimension().y, But_HS_DailyChallenge.getOriginalDimension().width - CALVILIO_UIcommonFunc.ScaleX(6), But_HS_DailyChallenge.getOriginalDimension().height), "DAILY\nCHALLENGES", CALVILIO_Constants.Font_TakeYour, (int)((int)CALVILIO_UIcommonFunc.ScaleX(12) * But_HS_DailyChallenge.getCurrentDimension().width / But_HS_DailyChallenge.getWidth()), Color.black, TextAnchor.MiddleCenter, true, 10, 0f, 0f);
                                pCalvilio_Lable.DrawLable(But_HS_Missions.getCurrentDimension(), CALVILIO_Constants.HomeScreen_MissionLableName, CALVILIO_Constants.Font_TakeYour, (int)(fontSize_HS_Chase_Mission * But_HS_Missions.getCurrentDimension().width / But_HS_Missions.getWidth()), TextAnchor.MiddleCenter, true, Color.black, Vector2.zero, Color.black);
                            }

                            //missions hand tap animation
                            if (pHero.nMissionNewBadge == 0 && !bShowNickName)
                            {
                                // Hand-tap hints run on a 4 s cycle: the sprite shows while
                                // elapsed time is over 2 s and at most 3 s, nothing shows from 3
                                // to 4 s, and the clock restarts after 4 s. Example: a start time
                                // of 10 shows the hand between 12 and 13. The mission hint takes
                                // precedence, then chase, then daily challenge.
                                if (Time.time - fMissionNewTap_StrtTime > 2f && ((Time.time - fMissionNewTap_StrtTime) <= 3f))
                                {
                                    pCALVILIO_Sprites_Mission_NewTap.draw();
                                    if (pCALVILIO_Sprites_Mission_NewTap.getFramNumber() == 2)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CountDown_Glow, new Rect(pCALVILIO_Sprites_Mission_NewTap.getDimension().x - CALVILIO_UIcommonFunc.ScaleX(20), pCALVILIO_Sprites_Mission_NewTap.getDimension().y - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(60)), false);
                                    }
                                }
                                else if ((Time.time - fMissionNewTap_StrtTime) > 4f)
                                {
                                    // Restarting the timestamp only after 4 s leaves the hidden
                                    // gaps of the cycle.
                                    fMissionNewTap_StrtTime = Time.time;
                                }
                            }
                            else if (pHero.nChaseNewBadge == 0 && pHero.nMissionNewBadge == 1)
                            {
                                // The chase hint shows once the mission badge is done (1) and the
                                // chase badge is not (0).
                                if (Time.time - fChaseNewTap_StrtTime > 2f && ((Time.time - fChaseNewTap_StrtTime) <= 3f))
                                {
                                    pCALVILIO_Sprites_Chase_NewTap.draw();
                                    if (pCALVILIO_Sprites_Chase_NewTap.getFramNumber() == 2)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CountDown_Glow, new Rect(pCALVILIO_Sprites_Chase_NewTap.getDimension().x - CALVILIO_UIcommonFunc.ScaleX(20), pCALVILIO_Sprites_Chase_NewTap.getDimension().y - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(60)), false);
                                    }
                                }
                                else if ((Time.time - fChaseNewTap_StrtTime) > 4f)
                                {
                                    fChaseNewTap_StrtTime = Time.time;
                                }

                                // The chase NEW badge pulses every 4 s. It shares
                                // bNewBadgeIsInAnim, star1 and fNewBadgeAnimStrtTime with the
                                // more-games badge, but the two branches need nChaseNewBadge 0 and
                                // 1 respectively, so they never run in the same call.
                                if (!bNewBadgeIsInAnim && (Time.time - fNewBadgeAnimStrtTime) > 4)
                                {
                                    pAnim_MissionCompleted_star1.resetAllValues();
                                    bNewBadgeIsInAnim = true;
                                }
                                if (bNewBadgeIsInAnim)
                                {
                                    // The badge scale eases from 1 to 1.3 over 0.5 s; the reverse
                                    // run brings it back.
                                    float temp1 = pAnim_MissionCompleted_star1.easeFunctions(1f, 1.3f, 0.5f, (int)eJTween_Ease.linear);
                                    if (pAnim_MissionCompleted_star1.isAnimFinished() && !pAnim_MissionCompleted_star1.getIsReverse())
                                    {
                                        pAnim_MissionCompleted_star1.resetAllValues();
                                        pAnim_MissionCompleted_star1.setIsReverse(true);
                                    }
                                    // When the reverse run also finishes, the pulse ends and its 4
                                    // s wait starts from now.
                                    if (bNewBadgeIsInAnim && pAnim_MissionCompleted_star1.isAnimFinished() && pAnim_MissionCompleted_star1.getIsReverse())
                                    {
                                        bNewBadgeIsInAnim = false;
                                        fNewBadgeAnimStrtTime = Time.time;
                                    }
                                    Vector2 vcNewScale = new Vector2(temp1, temp1);
                                    // The badge is scaled around a pivot near its centre through
                                    // GUI.matrix. The matrix is reset to identity right after the
                                    // badge draws.
                                    GUIUtility.ScaleAroundPivot(vcNewScale, new Vector2(But_HS_Chase.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(69) + CALVILIO_UIcommonFunc.ScaleX(45) * 0.5f, But_HS_Chase.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(20) + CALVILIO_UIcommonFunc.ScaleY(29) * 0.5f));

                                    //new badge
                                    if (!bIsEnglishLanguage)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._New, new Rect(But_HS_Chase.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(64), But_HS_Chase.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(20), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), false);
                                        pCalvilio_Lable.DrawLable(new Rect(But_HS_Chase.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(64), But_HS_Chase.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(20), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), CALVILIO_Constants.New, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.New.Length + 10) - 3, TextAnchor.MiddleCenter, false, Color.yellow, Vector2.zero, Color.black);
                                    }
                                    else
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Eng_new, new Rect(But_HS_Chase.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(64), But_HS_Chase.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(20), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), false);
                                    }
                                    GUI.matrix = Matrix4x4.identity;
                                }
                                else
                                {
                                    // Between pulses the badge is drawn at rest in the same place.
                                    if (!bIsEnglishLanguage)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._New, new Rect(But_HS_Chase.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(64), But_HS_Chase.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(20), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), false);
                                        pCalvilio_Lable.DrawLable(new Rect(But_HS_Chase.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(64), But_HS_Chase.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(20), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), CALVILIO_Constants.New, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.New.Length + 10) - 3, TextAnchor.MiddleCenter, false, Color.yellow, Vector2.zero, Color.black);
                                    }
                                    else
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Eng_new, new Rect(But_HS_Chase.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(64), But_HS_Chase.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(20), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), false);
                                    }
                                }
                            }
                            else if (bDailyChallenge_HandAnimEnabled && pHero.nDailyChalleng_HandAnim == 0 && (pHero.nChaseNewBadge == 1) && (pHero.nMissionNewBadge == 1) && pHero.nLuckyWheelHandAnim == 1)//Daily challange
                            {
                                // Daily challenge hint: needs the hand animation enabled, both
                                // badges done, the lucky wheel hint done, and
                                // nDailyChalleng_HandAnim 0. It uses the same 4 s cycle as the
                                // other hints.
                                if (Time.time - fDailyChallange_HandTap_StrtTime > 2f && ((Time.time - fDailyChallange_HandTap_StrtTime) <= 3f))
                                {
                                    pCALVILIO_Sprites_DailyChallange_HandTap.draw();
                                    if (pCALVILIO_Sprites_DailyChallange_HandTap.getFramNumber() == 2)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CountDown_Glow, new Rect(pCALVILIO_Sprites_DailyChallange_HandTap.getDimension().x - CALVILIO_UIcommonFunc.ScaleX(20), pCALVILIO_Sprites_DailyChallange_HandTap.getDimension().y - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(60)), false);
                                    }
                                }
                                else if ((Time.time - fDailyChallange_HandTap_StrtTime) > 4f)
                                {
                                    fDailyChallange_HandTap_StrtTime = Time.time;
                                }
                            }
                        }
                        //------------------------------------------------
                        //score board
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CornerBoard_green, rect_HS_LeaderBoardBg, true);
                        // Each corner board is drawn before its button so the button sits on top.
                        But_HS_LeaderBoard.Draw();

                        //settings to right top
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CornerBoard_green_Rt, rect_HS_SettingsBg, true);
                        But_HS_Settings.Draw();

                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._ScoreBoard_green, rect_HS_TopFrame, false);

                        But_HS_MailBox.Draw();
                        //yellow color indicator for facebook mail request
                        if (pFacebook.isFBLoginSucess() && listAskSend.Count > 0)
                        {
                            // The unread badge shows only when logged in with at least one request
                            // in listAskSend.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._EmailCount, new Rect(But_HS_MailBox.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(18), But_HS_MailBox.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(2), CALVILIO_UIcommonFunc.ScaleX(12), CALVILIO_UIcommonFunc.ScaleY(12)), true);

                            // The badge font steps down with the digits of the count: 1 digit
                            // gives 10, 2 digits give 9, 3 or more give 8 scaled units.
                            int nIndicationFont = (int)CALVILIO_UIcommonFunc.ScaleX(10);
                            int nDgt = listAskSend.Count.ToString().Length;
                            if (nDgt == 1)
                            {
                                nIndicationFont = (int)CALVILIO_UIcommonFunc.ScaleX(10);
                            }
                            else if (nDgt == 2)
                            {
                                nIndicationFont = (int)CALVILIO_UIcommonFunc.ScaleX(9);
                            }
                            else
                            {
                                nIndicationFont = (int)CALVILIO_UIcommonFunc.ScaleX(8);
                            }
                            pCalvilio_Lable.DrawLable(new Rect(But_HS_MailBox.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(18), But_HS_MailBox.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(4), CALVILIO_UIcommonFunc.ScaleX(12), CALVILIO_UIcommonFunc.ScaleY(12)), listAskSend.Count.ToString(), CALVILIO_Constants.Font_LemonR, nIndicationFont, TextAnchor.MiddleCenter, false, Color.white, Vector2.one * 2f, Color.black);
                        }

                        But_HS_SendLife.Draw();
                        But_HS_Life.Draw();
                        // Life count font: 18 minus 2 per digit, with no floor. Example: 2 digits
                        // gives 14. The result is stored in a field, which the map screen also
                        // writes.
                        fontSize_HS_LifeCount = (int)(18f - (pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString().Length) * 2);
                        pCalvilio_Lable.DrawLable(But_HS_Life.getCurrentDimension(), pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString(), CALVILIO_Constants.Font_TTMasters, (int)(CALVILIO_UIcommonFunc.ScaleX(fontSize_HS_LifeCount) * But_HS_Life.getCurrentDimension().width / But_HS_Life.getWidth()), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black);
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Plus_Icon, new Rect(CALVILIO_UIcommonFunc.ScaleX(165.5f), CALVILIO_UIcommonFunc.ScaleY(1), CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(10)), true);

                        // rect_samp takes its y and height from rect_HS_KeyCount and is the
                        // reference rect passed to adj_drawrect for the coin label and icon. The
                        // map screen reuses rect_samp and zz11 as last set here and does not
                        // recompute them.
                        rect_samp.x = CALVILIO_UIcommonFunc.ScaleX(71);
                        rect_samp.y = rect_HS_KeyCount.y;
                        rect_samp.width = CALVILIO_UIcommonFunc.ScaleX(68);
                        rect_samp.height = rect_HS_KeyCount.height;

                        // zz11, the coin text's start x, is the middle of rect_samp minus 2 scaled
                        // units per digit. Example: four digits start 8 scaled units left of
                        // centre.
                        zz11 = rect_samp.x + rect_samp.width / 2 - (CALVILIO_Constants.nTotNoOfCoins.ToString().Length) * CALVILIO_UIcommonFunc.ScaleX(2);
                        // Coin font: 21 minus 2 per digit, with a floor of 10. Example: 4 digits
                        // gives 13; 6 digits gives 9, raised to 10.
                        fontSize_HS_CoinCount = (int)(21f - (CALVILIO_Constants.nTotNoOfCoins.ToString().Length) * 2);
                        if (fontSize_HS_CoinCount < 10)
                        {
                            fontSize_HS_CoinCount = 10;
                        }

                        // From four digits on, the coin icon shrinks by one unit per digit. Below
                        // four digits the width and height are not set here, so they keep their
                        // previous values.
                        if (CALVILIO_Constants.nTotNoOfCoins.ToString().Length >= 4)
                        {
                            rect_HS_CoinImg.width = CALVILIO_UIcommonFunc.ScaleX(16) - CALVILIO_Constants.nTotNoOfCoins.ToString().Length;
                            rect_HS_CoinImg.height = CALVILIO_UIcommonFunc.ScaleX(16) - CALVILIO_Constants.nTotNoOfCoins.ToString().Length;
                        }
                        // The icon is placed immediately left of the text, with a 2.5-unit gap.
                        rect_HS_CoinImg.x = zz11 - (CALVILIO_UIcommonFunc.ScaleX(2.5f) + rect_HS_CoinImg.width);

                        pCalvilio_Lable.DrawLable(adj_drawrect(rect_samp, new Rect(zz11, rect_HS_CoinCount.y, CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleX(16)), 0), CALVILIO_Constants.nTotNoOfCoins.ToString(), CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(fontSize_HS_CoinCount), TextAnchor.MiddleLeft, false, Color.white, 1, Color.black);
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(rect_samp, rect_HS_CoinImg, 0), false);

                        fontSize_HS_KeyCount = (int)(21f - (CALVILIO_Constants.nTotKeysCount.ToString().Length) * 2);
                        if (fontSize_HS_KeyCount < 10)
                        {
                            fontSize_HS_KeyCount = 10;
                        }
                        // ck is half the width of the key group: 4 per digit plus the icon width
                        // plus a 2-unit gap. The icon is then placed so the group is centred on x
                        // = ScaleX(205). Example: 3 digits and a 20-wide icon give ck = (12 + 22)
                        // / 2 = 17.
                        ck = ((CALVILIO_Constants.nTotKeysCount.ToString().Length) * 4f + (rect_HS_KeyImg.width + CALVILIO_UIcommonFunc.ScaleX(2))) / 2;
                        rect_HS_KeyImg.x = CALVILIO_UIcommonFunc.ScaleX(205) - ck;

                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, rect_HS_KeyImg, false);
                        // The key count starts one unit right of the icon, wherever ck placed it.
                        rect_HS_KeyCount.x = rect_HS_KeyImg.x + rect_HS_KeyImg.width + CALVILIO_UIcommonFunc.ScaleX(1);
                        pCalvilio_Lable.DrawLable(rect_HS_KeyCount, CALVILIO_Constants.nTotKeysCount.ToString(), CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(fontSize_HS_KeyCount), TextAnchor.MiddleLeft, false, Color.white, 1, Color.black);

                        //---------------------------------------------------------------
                        if (!bHS_mailbox && !bHS_sendlife && !bHS_asklife && !bHS_settings && !bHS_allshare && !bCanShowGDPR)
                        {
                            // These secondary buttons are hidden while a mailbox, send-life,
                            // ask-life, settings, share or GDPR window is open.
                            But_HS_Acheivement.Draw();
                            But_HS_AllShare.Draw();
                            But_HS_FreeLife.Draw();
                            But_HS_MoreGames.Draw();

                            //luckywheel
                            if (bLuckywheelAddingAnimEnabled && !But_HS_LuckWheel.getStartupAnimFinished() && pHero.nBezierAnimUIelementCount > 0)
                            {
                                // The lucky wheel button's entry animation runs here only while
                                // startup has not finished and UI elements are still in Bezier
                                // motion.
                                pHero.BezierMovement_UiElements();
                            }
                            But_HS_LuckWheel.Draw();
                            //pop up of spin count number
                            if (pHero.nLuckyWheel_SpinCount > 0 && !But_HS_LuckWheel.getStartupAnimFinished()
                                && pHero.nBezierAnimUIelementCount == 0)
                            {
                                // The spin count bubble appears only once the Bezier motion is
                                // over, with at least one spin, before the button's startup
                                // animation finishes.
                                pCalvilio_Lable.DrawLable(new Rect(But_HS_LuckWheel.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(38), But_HS_LuckWheel.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(7), CALVILIO_UIcommonFunc.ScaleX(16), CALVILIO_UIcommonFunc.ScaleY(14)), pHero.nLuckyWheel_SpinCount.ToString(), CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(14), TextAnchor.MiddleLeft, false, Color.white, 2, Color.black);
                            }

                            //starter handtap
                            if (pHero.nChaseNewBadge == 1 && pHero.nMissionNewBadge == 1 && (pHero.nLuckyWheelHandAnim == 0) && (!But_HS_LuckWheel.getStartupAnimFinished()))//lukywheel
                            {
                                // The lucky wheel hint uses the same 4 s cycle. It is drawn
                                // rotated 45 degrees about the sprite's centre.
                                if (Time.time - fLuckyWheel_HandTap_StrtTime > 2f && ((Time.time - fLuckyWheel_HandTap_StrtTime) <= 3f))
                                {
                                    // The matrix is saved and restored around the rotated draw, so
                                    // any transform active before it survives, unlike the identity
                                    // resets elsewhere.
                                    Matrix4x4 savedMatrix = GUI.matrix;
                                    float rotAng = 45f;
                                    GUIUtility.RotateAroundPivot(rotAng, new Vector2(pCALVILIO_Sprites_LW_HandTap.getDimension().x + pCALVILIO_Sprites_LW_HandTap.getDimension().width * 0.5f, pCALVILIO_Sprites_LW_HandTap.getDimension().y + pCALVILIO_Sprites_LW_HandTap.getDimension().height * 0.5f));

                                    pCALVILIO_Sprites_LW_HandTap.draw();
                                    if (pCALVILIO_Sprites_LW_HandTap.getFramNumber() == 2)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CountDown_Glow, new Rect(pCALVILIO_Sprites_LW_HandTap.getDimension().x - CALVILIO_UIcommonFunc.ScaleX(20), pCALVILIO_Sprites_LW_HandTap.getDimension().y - CALVILIO_UIcommonFunc.ScaleY(0), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(60)), false);
                                    }

                                    GUI.matrix = savedMatrix;
                                }
                                else if ((Time.time - fLuckyWheel_HandTap_StrtTime) > 4f)
                                {
                                    fLuckyWheel_HandTap_StrtTime = Time.time;
                                }
                            }

                            //if not seen in more game tab new badge
                            if (bNewBadgeInMoreGames && pHero.nChaseNewBadge == 1 && pHero.nMissionNewBadge == 1)
                            {
                                // The more-games NEW badge pulse also waits for the button's
                                // startup animation to end and for the shared 4 s gap.
                                if (!bNewBadgeIsInAnim && !But_HS_MoreGames.getStartupAnimFinished() && (Time.time - fNewBadgeAnimStrtTime) > 4)
                                {
                                    pAnim_MissionCompleted_star1.resetAllValues();
                                    bNewBadgeIsInAnim = true;
                                }
                                if (bNewBadgeIsInAnim)
                                {
                                    // Same 1 to 1.3 pulse as the chase badge, on the same
                                    // animator.
                                    float temp1 = pAnim_MissionCompleted_star1.easeFunctions(1f, 1.3f, 0.5f, (int)eJTween_Ease.linear);
                                    if (pAnim_MissionCompleted_star1.isAnimFinished() && !pAnim_MissionCompleted_star1.getIsReverse())
                                    {
                                        pAnim_MissionCompleted_star1.resetAllValues();
                                        pAnim_MissionCompleted_star1.setIsReverse(true);
                                    }
                                    if (bNewBadgeIsInAnim && pAnim_MissionCompleted_star1.isAnimFinished() && pAnim_MissionCompleted_star1.getIsReverse())
                                    {
                                        bNewBadgeIsInAnim = false;
                                        fNewBadgeAnimStrtTime = Time.time;
                                    }
                                    Vector2 vcNewScale = new Vector2(temp1, temp1);
                                    // The pivot is the middle of the 33 by 21 badge area above the
                                    // more-games button.
                                    GUIUtility.ScaleAroundPivot(vcNewScale, new Vector2(But_HS_MoreGames.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(40) + CALVILIO_UIcommonFunc.ScaleX(33) * 0.5f, But_HS_MoreGames.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8) + CALVILIO_UIcommonFunc.ScaleY(21) * 0.5f));

                                    //new badge
                                    if (!bIsEnglishLanguage)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._New, new Rect(But_HS_MoreGames.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(40), But_HS_MoreGames.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), false);
                                        pCalvilio_Lable.DrawLable(new Rect(But_HS_MoreGames.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(40), But_HS_MoreGames.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), CALVILIO_Constants.New, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.New.Length + 10) - 3, TextAnchor.MiddleCenter, false, Color.yellow, Vector2.zero, Color.black);
                                    }
                                    else
                                    {
                                        // The English badge is smaller (33 by 21) and 2 units
                                        // further left than the non-English one.
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Eng_new, new Rect(But_HS_MoreGames.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(38), But_HS_MoreGames.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(33), CALVILIO_UIcommonFunc.ScaleY(21)), false);
                                    }
                                    GUI.matrix = Matrix4x4.identity;
                                }
                                else
                                {
                                    if (!bIsEnglishLanguage)
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._New, new Rect(But_HS_MoreGames.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(40), But_HS_MoreGames.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), false);
                                        pCalvilio_Lable.DrawLable(new Rect(But_HS_MoreGames.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(40), But_HS_MoreGames.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(29)), CALVILIO_Constants.New, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.New.Length + 10) - 3, TextAnchor.MiddleCenter, false, Color.yellow, Vector2.zero, Color.black);
                                    }
                                    else
                                    {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Eng_new, new Rect(But_HS_MoreGames.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(38), But_HS_MoreGames.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(8), CALVILIO_UIcommonFunc.ScaleX(33), CALVILIO_UIcommonFunc.ScaleY(21)), false);
                                    }
                                }
                            }
                        }

                        // Home popups in priority order: GDPR first, then sorry, login, in-app
                        // purchase, update, share, more games, settings, leaderboard, Facebook and
                        // Google alerts, chase lock, mailbox, send life, daily lock, exit. Only
                        // the first flag that is set draws.
                        if (bCanShowGDPR)//gdpr
                        {
                            draw_GDPRAlert();
                        }
                        else if (bSorry)//sorry alert
                        {
                            draw_sorryAlert();
                        }
                        else if (bIsShowGPluseLoginAlert)
                        {
                            GplusAlertWindow();
                        }
                        else if (bInappAlert)
                        {
                            draw_Inapp_AlertWindow(nAlertWin);
                        }
                        else if (bGameUpdateAlert)
                        {
                            draw_GameUpdateAlert();
                        }
                        else if (bHS_allshare)
                        {
                            drawAllShare();
                        }
                        else if (bHS_moregames)
                        {
                            Moregames_window();
                        }
                        else if (bHS_settings)
                        {
                            settings_window();
                        }
                        else if (bleaderboardHSbtnClick)
                        {
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0f, 0, Screen.width, Screen.height), false);
                            // The leaderboard popup scales from 0.01 to 1 around (5, 5), so it
                            // grows out of the top-left corner where its board sits.
                            float temp2 = pAnim_HS_LeaderBoard.easeFunctions(0.01f, 1f, 1f, (int)eJTween_Ease.easeInOutSine);
                            GUIUtility.ScaleAroundPivot(new Vector2(temp2, temp2), new Vector2(5f, 5f));
                            if (bleaderboardHSbtnClick)
                            {
                                if (pAnim_HS_LeaderBoard.getIsReverse() && pAnim_HS_LeaderBoard.isAnimFinished())
                                {
                                    // Closing clears the flag once the reverse run has finished;
                                    // the matrix is still reset below.
                                    bleaderboardHSbtnClick = false;
                                }
                                else
                                {
                                    // The corner board is redrawn inside the scaled space so it
                                    // grows together with the two leaderboard buttons.
                                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CornerBoard_green, new Rect(CALVILIO_UIcommonFunc.ScaleX(0), CALVILIO_UIcommonFunc.ScaleY(0), CALVILIO_UIcommonFunc.ScaleX(100), CALVILIO_UIcommonFunc.ScaleY(100)), false);
                                    But_HS_GoogleLB.Draw();
                                    But_HS_FBLB.Draw();
                                    But_HS_LeaderBoard.Draw();
                                }
                                GUI.matrix = Matrix4x4.identity;
                            }
                        }
                        else if (bHS_FBbtnClick)// fb leaderboard alert
                        {
                            draw_Leaderboard_FBAlert();
                        }
                        else if (bHS_GooglebtnClick)// google plus leaderboard alert
                        {
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0f, 0, Screen.width, Screen.height), false);
                            GplusAlertWindow();
                        }
                        else if (bChaseLockedAlert)//chase locked
                        {
                            // During the tutorial (nTutorial 0), a text alert is shown that fades
                            // out after fChaseLockAlert_TotTime. Otherwise a sliding unlock panel
                            // is shown.
                            if (pHero.nTutorial == 0)
                            {
                                float tAlpha = 1f;
                                if (bChaseLock_Alpha)
                                {
                                    // The fade uses its own clock, fChaseLockAlpha_StartTime, and
                                    // ends after 0.5 s, when both flags clear.
                                    tAlpha = CALVILIO_EaseFunction.Linear_ease(fChaseLockAlpha_StartTime, 1f, 0.1f, 0.5f);
                                    // This sits inside the Repaint-only block, so deltaTime is
                                    // added once per frame and the clock tracks real time.
                                    fChaseLockAlpha_StartTime += Time.deltaTime;
                                    if (fChaseLockAlpha_StartTime > 0.5f)
                                    {
                                        bChaseLockedAlert = false;
                                        bChaseLock_Alpha = false;
                                    }
                                }
                                else
                                {
                                    // Starts the fade once the alert has been visible for its full
                                    // time; the bChaseLock_Alpha test keeps it from restarting.
                                    if (Time.time - fChaseLockAlert_StartTime > fChaseLockAlert_TotTime && (!bChaseLock_Alpha))
                                    {
                                        fChaseLockAlpha_StartTime = 0f;
                                        bChaseLock_Alpha = true;
                                    }
                                }
                                Color startCol = GUI.color;
                                // The alpha is applied through GUI.color to the background and
                                // text, then the colour is restored.
                                GUI.color = new Color(startCol.r, startCol.g, startCol.b, tAlpha);
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(CALVILIO_UIcommonFunc.ScaleX(3), CALVILIO_UIcommonFunc.ScaleY(200), CALVILIO_UIcommonFunc.ScaleX(314), CALVILIO_UIcommonFunc.ScaleY(80)), false);
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_IconBG, new Rect(CALVILIO_UIcommonFunc.ScaleX(3), CALVILIO_UIcommonFunc.ScaleY(200), CALVILIO_UIcommonFunc.ScaleX(314), CALVILIO_UIcommonFunc.ScaleY(80)), false);
                                //lock text
                                pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(205), CALVILIO_UIcommonFunc.ScaleX(280), CALVILIO_UIcommonFunc.ScaleY(70)), CALVILIO_Constants.Complete5Levels, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(14), TextAnchor.MiddleCenter, true, Color.white, 1, Color.black, Vector2.one, Color.black);
                                GUI.color = startCol;
                            }
                            else
                            {
                                // The slide animation is started once, on the first call that
                                // reaches this branch.
                                if (!bChaseUnlockAlertAnim)//if alert screen animaiton isnt started..now start
                                {
                                    bChaseUnlockAlertAnim = true;
                                    pAnim_menu_LeaderBoard.resetAllValues();
                                }
                                // x1 slides the panel from well past the left edge (1.25 panel
                                // widths beyond it) to 0. The play and close buttons add x1 so
                                // they ride along.
                                float x1 = pAnim_menu_LeaderBoard.easeFunctions(0f - rect_lockBG.x - rect_lockBG.width * 1.25f, 0f, 1f, (int)eJTween_Ease.easeOutBackAndReset);
                                //bg
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Abort_BG, new Rect(rect_lockBG.x + x1, rect_lockBG.y, rect_lockBG.width, rect_lockBG.height), false);
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameIcon, new Rect(rect_lockBG.x + x1 + CALVILIO_UIcommonFunc.ScaleX(14), rect_lockBG.y + CALVILIO_UIcommonFunc.ScaleY(26), CALVILIO_UIcommonFunc.ScaleX(70), CALVILIO_UIcommonFunc.ScaleY(70)), false);//gameicon
                                pCalvilio_Lable.DrawLable(new Rect(rect_lockBG.x + x1 + CALVILIO_UIcommonFunc.ScaleX(25), rect_lockBG.y + CALVILIO_UIcommonFunc.ScaleY(10), rect_lockBG.width - CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.ChaseUnlock, CALVILIO_Constants.Font_LemonR, CalculateFontSize(new Rect(rect_lockBG.x + CALVILIO_UIcommonFunc.ScaleX(25), rect_lockBG.y + CALVILIO_UIcommonFunc.ScaleY(10), rect_lockBG.width - CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(30)), 0.4f, CALVILIO_Constants.ChaseUnlock, 2, (int)CALVILIO_UIcommonFunc.ScaleX(15), 0.06f), TextAnchor.MiddleCenter, false, Color.blue, 3, Color.yellow, new Vector2(1, 1), Color.black);//unlck txt
                                //play button
                                But_ChsUnlockAlert_Play.setX(rect_lockBG.x + rect_lockBG.width / 2 - But_ChsUnlockAlert_Play.getWidth() / 2 + x1);
                                // The play button is centred on the panel with x1 added.
                                But_ChsUnlockAlert_Play.Draw();
                                pCalvilio_Lable.DrawLable(new Rect(But_ChsUnlockAlert_Play.getCurrentDimension().x, But_ChsUnlockAlert_Play.getCurrentDimension().y, But_ChsUnlockAlert_Play.getCurrentDimension().width, But_ChsUnlockAlert_Play.getCurrentDimension().height), CALVILIO_Constants.Play, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.Play.Length), TextAnchor.MiddleCenter, true, Color.white, 1, Color.black, new Vector2(1, 1), Color.black);//play text
                                //close
                                But_ChsUnlockAlert_Close.setX(rect_lockBG.x + rect_lockBG.width - But_ChsUnlockAlert_Close.getWidth() + x1 - CALVILIO_UIcommonFunc.ScaleX(10));
                                // The close button sits at the panel's right edge, 10 units in.
                                But_ChsUnlockAlert_Close.Draw();
                            }
                        }
                        else if (bHS_mailbox) //MailBox Window
                        {
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0f, 0, Screen.width, Screen.height), false);
                            // The mailbox slides in from 288 units left of its rest position to an
                            // offset of 1.
                            float temp2 = pAnim_MailBox.easeFunctions(0f - CALVILIO_UIcommonFunc.ScaleX(288), 1f, 1f, (int)eJTween_Ease.easeOutBackAndReset);
                            // When the closing run ends, the home buttons' startup animations and
                            // the lucky wheel's rotation are reset, so they play again as the home
                            // screen returns.
                            if (pAnim_MailBox.isAnimFinished() && pAnim_MailBox.getIsReverse())
                            {
                                bHS_mailbox = false;
                                But_HS_Acheivement.ResetAnimationDatas();
                                But_HS_AllShare.ResetAnimationDatas();
                                But_HS_MoreGames.ResetAnimationDatas();
                                But_HS_FreeLife.ResetAnimationDatas();

                                But_HS_LuckWheel.ResetAnimationDatas();
                                But_HS_LuckWheel.resetRotationAngle();
                            }
                            else
                            {
                                // The window and its buttons take their x from the slide on every
                                // call.
                                rect_MailBoxWin.x = CALVILIO_UIcommonFunc.ScaleX(32) + temp2;
                                //bg
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBg, rect_MailBoxWin, false);
                                //mail name backgd
                                GUI.DrawTexture(new Rect(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(5), rect_MailBoxName.y, rect_MailBoxWin.width - CALVILIO_UIcommonFunc.ScaleX(11), rect_MailBoxName.height), Drawrect_clr1);
                                //mail icon
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Email, new Rect(rect_MailBoxWin.x - CALVILIO_UIcommonFunc.ScaleX(40) / 4, rect_MailBoxWin.y - CALVILIO_UIcommonFunc.ScaleY(40) / 4, CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(40)), false);
                                pCalvilio_Lable.DrawLable(new Rect(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(48), rect_MailBoxName.y, rect_MailBoxName.width, rect_MailBoxName.height), CALVILIO_Constants.MailBox, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(new Rect(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(25), rect_MailBoxName.y, rect_MailBoxWin.width - CALVILIO_UIcommonFunc.ScaleX(50), rect_MailBoxName.height), 0.5f, CALVILIO_Constants.MailBox, (int)CALVILIO_UIcommonFunc.ScaleX(1), (int)CALVILIO_UIcommonFunc.ScaleX(30), 0.06f), TextAnchor.MiddleCenter, false, Color.yellow, 0f, Color.black, new Vector2(4f, 4f), Color.black);

                                But_MailBox_Close.setX(rect_MailBoxWin.x + rect_MailBoxWin.width - CALVILIO_UIcommonFunc.ScaleX(35));
                                But_MailBox_Close.Draw_Button();

                                //accept all buttons
                                if (pFacebook.isFBLoginSucess() && listAskSend.Count > 0 && !dMailBoxisLoading)
                                {
                                    // The accept and check-all buttons appear only when logged in,
                                    // with requests waiting and nothing loading.
                                    But_Mail_Accept.setX(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(13));
                                    But_Mail_CheckAll.setX(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(163));
                                    But_Mail_Accept.Draw_Button();
                                    But_Mail_CheckAll.Draw_Button();
                                    pCalvilio_Lable.DrawLable(But_Mail_Accept.getCurrentDimension(), CALVILIO_Constants.Accept, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.Accept.Length + 5), TextAnchor.MiddleCenter, false, Color.black, 1, Color.black, Vector2.zero, Color.clear);
                                    pCalvilio_Lable.DrawLable(But_Mail_CheckAll.getCurrentDimension(), CALVILIO_Constants.CheckAll, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.CheckAll.Length + 5), TextAnchor.MiddleCenter, true, Color.black, 1, Color.black, Vector2.zero, Color.clear);
                                }
                                // The list content is drawn after the header and buttons, inside
                                // the window.
                                MailBoxWindowDataSelection();
                            }
                        }
                        else if (bHS_sendlife)//Send life window
                        {
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0f, 0, Screen.width, Screen.height), false);
                            // The send-life window slides in from 352 units to the right, the
                            // mirror of the mailbox.
                            float temp2 = pAnim_MailBox.easeFunctions(CALVILIO_UIcommonFunc.ScaleX(352), 1f, 1f, (int)eJTween_Ease.easeOutBackAndReset);
                            if (pAnim_MailBox.isAnimFinished() && pAnim_MailBox.getIsReverse())
                            {
                                // Closing resets the same home button animations as the mailbox
                                // does.
                                bHS_sendlife = false;
                                But_HS_Acheivement.ResetAnimationDatas();
                                But_HS_AllShare.ResetAnimationDatas();
                                But_HS_MoreGames.ResetAnimationDatas();
                                But_HS_FreeLife.ResetAnimationDatas();

                                But_HS_LuckWheel.ResetAnimationDatas();
                                But_HS_LuckWheel.resetRotationAngle();
                            }
                            else
                            {
                                rect_MailBoxWin.x = CALVILIO_UIcommonFunc.ScaleX(32) + temp2;
                                //bg
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBg, new Rect(rect_MailBoxWin.x, rect_MailBoxWin.y, rect_MailBoxWin.width, rect_MailBoxWin.height), false);
                                //mail name backgd
                                GUI.DrawTexture(new Rect(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(5), rect_MailBoxName.y, rect_MailBoxWin.width - CALVILIO_UIcommonFunc.ScaleX(11), rect_MailBoxName.height), Drawrect_clr1);
                                //sendlife icon
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SendLife, new Rect(rect_MailBoxWin.x - CALVILIO_UIcommonFunc.ScaleX(40) / 4, rect_MailBoxWin.y - CALVILIO_UIcommonFunc.ScaleY(40) / 4, CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(40)), false);
                                pCalvilio_Lable.DrawLable(new Rect(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(48), rect_MailBoxName.y, rect_MailBoxName.width, rect_MailBoxName.height), CALVILIO_Constants.SendLife, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(new Rect(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(25), rect_MailBoxName.y, rect_MailBoxWin.width - CALVILIO_UIcommonFunc.ScaleX(50), rect_MailBoxName.height), 0.5f, CALVILIO_Constants.SendLife, (int)CALVILIO_UIcommonFunc.ScaleX(1), (int)CALVILIO_UIcommonFunc.ScaleX(30), 0.06f), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, new Vector2(4f, 4f), Color.black);

                                But_MailBox_Close.setX(rect_MailBoxWin.x + rect_MailBoxWin.width - CALVILIO_UIcommonFunc.ScaleX(35));
                                But_MailBox_Close.Draw_Button();

                                //accept all buttons
                                if (pFacebook.isFBLoginSucess() && fbList != null && (fbList.Count - 1) > 0 && isFbFriendListCompleted)
                                {
                                    // The send and check-all buttons need a friend list with at
                                    // least two entries (Count - 1 > 0) that has finished loading.
                                    But_SendLife_Accept.setX(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(13));
                                    But_SendLife_CheckAll.setX(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(163));
                                    But_SendLife_Accept.Draw_Button();
                                    But_SendLife_CheckAll.Draw_Button();
                                    pCalvilio_Lable.DrawLable(But_SendLife_Accept.getCurrentDimension(), CALVILIO_Constants.Send, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.Send.Length + 5), TextAnchor.MiddleCenter, false, Color.black, 1, Color.black, Vector2.zero, Color.clear);
                                    pCalvilio_Lable.DrawLable(But_SendLife_CheckAll.getCurrentDimension(), CALVILIO_Constants.CheckAll, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.CheckAll.Length + 5), TextAnchor.MiddleCenter, true, Color.black, 1, Color.black, Vector2.zero, Color.clear);
                                }
                                // The friend list rows are drawn last.
                                SendLifeWindowDataSelection();
                            }
                        }
                        else if (bDailyChallenge_LockedAlert) //daily challenge locked alert
                        {
                            // Daily challenge locked alert.
                            draw_DailyChallenge_LockAlert();
                        }
                        else if (bExitAlert)//exit alert
                        {
                            // The exit alert slides from 400 units below to 0; the flag clears
                            // when the reverse run finishes.
                            float temp2 = pAnim_Alert.easeFunctions(CALVILIO_UIcommonFunc.ScaleY(400), 0f, 1f, (int)eJTween_Ease.easeOutBackAndReset);
                            if (pAnim_Alert.isAnimFinished() && pAnim_Alert.getIsReverse())
                            {
                                bExitAlert = false;
                            }
                            else
                            {
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._NoMoreLives_BG, new Rect(rect_ExitBg.x, rect_ExitBg.y - rect_ExitBg.height / 2 + temp2, rect_ExitBg.width, rect_ExitBg.height), false);
                                //AreYouLeave 
                                pCalvilio_Lable.DrawLable(new Rect(rect_ExitBg.x + CALVILIO_UIcommonFunc.ScaleX(30), rect_ExitBg.y - rect_ExitBg.height / 2 + CALVILIO_UIcommonFunc.ScaleY(7) + temp2, rect_ExitBg.width - CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.AreYouLeave, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(new Rect(rect_ExitBg.x + CALVILIO_UIcommonFunc.ScaleX(30), rect_ExitBg.y - rect_ExitBg.height / 2 + CALVILIO_UIcommonFunc.ScaleY(7) + temp2, rect_ExitBg.width - CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(40)), 0.6f, CALVILIO_Constants.AreYouLeave, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17), 0.1f), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(0, 0), Color.black);
                                // The OK button sits at the bottom of the panel, 10 units up;
                                // Cancel copies OK's y.
                                But_Exit_Ok.setY(rect_ExitBg.y - rect_ExitBg.height / 2 + temp2 + rect_ExitBg.height - But_Exit_Ok.getHeight() - CALVILIO_UIcommonFunc.ScaleY(10));
                                But_Exit_Ok.Draw();
                                But_Exit_Cancel.setY(But_Exit_Ok.getY());
                                But_Exit_Cancel.Draw();
                                // The OK and Cancel labels are drawn only for non-English.
                                if (!bIsEnglishLanguage)
                                {
                                    pCalvilio_Lable.DrawLable(But_Exit_Ok.getCurrentDimension(), CALVILIO_Constants.OK, CALVILIO_Constants.Font_TTMasters, CalculateFontSize(But_Exit_Cancel.getCurrentDimension(), 0.4f, CALVILIO_Constants.OK, (int)CALVILIO_UIcommonFunc.ScaleX(1), (int)CALVILIO_UIcommonFunc.ScaleX(15), 0.15f), TextAnchor.MiddleCenter, false, Color.black);
                                    pCalvilio_Lable.DrawLable(But_Exit_Cancel.getCurrentDimension(), CALVILIO_Constants.Cancel, CALVILIO_Constants.Font_TTMasters, CalculateFontSize(But_Exit_Cancel.getCurrentDimension(), 0.4f, CALVILIO_Constants.Cancel, (int)CALVILIO_UIcommonFunc.ScaleX(1), (int)CALVILIO_UIcommonFunc.ScaleX(15), 0.15f), TextAnchor.MiddleCenter, false, Color.black);
                                }
                            }
                        }
                    }
                    // The nickname window is outside the Repaint block, so it is drawn on every
                    // GUI event, over the home screen.
                    if (bShowNickName)
                    {
                        drawNickNameWindow();
                    }
                }
                break;
            }
            case eScreenMode.ScrnMd_ChaseScreenStartingAnim:
            {
                // The chase intro shows the game screen only when arriving from it; from any other
                // mode this case draws nothing.
                if (nPrevScreenMode == eScreenMode.ScrnMd_GameScreen)
                    draw_GameScreen();
                break;
            }

            case eScreenMode.ScrnMd_MissionSurviveAlert:
            {
                //survive
                //gamescreen rendering
                draw_GameScreen();

                // The survive panel slides up from 400 units below to 0 over 1 s. Every element
                // below adds temp2 so it moves with the panel.
                float temp2 = pAnim_HS_menuBG.easeFunctions(CALVILIO_UIcommonFunc.ScaleY(400), 0f, 1f, (int)eJTween_Ease.easeOutBackAndReset);
                //Survive_Alert
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SaveMeBG, new Rect(rect_SurviveWindowBG.x, rect_SurviveWindowBG.y + temp2, rect_SurviveWindowBG.width, rect_SurviveWindowBG.height), false);
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SaveMeCorn, new Rect(rect_SurviveWindowBG.x + rect_SurviveWindowBG.width - CALVILIO_UIcommonFunc.ScaleX(63), CALVILIO_UIcommonFunc.ScaleY(11) + rect_SurviveWindowBG.y + temp2, CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(20)), false);
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, new Rect(rect_SurviveWindowBG.x + rect_SurviveWindowBG.width - CALVILIO_UIcommonFunc.ScaleX(72), CALVILIO_UIcommonFunc.ScaleY(11) + rect_SurviveWindowBG.y + temp2, CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(20)), false);

                // The key total button is moved by the same slide before its label is placed.
                But_Survive_TotKey.setY(But_Survive_TotKey.getOriginalDimension().y + temp2);
                pCalvilio_Lable.DrawLable(new Rect(But_Survive_TotKey.getX(), But_Survive_TotKey.getY(), But_Survive_TotKey.getWidth(), But_Survive_TotKey.getHeight()), CALVILIO_Constants.nTotKeysCount.ToString(), CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(10), TextAnchor.MiddleCenter, false, Color.white, 1.5f, Color.black, new Vector2(0.5f, 0.5f), Color.black, 0f, Vector2.one);

                //UseKey
                if (pAnim_HS_menuBG.isAnimFinished())
                {
                    // After the slide ends, the fill time counts from useKeyLifeStartTime. During
                    // the slide that start time is set to now on every call, so the countdown
                    // begins when the panel arrives.
                    fSaveMeTextFillingCurTime = Time.time - CALVILIO_Constants.useKeyLifeStartTime;

                    if (bIsEnglishLanguage)
                    {
                        // English draws the animated fill text, driven by the elapsed time over
                        // useKeyTotLifeTime.
                        pSaveMeText.draw(CALVILIO_EaseFunction.Linear_ease(fSaveMeTextFillingCurTime, 1, 0f, CALVILIO_Constants.useKeyTotLifeTime));
                    }
                    else
                    {
                        pCalvilio_Lable.DrawLable(new Rect(pSaveMeText.getContainerDimensions().x, pSaveMeText.getContainerDimensions().y + temp2 + CALVILIO_UIcommonFunc.ScaleY(5), pSaveMeText.getContainerDimensions().width, pSaveMeText.getContainerDimensions().height), CALVILIO_Constants.SaveMe, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleCenter, false, Color.green, 1.5f, Color.black, new Vector2(0.5f, 0.5f), Color.black, 0f, Vector2.one);
                    }
                    // The smile fill is driven by the same elapsed time.
                    pSmile.draw(CALVILIO_EaseFunction.Linear_ease(fSaveMeTextFillingCurTime, 1, 0f, CALVILIO_Constants.useKeyTotLifeTime));
                }
                else
                {
                    if (bIsEnglishLanguage)
                    {
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SaveMeGreen, new Rect(pSaveMeText.getContainerDimensions().x, pSaveMeText.getContainerDimensions().y + temp2, pSaveMeText.getContainerDimensions().width, pSaveMeText.getContainerDimensions().height), false);
                    }
                    else
                    {
                        pCalvilio_Lable.DrawLable(new Rect(pSaveMeText.getContainerDimensions().x, pSaveMeText.getContainerDimensions().y + temp2 + CALVILIO_UIcommonFunc.ScaleY(5), pSaveMeText.getContainerDimensions().width, pSaveMeText.getContainerDimensions().height), CALVILIO_Constants.SaveMe, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleCenter, false, Color.green, 1.5f, Color.black, new Vector2(0.5f, 0.5f), Color.black, 0f, Vector2.one);
                    }
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SmileGreen, new Rect(pSmile.getContainerDimensions().x, pSmile.getContainerDimensions().y + temp2, pSmile.getContainerDimensions().width, pSmile.getContainerDimensions().height), false);
                    // Holds the countdown start at the current time until the slide finishes.
                    CALVILIO_Constants.useKeyLifeStartTime = Time.time;
                }

                //watchvideo
                if (bSuriviveRewardedVideoAvailable && string.Equals(getRewardedVideoTimeIntervel(), "00:00"))
                {
                    // When a rewarded video is available and its interval reads "00:00", the video
                    // and key buttons sit side by side, 10 units either side of centre. Otherwise
                    // the key button is centred alone.
                    float tempXpos = rect_SurviveWindowBG.x + rect_SurviveWindowBG.width / 2;
                    But_Survive_Watchvideo.setX(tempXpos - CALVILIO_UIcommonFunc.ScaleX(10) - But_Survive_Watchvideo.getWidth());
                    But_Survive_Watchvideo.setY(rect_SurviveWindowBG.y + CALVILIO_UIcommonFunc.ScaleY(95) + temp2);
                    But_Survive_Watchvideo.Draw();
                    //watchvideo ad Image
                    if (!bIsEnglishLanguage)
                    {
                        // Non-English adds a video icon and label inside the button.
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + "WatchVideo", adj_drawrect(But_Survive_Watchvideo.getCurrentDimension(), new Rect(But_Survive_Watchvideo.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8), But_Survive_Watchvideo.getCurrentDimension().y + But_Survive_Watchvideo.getCurrentDimension().height / 2 - CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleX(20)), 0), false);
                        pCalvilio_Lable.DrawLable(new Rect(But_Survive_Watchvideo.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(28), But_Survive_Watchvideo.getCurrentDimension().y, But_Survive_Watchvideo.getOriginalDimension().width - CALVILIO_UIcommonFunc.ScaleX(36), But_Survive_Watchvideo.getOriginalDimension().height), CALVILIO_Constants.WatchVideo, CALVILIO_Constants.Font_Nunito, (int)StringFontSize(CALVILIO_Constants.WatchVideo.Length), TextAnchor.MiddleCenter, true, Color.black, 0f, Color.black);
                    }
                    tempXpos = rect_SurviveWindowBG.x + rect_SurviveWindowBG.width / 2;
                    But_Survive_UseKey.setX(tempXpos + CALVILIO_UIcommonFunc.ScaleX(10));
                    But_Survive_UseKey.setY(rect_SurviveWindowBG.y + CALVILIO_UIcommonFunc.ScaleY(95) + temp2);
                    But_Survive_UseKey.Draw();
                }
                else
                {
                    float tempXpos = rect_SurviveWindowBG.x + rect_SurviveWindowBG.width / 2;
                    // The key button is centred alone, by half its width.
                    But_Survive_UseKey.setX(tempXpos - But_Survive_UseKey.getWidth() / 2);
                    But_Survive_UseKey.setY(rect_SurviveWindowBG.y + CALVILIO_UIcommonFunc.ScaleY(95) + temp2);
                    But_Survive_UseKey.Draw();
                }
                //key img
                float fReviveKeyFontSize = 21f - (CALVILIO_Constants.nNoOfKeysToRevive.ToString().Length) * 2;
                // The revive key font is 21 minus 2 per digit, with a floor of 12.
                if (fReviveKeyFontSize < 12f) { fReviveKeyFontSize = 12f; }
                // The key icon is rotated 75 degrees about its centre, and shifted one scaled unit
                // right per digit.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, adj_drawrect(But_Survive_UseKey.getCurrentDimension(), new Rect(But_Survive_UseKey.getX() + CALVILIO_UIcommonFunc.ScaleX(39.5f) + CALVILIO_UIcommonFunc.ScaleX(CALVILIO_Constants.nNoOfKeysToRevive.ToString().Length), But_Survive_UseKey.getY() + CALVILIO_UIcommonFunc.ScaleY(9), CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleX(20)), 0), 75f, new Vector2(0.5f, 0.5f));
                //keycount text
                pCalvilio_Lable.DrawLable(new Rect(But_Survive_UseKey.getX() - CALVILIO_UIcommonFunc.ScaleX(43) + CALVILIO_UIcommonFunc.ScaleX(CALVILIO_Constants.nNoOfKeysToRevive.ToString().Length), But_Survive_UseKey.getY(), But_Survive_UseKey.getWidth(), But_Survive_UseKey.getHeight()), CALVILIO_Constants.nNoOfKeysToRevive.ToString(), CALVILIO_Constants.Font_TTMasters, (int)(CALVILIO_UIcommonFunc.ScaleX(fReviveKeyFontSize) * But_Survive_UseKey.getCurrentDimension().width / But_Survive_UseKey.getWidth()), TextAnchor.MiddleRight, false, Color.black, 3, Color.white);
                break;
            }
            //pause screen------------------------
            case eScreenMode.ScrnMd_PAUSESCREENSCREEN:
            {
                // The pause panel's y is the rest y times temp2, which runs from 0.01 to 1, so the
                // panel drops in from near the top.
                float temp2 = pAnim_HS_menuBG.easeFunctions(0.01f, 1f, 1f, (int)eJTween_Ease.easeOutBackAndReset);
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Pause_Bg, new Rect(rect_PausescreenBG.x, rect_PausescreenBG.y * temp2, rect_PausescreenBG.width, rect_PausescreenBG.height), false);
                pCalvilio_Lable.DrawLable(new Rect((rect_PausescreenBG.x + rect_PausescreenBG.width / 2 - CALVILIO_UIcommonFunc.ScaleX(120) / 2), (rect_PausescreenBG.y + CALVILIO_UIcommonFunc.ScaleY(10)) * temp2, CALVILIO_UIcommonFunc.ScaleX(120), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.Paused, CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(20), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.yellow, new Vector2(1,1), Color.black);

                // The buttons are placed from the same scaled y, so they arrive with the panel.
                But_Pause_Back.setY(CALVILIO_UIcommonFunc.ScaleY(7) + rect_PausescreenBG.height / 2 - CALVILIO_UIcommonFunc.ScaleY(42) / 2 + rect_PausescreenBG.y * temp2);
                But_Pause_Boost.setY(But_Pause_Back.getCurrentDimension().y);
                But_Pause_Resume.setY(But_Pause_Back.getCurrentDimension().y);
                
                // Buttons are drawn before their captions, which sit just below each button.
                But_Pause_Boost.Draw();
                But_Pause_Back.Draw();
                But_Pause_Resume.Draw();
                pCalvilio_Lable.DrawLable(new Rect(But_Pause_Boost.getX(), But_Pause_Boost.getCurrentDimension().y + But_Pause_Boost.getHeight(), But_Pause_Boost.getWidth(), CALVILIO_UIcommonFunc.ScaleY(20)), CALVILIO_Constants.BoostLableName, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.BoostLableName.Length), TextAnchor.MiddleCenter, false, Color.white, 0, Color.white, new Vector2(1.5f, 1.5f), Color.black);
                pCalvilio_Lable.DrawLable(new Rect(But_Pause_Back.getX(), But_Pause_Back.getCurrentDimension().y + But_Pause_Back.getHeight(), But_Pause_Back.getWidth(), CALVILIO_UIcommonFunc.ScaleY(20)), CALVILIO_Constants.Quit, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.Quit.Length), TextAnchor.MiddleCenter, false, Color.white, 0, Color.white, new Vector2(1.5f, 1.5f), Color.black);
                pCalvilio_Lable.DrawLable(new Rect(But_Pause_Resume.getX(), But_Pause_Resume.getCurrentDimension().y + But_Pause_Resume.getHeight(), But_Pause_Resume.getWidth(), CALVILIO_UIcommonFunc.ScaleY(20)), CALVILIO_Constants.Resume, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.Resume.Length), TextAnchor.MiddleCenter, false, Color.white, 0, Color.white, new Vector2(1.5f, 1.5f), Color.black);

                if (pHero.bTestingTeamPurpose)
                {
                    // Testing mode shows the model usage mode's name, looked up through the enum's
                    // names by n3dModelUsageMode, which must be within range.
                    pCalvilio_Lable.DrawLable(rect_Prob, "3dModelUsageMode : " + System.Enum.GetNames(typeof(Game3dModelUsageMode)).GetValue(pHero.n3dModelUsageMode), CALVILIO_Constants.Font_Nunito_Bold, fontSize_Fps, (TextAnchor)TextAnchor.MiddleCenter, true, Color.red, 0f, Color.white, Vector2.zero, Color.white);
                    // GUI.Button returns true on the click event. The quality level cycles 0 to 1
                    // to 2 to 0; any other level is left unchanged.
                    if (GUI.Button(new Rect(But_Gamescreen_Pause.getX(), But_Gamescreen_Pause.getY() - CALVILIO_UIcommonFunc.ScaleY(80), But_Gamescreen_Pause.getWidth() * 0.7f, But_Gamescreen_Pause.getHeight() * 0.7f), "quality: " + QualitySettings.GetQualityLevel()))
                    {
                        if (QualitySettings.GetQualityLevel() == 0)
                        {
                            QualitySettings.SetQualityLevel(1, false);
                        }
                        else if (QualitySettings.GetQualityLevel() == 1)
                        {
                            QualitySettings.SetQualityLevel(2, false);
                        }
                        else if (QualitySettings.GetQualityLevel() == 2)
                        {
                            QualitySettings.SetQualityLevel(0, false);
                        }
                    }
                }

                //Abort Window
                if (bAbortAlert)
                {
                    // The abort alert slides from SourceAbortAlert to DestAbortAlert. When its
                    // reverse run ends, it closes and resets fPauseScreenStrtTime.
                    float temp101 = pAnim_MissionCompleted_star2.easeFunctions(SourceAbortAlert, DestAbortAlert, 1f, (int)eJTween_Ease.easeOutBackAndReset);
                    if (pAnim_MissionCompleted_star2.isAnimFinished() && pAnim_MissionCompleted_star2.getIsReverse())
                    {
                        bAbortAlert = false;
                        CALVILIO_Constants.fPauseScreenStrtTime = Time.time;
                    }
                    else
                    {
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Abort_BG, new Rect(rect_AbortBg.x + temp101, rect_AbortBg.y, rect_AbortBg.width, rect_AbortBg.height), false);
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Abort_LifeIcon, new Rect(rect_AbortBg.x - CALVILIO_UIcommonFunc.ScaleX(46) / 3 + temp101, rect_AbortBg.y - CALVILIO_UIcommonFunc.ScaleY(35) / 3, CALVILIO_UIcommonFunc.ScaleX(46), CALVILIO_UIcommonFunc.ScaleY(35)), false);
                        pCalvilio_Lable.DrawLable(new Rect(rect_AbortBg.x + rect_AbortBg.width / 2 - CALVILIO_UIcommonFunc.ScaleX(50) / 2 + temp101, rect_AbortBg.y + CALVILIO_UIcommonFunc.ScaleY(7), CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.AreYouSure, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(16f), TextAnchor.MiddleCenter, false, Color.white, 2f, Color.black, new Vector2(1, 1), Color.black);
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Abort_Life, new Rect(rect_Abort_Heart.x + temp101, rect_Abort_Heart.y, rect_Abort_Heart.width, rect_Abort_Heart.height), false);

                        // The OK and Cancel buttons move with the slide, from their original x.
                        But_Abort_Cancel.setX(But_Abort_Cancel.getOriginalDimension().x + temp101);
                        But_Abort_Ok.setX(But_Abort_Ok.getOriginalDimension().x + temp101);

                        But_Abort_Cancel.Draw();
                        pCalvilio_Lable.DrawLable(But_Abort_Cancel.getCurrentDimension(), CALVILIO_Constants.Cancel, CALVILIO_Constants.Font_TTMasters, CalculateFontSize(But_Abort_Cancel.getCurrentDimension(), 0.4f, CALVILIO_Constants.Cancel, (int)CALVILIO_UIcommonFunc.ScaleX(1), (int)CALVILIO_UIcommonFunc.ScaleX(15), 0.15f), TextAnchor.MiddleCenter, false, Color.black);
                        But_Abort_Ok.Draw();
                        // The OK label's size comes from its length, while Cancel uses
                        // CalculateFontSize.
                        pCalvilio_Lable.DrawLable(But_Abort_Ok.getCurrentDimension(), CALVILIO_Constants.OK, CALVILIO_Constants.Font_TTMasters, (int)StringFontSize(CALVILIO_Constants.OK.Length + 3), TextAnchor.MiddleCenter, false, Color.black);
                    }
                }
                break;
            }
            //Count down screen
            case eScreenMode.ScrnMd_CountDownScreen:
            {
                // Countdown background.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._countDown_Bg, rect_CountDownBG, false);

                // The glow scale eases elastically from 0.01 to 1 and is reset on finishing, so it
                // pulses continuously.
                float tempy = pAnim_HS_menuBG.easeFunctions(0.01f, 1f, 1f, (int)eJTween_Ease.easeOutElastic);
                if (pAnim_HS_menuBG.isAnimFinished())
                {
                    pAnim_HS_menuBG.resetAllValues();
                }

                // The glow is scaled about a fixed centre, using base sizes of 80 by 110.
                rect_countDownGlow.x = CALVILIO_UIcommonFunc.ScaleX(160) - CALVILIO_UIcommonFunc.ScaleX(40) + CALVILIO_UIcommonFunc.ScaleX(80) * 0.5f - CALVILIO_UIcommonFunc.ScaleX(80) * 0.5f * tempy;
                rect_countDownGlow.y = CALVILIO_UIcommonFunc.ScaleY(240) - CALVILIO_UIcommonFunc.ScaleX(55) + CALVILIO_UIcommonFunc.ScaleX(110) * 0.5f - CALVILIO_UIcommonFunc.ScaleX(110) * 0.5f * tempy;
                rect_countDownGlow.width = CALVILIO_UIcommonFunc.ScaleX(80) * tempy;
                rect_countDownGlow.height = CALVILIO_UIcommonFunc.ScaleY(110) * tempy;
                break;
            }

            //map screen...............
            case eScreenMode.ScrnMd_MapScreen:
            {
                // The map screen reuses the home top bar layout.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants.map_ScoreBoard, new Rect(rect_HS_TopFrame.x, rect_HS_TopFrame.y - 1, rect_HS_TopFrame.width, CALVILIO_UIcommonFunc.ScaleY(32)), false);

                But_HS_Life.Draw();
                fontSize_HS_LifeCount = (int)(18f - (pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString().Length) * 2);
                // Same life font formula as the home screen.
                pCalvilio_Lable.DrawLable(But_HS_Life.getCurrentDimension(), pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString(), CALVILIO_Constants.Font_TTMasters, (int)((int)CALVILIO_UIcommonFunc.ScaleX(fontSize_HS_LifeCount) * But_HS_Life.getCurrentDimension().width / But_HS_Life.getWidth()), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black);
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Plus_Icon, new Rect(CALVILIO_UIcommonFunc.ScaleX(165.5f), CALVILIO_UIcommonFunc.ScaleY(1), CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(10)), true);

                fontSize_HS_CoinCount = (int)(21f - (CALVILIO_Constants.nTotNoOfCoins.ToString().Length) * 2);
                if (fontSize_HS_CoinCount < 10)
                {
                    fontSize_HS_CoinCount = 10;
                }
                if (CALVILIO_Constants.nTotNoOfCoins.ToString().Length >= 4)
                {
                    rect_HS_CoinImg.width = CALVILIO_UIcommonFunc.ScaleX(16) - CALVILIO_Constants.nTotNoOfCoins.ToString().Length;
                    rect_HS_CoinImg.height = CALVILIO_UIcommonFunc.ScaleX(16) - CALVILIO_Constants.nTotNoOfCoins.ToString().Length;
                }
                // Depends on zz11 and rect_samp as last set by the home screen; they are not
                // recomputed here.
                rect_HS_CoinImg.x = zz11 - (CALVILIO_UIcommonFunc.ScaleX(2.5f) + rect_HS_CoinImg.width);
                pCalvilio_Lable.DrawLable(adj_drawrect(rect_samp, new Rect(zz11, rect_HS_CoinCount.y, CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(16)), 0), CALVILIO_Constants.nTotNoOfCoins.ToString(), CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(fontSize_HS_CoinCount), TextAnchor.MiddleLeft, false, Color.white, 1, Color.black);
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(rect_samp, rect_HS_CoinImg, 0), false);

                fontSize_HS_KeyCount = (int)(21f - (CALVILIO_Constants.nTotKeysCount.ToString().Length) * 2);
                if (fontSize_HS_KeyCount < 10)
                {
                    fontSize_HS_KeyCount = 10;
                }
                // Same key centring as the home screen, around x = ScaleX(205).
                ck = ((CALVILIO_Constants.nTotKeysCount.ToString().Length) * 4f + (rect_HS_KeyImg.width + CALVILIO_UIcommonFunc.ScaleX(2))) / 2;
                rect_HS_KeyImg.x = CALVILIO_UIcommonFunc.ScaleX(205) - ck;  //x after changing the dimension

                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, rect_HS_KeyImg, false);
                rect_HS_KeyCount.x = rect_HS_KeyImg.x + rect_HS_KeyImg.width + CALVILIO_UIcommonFunc.ScaleX(1);
                pCalvilio_Lable.DrawLable(rect_HS_KeyCount, CALVILIO_Constants.nTotKeysCount.ToString(), CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(fontSize_HS_KeyCount), TextAnchor.MiddleLeft, false, Color.white, 1, Color.black);

                // Back button.
                But_Mapback.Draw();
                break;
            }
            
            case eScreenMode.ScrnMd_Help://level up screen
            {
                // Help screen: play button and tap caption.
                But_Levelupscreen_Play.Draw_Button();
                pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(35), CALVILIO_UIcommonFunc.ScaleY(320), CALVILIO_UIcommonFunc.ScaleX(250), CALVILIO_UIcommonFunc.ScaleY(100)), CALVILIO_Constants.Tap, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(18), TextAnchor.MiddleCenter, false, Color.white, 2, Color.black);
                break;
            }

            case eScreenMode.ScrnMd_MissionInfoScreen:
            {
                // Mission info screen.
                MissionInfoScreenAnimation();
                break;
            }

            case eScreenMode.ScrnMd_DailyChallengeScreen:
            {
                // Daily challenge screen.
                draw_DailyChallengeScreen();
                break;
            }
        }

        // After the switch, the first alert whose flag is set draws. The Facebook post alert waits
        // while the rate-it alert shows.
        if (bPostFBAlert && !pRateit.bShowRateItAlert)// fb posting.
        {
            PostonFB_AlertWindow();
        }
        else if (bFeedInviteFriendAlert)
        {
            drawfeedInvite_Alert();
        }
        else if (bpermissionAlert)// notifications
        {
            PermissionAlertWindow();
        }
        else if (bOutOfEnergyTextAlert)//when character has to stop
        {
            // The out-of-energy text slides in from the left. Once reversed, it slides out using
            // the other ease.
            float tempMove = 0;
            if (pAnim_MissionCompleted_star2.getIsReverse() == false)
            {
                tempMove = pAnim_MissionCompleted_star2.easeFunctions(0 - rect_AlertSize.x - rect_AlertSize.width * 1.25f, 0f, 1f, (int)eJTween_Ease.easeOutBackAndReset);
            }
            else
            {
                tempMove = pAnim_MissionCompleted_star2.easeFunctions(Screen.width, 0f, 1f, (int)eJTween_Ease.easeOutIn);
            }
            // When the exit run finishes, the flag clears, nGameOverAnimFinshd becomes 1 and, if
            // energy is at or below 0, bMissionManualEnding is cleared.
            if (pAnim_MissionCompleted_star2.isAnimFinished() && pAnim_MissionCompleted_star2.getIsReverse())
            {
                bOutOfEnergyTextAlert = false;
                CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = 1;

                if (pHero.PlayerObj.nEnergyMeter <= 0)
                {
                    pHero.bMissionManualEnding = false;
                }
            }
            else
            {
                pCalvilio_Lable.DrawLable(new Rect(rect_AlertSize.x + tempMove, rect_AlertSize.y, rect_AlertSize.width, rect_AlertSize.height), sAlertText, CALVILIO_Constants.Font_alpha_echo, nSizeAlertText, TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(1, 1), Color.black);
            }
            //hold the text if animation playes very fast .ie mecanim
            if ((Time.time - fOutOfEnergyTextAlert_StrtTime) > fOutOfEnergyTextAlert_TotTime && pAnim_MissionCompleted_star2.getIsReverse() == false)
            {
                // After fOutOfEnergyTextAlert_TotTime, the exit run starts once; the reverse test
                // keeps it from restarting.
                pAnim_MissionCompleted_star2.resetAllValues();
                pAnim_MissionCompleted_star2.setIsReverse(true);
            }
        }
        else if (bNoMoreLiveAlert)//no more lives alert
        {
            // The no-more-lives alert adds a grey overlay unless the ask-life window is open.
            if (!bHS_asklife)
            {
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0f, 0, Screen.width, Screen.height), false);
            }
            // The alert slides down from above the screen to its rest position.
            float temp2 = pAnim_Alert.easeFunctions(0 - rect_NoMoreLivesBg.y - rect_NoMoreLivesBg.height * 1.25f, 0f, 1f, (int)eJTween_Ease.easeOutBackAndReset);
            if (pAnim_Alert.isAnimFinished() && pAnim_Alert.getIsReverse())
            {
                bNoMoreLiveAlert = false;
                // When closing toward ask-life, the mailbox animator is reset so that window
                // slides in fresh.
                if (bHS_asklife)
                {
                    pAnim_MailBox.resetAllValues();
                }
            }
            else
            {
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_Green, new Rect(rect_NoMoreLivesBg.x, rect_NoMoreLivesBg.y + temp2, rect_NoMoreLivesBg.width, rect_NoMoreLivesBg.height), false);
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Abort_LifeIcon, new Rect(rect_NoMoreLivesBg.x - CALVILIO_UIcommonFunc.ScaleX(46) / 3, rect_NoMoreLivesBg.y + temp2 - CALVILIO_UIcommonFunc.ScaleY(35) / 3, CALVILIO_UIcommonFunc.ScaleX(44), CALVILIO_UIcommonFunc.ScaleX(44)), false);
                // With 0 or fewer lives it shows the no-more-lives text; otherwise the
                // remaining-lives text.
                if (pHero.pCalviLio_LifeCalc.getCurrentLifeCount() <= 0)
                {
                    pCalvilio_Lable.DrawLable(new Rect(rect_NoMoreLivesBg.x + rect_NoMoreLivesBg.width / 2 - CALVILIO_UIcommonFunc.ScaleX(50) / 2, rect_NoMoreLivesBg.y + CALVILIO_UIcommonFunc.ScaleY(7) + temp2, CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.NoMoreLives, CALVILIO_Constants.Font_alpha_echo, (int)PurchaseScreen_fontSize(CALVILIO_Constants.NoMoreLives.Length), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(4f, 4f), Color.black);
                }
                else
                {
                    pCalvilio_Lable.DrawLable(new Rect(rect_NoMoreLivesBg.x + rect_NoMoreLivesBg.width / 2 - CALVILIO_UIcommonFunc.ScaleX(50) / 2, rect_NoMoreLivesBg.y + CALVILIO_UIcommonFunc.ScaleY(7) + temp2, CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.RemainingLives, CALVILIO_Constants.Font_alpha_echo, (int)PurchaseScreen_fontSize(CALVILIO_Constants.RemainingLives.Length), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(4f, 4f), Color.black);
                }
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(rect_NoMoreLivs_Heart.x, rect_NoMoreLivs_Heart.y + temp2, rect_NoMoreLivs_Heart.width, rect_NoMoreLivs_Heart.height), false);
                float tempFont = 22;
                // Font is 22 minus 2 per digit, with no floor.
                int fontsize2_LifeCount = (int)(tempFont - (pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString().Length) * 2);
                pCalvilio_Lable.DrawLable(new Rect(rect_NoMoreLivs_Heart.x, rect_NoMoreLivs_Heart.y + temp2, rect_NoMoreLivs_Heart.width, rect_NoMoreLivs_Heart.height), pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString(), CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(fontsize2_LifeCount), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black, new Vector2(1, 1), Color.black);

                But_NoLives_Close.setY(But_NoLives_Close.getOriginalDimension().y + temp2);
                But_NoLives_Close.Draw();

                // The ask-friends and get-free buttons sit at the panel's bottom edge; get-free
                // copies ask-friends' y.
                But_NoLives_AskFriends.setY(rect_NoMoreLivesBg.y + rect_NoMoreLivesBg.height - But_NoLives_AskFriends.getHeight() / 2 - CALVILIO_UIcommonFunc.ScaleY(6) + temp2);
                But_NoLives_AskFriends.Draw();
                But_NoLives_GetFree.setY(But_NoLives_AskFriends.getY());
                But_NoLives_GetFree.Draw();

                // Non-English adds icons and labels to these buttons.
                if (!bIsEnglishLanguage)
                {
                    //askpic
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(But_NoLives_AskFriends.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8), But_NoLives_AskFriends.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(20)), false);
                    pCalvilio_Lable.DrawLable(new Rect(But_NoLives_AskFriends.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(28), But_NoLives_AskFriends.getCurrentDimension().y, But_NoLives_AskFriends.getOriginalDimension().width - CALVILIO_UIcommonFunc.ScaleX(36), But_NoLives_AskFriends.getOriginalDimension().height), CALVILIO_Constants.AskFriends, CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(8), TextAnchor.MiddleCenter, true, Color.black, 0, Color.black);
                    //watchvideo icon
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + "WatchVideo", new Rect(But_NoLives_GetFree.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(8), But_NoLives_GetFree.getCurrentDimension().y + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(20)), false);
                    pCalvilio_Lable.DrawLable(new Rect(But_NoLives_GetFree.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(28), But_NoLives_GetFree.getCurrentDimension().y, But_NoLives_AskFriends.getOriginalDimension().width - CALVILIO_UIcommonFunc.ScaleX(36), But_NoLives_GetFree.getOriginalDimension().height), CALVILIO_Constants.GetFree, CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(7), TextAnchor.MiddleCenter, true, Color.black, 0, Color.black);
                }

                // The three purchase buttons share one row, all moving with the slide.
                But_NoLives_Purchase2.setY(rect_NoMoreLivesBg.y + rect_NoMoreLivesBg.height / 2 + CALVILIO_UIcommonFunc.ScaleY(25) + temp2);
                But_NoLives_Purchase2.Draw();
                But_NoLives_Purchase1.setY(rect_NoMoreLivesBg.y + rect_NoMoreLivesBg.height / 2 + CALVILIO_UIcommonFunc.ScaleY(25) + temp2);
                But_NoLives_Purchase1.Draw();
                But_NoLives_Purchase3.setY(rect_NoMoreLivesBg.y + rect_NoMoreLivesBg.height / 2 + CALVILIO_UIcommonFunc.ScaleY(25) + temp2);
                But_NoLives_Purchase3.Draw();

                //lives count text
                pCalvilio_Lable.DrawLable(new Rect(But_NoLives_Purchase2.getCurrentDimension().x, CalculatePosInAskFriendWindow(But_NoLives_Purchase2.getCurrentDimension(), false), But_NoLives_Purchase2.getCurrentDimension().width, But_NoLives_Purchase2.getCurrentDimension().height / 2), pHero.pPurchaseItemsData_Store[10].ProductDescription.Split(' ')[0], CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(10), TextAnchor.MiddleCenter, false, Color.white, 0, Color.green, new Vector2(1, 1), Color.black);
                pCalvilio_Lable.DrawLable(new Rect(But_NoLives_Purchase1.getCurrentDimension().x, CalculatePosInAskFriendWindow(But_NoLives_Purchase1.getCurrentDimension(), false), But_NoLives_Purchase1.getCurrentDimension().width, But_NoLives_Purchase1.getCurrentDimension().height / 2), pHero.pPurchaseItemsData_Store[9].ProductDescription.Split(' ')[0], CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(10), TextAnchor.MiddleCenter, false, Color.white, 0, Color.green, new Vector2(1, 1), Color.black);
                pCalvilio_Lable.DrawLable(new Rect(But_NoLives_Purchase3.getCurrentDimension().x, CalculatePosInAskFriendWindow(But_NoLives_Purchase3.getCurrentDimension(), false), But_NoLives_Purchase3.getCurrentDimension().width, But_NoLives_Purchase3.getCurrentDimension().height / 2), pHero.pPurchaseItemsData_Store[11].ProductDescription.Split(' ')[0], CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(9), TextAnchor.MiddleCenter, false, Color.white, 0, Color.green, new Vector2(1, 1), Color.black);

                // One shared rect sizes all three price labels.
                rect_ForFontSize = new Rect(But_NoLives_Purchase2.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(1), CalculatePosInAskFriendWindow(But_NoLives_Purchase2.getCurrentDimension(), true), But_NoLives_Purchase2.getCurrentDimension().width, But_NoLives_Purchase2.getCurrentDimension().height / 3);

                //get price for products
                if (pHero.pCALVILIO_IAPManagerAssist.isInitialisedSuccess())
                {
                    // Live prices when the IAP helper is ready.
                    pCalvilio_Lable.DrawLable(new Rect(But_NoLives_Purchase2.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(1), CalculatePosInAskFriendWindow(But_NoLives_Purchase2.getCurrentDimension(), true), But_NoLives_Purchase2.getCurrentDimension().width, But_NoLives_Purchase2.getCurrentDimension().height / 3), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[10].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito, CalculateFontSize(rect_ForFontSize, 0.5f, pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[10].ProductID_GooglePlayStore), (int)CALVILIO_UIcommonFunc.ScaleX(3), (int)CALVILIO_UIcommonFunc.ScaleX(11), 0.02f), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_NoLives_Purchase1.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(1), CalculatePosInAskFriendWindow(But_NoLives_Purchase2.getCurrentDimension(), true), But_NoLives_Purchase1.getCurrentDimension().width, But_NoLives_Purchase1.getCurrentDimension().height / 3), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[9].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito, CalculateFontSize(rect_ForFontSize, 0.5f, pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[9].ProductID_GooglePlayStore), (int)CALVILIO_UIcommonFunc.ScaleX(3), (int)CALVILIO_UIcommonFunc.ScaleX(11), 0.05f), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_NoLives_Purchase3.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(1), CalculatePosInAskFriendWindow(But_NoLives_Purchase2.getCurrentDimension(), true), But_NoLives_Purchase3.getCurrentDimension().width, But_NoLives_Purchase3.getCurrentDimension().height / 3), pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[11].ProductID_GooglePlayStore), CALVILIO_Constants.Font_Nunito, CalculateFontSize(rect_ForFontSize, 0.5f, pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[11].ProductID_GooglePlayStore), (int)CALVILIO_UIcommonFunc.ScaleX(3), (int)CALVILIO_UIcommonFunc.ScaleX(11), 0.05f), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);

                }
                else
                {
                    // Default prices before the IAP helper is ready.
                    pCalvilio_Lable.DrawLable(new Rect(But_NoLives_Purchase2.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(1), CalculatePosInAskFriendWindow(But_NoLives_Purchase2.getCurrentDimension(), true), But_NoLives_Purchase2.getCurrentDimension().width, But_NoLives_Purchase2.getCurrentDimension().height / 3), pHero.pPurchaseItemsData_Store[10].DefaultPrice, CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_NoLives_Purchase1.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(1), CalculatePosInAskFriendWindow(But_NoLives_Purchase2.getCurrentDimension(), true), But_NoLives_Purchase1.getCurrentDimension().width, But_NoLives_Purchase1.getCurrentDimension().height / 3), pHero.pPurchaseItemsData_Store[9].DefaultPrice, CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                    pCalvilio_Lable.DrawLable(new Rect(But_NoLives_Purchase3.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(1), CalculatePosInAskFriendWindow(But_NoLives_Purchase2.getCurrentDimension(), true), But_NoLives_Purchase3.getCurrentDimension().width, But_NoLives_Purchase3.getCurrentDimension().height / 3), pHero.pPurchaseItemsData_Store[11].DefaultPrice, CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.green, new Vector2(1, 1), Color.black);
                }

                //last life giving time
                if (pHero.pCalviLio_LifeCalc.getCurrentLifeCount() < pHero.pCalviLio_LifeCalc.getTotalGivenLifeCount())
                {
                    // Below the life maximum, a "+1" icon and a minutes:seconds timer show; 125 s
                    // reads "2 : 05".
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(rect_NoMoreLivesBg.x + rect_NoMoreLivesBg.width / 2 - CALVILIO_UIcommonFunc.ScaleX(200) / 2 + CALVILIO_UIcommonFunc.ScaleX(60), rect_NoMoreLivesBg.y + rect_NoMoreLivesBg.height / 2 + CALVILIO_UIcommonFunc.ScaleY(25) + temp2 - CALVILIO_UIcommonFunc.ScaleY(35), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleX(30)), false);
                    //+1
                    pCalvilio_Lable.DrawLable(new Rect(rect_NoMoreLivesBg.x + rect_NoMoreLivesBg.width / 2 - CALVILIO_UIcommonFunc.ScaleX(200) / 2 + CALVILIO_UIcommonFunc.ScaleX(60), rect_NoMoreLivesBg.y + rect_NoMoreLivesBg.height / 2 + CALVILIO_UIcommonFunc.ScaleY(25) + temp2 - CALVILIO_UIcommonFunc.ScaleY(35), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleX(30)), "+1", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, Vector2.one * 2, Color.black);
                    //timer
                    pCalvilio_Lable.DrawLable(new Rect(rect_NoMoreLivesBg.x + rect_NoMoreLivesBg.width / 2 - CALVILIO_UIcommonFunc.ScaleX(200) / 2 + CALVILIO_UIcommonFunc.ScaleX(15), rect_NoMoreLivesBg.y + rect_NoMoreLivesBg.height / 2 + CALVILIO_UIcommonFunc.ScaleY(25) + temp2 - CALVILIO_UIcommonFunc.ScaleY(35), CALVILIO_UIcommonFunc.ScaleX(200), CALVILIO_UIcommonFunc.ScaleX(30)), Mathf.Floor(pHero.pCalviLio_LifeCalc.getRemainingTimeFrLifeAdding() / 60).ToString("0") + " : " + Mathf.Floor(pHero.pCalviLio_LifeCalc.getRemainingTimeFrLifeAdding() % 60).ToString("00"), CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(13), TextAnchor.MiddleCenter, false, Color.white, Vector2.one * 2, Color.black);
                }
            }
        }
        else if (bHS_asklife)//asklife window
        {
            // Ask-life window over a grey overlay.
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0f, 0, Screen.width, Screen.height), false);
            // It slides in from 288 units left, over 0.3 s.
            float temp2 = pAnim_MailBox.easeFunctions(0 - CALVILIO_UIcommonFunc.ScaleX(288), 1f, 0.3f, (int)eJTween_Ease.easeOutBackAndReset);
            if (pAnim_MailBox.isAnimFinished() && pAnim_MailBox.getIsReverse())
            {
                // Closing returns to the no-more-lives alert.
                bHS_asklife = false;
                NoMoLiveAlertScreen();
            }
            else
            {
                // The window and its buttons follow the slide.
                rect_MailBoxWin.x = CALVILIO_UIcommonFunc.ScaleX(32) + temp2;
                //bg
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBg, rect_MailBoxWin, false);
                //mail name backgd
                GUI.DrawTexture(new Rect(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(5), rect_MailBoxName.y, rect_MailBoxWin.width - CALVILIO_UIcommonFunc.ScaleX(11), rect_MailBoxName.height), Drawrect_clr1);
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Abort_LifeIcon, new Rect(rect_MailBoxWin.x - CALVILIO_UIcommonFunc.ScaleX(40) / 4, rect_MailBoxWin.y - CALVILIO_UIcommonFunc.ScaleY(40) / 4, CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleX(40)), false);
                pCalvilio_Lable.DrawLable(new Rect(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(48), rect_MailBoxName.y, rect_MailBoxName.width, rect_MailBoxName.height), CALVILIO_Constants.AskLife, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(new Rect(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(25), rect_MailBoxName.y, rect_MailBoxWin.width - CALVILIO_UIcommonFunc.ScaleX(50), rect_MailBoxName.height), 0.5f, CALVILIO_Constants.AskLife, (int)CALVILIO_UIcommonFunc.ScaleX(1), (int)CALVILIO_UIcommonFunc.ScaleX(30), 0.06f), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, new Vector2(4f, 4f), Color.black);

                But_MailBox_Close.setX(rect_MailBoxWin.x + rect_MailBoxWin.width - CALVILIO_UIcommonFunc.ScaleX(35));
                But_MailBox_Close.Draw_Button();

                //accept all buttons
                if (pFacebook.isFBLoginSucess() && fbList != null && (fbList.Count - 1) > 0 && isFbFriendListCompleted)
                {
                    // The ask and check-all buttons need a loaded friend list with at least two
                    // entries.
                    But_AskLife_Accept.setX(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(13));
                    But_AskLife_CheckAll.setX(rect_MailBoxWin.x + CALVILIO_UIcommonFunc.ScaleX(163));
                    But_AskLife_Accept.Draw_Button();
                    But_AskLife_CheckAll.Draw_Button();

                    pCalvilio_Lable.DrawLable(But_AskLife_Accept.getCurrentDimension(), CALVILIO_Constants.Ask, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.Ask.Length + 5), TextAnchor.MiddleCenter, false, Color.black, 1, Color.black, Vector2.zero, Color.clear);
                    pCalvilio_Lable.DrawLable(But_AskLife_CheckAll.getCurrentDimension(), CALVILIO_Constants.CheckAll, CALVILIO_Constants.Font_LemonR, (int)StringFontSize(CALVILIO_Constants.CheckAll.Length + 5), TextAnchor.MiddleCenter, true, Color.black, 1, Color.black, Vector2.zero, Color.clear);
                }
                // The friend rows are drawn last.
                AskLifeWindowDataSelection();
            }
        }
        
        // The no-internet alert is independent of the chain and draws over it.
        if (bNoInternetAlert)//no internet
        {
            float tempMove = 0;
            // It slides in from the left; once reversed, it slides out.
            if (pAnim_NoInternet.getIsReverse() == false)
            {
                tempMove = pAnim_NoInternet.easeFunctions(0 - rect_PausescreenBG.x - rect_PausescreenBG.width * 1.25f, 0f, 0.75f, (int)eJTween_Ease.easeOutBackAndReset);
            }
            else
            {
                tempMove = pAnim_NoInternet.easeFunctions(Screen.width, 0f, 1f, (int)eJTween_Ease.easeOutIn);
            }
            // The flag clears when the exit run finishes.
            if (pAnim_NoInternet.isAnimFinished() && pAnim_NoInternet.getIsReverse())
            {
                bNoInternetAlert = false;
            }
            else
            {
                // The panel, OK button and texts share the slide offset.
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Pause_Bg, new Rect(rect_PausescreenBG.x + tempMove, rect_PausescreenBG.y, rect_PausescreenBG.width, rect_PausescreenBG.height), false);
                But_NoInternetAlertOK.setX(rect_PausescreenBG.x + rect_PausescreenBG.width / 2 - But_NoInternetAlertOK.getWidth() / 2 + tempMove);
                But_NoInternetAlertOK.Draw_Button();
                pCalvilio_Lable.DrawLable(But_NoInternetAlertOK.getCurrentDimension(), CALVILIO_Constants.OK, CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize(CALVILIO_Constants.OK.Length), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(1, 1), Color.black);
                pCalvilio_Lable.DrawLable(new Rect(rect_PausescreenBG.x + tempMove + CALVILIO_UIcommonFunc.ScaleX(4), rect_PausescreenBG.y - CALVILIO_UIcommonFunc.ScaleY(48), rect_PausescreenBG.width - CALVILIO_UIcommonFunc.ScaleX(4 * 2), rect_PausescreenBG.height), CALVILIO_Constants.NoInternet, CALVILIO_Constants.Font_Nunito_Bold, (int)PurchaseScreen_fontSize(CALVILIO_Constants.NoInternet.Length), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, new Vector2(1, 1), Color.black);
                pCalvilio_Lable.DrawLable(new Rect(rect_PausescreenBG.x + tempMove + CALVILIO_UIcommonFunc.ScaleX(20), rect_PausescreenBG.y - CALVILIO_UIcommonFunc.ScaleY(7), rect_PausescreenBG.width - CALVILIO_UIcommonFunc.ScaleX(20 * 2), rect_PausescreenBG.height), CALVILIO_Constants.CheckConnection, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, true, Color.white, 1, Color.black);
            }
        }
        
        if (bAchievementAlert == true)//achievement alert
        {
            // Achievement alert, drawn over everything above.
            achievement_alertdraw(completed_achievement);
        }
        
        if (bToast == true)
        {
            // Toast, drawn after the alerts.
            draw_ToastMessage();
        }
        
        if (pHero.bFpsTest)
        {
            // The FPS and speed readout is drawn last, over everything.
            pCalvilio_Lable.DrawLable(rect_Fps, pFps + pSpdParams, CALVILIO_Constants.Font_TakeYour, fontSize_Fps, Color.white, TextAnchor.LowerLeft, false);
        }
    }
}
