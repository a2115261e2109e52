/*
 * Draws the in-game heads-up display and several overlay popups: a privacy-policy consent alert
 * with its policy window, the per-mode mission HUD, a graphics "sorry" alert and a toast message.
 * The GUI.* and texture/label helper calls must run during Unity's OnGUI pass; draw_GameScreen
 * also writes values into uGUI Text and Image fields each time it runs. Most methods only read
 * shared state such as health values, timer start times, mission data on pHero and static flags
 * (bToast, bSorry, bPrivacyWindow). That state is set elsewhere, so the matching start or setup
 * must happen before a draw call shows anything meaningful. Start_Toast and start_sorryAlert
 * record the state that their draw counterparts later read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    #region  GDPR_At_India

    /// <summary>
    /// Draws the consent alert in painter's order, so each later call covers the earlier ones:
    /// dimming overlay, panel, tinted message strip, logo, message, the two buttons, their
    /// captions, and finally the policy window if it is open.
    /// </summary>
    private void draw_GDPRAlert()
    {
        // The overlay spans the scaled 320x480 reference layout, so it dims the whole screen
        // behind the panel and not just the panel area.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay,
         new Rect(CALVILIO_UIcommonFunc.ScaleX(0), CALVILIO_UIcommonFunc.ScaleY(0), CALVILIO_UIcommonFunc.ScaleX(320), CALVILIO_UIcommonFunc.ScaleY(480)), false);

        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SaveMeBG, rect_GDPR, false);
        // This uses GUI.DrawTexture directly with Tint_GDPR rather than the texture helper. It is
        // inset 17 from the panel's left edge and 40 narrower, which gives the message a backing
        // strip.
        GUI.DrawTexture(new Rect(rect_GDPR.x + CALVILIO_UIcommonFunc.ScaleX(17),
           rect_GDPR.y + CALVILIO_UIcommonFunc.ScaleY(60),
           rect_GDPR.width - CALVILIO_UIcommonFunc.ScaleX(40),
           CALVILIO_UIcommonFunc.ScaleY(100)), Tint_GDPR);

        // The logo is centred by subtracting half of its scaled width from the panel's centre. Its
        // height is computed with ScaleX, the same function as the width.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._street_chaser,
        new Rect(rect_GDPR.x + rect_GDPR.width / 2 - CALVILIO_UIcommonFunc.ScaleX(50),
        rect_GDPR.y + CALVILIO_UIcommonFunc.ScaleY(10),
        CALVILIO_UIcommonFunc.ScaleX(100),
        CALVILIO_UIcommonFunc.ScaleX(50)), false);


        // Word wrap is on (the true argument), so the sentence breaks inside the 70-high box
        // instead of running past the panel.
        pCalvilio_Lable.DrawLable(new Rect(rect_GDPR.x + CALVILIO_UIcommonFunc.ScaleX(22),
        rect_GDPR.y + CALVILIO_UIcommonFunc.ScaleY(60),
        rect_GDPR.width - CALVILIO_UIcommonFunc.ScaleX(50),
        CALVILIO_UIcommonFunc.ScaleY(70)),
       "We have simplified our privacy policy, please accept by tapping 'OK'",
        CALVILIO_Constants.Font_Nunito_Bold,
        (int)CALVILIO_UIcommonFunc.ScaleX(14),
        TextAnchor.MiddleCenter,
        true,
        Color.white,
        1,
        Color.black,
        new Vector2(1, 1),
        Color.black);

        // Buttons are drawn before their captions; drawing the labels afterwards keeps "OK" and
        // "Privacy Policy" on top of the button graphics.
        But_GDPR_OK.Draw();
        But_GDPR_Privacy.Draw();

        // The caption takes the button's current rectangle, so it stays aligned if the button
        // moves or animates.
        pCalvilio_Lable.DrawLable(But_GDPR_OK.getCurrentDimension(),
            "OK",
            CALVILIO_Constants.Font_alpha_echo,
            (int)CALVILIO_UIcommonFunc.ScaleX(16),
           TextAnchor.MiddleCenter,
           false,
           Color.white,
           1,
           Color.black,
           new Vector2(1, 1),
           Color.black);

        pCalvilio_Lable.DrawLable(But_GDPR_Privacy.getCurrentDimension(),
         "Privacy Policy",
         CALVILIO_Constants.Font_alpha_echo,
         (int)CALVILIO_UIcommonFunc.ScaleX(10),
        TextAnchor.MiddleCenter,
        false,
        Color.white,
        1,
        Color.black,
        new Vector2(1, 1),
        Color.black);

        // Drawn last so the policy window covers the whole consent alert, including its buttons.
        if (bPrivacyWindow)
        {
            PrivacyPolicyWebView();
        }
    }

    /// <summary>
    /// Draws the frame around the privacy policy page: full-screen overlay, content panel, a
    /// centred loading caption, a 5-wide white border, a title strip, and the close button. The
    /// close button comes last so nothing covers it.
    /// </summary>
    private void PrivacyPolicyWebView()
    {
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay,
            new Rect(0, 0, Screen.width, Screen.height), false);

        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._countDown_Bg,
            new Rect(CALVILIO_UIcommonFunc.ScaleX(25),
            CALVILIO_UIcommonFunc.ScaleY(52),
            Screen.width - CALVILIO_UIcommonFunc.ScaleX(50),
            Screen.height - CALVILIO_UIcommonFunc.ScaleY(70)), false);

        // This rectangle starts at y 20, while the panel starts at 52, but it has the same height.
        // Its vertically centred text therefore sits slightly above the panel's middle.
        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(25),
            CALVILIO_UIcommonFunc.ScaleY(20),
            Screen.width - CALVILIO_UIcommonFunc.ScaleX(50),
            Screen.height - CALVILIO_UIcommonFunc.ScaleY(70)),
            CALVILIO_Constants.Loading,
            CALVILIO_Constants.Font_LemonR,
            (int)CALVILIO_UIcommonFunc.ScaleX(17),
            TextAnchor.MiddleCenter,
            false,
            Color.white,
            1,
            Color.black,
            Vector2.one,
            Color.black);

        // The border starts at y 50, two scaled units above the panel drawn at 52.
        pCalvilio_Textures.drawBorder(new Rect(CALVILIO_UIcommonFunc.ScaleX(25),
            CALVILIO_UIcommonFunc.ScaleY(50),
            Screen.width - CALVILIO_UIcommonFunc.ScaleX(50),
            Screen.height - CALVILIO_UIcommonFunc.ScaleY(70)), 5, Border_White);

        // The title strip shares its rectangle with the next label, so the title text is centred
        // on this background.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._countDown_Bg,
            new Rect(CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleY(20), CALVILIO_UIcommonFunc.ScaleX(270), CALVILIO_UIcommonFunc.ScaleY(30)), false);

        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleY(20), CALVILIO_UIcommonFunc.ScaleX(270), CALVILIO_UIcommonFunc.ScaleY(30)),
            "Street Chaser",
            CALVILIO_Constants.Font_alpha_echo,
            (int)CALVILIO_UIcommonFunc.ScaleX(17),
            TextAnchor.MiddleCenter,
            false,
            Color.yellow,
            1,
            Color.black,
            Vector2.one,
            Color.black);

        // Drawn after everything else so it stays clickable and visible on top of the page frame.
        But_Privacy_Close.Draw();
    }

    /// <summary>
    /// Being static, this method starts the page-loading coroutine through Coroutiner instead of an
    /// instance's StartCoroutine. It only starts the load; the window itself is shown by setting
    /// bPrivacyWindow.
    /// </summary>
    public static void PrivacyBtnEvents()
    {
        string Octurl = "https://privacy.example/fb/app_privacy_policy_noscores.html";

        Coroutiner.StartCoroutine(pMoregame.LoadUrl(Octurl));
    }

    #endregion

    /// <summary>
    /// Shows a "not signed in" toast once, if the leaderboard sign-in has not finished within 2
    /// seconds of starting, and only when nScreenMode is not 1.
    /// </summary>
    void showGameCenterAlert()
    {
        if (!pLeaderBoard.isGameCenterProcessed)
        {
            if (nScreenMode != 1)
            {
                // Example: if the process started at 10.0 s, this stays false until Time.time
                // passes 12.0. At 12.5, 2.5 > 2, so the toast fires.
                if (Time.time - pLeaderBoard.gameCenterProcessStartTime > 2)
                {
                    Start_Toast(CALVILIO_Constants.PlayerNotSignedIn);
                    // Setting the flag makes the first check fail on later calls, so the toast
                    // appears only once per sign-in attempt.
                    pLeaderBoard.isGameCenterProcessed = true;
                }
            }
        }
    }
    /// <summary>
    /// Updates the HUD for the current mode and mission. The first branch drives the shared chase
    /// HUD (names, life bars, distance, coins, radar face, score or timer). The else branch drives
    /// mission-specific panels for collection, multi-collection, bring-back, challenge and
    /// word-finding missions.
    /// </summary>
    void draw_GameScreen()
    {
        // The chase HUD is used in mode 0, in mode 1 with mission type 2, and in mode 1 with
        // mission type 1 whose inner type is 0 or 1. Because && binds tighter than ||, the
        // grouping matches that reading.
        if (pHero.nGameMode == 0 ||
            (pHero.nGameMode == 1 && (pHero.pMissionData.nMissionType == 2) ||
        (pHero.nGameMode == 1 && ((pHero.pMissionData.nMissionType == 1) && ((pHero.pMissionData.nChallengesInnerItemType == 0) || (pHero.pMissionData.nChallengesInnerItemType == 1))))
        ))
        {
            nickNameTxt.text = strNickName;
            robberNameTxt.text = pHero.pAIPlayerData[pHero.nAIPlayerIndex].Name;
           
            // The int cast truncates rather than rounds; health 0.756 shows "75%".
            lifebarHeroTxt.text = ((int)(nHealth_hero * 100)).ToString() + "%";
            lifebarRobberTxt.text = ((int)(nHelath_Enemy * 100)).ToString() + "%";

            distanceBetweenTxt.text = fDirMapDist.ToString("F1") + " m";

            coinCount.text = CALVILIO_Constants.nNoOfCollectedCoins.ToString();
            // The angle is multiplied by 0.017444445 before Sin and Cos, which puts the face on a
            // circle of radius 22 around its anchor. An angle of 0 gives (0, 22), directly above.
            EnemyFace.anchoredPosition = new Vector2(Mathf.Sin(enemyAngle * 0.017444445f) * 22, Mathf.Cos(enemyAngle * 0.017444445f) * 22);


            // The blink pattern is worked out from milliseconds since low energy began. The %500
            // test always holds for a non-negative elapsed time, so the %1000 test decides. At 1.3
            // s, 300 ≤ 500 hides the group; at 1.7 s, 700 shows it.
            if (bLowEnergy_Hero)
            {
                if (((Time.time - fLowEnergy_Hero_StrtTime) * 1000) % 500 <= 500 &&
                    (((Time.time - fLowEnergy_Hero_StrtTime) * 1000) % 1000 <= 500))
                {
                    // The four elements are toggled together, so one of them stands for the group.
                    // This avoids setting enabled on every frame.
                    if (lifebarHeroTxt.isActiveAndEnabled)
                    {
                        lifebarHeroTxt.enabled = false;
                        heroLifeRedBar.enabled = false;
                        heroLifeBar.enabled = false;
                        nickNameTxt.enabled = false;
                    }
                }
                else
                {
                    if (!lifebarHeroTxt.isActiveAndEnabled)
                    {
                        lifebarHeroTxt.enabled = true;
                        heroLifeRedBar.enabled = true;
                        heroLifeBar.enabled = true;
                        nickNameTxt.enabled = true;
                    }
                }
            }
            else
            {
                // When energy is no longer low, this restores anything left hidden by a blink that
                // ended in its hidden half.
                if (!lifebarHeroTxt.isActiveAndEnabled)
                {
                    lifebarHeroTxt.enabled = true;
                    heroLifeRedBar.enabled = true;
                    heroLifeBar.enabled = true;
                    nickNameTxt.enabled = true;
                }
            }


            if (bLowEnergy_Enemy)
            {
                if (((Time.time - fLowEnergy_Enemy_StrtTime) * 1000) % 500 <= 500 &&
                    (((Time.time - fLowEnergy_Enemy_StrtTime) * 1000) % 1000 <= 500))
                {
                    if (robberNameTxt.isActiveAndEnabled)
                    {
                        lifebarRobberTxt.enabled = false;
                        robberNameTxt.enabled = false;
                        EnemyLifeRedBar.enabled = false;
                        EnemyLifeBar.enabled = false;
                    }

                }
                else
                {
                    if (!robberNameTxt.isActiveAndEnabled)
                    {
                        lifebarRobberTxt.enabled = true;
                        robberNameTxt.enabled = true;
                        EnemyLifeRedBar.enabled = true;
                        EnemyLifeBar.enabled = true;
                    }

                }
            }
            else
            {
                if (!robberNameTxt.isActiveAndEnabled)
                {
                    lifebarRobberTxt.enabled = true;
                    robberNameTxt.enabled = true;
                    EnemyLifeRedBar.enabled = true;
                    EnemyLifeBar.enabled = true;
                }
            }

            // The red overlay fills the lost part of the bar: health 0.75 gives fillAmount 0.25.
            heroLifeRedBar.fillAmount = 1 - nHealth_hero;
            EnemyLifeRedBar.fillAmount = 1 - nHelath_Enemy;

            if (pHero.nGameMode == 1)
            {
                if (pHero.pMissionData.nMissionType == 2)
                {

                    if (pHero.pMissionData.nCatchingInnerItemType == 0)
                    {
                        //		Time
                        headingTxt.text = CALVILIO_Constants.Time;
                        // Time remaining is the target count minus seconds since the mission
                        // started, clamped at 0. Example: target 90, elapsed 25 gives 65, shown as
                        // "1:05".
                        float c = Time.time - (float)pHero.dMissionStrtTime;

                        c = (pHero.pMissionData.nTargetCount - c);
                        if (c < 0)
                        {
                            c = 0;
                        }
                        // Once catch mode has ended, the timer text refreshes only in the second
                        // half of each second after fCatchMode_StartTime. During the first half it
                        // keeps its previous value.
                        if (bCatchMode_End)
                        {
                            if (!((((Time.time - fCatchMode_StartTime) * 1000) % 500 <= 500) && (((Time.time - fCatchMode_StartTime) * 1000) % 1000 <= 500)))
                            {
                                scoreTxt.text = Mathf.Floor(c / 60) + ":" + string.Format("{0:00}", c % 60);
                            }
                        }
                        else
                        {
                            scoreTxt.text = Mathf.Floor(c / 60) + ":" + string.Format("{0:00}", c % 60);
                        }

                    }
                    else
                    if (pHero.pMissionData.nCatchingInnerItemType == 1)
                    {
                        headingTxt.text = CALVILIO_Constants.Distance;
                        if (bCatchMode_End)
                        {
                            if (!((((Time.time - fCatchMode_StartTime) * 1000) % 500 <= 500) && (((Time.time - fCatchMode_StartTime) * 1000) % 1000 <= 500)))
                            {
                                // Distance travelled is scaled to display units and truncated to
                                // an int before being shown against the target.
                                scoreTxt.text = (int)(pHero.PlayerObj.fTotDistTraveled * CALVILIO_Constants.GAME_TO_REAL_WORLD_DIST_MULTIPLIER) + " / " + pHero.pMissionData.nTargetCount;
                            }

                        }
                        else
                        {
                            scoreTxt.text = (int)(pHero.PlayerObj.fTotDistTraveled * CALVILIO_Constants.GAME_TO_REAL_WORLD_DIST_MULTIPLIER) + " / " + pHero.pMissionData.nTargetCount;
                        }
                    }

                }
                else if (pHero.pMissionData.nMissionType == 1)
                { // challenge

                    // In challenge missions the score area shows collected items against the
                    // target instead of a score.
                    ChallengeCountTxt.text = pHero.nCollectedItemCount.ToString() + " / " + pHero.pMissionData.nTargetCount.ToString();

                }
            }
            else if (pHero.nGameMode == 0)
            {
                // Endless mode shows the preformatted chase score string as it is.
                headingTxt.text = CALVILIO_Constants.Score;
                scoreTxt.text = pHero.sDispChaseScore;
            }
        }
        else
        {
            // Missions that do not use the chase HUD update their own panels. Mission types
            // without a case here leave every field unchanged.
            if (pHero.nGameMode == 1)
            {
                if ((pHero.pMissionData.nMissionType == 0))
                {
                    Single_CountVsTarget.text = pHero.nCollectedItemCount + "/" + pHero.pMissionData.nTargetCount;

                }
                else if ((pHero.pMissionData.nMissionType == 5))
                {

                    if ((pHero.pMissionData.nNumOfMultipleCollection == 2))
                    {
                        // Column 2 of nMultipleCollectionDatas holds the per-item target that the
                        // count is shown against and compared with.
                        Double_CountVsTarget1.text =  pHero.nCollectedMultipleItemCount[0] + "/" + pHero.pMissionData.nMultipleCollectionDatas[0, 2];

                        // The tick shows once the count reaches or passes the target. Because the
                        // value is recomputed each frame, it turns off again if the count drops.
                        if (pHero.nCollectedMultipleItemCount[0] >= pHero.pMissionData.nMultipleCollectionDatas[0, 2])
                        {
                            Double_Tick1.enabled = true;
                        }
                        else
                        {
                            Double_Tick1.enabled = false;
                        }

                        Double_CountVsTarget2.text = pHero.nCollectedMultipleItemCount[1] + "/" + pHero.pMissionData.nMultipleCollectionDatas[1, 2] ;

                        if ((pHero.nCollectedMultipleItemCount[1] >= pHero.pMissionData.nMultipleCollectionDatas[1, 2]))
                        {
                            Double_Tick2.enabled = true;
                        }
                        else
                        {
                            Double_Tick2.enabled = false;
                        }
                    }

                    // The three-item panel repeats the two-item logic for index 2. Only the panel
                    // matching nNumOfMultipleCollection is updated.
                    if ((pHero.pMissionData.nNumOfMultipleCollection == 3))
                    {
                        Triple_CountVsTarget1.text = pHero.nCollectedMultipleItemCount[0] + "/" + pHero.pMissionData.nMultipleCollectionDatas[0, 2];

                        if ((pHero.nCollectedMultipleItemCount[0] >= pHero.pMissionData.nMultipleCollectionDatas[0, 2]))
                        {
                            Triple_Tick1.enabled = true;
                        }
                        else
                        {
                            Triple_Tick1.enabled = false;
                        }

                        Triple_CountVsTarget2.text = pHero.nCollectedMultipleItemCount[1] + "/" + pHero.pMissionData.nMultipleCollectionDatas[1, 2] ;

                        if ((pHero.nCollectedMultipleItemCount[1] >= pHero.pMissionData.nMultipleCollectionDatas[1, 2]))
                        {
                            Triple_Tick2.enabled = true;

                        }
                        else
                        {
                            Triple_Tick2.enabled = false;
                        }

                        Triple_CountVsTarget3.text = pHero.nCollectedMultipleItemCount[2] + "/" + pHero.pMissionData.nMultipleCollectionDatas[2, 2];

                        if ((pHero.nCollectedMultipleItemCount[2] >= pHero.pMissionData.nMultipleCollectionDatas[2, 2]))
                        {
                            Triple_Tick3.enabled = true;
                        }
                        else
                        {
                            Triple_Tick3.enabled = false;
                        }
                    }
                }
                else if ((pHero.pMissionData.nMissionType == 4))
                { // bring back


                    // Unlike the chase HUD, the bar values, name and percentage are refreshed only
                    // in the visible half of the blink. While the group is hidden they keep their
                    // last values.
                    if (bLowEnergy_Hero)
                    {
                        if (((Time.time - fLowEnergy_Hero_StrtTime) * 1000) % 500 <= 500 &&
                            (((Time.time - fLowEnergy_Hero_StrtTime) * 1000) % 1000 <= 500))
                        {
                            if (BB_HeroLifePercent.isActiveAndEnabled)
                            {
                                BB_HeroLifePercent.enabled = false;
                                BB_heroGreenBar.enabled = false;
                                BB_HeroNameText.enabled = false;
                                BB_heroRedBar.enabled = false;
                            }
                        }
                        else
                        {
                            BB_heroRedBar.fillAmount = 1 - nHealth_hero;
                            BB_HeroNameText.text = strNickName;
                            BB_HeroLifePercent.text = ((int)(nHealth_hero * 100)).ToString() + "%";

                            if (!BB_HeroLifePercent.isActiveAndEnabled)
                            {
                                BB_HeroLifePercent.enabled = true;
                                BB_heroGreenBar.enabled = true;
                                BB_heroRedBar.enabled = true;
                                BB_HeroNameText.enabled = true;
                            }
                        }
                    }
                    else
                    {
                        BB_heroRedBar.fillAmount = 1 - nHealth_hero;
                        BB_HeroNameText.text = strNickName;
                        BB_HeroLifePercent.text = ((int)(nHealth_hero * 100)).ToString() + "%";

                        if (!BB_HeroLifePercent.isActiveAndEnabled)
                        {
                            BB_HeroLifePercent.enabled = true;
                            BB_heroGreenBar.enabled = true;
                            BB_heroRedBar.enabled = true;
                            BB_HeroNameText.enabled = true;
                        }
                    }


                    // The seconds part is cast to int before formatting, so 125 seconds left shows
                    // "2:05".
                    BB_Timer.text = Mathf.Floor((pHero.nTimeLeft_in_BringBackMode / 60)) + ":" + string.Format("{0:00}", (int)(pHero.nTimeLeft_in_BringBackMode % 60));

                    if (pHero.bHasPicked_BBitem)
                    {
                        BB_Tick.enabled = true;
                    }
                    else
                    {
                        BB_Tick.enabled = false;
                    }
                    // The speech bubble has three stages: it fades in over 0.5 s, holds until
                    // fBringBack_Alert_TotTime has elapsed, then fades out over 0.5 s.
                    // fBringBack_Alert_Alpha_StartTime times both fades; it is reset when the
                    // fade-out starts.
                    float fAlpha_bringBackAlert;
                    if (bBringBackAlert)
                    {
                        float fTime_elapsed;

                        fAlpha_bringBackAlert = 1;
                        if (bBringBackAlert_Alpha)
                        {
                            fTime_elapsed = Time.time - fBringBack_Alert_Alpha_StartTime;

                            // The fade-out is timed from the moment the hold ended, using the same
                            // start-time field reset further below.
                            fAlpha_bringBackAlert = CALVILIO_EaseFunction.Linear_ease(fTime_elapsed, 1, 0.1f, 0.5f);//bring back alert fade out

                            if (fTime_elapsed > 0.5f)
                            {
                                bBringBackAlert = false;
                                bBringBackAlert_Alpha = false;
                                // For mission 13 outside daily challenges, the end of the fade
                                // hands over to the tap-to-continue demo. The demo freezes the
                                // game and records its own start time.
                                if ((pHero.nMissionID == 13) && (!bDailyChallenge))
                                {
                                    fBringBack_Demo__TaptoContinue_StartTime = Time.time;
                                    bBringBackDemoTapToContinueAlert = true;
                                    freezeGame(true);
                                }
                            }
                        }
                        else
                        {
                            // Clamping the elapsed time at 0.5 keeps the fade-in input within the
                            // 0.5 duration passed to the ease, so the bubble stays fully faded in
                            // after that.
                            fTime_elapsed = Time.time - fBringBack_Alert_Alpha_StartTime;
                            if (fTime_elapsed > 0.5f)
                            {
                                fTime_elapsed = 0.5f;
                            }
                            fAlpha_bringBackAlert = CALVILIO_EaseFunction.Linear_ease(fTime_elapsed, 0.2f, 1, 0.5f);//bring back alert fade in
                        }

                        // The fade-out is armed only once. Later frames see bBringBackAlert_Alpha
                        // already set and keep the original fade start time.
                        if ((Time.time - fBringBack_Alert_StrtTime) > fBringBack_Alert_TotTime)
                        {
                            if (!bBringBackAlert_Alpha)
                            {
                                fBringBack_Alert_Alpha_StartTime = Time.time;
                                bBringBackAlert_Alpha = true;
                            }
                        }

                        // The bubble follows the hero's head each frame: 15 left of and 125 above
                        // the head's projected screen point in scaled units.
                        rect_BringBackAlert.x = Camera.main.WorldToScreenPoint(pHero.Hero_HeadPos.transform.position).x - CALVILIO_UIcommonFunc.ScaleX(15);
                        rect_BringBackAlert.y = Camera.main.WorldToScreenPoint(pHero.Hero_HeadPos.transform.position).y + CALVILIO_UIcommonFunc.ScaleY(125);

                        // GUI.color is saved and restored around the bubble so its alpha does not
                        // carry over to later GUI draws.
                        Color curclr = GUI.color;

                        GUI.color = new Color(curclr.r, curclr.g, curclr.b, fAlpha_bringBackAlert);
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._TalkingCloud, rect_BringBackAlert, false);

                        pCalvilio_Lable.DrawLable(new Rect(rect_BringBackAlert.x, rect_BringBackAlert.y - CALVILIO_UIcommonFunc.ScaleY(4), rect_BringBackAlert.width, rect_BringBackAlert.height),
                                    sBringBackAlertText,
                                    CALVILIO_Constants.Font_Nunito,
                                    (int)CALVILIO_UIcommonFunc.ScaleX(10),
                                    TextAnchor.MiddleCenter,
                                    true,
                                    Color.white, 0,
                                    Color.black, new Vector2(1, 1),
                                    Color.black);

                        GUI.color = curclr;
                    }

                    // The demo overlay needs mission 13, the demo flag, and a non-daily-challenge
                    // run, the same conditions used to start it.
                    if (pHero.nMissionID == 13)
                    {
                        if (bBringBackDemoTapToContinueAlert)
                        {
                            if (!bDailyChallenge)
                            {
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._countDown_Bg,
                                    new Rect(CALVILIO_UIcommonFunc.ScaleX(0), CALVILIO_UIcommonFunc.ScaleY(0), CALVILIO_UIcommonFunc.ScaleX(320), CALVILIO_UIcommonFunc.ScaleY(480)), false);

                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._PopupInfoBG, rect_MissionPopup.x, rect_MissionPopup.y, rect_MissionPopup.width, rect_MissionPopup.height * 1.2f);
                                pCalvilio_Lable.DrawLable(new Rect(rect_MissionPopup.x, rect_MissionPopup.y, rect_MissionPopup.width, rect_MissionPopup.height),
                                                                                    sBringBackDemoText,
                                                CALVILIO_Constants.Font_TitanOne,
                                                fontSize_missionPopupInfo,
                                                TextAnchor.MiddleCenter,
                                                true,
                                                Color.white,
                                                Vector2.one * 2,
                                                Color.black);


                                // Resetting the animation when it finishes makes the arrow's
                                // bounce loop for as long as the demo is shown.
                                if (pAnim_MissionCompleted_star3.isAnimFinished())
                                {
                                    pAnim_MissionCompleted_star3.resetAllValues();
                                }

                                // The GUI matrix is rotated 35 degrees around the screen centre
                                // for the arrow only, and then restored so later draws are not
                                // rotated.
                                Matrix4x4 matrixBackup = GUI.matrix;
                                GUIUtility.RotateAroundPivot(35, new Vector2(Screen.width * 0.5f, Screen.height * 0.5f));

                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Arrow, new Rect(rect_ArrowDim.x + CALVILIO_UIcommonFunc.ScaleX(20),
                                    pAnim_MissionCompleted_star3.easeFunctions(CALVILIO_UIcommonFunc.ScaleY(100), CALVILIO_UIcommonFunc.ScaleY(50), 1, (int)Easeprop.CURVE_LINEAR),
                                    rect_ArrowDim.width * 0.5f, rect_ArrowDim.height * 0.5f), false);

                                GUI.matrix = matrixBackup;

                                // Timings count from when the demo started: the "Tap..." caption
                                // appears after 3 s, and the tap sprite plays only between 5 and 6
                                // s.
                                if ((Time.time - fBringBack_Demo__TaptoContinue_StartTime) > 3)
                                {
                                    pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(125), CALVILIO_UIcommonFunc.ScaleY(375), CALVILIO_UIcommonFunc.ScaleX(75), CALVILIO_UIcommonFunc.ScaleY(30)),
                                        CALVILIO_Constants.Tap + "...",
                                            CALVILIO_Constants.Font_Nunito_Bold,
                                            (int)CALVILIO_UIcommonFunc.ScaleX(18),
                                            Color.white,
                                            TextAnchor.MiddleCenter,
                                            false, 0, 0, 0);

                                    if (((Time.time - fBringBack_Demo__TaptoContinue_StartTime) > 5) &&
                                        (Time.time - fBringBack_Demo__TaptoContinue_StartTime) <= 6)
                                    {
                                        pCALVILIO_Sprites_MissionInfoTap.draw();
                                        // The glow is drawn only while the sprite shows frame 2,
                                        // which makes it flash in step with the tap animation.
                                        if (pCALVILIO_Sprites_MissionInfoTap.getFramNumber() == 2)
                                        {
                                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CountDown_Glow,
                                                new Rect(CALVILIO_UIcommonFunc.ScaleX(100), CALVILIO_UIcommonFunc.ScaleY(285), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(60)), false);
                                        }

                                    }
                                }
                            }
                        }
                    }
                    // Before pickup the radar shows the item marker; after pickup it shows the
                    // heroine face. Both are placed on the same radius-22 circle from BB_mapItem.
                    if (pHero.bHasPicked_BBitem)
                    {
                        BB_HeroineFace.enabled = true;
                        BB_MapCollection.enabled = false;
                        if (pHero.nHeroIndex != (int)Heroindex.GS)
                            BB_heroineFaceRect.anchoredPosition = new Vector2(
                                Mathf.Sin(BB_mapItem * 0.017444445f) * 22,
                                Mathf.Cos(BB_mapItem * 0.017444445f) * 22);
                        else
                            BB_heroineFaceRect.anchoredPosition = new Vector2(
                                Mathf.Sin(BB_mapItem * 0.017444445f) * 22,
                                Mathf.Cos(BB_mapItem * 0.017444445f) * 22);

                        Vector2 BB_Vec1 = BB_heroineFaceRect.anchoredPosition;
                        Vector2 BB_Vec2 = BB_HeroFace.gameObject.GetComponent<RectTransform>().anchoredPosition;
                        // The arrow is rotated by 5 minus the signed angle between the target
                        // marker and the hero face. A 30-degree angle gives a -25 degree z
                        // rotation.
                        float angle = (Vector2.SignedAngle(BB_Vec1, BB_Vec2));
                        BB_mapArrowRect.localRotation = Quaternion.Euler(0, 0, -(-5 + angle));
                    }
                    else
                    {
                        BB_HeroineFace.enabled = false;
                        BB_MapCollection.enabled = true;

                        BB_ItemRect.anchoredPosition = new Vector2(Mathf.Sin(BB_mapItem * 0.017444445f) * 22, Mathf.Cos(BB_mapItem * 0.017444445f) * 22);
                        Vector2 BB_Vec1 = BB_ItemRect.anchoredPosition;
                        Vector2 BB_Vec2 = BB_HeroFace.gameObject.GetComponent<RectTransform>().anchoredPosition;
                        float angle = Vector2.SignedAngle(BB_Vec1, BB_Vec2);
                        BB_mapArrowRect.localRotation = Quaternion.Euler(0, 0, -(-5 + angle));

                    }
                    BB_MapDistance.text = fDirMapDist.ToString("F1") + " m";
                }
                else if ((pHero.pMissionData.nMissionType == 1))
                { // challenge

                    // The challenge panel shows the item count against the target, plus the coin
                    // total.
                    ChallengeMsnCount.text = pHero.nCollectedItemCount + "/" + pHero.pMissionData.nTargetCount;
                    ChallengeCoinCount.text = CALVILIO_Constants.nNoOfCollectedCoins.ToString();

                }
                else if ((pHero.pMissionData.nMissionType == 3))
                { // word finding
                    WF_Heading.text = CALVILIO_Constants.Time;
                    // The word-finding timer uses the same minutes and truncated-seconds format as
                    // the bring-back timer.
                    WF_TimeCount.text = Mathf.Floor((pHero.nTimeLeft_in_WordFindingMode / 60)) + ":" + string.Format("{0:00}", (int)(pHero.nTimeLeft_in_WordFindingMode % 60));


                    // This inverts the blink test. Values refresh and the group is shown when
                    // energy is not low or the blink is in its second half; otherwise the group is
                    // hidden.
                    if (!bLowEnergy_Hero ||
                       !((((Time.time - fLowEnergy_Hero_StrtTime) * 1000) % 500 <= 500) &&
                       (((Time.time - fLowEnergy_Hero_StrtTime) * 1000) % 1000 <= 500)))
                    {
                        WF_LifeBarHeroRed.fillAmount = 1 - nHealth_hero;
                        WF_NickName.text = strNickName;
                        WF_HeroLifePercent.text = ((int)(nHealth_hero * 100)).ToString() + "%";

                        if (!WF_LifeBarHero.isActiveAndEnabled)
                        {
                            WF_LifeBarHero.enabled = true;
                            WF_LifeBarHeroRed.enabled = true;
                            WF_NickName.enabled = true;
                            WF_HeroLifePercent.enabled = true;
                        }
                    }
                    else
                    {
                        if (WF_LifeBarHero.isActiveAndEnabled)
                        {
                            WF_LifeBarHero.enabled = false;
                            WF_LifeBarHeroRed.enabled = false;
                            WF_NickName.enabled = false;
                            WF_HeroLifePercent.enabled = false;
                        }
                    }

                    // Each letter is coloured yellow when enabled and grey when not. YellowTextAry
                    // must have at least as many entries as pCharArray, or indexing throws.
                    for (int count = 0; count < pHero.pCharArray.Length; count++)
                    {
                        if (pHero.pCharArray[count].isEnable)
                        {
                            YellowTextAry[count].color = Color.yellow;

                        }
                        else
                        {
                            YellowTextAry[count].color = Color.grey;
                        }
                    }
                }
            }
        }
    }

   
    /// <summary>
    /// Returns line with every occurrence of wordToReplace replaced, using string.Replace. It
    /// throws if line is null, or if wordToReplace is null or empty.
    /// </summary>
    public static string ReplaceWord(string line, string wordToReplace, string new_Word)
    {
        string str = line.Replace(wordToReplace, new_Word);
        return str;
    }

    /// <summary>
    /// Resetting the animation restarts the panel's drop-in every time the alert is opened.
    /// </summary>
    public static void start_sorryAlert()
    {
        bSorry = true;
        pAnim_sorryAlert.resetAllValues();
    }
    /// <summary>
    /// Draws the graphics warning popup. A full-screen overlay goes behind a panel that drops in
    /// from above, with two messages and an OK button laid out relative to the panel.
    /// </summary>
    public static void draw_sorryAlert()
    {
       
     pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay,
    new Rect(0, 0, Screen.width, Screen.height), false);

        // The panel's top offset eases from -330 to 0 with an elastic-out curve, so the panel
        // overshoots slightly and settles at y 150.
        float fTop = pAnim_sorryAlert.easeFunctions((0 - CALVILIO_UIcommonFunc.ScaleY(330)), CALVILIO_UIcommonFunc.ScaleY(0), 1, (int)Easeprop.CURVE_ELASTIC_OUT);
        Rect rectBack = new Rect(CALVILIO_UIcommonFunc.ScaleX(10), fTop + CALVILIO_UIcommonFunc.ScaleY(150),
            CALVILIO_UIcommonFunc.ScaleX(310), CALVILIO_UIcommonFunc.ScaleY(170));

        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SaveMeBG, rectBack, false);
        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(20), rectBack.y + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(280), rectBack.height / 2),
            CALVILIO_Constants.SorryNotAdequate,
            CALVILIO_Constants.Font_Nunito_Bold,
            (int)CALVILIO_UIcommonFunc.ScaleX(14),
            TextAnchor.MiddleCenter, true, Color.yellow, 2, Color.black, new Vector2(1, 1), Color.white);

        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(20), rectBack.y + CALVILIO_UIcommonFunc.ScaleY(60), CALVILIO_UIcommonFunc.ScaleX(280), rectBack.height / 2),
            CALVILIO_Constants.ChangeToLow,
            CALVILIO_Constants.Font_Nunito_Bold,
            (int)CALVILIO_UIcommonFunc.ScaleX(13),
            TextAnchor.MiddleCenter, true, Color.yellow, 2, Color.black, new Vector2(1, 1), Color.white);

        // The button's rectangle is set every frame from the panel's current position, so it moves
        // with the drop-in and stays centred horizontally.
        But_sorryAlert_Quit.setDimensions(rectBack.x + rectBack.width / 2 - But_sorryAlert_Quit.getWidth() / 2, rectBack.y + CALVILIO_UIcommonFunc.ScaleY(125),
            But_sorryAlert_Quit.getWidth(), But_sorryAlert_Quit.getHeight());

        But_sorryAlert_Quit.Draw_Button();
        // The caption's font size is derived from the length of the OK string through
        // StringFontSize.
        pCalvilio_Lable.DrawLable(new Rect(rectBack.x + rectBack.width / 2 - But_sorryAlert_Quit.getWidth() / 2,
            But_sorryAlert_Quit.getY(), But_sorryAlert_Quit.getWidth(), But_sorryAlert_Quit.getHeight()),
            CALVILIO_Constants.OK, CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize((CALVILIO_Constants.OK.Length)), TextAnchor.MiddleCenter, true, Color.white, 0, Color.black);
    }
    /// <summary>
    /// Closing the alert saves a forced low-quality preference and loads low mode right away, so
    /// the setting applies now and is stored for later.
    /// </summary>
    public static void stop_sorryAlert()
    {
        bSorry = false;
        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_ForcedLowMode, 1);
        pHero.Load_LowMode();
    }

    /// <summary>
    /// Records the toast text and start time and sets the toast's size and position. Drawing and
    /// expiry are handled elsewhere, using bToast and fToast_StartTime.
    /// </summary>
    public static void Start_Toast(string text)
    {
        bToast = true;
        fToast_StartTime = Time.time;
        pToastText = text;

        Rect tempRect = new Rect(CALVILIO_UIcommonFunc.ScaleX(100), CALVILIO_UIcommonFunc.ScaleY(400), CALVILIO_UIcommonFunc.ScaleX(120), CALVILIO_UIcommonFunc.ScaleY(25));
        // Text over 30 characters gets a fixed width of 240. Shorter text gets 20 plus 10 per
        // character, so 12 characters gives ScaleX(20) + ScaleX(120).
        if (pToastText.Length > 30)
        {
            tempRect.width = CALVILIO_UIcommonFunc.ScaleX(240);
        }
        else
        {
            tempRect.width = CALVILIO_UIcommonFunc.ScaleX(20) + CALVILIO_UIcommonFunc.ScaleX(pToastText.Length * 10);

        }

        // Only the computed width is taken from tempRect. The toast is centred horizontally and
        // placed at y 400, 25 high.
        rect_Toast = new Rect(Screen.width / 2 - tempRect.width / 2, CALVILIO_UIcommonFunc.ScaleY(400), tempRect.width, CALVILIO_UIcommonFunc.ScaleY(25));
    }
}
