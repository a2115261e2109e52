/*
 * Sets up the hero-selection carousel and runs the per-frame loop of the game view.
 * InstantiateCharacter_select loads five hero models onto an arc about 1000 units below the scene
 * and clones the main camera into an orthographic camera for them. It also restores which heroes
 * are owned and which one is chosen from preferences. select_CurBustedListDatas precomputes face
 * and badge rectangles in a zigzag. Update runs every frame: it routes touches, handles
 * tap-to-continue alerts, eases scroll views, polls app requests, grants share rewards and drives
 * the lucky wheel. Update dereferences heroSelection_onGUICam in screen mode 12, so
 * InstantiateCharacter_select must have run before that mode is reached.
 */
using UnityEngine;
using System;
using Facebook.MiniJSON;
public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    /// <summary>
    /// Static setup for the selection screen; each call instantiates five more models and a new
    /// camera clone, and keeps advancing the angle fields it reads.
    /// </summary>
    public static void InstantiateCharacter_select()
    {
        menu_btn_rotAng = 2;
        coin_move = new CALVILIO_Animator();
        mov_btn = false;
        // Five heroes; the price table, the ready flags and the default purchase string
        // "1~0~0~0~0" all assume this count.
        int length = 5;       //  total variations of characters
        characters_List = new GameObject[length];
        CS_hero_anim = new Animator[length];
        ang_btwn_Characters = 20;
        Character_Buy_Coins = new int[length];
        ready_character_idx = new int[length];
        coins_ary = 10;
        coin_curve = new Vector2[coins_ary];
        coin_move_tym = new float[coins_ary];
        coin_tmp_tym = new float[coins_ary];
        // Per-coin start times for ten coins, staggered by 0.02 s: 0.008, 0.028, 0.048 and so on
        // up to 0.188 for the tenth coin.
        coin_tmp_tym[0] = 0.008f;
        for (int i = 1; i < coins_ary; i++)
        {
            coin_tmp_tym[i] = coin_tmp_tym[i - 1] + 0.02f;
        }
        // Buy prices by hero index; hero 0 costs nothing and is owned by default.
        Character_Buy_Coins[0] = 0;
        Character_Buy_Coins[1] = 50000;
        Character_Buy_Coins[2] = 250000;
        Character_Buy_Coins[3] = 1000000;
        Character_Buy_Coins[4] = 2000000;
        for (int i = 0; i < length; i++)
        {
            // Each hero sits at character_angle on a circle of radius characters_circle_radius,
            // far below the play area at y -1000.19. The angle grows by 20 degrees per hero, so
            // the five models span 80 degrees starting from the angle's current value. Each model
            // is also yawed 20 degrees less than the previous one.
            characters_List[i] = Instantiate(Resources.Load(CALVILIO_Constants.Path_Hero_Prefab + i), new Vector3(Mathf.Cos((Mathf.Deg2Rad) * character_angle) * characters_circle_radius,-1000.19f,
                 Mathf.Sin(Mathf.Deg2Rad * character_angle) * characters_circle_radius), Quaternion.Euler(0, LEADERBOARD_UPDATE_INTERVAL - (i * 20), 0)) as GameObject;
            SkinnedMeshRenderer meshRender = characters_List[i].GetComponentInChildren<SkinnedMeshRenderer>();
            // The material is loaded by the same index as the prefab, so prefab i and material i
            // must match.
            meshRender.material = Resources.Load(CALVILIO_Constants.Path_HeroMaterials + i,typeof(Material)) as Material;
            // This puts the model on the selection layer, which is the layer added to the cloned
            // camera's culling mask further down.
            pHero.setLayerToAllChildrens(characters_List[i], CALVILIO_Constants.layer_selection);
            characters_List[i].tag = "Untagged";
            characters_List[i].name = "option_" + i;
            // These are display-only copies, so the AI scripts and the collider are stripped to
            // keep them from acting or colliding.
            Destroy(characters_List[i].GetComponent<CALVILIO_AIPlayer>());
            Destroy(characters_List[i].GetComponent<CALVILIO_AIPlayerAnimStateCtrl>());
            Destroy(characters_List[i].GetComponent<BoxCollider>());
            character_angle += ang_btwn_Characters;
        }
        for (int i = 0; i < length; i++)
        {
            // The enlargement is additive, not a multiplier: a scale of 1 on each axis becomes
            // 1.085.
            characters_List[i].transform.localScale = new Vector3(characters_List[i].transform.localScale.x + 0.085f, characters_List[i].transform.localScale.y + 0.085f, characters_List[i].transform.localScale.z + 0.085f);
            CS_hero_anim[i] = characters_List[i].GetComponent<Animator>();
            // Root motion is turned off after the menu controller is set, so menu animations play
            // in place and do not drift the models off their arc.
            CS_hero_anim[i].runtimeAnimatorController = Resources.Load("Controller/Anim_menu") as RuntimeAnimatorController;
            // Models stay hidden until the selection screen activates them.
            characters_List[i].SetActive(false);
            characters_List[i].GetComponent<Animator>().applyRootMotion = false;
        }
        // The camera clone inherits the main camera's components. The audio listener, GUI and
        // flare layers and the gameplay camera controller are removed so the clone only renders
        // the heroes.
        HS_selectionCamera = Instantiate(Camera.main);
        Destroy(HS_selectionCamera.GetComponent<AudioListener>());
        Destroy(HS_selectionCamera.GetComponent<GUILayer>());
        Destroy(HS_selectionCamera.GetComponent<FlareLayer>());
        Destroy(HS_selectionCamera.GetComponent<CALVILIO_CamControl>());
        HS_selectionCamera.name = "s_3dcam";
        // Clearing only depth draws the heroes over whatever was already rendered that frame.
        HS_selectionCamera.clearFlags = CameraClearFlags.Depth;
        HS_selectionCamera.cullingMask |= 1 << LayerMask.NameToLayer(CALVILIO_Constants.layer_selection);
        HS_selectionCamera.depth = 0;
         // The camera is placed beside the hero arc at y -1000.4. Its near and far planes of 0.3
         // to 1.44 confine rendering to a thin slice around the models.
         HS_selectionCamera.transform.position=new Vector3(2.7427f,-1000.4f,-2.3f);
         HS_selectionCamera.transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
        HS_selectionCamera.orthographic = true;
        HS_selectionCamera.orthographicSize = 1;
        HS_selectionCamera.nearClipPlane = 0.3f;
        HS_selectionCamera.farClipPlane = 1.44f;
        HS_selectionCamera.rect = new Rect(0f, 0f, 1, 1);
        HS_selectionCamera.useOcclusionCulling = true;
        // The clone is looked up by its new name; this relies on no other active object already
        // being called "s_3dcam".
        heroSelection_onGUICam = GameObject.Find(HS_selectionCamera.name);
        heroSelection_onGUICam.tag = "Untagged";
        heroSelection_onGUICam.SetActive(false);
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_hero_purchase))
        {
            // The stored string holds one '~'-separated ownership flag per hero, and each token is
            // parsed into ready_character_idx. In "1~0~0~0~0" only hero 0 is owned.
            CALVILIO_Constants.hero_purchase_id = CALVILIO_Preference.getInstance()._Get<string>(CALVILIO_Constants.playerPref_hero_purchase, "1~0~0~0~0");
            string[] get_arr = CALVILIO_Constants.hero_purchase_id.Split('~');
            for (int loop = 0; loop < get_arr.GetLength(0); loop++)
            {
                ready_character_idx[loop] = int.Parse(get_arr[loop]);
            }
        }
        else
        {
            // On first run only hero 0 is marked owned, and the same state is written back as the
            // default string.
            ready_character_idx[0] = 1;
            ready_character_idx[1] = 0;
            ready_character_idx[2] = 0;
            ready_character_idx[3] = 0;
            ready_character_idx[4] = 0;
            string setClearIdx = "1~0~0~0~0";
            CALVILIO_Preference.getInstance()._Set<string>(CALVILIO_Constants.playerPref_hero_purchase, setClearIdx);
        }
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_hero_menu))
        {
            // The saved hero index sets the carousel angle. For example, index 2 gives 2×20 = 40
            // degrees past HScam_start_angle. When no key exists, the angle is left as it was.
            CALVILIO_Constants.play_hero_idx = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_hero_menu, 0);
            playing_character = CALVILIO_Constants.play_hero_idx;
            HScam_cur_angle = (playing_character * ang_btwn_Characters) + HScam_start_angle;
        }
        else
        {
            playing_character = 0;
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_hero_menu, playing_character);
        }
        // The gameplay hero is switched to the chosen model, and the defaults written above are
        // then persisted.
        pHero.changeCharacter(playing_character);
        CALVILIO_Preference.getInstance()._SaveAll();


    }


    /// <summary>
    /// The first face is at scaled (45, 235), 28 by 28. Each later face moves down by height plus
    /// gap_y, which is 28-10 in unscaled inputs. Even indices move right by width plus gap_x, which
    /// is 28-5. Odd indices move left by the same amount, so faces alternate between two columns.
    /// The loop fills exactly ten entries of arrays that are sized by AIPlayer_FacePicx.Length.
    /// </summary>
    void select_CurBustedListDatas()
    {
        rect_Gameover_Busted_Face = new Rect[CALVILIO_Constants.AIPlayer_FacePicx.Length];
        Rect spriteFace_size = new Rect(CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(235), CALVILIO_UIcommonFunc.ScaleX(28), CALVILIO_UIcommonFunc.ScaleY(28));
        float fromeFaceGap_x = CALVILIO_UIcommonFunc.ScaleX(-5), fromeFaceGap_y = CALVILIO_UIcommonFunc.ScaleY(-10);
        Vector2 tmp_cal_last_point = Vector2.zero;

        rect_Gameover_Busted_Badge = new Rect[CALVILIO_Constants.AIPlayer_FacePicx.Length];
        Vector2 badge_size = new Vector2(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(20));
        Vector2 badge_pos = new Vector2(CALVILIO_UIcommonFunc.ScaleX(4), CALVILIO_UIcommonFunc.ScaleY(14)); ;

        for (int loop = 0; loop < 10; loop++)
        {
            if (loop == 0)
            {
                rect_Gameover_Busted_Face[loop] = spriteFace_size;
                // On even indices, including 0, the badge sits right of the face's x by
                // badge_pos.x plus ScaleX(5), and 14 scaled units down.
                rect_Gameover_Busted_Badge[loop] = new Rect((rect_Gameover_Busted_Face[loop].x) + (badge_pos.x) + CALVILIO_UIcommonFunc.ScaleX(5), (rect_Gameover_Busted_Face[loop].y) + (badge_pos.y), badge_size.x, badge_size.y);
                tmp_cal_last_point = new Vector2(rect_Gameover_Busted_Face[loop].x, rect_Gameover_Busted_Face[loop].y);
            }
            else
            {
                if ((loop % 2) == 0)
                {
                    rect_Gameover_Busted_Face[loop] = new Rect((tmp_cal_last_point.x + spriteFace_size.width + fromeFaceGap_x),
                        (tmp_cal_last_point.y + spriteFace_size.height + fromeFaceGap_y), spriteFace_size.width,
                        spriteFace_size.height);
                    rect_Gameover_Busted_Badge[loop] = new Rect((rect_Gameover_Busted_Face[loop].x) + (badge_pos.x) + CALVILIO_UIcommonFunc.ScaleX(5), (rect_Gameover_Busted_Face[loop].y) + (badge_pos.y), badge_size.x, badge_size.y);
                    tmp_cal_last_point = new Vector2(rect_Gameover_Busted_Face[loop].x, rect_Gameover_Busted_Face[loop].y);
                }
                else
                {
                    rect_Gameover_Busted_Face[loop] = new Rect((tmp_cal_last_point.x - spriteFace_size.width - fromeFaceGap_x),
                        (tmp_cal_last_point.y + spriteFace_size.height + fromeFaceGap_y), spriteFace_size.width,
                        spriteFace_size.height);
                    // On odd indices the badge is offset left of the face's x instead, which
                    // mirrors the zigzag.
                    rect_Gameover_Busted_Badge[loop] = new Rect((rect_Gameover_Busted_Face[loop].x) - (badge_pos.x) - CALVILIO_UIcommonFunc.ScaleX(0), (rect_Gameover_Busted_Face[loop].y) + (badge_pos.y), badge_size.x, badge_size.y);
                    tmp_cal_last_point = new Vector2(rect_Gameover_Busted_Face[loop].x, rect_Gameover_Busted_Face[loop].y);
                }
            }
        }
    }

    void Update()
    {
        // Every touch updates the shared position and phase before ButtonTouchChecking runs. After
        // the loop, CS_touchPosition and CS_touchPhase hold the last touch, which the selection
        // code uses below.
        foreach (var touch in Input.touches)
        {
            this.pTouchPositon = touch.position;
            this.pTouchPhase = touch.phase;
            this.CS_touchPosition = pTouchPositon; // touch.position;
            this.CS_touchPhase = pTouchPhase; //touch.phase;
            ButtonTouchChecking();
        }
        // Tap-to-continue applies to the mission alert in mode 7, or to the bring-back demo alert
        // of mission 13. The demo case waits at least 3 seconds after the alert started and never
        // applies during a daily challenge.
        if ((nScreenMode == 7 && bShowMissionTapToContinue) || (pHero.nMissionID == 13 && bBringBackDemoTapToContinueAlert && (Time.time - fBringBack_Demo__TaptoContinue_StartTime) > 3f && !bDailyChallenge))
        {
            pHero.TchObj.TouchProcessingArea();
            // Dequeue removes the front input whenever the queue is non-empty, even if it is not
            // 5. The rest of the queue is cleared only when the front input was 5.
            if (CALVILIO_Hero.userInputQueue.Count > 0 && CALVILIO_Hero.userInputQueue.Dequeue() == 5)
            {
                CALVILIO_Hero.userInputQueue.Clear();
                if (nScreenMode == 7)
                {
                    bShowMissionTapToContinue = false;
                    pAnim_menu_LeaderBoard.resetAllValues();
                    // The leaderboard menu animation is reset and then played in reverse.
                    pAnim_menu_LeaderBoard.setIsReverse(true);
                }else if (pHero.nMissionID == 13 && bBringBackDemoTapToContinueAlert && nScreenMode == 1 && !bDailyChallenge)
                {
                    bBringBackDemoTapToContinueAlert = false;
                    freezeGame(false);
                }

                pHero.playSound(6, 1, false);
            }
        }
        if (nScreenMode == 12)
        {
            if (heroSelection_onGUICam.activeSelf)
                playing_character = character_Selection_movement(CS_touchPosition.x, Screen.height - CS_touchPosition.y, CS_touchPhase);
        }
        else if ((nScreenMode == 1 && pHero.nGameMode == 0) || (nPrevScreenMode == 1 && (nScreenMode == 5 || nScreenMode == 10 || nScreenMode == 4)))
        {
            // The music fade starts 4 seconds before the clip ends. Setting the start time to 9999
            // marks the fade as started and stops it from being scheduled again each frame. The
            // fade method then runs every 0.1 s from now on.
            if (audioclipstartTime + audioclipLength - 4 < Time.time && audioclipstartTime != 9999)
            {
                audioclipstartTime = 9999;
                pHero.InvokeRepeating("StopMusicWithFadeAndPlayAnother", 0, 0.1f);
            }
        }
        // Only the first matching scroller eases per frame. Its y is sampled at the current
        // elapsed time before the time advances, then converted back with reScaleY.
        if (bScrollAnim)
        {
            if (nScreenMode == 6)
            {
                purchaseWindow_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(CALVILIO_EaseFunction.Quad_easeOut(fScrollAnimTime, purchaseWindow_ScrollviewRectMinY, purchaseWindow_ScrollviwRectMaxY, fScrollAnimTotTime));
            }
            else if (nScreenMode == 5 && nGameoverScrollType == 2) //For Busted Scroll
            {
                GameoverScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(CALVILIO_EaseFunction.Quad_easeOut(fScrollAnimTime, GameoverScroll_ScrollviewRectMinY, GameoverScroll_ScrollviwRectMaxY, fScrollAnimTotTime));
            }
            else if (bHS_mailbox)
            {
                MailBoxScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(CALVILIO_EaseFunction.Quad_easeOut(fScrollAnimTime, MailBoxScroll_ScrollviewRectMinY, MailBoxScroll_ScrollviwRectMaxY, fScrollAnimTotTime));
            }
            else if (bHS_sendlife)
            {
                SendLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(CALVILIO_EaseFunction.Quad_easeOut(fScrollAnimTime, SendLifeScroll_ScrollviewRectMinY, SendLifeScroll_ScrollviwRectMaxY, fScrollAnimTotTime));
            }
            else if (bHS_asklife)
            {
                AskLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(CALVILIO_EaseFunction.Quad_easeOut(fScrollAnimTime, AskLifeScroll_ScrollviewRectMinY, AskLifeScroll_ScrollviwRectMaxY, fScrollAnimTotTime));
            }
            else if (nScreenMode == 22)
            {
                DailyChallenge_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(CALVILIO_EaseFunction.Quad_easeOut(fScrollAnimTime, DailyChallenge_ScrollviewRectMinY, DailyChallenge_ScrollviwRectMaxY, fScrollAnimTotTime));
            }

            fScrollAnimTime += Time.deltaTime;
            // Once the duration is reached, the fling of the same scroller is stopped, chosen by
            // the same condition order as above, so the easing and the fling do not both move it.
            if (fScrollAnimTime >= fScrollAnimTotTime)
            {
                bScrollAnim = false;
                if (nScreenMode == 6)
                {
                    pScroller_PuchaseWindow.forceStopFlingAction();
                }
                else if (nScreenMode == 5 && nGameoverScrollType == 2)
                {
                    pScroller_GameoverScroll.forceStopFlingAction();
                }
                else if (bHS_mailbox)
                {
                    pScroller_MailBoxScroll.forceStopFlingAction();
                }
                else if (bHS_sendlife)
                {
                    pScroller_SendLifeScroll.forceStopFlingAction();
                }
                else if (bHS_asklife)
                {
                    pScroller_AskLifeScroll.forceStopFlingAction();
                }
                else if (nScreenMode == 22)
                {
                    pScroller_DailyChallenge.forceStopFlingAction();
                }
            }
        }
        if (nScreenMode == 0 && pFacebook.isFBLoginSucess() && !bHS_mailbox)
        {
            // On the main screen while logged in, app requests are fetched every timeDifference
            // minutes. For example, with 5 it fetches every 300 s, timed from the last fetch.
            if (Time.time >= (timeDiff + (timeDifference * 60)))
            {
                pFacebook.ProcessAppRequest(ProcessAppRequestComplete);
                timeDiff = Time.time;
            }
        }
        // A share pays out 30 seconds after it was recorded. The pending flag is cleared both in
        // preferences and in memory, so the life is granted once even across restarts. Because of
        // the else-if chain, at most one share is paid per frame and others wait for later frames.
        if (isPendingfbShare == 1 && currentTimeSecs() - fbShareTime >= 30)
        {
            pHero.pCalviLio_LifeCalc.forceAddLifeCount(CALVILIO_Constants.nFBShareLife);                //Free Life Count
            CALVILIO_Constants.fbText = CALVILIO_Constants.LifeAdded; //Initialise the text to be displayed       
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingFBShare, 0);
            isPendingfbShare = 0;
        }
        else if (isPendingwhatsappShare == 1 && currentTimeSecs() - whatsappShareTime >= 30)
        {
            pHero.pCalviLio_LifeCalc.forceAddLifeCount(CALVILIO_Constants.nWhatsappShareLife);                //Free Life Count
            CALVILIO_Constants.whatsAppText = CALVILIO_Constants.LifeAdded; //Initialise the text to be displayed
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingwhatsAppShare, 0);
            isPendingwhatsappShare = 0;
        }
        else if (isPendingsmsShare == 1 && currentTimeSecs() - smsShareTime >= 30)
        {
            pHero.pCalviLio_LifeCalc.forceAddLifeCount(CALVILIO_Constants.nSMSShareLife);                //Free Life Count
            CALVILIO_Constants.smsText = CALVILIO_Constants.LifeAdded; //Initialise the text to be displayed
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingSMSShare, 0);
            isPendingsmsShare = 0;
        }
        else if (isPendinginstaShare == 1 && currentTimeSecs() - instaShareTime >= 30)
        {
            pHero.pCalviLio_LifeCalc.forceAddLifeCount(CALVILIO_Constants.nInstaShareLife);                //Free Life Count
            CALVILIO_Constants.instaText = CALVILIO_Constants.LifeAdded; //Initialise the text to be displayed
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingInstaShare, 0);
            isPendinginstaShare = 0;
        }
        else if (isPendingmailShare == 1 && currentTimeSecs() - mailShareTime >= 30)
        {
            pHero.pCalviLio_LifeCalc.forceAddLifeCount(CALVILIO_Constants.nMailShareLife);                //Free Life Count
            CALVILIO_Constants.mailText = CALVILIO_Constants.LifeAdded; //Initialise the text to be displayed
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingMailShare, 0);
            isPendingmailShare = 0;
        }
        else if (isPendingtwitterShare == 1 && currentTimeSecs() - twitterShareTime >= 30)
        {
            pHero.pCalviLio_LifeCalc.forceAddLifeCount(CALVILIO_Constants.nTwitterShareLife);                //Free Life Count
            CALVILIO_Constants.twitterText = CALVILIO_Constants.LifeAdded; //Initialise the text to be displayed
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingTwitterShare, 0);
            isPendingtwitterShare = 0;
        }


        #region daily challenges

        if (bStartAnimMapBtn && bMapButtonAnim && nScreenMode == 9)
        {
            // The map button animation is given the next mission number.
            pMapObj.animMapButton1(pHero.nMissionID + 1);
        }
        #endregion
        if (bLuckyWheel)
        {
            pLuckyWheel.wheelRotationSpdDataSel();
        }
        // On the main screen, with no in-app or update alert showing, the spin count is checked
        // each frame once it has run out.
        if (pHero.nLuckyWheel_SpinCount <= 0 && nScreenMode == 0 && !bInappAlert && !bGameUpdateAlert)
        {
            pHero.bCanAdd_Spin();
        }
    }
}
