/*
 * Drives a persistent rate-the-game popup drawn with Unity's immediate-mode GUI. Callers pass a
 * mission index to canShowRateItAlert; it checks persisted counters and timestamps and may open
 * the popup. The popup then moves through a small state machine in nRateAlertWindow: star picker,
 * then either the store prompt, a thank-you that slides away, or a feedback mail form. Callers
 * must forward touches to ButtonBounceChecking and call drawRateItAlert every GUI pass. Button
 * clicks come back through OnButtonClick and a star coroutine. Once setRateitFinished runs, the
 * finished flag is persisted and every later show request is ignored.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Buttons report clicks back to this instance through OnButtonClick; each button is told which
/// object to notify with setListener(this) when it is built.
/// </summary>
public class CALVILIO_RateIt : ButtonClickListner
{
    /// <summary>
    /// Upper limit on counted automatic showings; canShowRateItAlert stops once nRateItShownCount
    /// reaches this value.
    /// </summary>
    const int nTotRateItAlertCount = 7;
    const string iosRateAppID = "YOUR_IOS_APP_ID";
    const string androidRateAppID = "YOUR_ANDROID_APP_ID";

    GUIStyle guiStyle;
    Texture starBtn, starGrayBtn;

    /// <summary>
    /// 0 while the popup may still be offered, 1 after setRateitFinished; persisted and shared
    /// statically; within this class only setRateitFinished sets it.
    /// </summary>
    public static int nRateItFinished;   
    string PREF_RateIt_Finished = "juairunvm4tnbjaseb";

    CALVILIO_Button btnSend, btnClose, btnRateNow;
    CALVILIO_Button btnStar1, btnStar2, btnStar3, btnStar4, btnStar5;
    
    /// <summary>
    /// True while the popup is active; InitAskRateit sets it, while setCloseButEvents and
    /// setRateitFinished clear it.
    /// </summary>
    public bool bShowRateItAlert;
    string PREF_LastShownTime = "vukodhvo84t94ubf";
    string PREF_ShownCount = "gre9jg0asndkmokpo9jgr"; 
    string PREF_On6thMissionFirstTime = "nbmhkjyitiiriiiiiiiqqqq";
    string PREF_On10thMissionFirstTime="sdnfjcbpiw7ef737rjngl";
    /// <summary>
    /// Seconds from currentTimeInSeconds at the last counted showing, loaded from and saved to
    /// preferences so the cooldown survives restarts.
    /// </summary>
    float lastRateItShowTime;
    int nRateItShownCount;

    /// <summary>
    /// Value 3 means nothing is drawn and no touches are checked; each of drawRateItAlert and
    /// ButtonBounceChecking treats 3 as a no-op.
    /// </summary>
    int nRateAlertWindow; //0:star,1:RateNow ,2:feedbackMail
    /// <summary>
    /// Set true during a star coroutine's wait, and while true the star panel ignores all touches,
    /// so extra taps cannot start more coroutines.
    /// </summary>
    bool bEnableStars = false;
    /// <summary>
    /// Seconds the chosen stars stay shown before the next step.
    /// </summary>
    int starWaitingTime=1;
    string gameName;
    string rateitTxt;
    string ratenowTitle, ratenowTxt;
    string toSupportMail, subjTxt, bodyTxt, defaultBodyText;

    Rect rectTxtArea;
    bool bDefaultBodytxtEnabled;

    /// <summary>
    /// Reference instant for currentTimeInSeconds; the stored timestamp is only compared against
    /// values from the same function, so only the difference matters.
    /// </summary>
    System.DateTime Jan1st1970 = new System.DateTime(2017, 8, 1, 0, 0, 0, DateTimeKind.Utc);
    float currentTimeInSeconds()
    {
        System.TimeSpan sinceJan1st1970 = System.DateTime.UtcNow - Jan1st1970;
        return (float)sinceJan1st1970.TotalSeconds;
    }

    /// <summary>
    /// Star count last chosen, written into the feedback mail subject.
    /// </summary>
    int nGivenStarCount = 3;
    bool bThankFeedBack;
    /// <summary>
    /// Guards the timed auto-close after a 4-star rating so the slide-out is started only once, and
    /// not again after a manual close.
    /// </summary>
    bool bThankFeedback_Close;
    float fThankFeedback_StrtTime;

    //askRateIt
    CALVILIO_Animator pAnimator_Ask;
    Rect rect_AskRateBg, rect_RatenowBg;
    GUIStyle guiStyle_FeedBack;
    Texture2D rectBgTexture;

    /// <summary>
    /// Buttons are built once with screen-scaled rectangles, and their IDs route clicks: 0 close, 1
    /// rate now, 2 send, 3 to 7 the five stars.
    /// </summary>
    public CALVILIO_RateIt()
    {
        gameName = "Street Chaser";
        subjTxt = gameName + " feedback ";
        toSupportMail = "support@game-feedback.example";

        bEnableStars = false;
        rectTxtArea = new Rect(CALVILIO_UIcommonFunc.ScaleX(65), CALVILIO_UIcommonFunc.ScaleY(204), CALVILIO_UIcommonFunc.ScaleX(180), CALVILIO_UIcommonFunc.ScaleY(90));

        starBtn = Resources.Load<Texture>(CALVILIO_Constants._StarImg);
        starGrayBtn = Resources.Load<Texture>(CALVILIO_Constants._Star_Empty);

        btnClose = new CALVILIO_Button(Resources.Load<Texture>(CALVILIO_Constants._CloseRect), 0, CALVILIO_UIcommonFunc.ScaleX(260), CALVILIO_UIcommonFunc.ScaleY(100), CALVILIO_UIcommonFunc.ScaleX(36), CALVILIO_UIcommonFunc.ScaleY(36));
        btnClose.setListener(this);

        btnStar1 = new CALVILIO_Button(starGrayBtn, 3, CALVILIO_UIcommonFunc.ScaleX(65), CALVILIO_UIcommonFunc.ScaleY(242), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30));
        btnStar1.setListener(this);

        btnStar2 = new CALVILIO_Button(starGrayBtn, 4, CALVILIO_UIcommonFunc.ScaleX(105), CALVILIO_UIcommonFunc.ScaleY(242), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30));
        btnStar2.setListener(this);

        btnStar3 = new CALVILIO_Button(starGrayBtn, 5, CALVILIO_UIcommonFunc.ScaleX(145), CALVILIO_UIcommonFunc.ScaleY(242), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30));
        btnStar3.setListener(this);

        btnStar4 = new CALVILIO_Button(starGrayBtn, 6, CALVILIO_UIcommonFunc.ScaleX(185), CALVILIO_UIcommonFunc.ScaleY(242), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30));
        btnStar4.setListener(this);

        btnStar5 = new CALVILIO_Button(starGrayBtn, 7, CALVILIO_UIcommonFunc.ScaleX(225), CALVILIO_UIcommonFunc.ScaleY(242), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(30));
        btnStar5.setListener(this);

        btnRateNow = new CALVILIO_Button(Resources.Load<Texture>("Images/UI/Btn_select"), 1, CALVILIO_UIcommonFunc.ScaleX(115), CALVILIO_UIcommonFunc.ScaleY(290), CALVILIO_UIcommonFunc.ScaleX(90), CALVILIO_UIcommonFunc.ScaleY(38));
        btnRateNow.setListener(this);

        btnSend = new CALVILIO_Button(Resources.Load<Texture>("Images/UI/Btn_select"), 2, CALVILIO_UIcommonFunc.ScaleX(120), CALVILIO_UIcommonFunc.ScaleY(310), CALVILIO_UIcommonFunc.ScaleX(70), CALVILIO_UIcommonFunc.ScaleY(32));
        btnSend.setListener(this);

        bShowRateItAlert = false;

        // Saved counters are read once here; later changes go both to these fields and to
        // preferences.
        lastRateItShowTime = CALVILIO_Preference.getInstance()._Get(PREF_LastShownTime, 0f);
        nRateItShownCount = CALVILIO_Preference.getInstance()._Get(PREF_ShownCount, 0);
        nRateItFinished = CALVILIO_Preference.getInstance()._Get(PREF_RateIt_Finished, 0);

        // Seeds the two one-time mission flags with 0 only when absent, so a flag already set to 1
        // is never reset.
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(PREF_On10thMissionFirstTime) == false)
        {
            CALVILIO_Preference.getInstance()._Set(PREF_On10thMissionFirstTime, 0);
        }
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(PREF_On6thMissionFirstTime) == false)
        {
            CALVILIO_Preference.getInstance()._Set(PREF_On6thMissionFirstTime, 0);
        }


            pAnimator_Ask = new CALVILIO_Animator();

        rect_AskRateBg = new Rect(CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(170), CALVILIO_UIcommonFunc.ScaleX(240), CALVILIO_UIcommonFunc.ScaleY(130));
        rect_RatenowBg = new Rect(CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(110), CALVILIO_UIcommonFunc.ScaleX(260), CALVILIO_UIcommonFunc.ScaleY(230));

        guiStyle_FeedBack = new GUIStyle();
        guiStyle_FeedBack.font = Resources.Load<Font>(CALVILIO_Constants.Font_LemonR);
        guiStyle_FeedBack.fontSize = (int)CALVILIO_UIcommonFunc.ScaleX(11);
        guiStyle_FeedBack.normal.textColor = Color.black; 
        guiStyle_FeedBack.alignment = TextAnchor.UpperLeft;
        guiStyle_FeedBack.wordWrap = true;
        // Style for the feedback text area: black wrapped text on a white background.
        guiStyle_FeedBack.normal.background = Texture2D.whiteTexture;

        


    }
    /// <summary>
    /// Decides whether to open the popup after a mission. Nothing happens once finished or after 7
    /// counted showings. Missions 6 and 10 each trigger once, tracked by their own persisted flag.
    /// Otherwise, only after at least one earlier showing, a cooldown applies: 2 days while fewer
    /// than 4 showings, then 7 days. Example: count 3, last shown 172800 seconds ago, 2 × 24 × 60 ×
    /// 60 = 172800, so it shows; at count 4 it needs 604800 seconds.
    /// </summary>
    public void canShowRateItAlert(int missionIDx)
    {
        if (nRateItShownCount < nTotRateItAlertCount && nRateItFinished == 0)
        {
            // A repeat of mission 6 or 10 whose flag is already 1 falls through to the cooldown
            // branch below.
            if (missionIDx == 6 && CALVILIO_Preference.getInstance()._Get(PREF_On6thMissionFirstTime, 0) == 0)
            {
                    OnShowEvent();
                CALVILIO_Preference.getInstance()._Set(PREF_On6thMissionFirstTime, 1);
            }
            else if (missionIDx == 10 && CALVILIO_Preference.getInstance()._Get(PREF_On10thMissionFirstTime, 0) == 0)
            {
                    OnShowEvent();
                CALVILIO_Preference.getInstance()._Set(PREF_On10thMissionFirstTime, 1);
            }else if (nRateItShownCount > 0)
            {
                float nDayCnt = 2f;
                if (nRateItShownCount >= 4)
                    nDayCnt = 7f;

                if ((long)(currentTimeInSeconds() - lastRateItShowTime) >= (nDayCnt * 24 * 60 * 60))
                {
                    OnShowEvent();
                }
            }
        }
    }
    /// <summary>
    /// Records a counted showing before opening the popup, saving time and count so the cooldown
    /// and the 7-showing limit hold across sessions.
    /// </summary>
    void OnShowEvent()
    {
        lastRateItShowTime = currentTimeInSeconds();       
        CALVILIO_Preference.getInstance()._Set(PREF_LastShownTime, lastRateItShowTime); //set current time
        nRateItShownCount++;
        CALVILIO_Preference.getInstance()._Set(PREF_ShownCount, nRateItShownCount);

        InitAskRateit();
    }

  
    /// <summary>
    /// Opens the popup without touching the counters or cooldown, but still never after it is
    /// finished.
    /// </summary>
    public void ForceShowRateitAlert()
    {
        if (nRateItFinished == 0)
        {
            InitAskRateit();
        }
    }

    /// <summary>
    /// Resets every piece of popup state to a fresh star picker, including graying all five stars,
    /// because the button objects are reused between showings.
    /// </summary>
    private void InitAskRateit()
    {
        bShowRateItAlert = true;
        nRateAlertWindow = 0;
        bThankFeedBack = false;
        bThankFeedback_Close = false;

        CALVILIO_GameView.pHero.post_Analytics_Popup("RateIt");
        CALVILIO_GameView.pHero.post_Analytics_RateIt("AskRateIt");

        // Restarting the animator makes DrawAskRateit slide the panel in from the start again.
        pAnimator_Ask.resetAllValues();
        btnStar1.changeButtonTexture(starGrayBtn);
        btnStar2.changeButtonTexture(starGrayBtn);
        btnStar3.changeButtonTexture(starGrayBtn);
        btnStar4.changeButtonTexture(starGrayBtn);
        btnStar5.changeButtonTexture(starGrayBtn);

    }

    /// <summary>
    /// True comes from the close button. On the star panel it only starts the slide-out, and only
    /// if the current animation has ended, so a tap during the slide-in is ignored. On other panels
    /// it hides at once. False comes from DrawAskRateit after the slide-out ends. It hides the
    /// popup and, if a 4-star thank-you was shown, marks rating as finished.
    /// </summary>
    public void setCloseButEvents(bool bcloseButton)
    {
        if (bcloseButton == true)
        {
            if (nRateAlertWindow == 0)
            {
                if (pAnimator_Ask.isAnimFinished())
                {
                    pAnimator_Ask.resetAllValues();
                    pAnimator_Ask.setIsReverse(true);
                    // Clearing this stops the 4-star timer in DrawAskRateit from restarting the
                    // slide-out the user already began.
                    bThankFeedback_Close = false;
                }
            }else            
            {
                bShowRateItAlert = false;
                nRateAlertWindow = 3;
            }
        }
        else
        {
            bShowRateItAlert = false;
            nRateAlertWindow = 3;
            if (bThankFeedBack)
            {
                setRateitFinished();
            }
        }
    }

    /// <summary>
    /// Permanently ends the feature: the persisted flag blocks both canShowRateItAlert and
    /// ForceShowRateitAlert.
    /// </summary>
    void setRateitFinished()
    {
        nRateItFinished = 1;
        CALVILIO_Preference.getInstance()._Set(PREF_RateIt_Finished, nRateItFinished);

        nRateAlertWindow = 3;
        bShowRateItAlert = false;
        bThankFeedBack = false;
    }


    #region ButtonClicked AND draw AskRateit

    /// <summary>
    /// Forwards a touch only to the buttons of the panel currently shown, so hidden buttons cannot
    /// be hit.
    /// </summary>
    public void ButtonBounceChecking(float _touchX, float _touchY, TouchPhase _touchPhase)
    {
        switch (nRateAlertWindow)
        {
            case 0:
                {
                    if (!bEnableStars)
                    {
                        btnClose.checkBounce(_touchX, _touchY, _touchPhase);
                        btnStar1.checkBounce(_touchX, _touchY, _touchPhase);
                        btnStar2.checkBounce(_touchX, _touchY, _touchPhase);
                        btnStar3.checkBounce(_touchX, _touchY, _touchPhase);
                        btnStar4.checkBounce(_touchX, _touchY, _touchPhase);
                        btnStar5.checkBounce(_touchX, _touchY, _touchPhase);
                    }
                }
                break;
            case 1://RateNow
                btnClose.checkBounce(_touchX, _touchY, _touchPhase);
                btnRateNow.checkBounce(_touchX, _touchY, _touchPhase);
                break;
            case 2://feedback
                btnClose.checkBounce(_touchX, _touchY, _touchPhase);
                btnSend.checkBounce(_touchX, _touchY, _touchPhase);
                break;
            case 3: break;
        }
    }

    /// <summary>
    /// Star button IDs 3 to 7 map to 1 to 5 stars, and the rest runs in a coroutine so the filled
    /// stars can be seen before the next panel. Rate now and send both finish the feature right
    /// after opening the external app.
    /// </summary>
    public void OnButtonClick(CALVILIO_Button button)
    {
        int commandID = 0;
        switch (button.getID())
        {
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
                {
                    if (button.getID() == 3)
                        commandID = 1;
                    else if (button.getID() == 4)
                        commandID = 2;
                    else if (button.getID() == 5)
                        commandID = 3;
                    else if (button.getID() == 6)
                        commandID = 4;
                    else
                        commandID = 5;

                    Coroutiner.StartCoroutine(timeDelay(commandID));
                }
                break;
            case 1:
                RateitNow(); setRateitFinished();
            break;

            case 2:
                {
                    sendMail();
                    setRateitFinished();
                }
                break;
            case 0:
                setCloseButEvents(true);
                break;
        }
    }

    /// <summary>
    /// Fills the first _clickedStarCnt stars. For 5 stars it waits 1 second, and if pAds.rateITVal
    /// is 0 it goes straight to the store and ends. Otherwise it blocks star input for
    /// starWaitingTime seconds, then branches: 4 shows the thank-you, 5 opens the rate-now panel, 1
    /// to 3 open the feedback form. Example: 5 stars with rateITVal not 0 waits 1 + 1 seconds
    /// before the rate-now panel.
    /// </summary>
    private IEnumerator timeDelay(int _clickedStarCnt)
    {
        if (_clickedStarCnt == 5)
        {
            btnStar1.changeButtonTexture(starBtn);
            btnStar2.changeButtonTexture(starBtn);
            btnStar3.changeButtonTexture(starBtn);
            btnStar4.changeButtonTexture(starBtn);
            btnStar5.changeButtonTexture(starBtn);

            yield return new WaitForSeconds(1);
            if (CALVILIO_GameView.pAds.rateITVal == 0)
            {
                RateitNow();
                setRateitFinished();
                yield break;

            }
        }
        else if (_clickedStarCnt == 4)
        {
            btnStar1.changeButtonTexture(starBtn);
            btnStar2.changeButtonTexture(starBtn);
            btnStar3.changeButtonTexture(starBtn);
            btnStar4.changeButtonTexture(starBtn);

           
           
        }
        else if (_clickedStarCnt == 3)
        {
            btnStar1.changeButtonTexture(starBtn);
            btnStar2.changeButtonTexture(starBtn);
            btnStar3.changeButtonTexture(starBtn);
            
           
        }
        else if (_clickedStarCnt == 2)
        {
            btnStar1.changeButtonTexture(starBtn);
            btnStar2.changeButtonTexture(starBtn);

        }
        else if (_clickedStarCnt == 1)
        {
            btnStar1.changeButtonTexture(starBtn);  
           
        }
        // Star input is blocked only from here, so during the first 1-second wait of the 5-star
        // path touches still reach the star buttons.
        bEnableStars = true;

        yield return new WaitForSeconds(starWaitingTime);

        bEnableStars = false;
        nGivenStarCount = _clickedStarCnt;

        if (_clickedStarCnt == 4)
        {
            bThankFeedBack = true;
            bThankFeedback_Close = true;
            // Start time for the 2-second thank-you countdown checked in DrawAskRateit.
            fThankFeedback_StrtTime = Time.time;

            CALVILIO_GameView.pHero.post_Analytics_RateIt("star_4");
        }
        else if (_clickedStarCnt == 5)
        {
            nRateAlertWindow = 1;
        }
        else
        {
            nRateAlertWindow = 2;
            // A single space starts the mail body, and the placeholder flag is reset so the hint
            // text shows again.
            bodyTxt = " ";
            bDefaultBodytxtEnabled = false;
        }
    }


    /// <summary>
    /// Must run inside an OnGUI pass, because the feedback panel calls GUI.TextArea and GUI.Box,
    /// which Unity only allows there.
    /// </summary>
    public void drawRateItAlert()
    {     

        switch (nRateAlertWindow)
        {
            case 0: 
                     DrawAskRateit(); break;
            case 1:
                      DrawRateNow(); break;
            case 2:
                     DrawfeedbackView(); break;
            case 3: ; break;
        }
    }


    /// <summary>
    /// Draws the star panel at the animated vertical position y, so the panel, close button and
    /// stars all move together. When the reverse animation has finished it hands off to
    /// setCloseButEvents(false) instead of drawing.
    /// </summary>
    public void DrawAskRateit()
    {
        float y = 0f;

        // Slide-in takes 1.5 s. Slide-out starts one panel height above the screen and takes 1.0
        // s. The last two arguments choose the ease curve in CALVILIO_Animator.
        if (!pAnimator_Ask.getIsReverse())
            y = pAnimator_Ask.easeFunctions(0, (CALVILIO_UIcommonFunc.ScaleY(240) - rect_AskRateBg.height * 0.5f), 1.5f, 29);
        else
            y = pAnimator_Ask.easeFunctions(0- rect_AskRateBg.height, (CALVILIO_UIcommonFunc.ScaleY(240) - rect_AskRateBg.height * 0.5f), 1.0f, 28);

        if (pAnimator_Ask.isAnimFinished() && pAnimator_Ask.getIsReverse())
        {
            setCloseButEvents(false);
        }
        else
        {
            CALVILIO_GameView.pCalvilio_Textures.DrawTexture(CALVILIO_Constants._RateitBg, new Rect(rect_AskRateBg.x, y, rect_AskRateBg.width, rect_AskRateBg.height));
            CALVILIO_GameView.pCalvilio_Textures.drawBorder(new Rect(CALVILIO_UIcommonFunc.ScaleX(40), y, CALVILIO_UIcommonFunc.ScaleX(240), CALVILIO_UIcommonFunc.ScaleY(130)), 6f, CALVILIO_GameView.Border_White);

            CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(56), y, CALVILIO_UIcommonFunc.ScaleX(210), CALVILIO_UIcommonFunc.ScaleY(80)), CALVILIO_Constants.RateYourExp, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, true, Color.white, Vector2.one);
            CALVILIO_GameView.pCalvilio_Textures.DrawTexture(CALVILIO_Constants._ScoreMultiplier, new Rect(CALVILIO_UIcommonFunc.ScaleX(30), y - CALVILIO_UIcommonFunc.ScaleY(15), CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(40)));

            btnClose.setDimensions(CALVILIO_UIcommonFunc.ScaleX(255), y - CALVILIO_UIcommonFunc.ScaleY(1), CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleY(25));
            btnClose.Draw_Button();

            // Only y is updated for the stars; their x and size come from the constructor.
            btnStar1.setY((y + CALVILIO_UIcommonFunc.ScaleY(67)));
            btnStar1.Draw_Button();

            btnStar2.setY((y + CALVILIO_UIcommonFunc.ScaleY(67)));
            btnStar2.Draw_Button();

            btnStar3.setY((y + CALVILIO_UIcommonFunc.ScaleY(67)));
            btnStar3.Draw_Button();

            btnStar4.setY((y + CALVILIO_UIcommonFunc.ScaleY(67)));
            btnStar4.Draw_Button();

            btnStar5.setY((y + CALVILIO_UIcommonFunc.ScaleY(67)));
            btnStar5.Draw_Button();

            if (bThankFeedBack)
            {
                CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(60), y + CALVILIO_UIcommonFunc.ScaleY(95), CALVILIO_UIcommonFunc.ScaleX(200), CALVILIO_UIcommonFunc.ScaleY(40)), "Thanks for your feedback", CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, true, Color.white, Vector2.one);

                // After 2 seconds of thank-you text, the slide-out starts once; the flag clear
                // stops it from restarting every frame.
                if (Time.time - fThankFeedback_StrtTime > 2f && bThankFeedback_Close)
                {
                    pAnimator_Ask.resetAllValues();
                    pAnimator_Ask.setIsReverse(true);
                    bThankFeedback_Close = false;
                }
            }
        }

    }
    #endregion

    #region Draw Rate now and feedback

    /// <summary>
    /// Draws the static rate-now panel; btnRateNow keeps its constructor rectangle, and the label
    /// is drawn over that same rectangle.
    /// </summary>
    public void DrawRateNow()
    {
        CALVILIO_GameView.pCalvilio_Textures.DrawTexture(CALVILIO_Constants._RateitBg, rect_RatenowBg);

        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(rect_RatenowBg.x + CALVILIO_UIcommonFunc.ScaleX(30), rect_RatenowBg.y - CALVILIO_UIcommonFunc.ScaleY(75), CALVILIO_UIcommonFunc.ScaleX(200), CALVILIO_UIcommonFunc.ScaleY(200)), CALVILIO_Constants.Like + " " + gameName + "?", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(16), TextAnchor.MiddleCenter, true, Color.yellow, Vector2.one);
        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(rect_RatenowBg.x + CALVILIO_UIcommonFunc.ScaleX(30), rect_RatenowBg.y +CALVILIO_UIcommonFunc.ScaleY(5), CALVILIO_UIcommonFunc.ScaleX(200), CALVILIO_UIcommonFunc.ScaleY(200)), CALVILIO_Constants.ThanksForPlaying + " " + gameName + ",\n" + CALVILIO_Constants.MomentToRateUs + ".\n \n" + CALVILIO_Constants.AppreciateYourReviews + "\n" + CALVILIO_Constants.ImprovingThisGame, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(10), TextAnchor.MiddleCenter, true, Color.white, Vector2.one);

        CALVILIO_GameView.pCalvilio_Textures.drawBorder(rect_RatenowBg, 6f, CALVILIO_GameView.Border_White);
        CALVILIO_GameView.pCalvilio_Textures.DrawTexture(CALVILIO_Constants._ScoreMultiplier, new Rect(rect_RatenowBg.x - CALVILIO_UIcommonFunc.ScaleX( 10), rect_RatenowBg.y - CALVILIO_UIcommonFunc.ScaleY(15), CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(40)));

        btnClose.setDimensions(rect_RatenowBg.x + CALVILIO_UIcommonFunc.ScaleX(235), rect_RatenowBg.y - CALVILIO_UIcommonFunc.ScaleY(1), CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleY(25));
        btnClose.Draw_Button();

        btnRateNow.Draw_Button();

        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(115), CALVILIO_UIcommonFunc.ScaleY(290), CALVILIO_UIcommonFunc.ScaleX(90), CALVILIO_UIcommonFunc.ScaleY(38)), CALVILIO_Constants.RateIt, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_GameView.StringFontSize(CALVILIO_Constants.RateIt.Length), TextAnchor.MiddleCenter, true, Color.white, Vector2.one);
    }


    /// <summary>
    /// Draws the mail form with hard-coded scaled positions. The text area keeps bodyTxt between
    /// frames because its return value is written back each pass.
    /// </summary>
    public void DrawfeedbackView()
    {
        CALVILIO_GameView.pCalvilio_Textures.DrawTexture(CALVILIO_Constants._RateitBg, new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(90), CALVILIO_UIcommonFunc.ScaleX(280), CALVILIO_UIcommonFunc.ScaleY(265)));
        CALVILIO_GameView.pCalvilio_Textures.drawBorder(new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(90), CALVILIO_UIcommonFunc.ScaleX(280), CALVILIO_UIcommonFunc.ScaleY(265)), 6f, CALVILIO_GameView.Border_White);
        CALVILIO_GameView.pCalvilio_Textures.DrawTexture(CALVILIO_Constants._ScoreMultiplier, new Rect(CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(75), CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleX(40)));

        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(100), CALVILIO_UIcommonFunc.ScaleX(280), CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.Send + " " + CALVILIO_Constants.Feedback, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.white, Vector2.one);
        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(125), CALVILIO_UIcommonFunc.ScaleX(100), CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.To, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleLeft, false, Color.white, Vector2.one);
        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(110), CALVILIO_UIcommonFunc.ScaleY(125), CALVILIO_UIcommonFunc.ScaleX(90), CALVILIO_UIcommonFunc.ScaleY(30)), " : " + toSupportMail, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleLeft, false, Color.white, Vector2.one);

        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(145), CALVILIO_UIcommonFunc.ScaleX(100), CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.Subject, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_GameView.StringFontSize(CALVILIO_Constants.Subject.Length), TextAnchor.MiddleLeft, false, Color.white, Vector2.one);
        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(110), CALVILIO_UIcommonFunc.ScaleY(145), CALVILIO_UIcommonFunc.ScaleX(90), CALVILIO_UIcommonFunc.ScaleY(30)), " : " + gameName + " " + CALVILIO_Constants.Feedback, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleLeft, false, Color.white, Vector2.one);
        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(165), CALVILIO_UIcommonFunc.ScaleX(100), CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.Message, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleLeft, false, Color.white, Vector2.one);
        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(110), CALVILIO_UIcommonFunc.ScaleY(165), CALVILIO_UIcommonFunc.ScaleX(90), CALVILIO_UIcommonFunc.ScaleY(30)), " : ", CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleLeft, false, Color.white, Vector2.one);

        // White backdrop slightly larger than rectTxtArea so the text area appears framed.
        drawRect(new Rect(CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(200), CALVILIO_UIcommonFunc.ScaleX(190), CALVILIO_UIcommonFunc.ScaleY(100)), Color.white);
        GUI.SetNextControlName("feedbackBody");
        bodyTxt = GUI.TextArea(rectTxtArea, bodyTxt, guiStyle_FeedBack);

        // Once the text area first gains focus, the placeholder is switched off and stays off
        // until the next low rating resets it.
        if (!bDefaultBodytxtEnabled && GUI.GetNameOfFocusedControl() == "feedbackBody")
        {
            bDefaultBodytxtEnabled = true;
        }
        if (!bDefaultBodytxtEnabled)
        {
            CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(200), CALVILIO_UIcommonFunc.ScaleX(190), CALVILIO_UIcommonFunc.ScaleY(100)),CALVILIO_Constants.ProvideReason ,CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(11), Color.gray, TextAnchor.UpperLeft, true);
        }

        btnClose.setDimensions(CALVILIO_UIcommonFunc.ScaleX(275), CALVILIO_UIcommonFunc.ScaleY(89), CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleX(25));
        btnClose.Draw_Button();

        btnSend.setDimensions(CALVILIO_UIcommonFunc.ScaleX(120), CALVILIO_UIcommonFunc.ScaleY(310), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(32));
        btnSend.Draw_Button();
        CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(120), CALVILIO_UIcommonFunc.ScaleY(310), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(32)), CALVILIO_Constants.Send, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_GameView.StringFontSize(CALVILIO_Constants.Send.Length), TextAnchor.MiddleCenter, false, Color.white, Vector2.one);
    }


    /// <summary>
    /// Fills a rectangle with a solid color. It reuses one lazily created 1x1 texture and style,
    /// recolouring the pixel and calling Apply on each call so the new color reaches the GPU before
    /// drawing.
    /// </summary>
    public void drawRect(Rect _position, Color _color)
    {
        if (rectBgTexture == null)
        {
            rectBgTexture = new Texture2D(1, 1);
        }

        if (guiStyle == null)
        {
            guiStyle = new GUIStyle();
        }

        rectBgTexture.SetPixel(0, 0, _color);
        rectBgTexture.Apply();

        guiStyle.normal.background = rectBgTexture;
        GUI.Box(_position, GUIContent.none, guiStyle);
    }


    public void RateitNow()
    {
        CALVILIO_GameView.pHero.bCanShowAdOnForeGround = false;

        Application.OpenURL("market://details?id=" + androidRateAppID);
        CALVILIO_GameView.pHero.post_Analytics_RateIt("PlayStore");
}

    /// <summary>
    /// Builds a mailto link to the support address. Subject example: subjTxt plus "2" plus " Stars"
    /// gives "&lt;gameName&gt; feedback 2 Stars". EscapeURL turns spaces into '+', which mail
    /// clients would keep literally, so each '+' is swapped for %20.
    /// </summary>
    void sendMail()
    {
        CALVILIO_GameView.pHero.bCanShowAdOnForeGround = false;

        string email = WWW.EscapeURL(toSupportMail);
        string subject = WWW.EscapeURL(subjTxt + nGivenStarCount.ToString() + " Stars").Replace("+", "%20");
        string body = WWW.EscapeURL(bodyTxt).Replace("+", "%20");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
        CALVILIO_GameView.pHero.post_Analytics_RateIt("FeedBackMail");

    }   
    #endregion
}
