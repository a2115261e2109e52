/*
 * Draws the toast banner and the chase and mission game-over leaderboard panels using Unity's
 * immediate-mode GUI, whose calls are valid only during OnGUI. Each panel draws its background,
 * then a title bar and icon/label pairs that depend on the active tab index, then a score window.
 * The window's content follows a display-state field: 0 shows Loading, 1 NoInternet, 2 the list
 * drawer and 3 ConnectionFailed. The loading state times out into 3 using fLoadingStrtTime and
 * fLoadingTotTime, which both panels read. States 1 and 3 also show But_GetScoreRetry,
 * repositioned by whichever panel draws it.
 */
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    /// <summary>
    /// Toast timeline: fully opaque until more than 2 seconds after fToast_StartTime, then an eased
    /// fade driven by fToastAlpha_StartTime. When the fade ends, bToast and bToast_Alpha are both
    /// cleared.
    /// </summary>
    void draw_ToastMessage()
    {
        float a = 1.0f;
        // The fade clock advances by Time.deltaTime on each call rather than reading Time.time, so
        // the fade's length depends on how many calls happen per frame. Once the clock passes 1,
        // both flags reset.
        if (bToast_Alpha == true)
        {
            a = CALVILIO_EaseFunction.Linear_ease(fToastAlpha_StartTime,1f,0.1f,1f);
            fToastAlpha_StartTime += Time.deltaTime;
            if(fToastAlpha_StartTime > 1)
            {
                bToast = false;
                bToast_Alpha = false;
            }
        }
        else
        {
            if (Time.time - fToast_StartTime > 2 && bToast_Alpha == false)
            {
                // Zeroing the clock here makes the fade count from the moment the 2 second hold
                // ends.
                fToastAlpha_StartTime = 0;
                bToast_Alpha = true;
            }
        }
        // GUI.color affects every later GUI draw, so it is saved, its alpha replaced for the
        // background and text, and restored at the end.
        Color aColor = GUI.color;
        GUI.color = new Color(aColor.r, aColor.g, aColor.b, a);
        GUI.DrawTexture(rect_Toast, rect_Black);
        // Font size is recomputed each call from the toast rect and pToastText, so it follows the
        // current message, and the result is truncated to int.
        pCalvilio_Lable.DrawLable(rect_Toast,pToastText,CALVILIO_Constants.Font_Nunito_Bold,(int)CalculateFontSize(rect_Toast,0.6f,pToastText,(int)CALVILIO_UIcommonFunc.ScaleX(10),(int)CALVILIO_UIcommonFunc.ScaleX(20),0.06f),TextAnchor.MiddleCenter, false, Color.white, 1f,Color.black,Vector2.one,Color.black);

        GUI.color = aColor;
    }

    /// <summary>
    /// Chase game-over panel, with the tab chosen by nGameoverScrollType. In each branch the
    /// matching tab's icon is 22x22 and its label uses the full size. The other two tabs get 17x17
    /// icons, and their Friends or Topchase labels are ScaleX(2) smaller. The Caught label uses
    /// CalculateFontSize with 0.9 and ScaleX(12), or 0.8 and ScaleX(13) when tab 2 is active.
    /// </summary>
    void draw_ChaseGameOverScreen()
	{
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._EndlessRun_GameOver_TabBG,ScrollViewRectImg_GameoverScreen,false);
		// Tab 0's title bar is Mirror_BustedTab drawn directly with GUI.DrawTexture, while tabs 1
		// and 2 draw constant textures through pCalvilio_Textures. Any other value draws no title
		// bar or icons.
		if(nGameoverScrollType == 0)
		{
            GUI.DrawTexture(rect_GameoverScrollTitleBar, Mirror_BustedTab);
            // Each icon rect comes from adj_drawrect given the button-relative label rect, a
            // smaller icon rect and 0. Offsets differ per tab, so moving one element means editing
            // the matching line in every branch.
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(new Rect(But_FbScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(15), But_FbScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(2), But_FbScroll.getWidth(),But_FbScroll.getHeight()), new Rect(But_FbScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(11f), But_FbScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(9f), CALVILIO_UIcommonFunc.ScaleX(22f), CALVILIO_UIcommonFunc.ScaleY(22f)), 0),true);
            pCalvilio_Lable.DrawLable(new Rect(But_FbScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(15), But_FbScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(2), But_FbScroll.getWidth(), But_FbScroll.getHeight()), CALVILIO_Constants.Friends, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.Friends.Length), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2, 2), Color.black);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._TopchaseIcon, adj_drawrect(new Rect(But_TopchaseScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(10), But_TopchaseScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(3), But_TopchaseScroll.getWidth(), But_TopchaseScroll.getHeight()), new Rect(But_TopchaseScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(10f), But_TopchaseScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(13f), CALVILIO_UIcommonFunc.ScaleX(17f), CALVILIO_UIcommonFunc.ScaleY(17f)), 0), true);
			pCalvilio_Lable.DrawLable(new Rect(But_TopchaseScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(10), But_TopchaseScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(3), But_TopchaseScroll.getWidth(), But_TopchaseScroll.getHeight()), CALVILIO_Constants.Topchase, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize(CALVILIO_Constants.Topchase.Length)-CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2, 2), Color.black);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BustedIcon, adj_drawrect(new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(10), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_BustedScroll.getWidth(), But_BustedScroll.getHeight()), new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(14f), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(13f), CALVILIO_UIcommonFunc.ScaleX(17f), CALVILIO_UIcommonFunc.ScaleY(17f)), 0), true);
            pCalvilio_Lable.DrawLable(new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(26), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_BustedScroll.getWidth()-CALVILIO_UIcommonFunc.ScaleX(27), But_BustedScroll.getHeight()), CALVILIO_Constants.Caught, CALVILIO_Constants.Font_alpha_echo,(int)CalculateFontSize(new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(26), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(1), But_BustedScroll.getWidth() - CALVILIO_UIcommonFunc.ScaleX(27), But_BustedScroll.getHeight()),0.9f, CALVILIO_Constants.Caught, (int)CALVILIO_UIcommonFunc.ScaleX(3),(int)CALVILIO_UIcommonFunc.ScaleX(12),0.06f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2, 2), Color.black);
		}
		else if(nGameoverScrollType == 1)
		{
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._EndlessRun_GameOver_TopChaseTab, rect_GameoverScrollTitleBar,false);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(new Rect(But_FbScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(11), But_FbScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_FbScroll.getWidth(),But_FbScroll.getHeight()), new Rect(But_FbScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(15f), But_FbScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(13f), CALVILIO_UIcommonFunc.ScaleX(17f), CALVILIO_UIcommonFunc.ScaleY(17f)), 0),true);
			pCalvilio_Lable.DrawLable(new Rect(But_FbScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(11), But_FbScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_FbScroll.getWidth(), But_FbScroll.getHeight()), CALVILIO_Constants.Friends, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize(CALVILIO_Constants.Friends.Length)- CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2, 2), Color.black);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._TopchaseIcon, adj_drawrect(new Rect(But_TopchaseScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(9), But_TopchaseScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(3), But_TopchaseScroll.getWidth(), But_TopchaseScroll.getHeight()), new Rect(But_TopchaseScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(1f), But_TopchaseScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(11f), CALVILIO_UIcommonFunc.ScaleX(22f), CALVILIO_UIcommonFunc.ScaleY(22f)), 0), true);
			pCalvilio_Lable.DrawLable(new Rect(But_TopchaseScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(15), But_TopchaseScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(3), But_TopchaseScroll.getWidth()-CALVILIO_UIcommonFunc.ScaleX(24), But_TopchaseScroll.getHeight()), CALVILIO_Constants.Topchase, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.Topchase.Length), TextAnchor.MiddleCenter, true, Color.white, new Vector2(2, 2), Color.black);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BustedIcon, adj_drawrect(new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(10), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_BustedScroll.getWidth(), But_BustedScroll.getHeight()), new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(14f), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(13f), CALVILIO_UIcommonFunc.ScaleX(17f), CALVILIO_UIcommonFunc.ScaleY(17f)), 0), true);
            pCalvilio_Lable.DrawLable(new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(26), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_BustedScroll.getWidth() - CALVILIO_UIcommonFunc.ScaleX(27), But_BustedScroll.getHeight()), CALVILIO_Constants.Caught, CALVILIO_Constants.Font_alpha_echo, (int)CalculateFontSize(new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(26), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(1), But_BustedScroll.getWidth() - CALVILIO_UIcommonFunc.ScaleX(27), But_BustedScroll.getHeight()), 0.9f, CALVILIO_Constants.Caught, (int)CALVILIO_UIcommonFunc.ScaleX(3), (int)CALVILIO_UIcommonFunc.ScaleX(12), 0.06f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2, 2), Color.black);
		}
		else if(nGameoverScrollType == 2)
		{
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._EndlessRun_GameOver_BustedTab, rect_GameoverScrollTitleBar,false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(new Rect(But_FbScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(11), But_FbScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_FbScroll.getWidth(), But_FbScroll.getHeight()), new Rect(But_FbScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(15f), But_FbScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(13f), CALVILIO_UIcommonFunc.ScaleX(17f), CALVILIO_UIcommonFunc.ScaleY(17f)), 0), true);
            pCalvilio_Lable.DrawLable(new Rect(But_FbScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(11), But_FbScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_FbScroll.getWidth(), But_FbScroll.getHeight()), CALVILIO_Constants.Friends, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize(CALVILIO_Constants.Friends.Length) - CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2, 2), Color.black);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._TopchaseIcon, adj_drawrect(new Rect(But_TopchaseScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(10), But_TopchaseScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(3), But_TopchaseScroll.getWidth(), But_TopchaseScroll.getHeight()), new Rect(But_TopchaseScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(10f), But_TopchaseScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(13f), CALVILIO_UIcommonFunc.ScaleX(17f), CALVILIO_UIcommonFunc.ScaleY(17f)), 0), true);
            pCalvilio_Lable.DrawLable(new Rect(But_TopchaseScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(10), But_TopchaseScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(3), But_TopchaseScroll.getWidth(), But_TopchaseScroll.getHeight()), CALVILIO_Constants.Topchase, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize(CALVILIO_Constants.Topchase.Length) - CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2, 2), Color.black);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BustedIcon, adj_drawrect(new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(8), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(1), But_BustedScroll.getWidth(), But_BustedScroll.getHeight()), new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(6f), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(8f), CALVILIO_UIcommonFunc.ScaleX(22f), CALVILIO_UIcommonFunc.ScaleY(22f)), 0), true);
            pCalvilio_Lable.DrawLable(new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(26), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(1), But_BustedScroll.getWidth() - CALVILIO_UIcommonFunc.ScaleX(27), But_BustedScroll.getHeight()), CALVILIO_Constants.Caught, CALVILIO_Constants.Font_alpha_echo, (int)CalculateFontSize(new Rect(But_BustedScroll.getX() + CALVILIO_UIcommonFunc.ScaleX(26), But_BustedScroll.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_BustedScroll.getWidth() - CALVILIO_UIcommonFunc.ScaleX(27), But_BustedScroll.getHeight()), 0.8f, CALVILIO_Constants.Caught, (int)CALVILIO_UIcommonFunc.ScaleX(3), (int)(CALVILIO_UIcommonFunc.ScaleX(13)), 0.06f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2, 2), Color.black);
		}

		// Score window: width is LEADERBOARD_UPDATE_INTERVAL scaled, height is 60, and it sits 40
		// below the title bar top. State 0 moves it further down.
		float nGetScorewinwt = CALVILIO_UIcommonFunc.ScaleX(LEADERBOARD_UPDATE_INTERVAL);
		float nGetScorewinht = CALVILIO_UIcommonFunc.ScaleY(60);
		float nGetScorewinypos = rect_GameoverScrollTitleBar.y + CALVILIO_UIcommonFunc.ScaleY(40);
		// Subtracting half the width centres the window on unscaled x 160. With a scaled width of
		// 200, it starts at ScaleX(160) - 100.
		float nGetScorewinxpos = CALVILIO_UIcommonFunc.ScaleX(160) - nGetScorewinwt * 0.5f;

        Rect nGetScoreWin = new Rect(nGetScorewinxpos, nGetScorewinypos, nGetScorewinwt, nGetScorewinht);

        // Tab 2 always goes to the list drawer whatever the state, so that tab never shows loading
        // text, never runs the timeout check and never shows the retry button.
        if(nLeaderBoard_Chase_DispState == 2 || nGameoverScrollType == 2)
        {
            Alt_gameOverScrollDataSel();
        }
		else if(nLeaderBoard_Chase_DispState == 1 )
		{
			// Only this state sizes its text by length, through PurchaseScreen_fontSize; the other
			// states use fixed sizes. The chase high score is drawn beneath it.
			pCalvilio_Lable.DrawLable(nGetScoreWin,CALVILIO_Constants.NoInternet,CALVILIO_Constants.Font_Nunito_Bold, (int)PurchaseScreen_fontSize(CALVILIO_Constants.NoInternet.Length),TextAnchor.MiddleCenter , false, Color.yellow, 1f, Color.black, Vector2.zero , Color.black);
            draw_GameOverHighScore();
        }
        else if (nLeaderBoard_Chase_DispState == 3)
            {
			pCalvilio_Lable.DrawLable(nGetScoreWin,CALVILIO_Constants.ConnectionFailed,CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(17),TextAnchor.MiddleCenter , false, Color.yellow, 1f, Color.black, Vector2.zero , Color.black);
            draw_GameOverHighScore();
        }
		else if(nLeaderBoard_Chase_DispState == 0)
		{
			// The loading text moves to the middle of the panel. With the title bar at y 100 and
			// 40 high, a panel 200 high and a window 60 high, y = 100 + 20 + 100 - 30 = 190.
			nGetScoreWin.y = rect_GameoverScrollTitleBar.y + rect_GameoverScrollTitleBar.height*0.5f + ScrollViewRectImg_GameoverScreen.height*0.5f - nGetScorewinht*0.5f;
			pCalvilio_Lable.DrawLable(nGetScoreWin,CALVILIO_Constants.Loading,CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(20),TextAnchor.MiddleCenter , false, Color.yellow, 1f, Color.black, Vector2.zero , Color.black);
			// This is the only exit from loading shown here. Once more than fLoadingTotTime
			// seconds pass since fLoadingStrtTime, the state becomes 3, so the next draw shows
			// ConnectionFailed and the retry button.
			if(Time.time - fLoadingStrtTime > fLoadingTotTime)
            {
				nLeaderBoard_Chase_DispState = 3;
			}
		}

        if (nGameoverScrollType != 2)
        {
            if (nLeaderBoard_Chase_DispState == 1 || nLeaderBoard_Chase_DispState == 3)
            {
                // Y is set on every draw because the mission panel places the same button 50 below
                // its window instead of 70.
                But_GetScoreRetry.setY(nGetScoreWin.y + CALVILIO_UIcommonFunc.ScaleY(70));
                But_GetScoreRetry.Draw_Button();
                pCalvilio_Lable.DrawLable(But_GetScoreRetry.getCurrentDimension(), CALVILIO_Constants.Retry, CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize(CALVILIO_Constants.Retry.Length), TextAnchor.MiddleCenter, false, Color.white, Vector2.one*2, Color.black);
            }
        }
    }

    /// <summary>
    /// Yellow HighScore caption above pHero.nHigh_Score_Chase, both 60 wide at x 130, so both are
    /// centred on x 160 like the score window.
    /// </summary>
    private void draw_GameOverHighScore()
    {
        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(130), CALVILIO_UIcommonFunc.ScaleY(155), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(20.0f)), CALVILIO_Constants.HighScore, CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, false, Color.yellow, 1.0f, Color.black, new Vector2(0, 0), Color.black, 0,new Vector2(0,0));
        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(130), CALVILIO_UIcommonFunc.ScaleY(170), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(20.0f)), pHero.nHigh_Score_Chase.ToString(), CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleCenter, false, Color.white, 1.0f, Color.black, new Vector2(0, 0), Color.black, 0,new Vector2(0,0));
    }

    /// <summary>
    /// Mission game-over panel with two tabs selected by nMC_ScrollType. Its score window is
    /// centred vertically in every state, not only while loading.
    /// </summary>
    void draw_MissionGameOverScreen()
	{
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._EndlessRun_GameOver_TabBG,ScrollViewRectImg_GameoverScreen,false);
		// Tab 0 enlarges the Friends icon and shrinks the World label, while tab 1 swaps this and
		// enlarges the globe. Icons are drawn after their labels here, so they paint over them
		// where the rects overlap.
		if(nMC_ScrollType == 0)
		{
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._MissionGameOverTab, rect_GameoverScrollTitleBar, false);
            pCalvilio_Lable.DrawLable(new Rect(But_MC_FB_Global.getX() + CALVILIO_UIcommonFunc.ScaleX(3), But_MC_FB_Global.getY() + CALVILIO_UIcommonFunc.ScaleY(3), But_MC_FB_Global.getWidth(), But_MC_FB_Global.getHeight()), CALVILIO_Constants.World, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize(CALVILIO_Constants.World.Length)-CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
			pCalvilio_Lable.DrawLable(new Rect(But_MC_FB_Friends.getX() + CALVILIO_UIcommonFunc.ScaleX(26), But_MC_FB_Friends.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_MC_FB_Friends.getWidth(), But_MC_FB_Friends.getHeight()), CALVILIO_Constants.Friends, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.Friends.Length), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
			// Icon heights use ScaleX like their widths, so these icon rects are square in screen
			// pixels on any aspect ratio, unlike the chase panel's ScaleY heights.
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(new Rect(But_MC_FB_Friends.getX() + CALVILIO_UIcommonFunc.ScaleX(26), But_MC_FB_Friends.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_MC_FB_Friends.getWidth(), But_MC_FB_Friends.getHeight()), new Rect(But_MC_FB_Friends.getX() + CALVILIO_UIcommonFunc.ScaleX(41f), But_MC_FB_Friends.getY() + CALVILIO_UIcommonFunc.ScaleY(8f), CALVILIO_UIcommonFunc.ScaleX(22f), CALVILIO_UIcommonFunc.ScaleX(22f)), 0),false);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GlobeIcon, adj_drawrect(new Rect(But_MC_FB_Global.getX() + CALVILIO_UIcommonFunc.ScaleX(3), But_MC_FB_Global.getY() + CALVILIO_UIcommonFunc.ScaleY(3), But_MC_FB_Global.getWidth(),But_MC_FB_Global.getHeight()), new Rect(But_MC_FB_Global.getX() + CALVILIO_UIcommonFunc.ScaleX(38f), But_MC_FB_Global.getY() + CALVILIO_UIcommonFunc.ScaleY(10f), CALVILIO_UIcommonFunc.ScaleX(17f), CALVILIO_UIcommonFunc.ScaleX(17f)), 0),false);
		}
		else if(nMC_ScrollType == 1)
		{
            // The mirrored title bar sits one scaled pixel lower than tab 0's bar.
            GUI.DrawTexture(new Rect(rect_GameoverScrollTitleBar.x, rect_GameoverScrollTitleBar.y + CALVILIO_UIcommonFunc.ScaleY(1), rect_GameoverScrollTitleBar.width, rect_GameoverScrollTitleBar.height), Mirror_MC_FBtab);
            pCalvilio_Lable.DrawLable(new Rect(But_MC_FB_Global.getX() + CALVILIO_UIcommonFunc.ScaleX(6), But_MC_FB_Global.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_MC_FB_Global.getWidth(), But_MC_FB_Global.getHeight()), CALVILIO_Constants.World, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize(CALVILIO_Constants.World.Length), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
			pCalvilio_Lable.DrawLable(new Rect(But_MC_FB_Friends.getX() + CALVILIO_UIcommonFunc.ScaleX(11), But_MC_FB_Friends.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_MC_FB_Friends.getWidth(), But_MC_FB_Friends.getHeight()), CALVILIO_Constants.Friends, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize(CALVILIO_Constants.Friends.Length)-CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(new Rect(But_MC_FB_Friends.getX() + CALVILIO_UIcommonFunc.ScaleX(11), But_MC_FB_Friends.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_MC_FB_Friends.getWidth(), But_MC_FB_Friends.getHeight()), new Rect(But_MC_FB_Friends.getX() + CALVILIO_UIcommonFunc.ScaleX(39f), But_MC_FB_Friends.getY() + CALVILIO_UIcommonFunc.ScaleY(11f), CALVILIO_UIcommonFunc.ScaleX(17f), CALVILIO_UIcommonFunc.ScaleX(17f)), 0),false);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GlobeIcon, adj_drawrect(new Rect(But_MC_FB_Global.getX() + CALVILIO_UIcommonFunc.ScaleX(6), But_MC_FB_Global.getY() + CALVILIO_UIcommonFunc.ScaleY(4), But_MC_FB_Global.getWidth(),But_MC_FB_Global.getHeight()), new Rect(But_MC_FB_Global.getX() + CALVILIO_UIcommonFunc.ScaleX(30f), But_MC_FB_Global.getY() + CALVILIO_UIcommonFunc.ScaleY(8f), CALVILIO_UIcommonFunc.ScaleX(22f), CALVILIO_UIcommonFunc.ScaleX(22f)), 0),false);
		}

		float nGetScorewinwt = CALVILIO_UIcommonFunc.ScaleX(LEADERBOARD_UPDATE_INTERVAL);
		float nGetScorewinht = CALVILIO_UIcommonFunc.ScaleY(60);
		// Same width and horizontal centring as the chase window, but y is always the centred
		// position the chase panel uses only for loading.
		float nGetScorewinypos = rect_GameoverScrollTitleBar.y + rect_GameoverScrollTitleBar.height*0.5f + ScrollViewRectImg_GameoverScreen.height*0.5f - nGetScorewinht*0.5f;
		float nGetScorewinxpos = CALVILIO_UIcommonFunc.ScaleX(160) - nGetScorewinwt * 0.5f;

		Rect nGetScoreWin = new Rect(nGetScorewinxpos,nGetScorewinypos,nGetScorewinwt,nGetScorewinht);

		// States match the chase panel, but failures show no high score, and the no-internet text
		// uses a fixed size 18.
		if(nLeaderBoard_Mission_DispState == 1)
		{
			pCalvilio_Lable.DrawLable(nGetScoreWin,CALVILIO_Constants.NoInternet,CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(18),TextAnchor.MiddleCenter , false, Color.yellow, 1f, Color.black, Vector2.zero , Color.black);
		}
		else if(nLeaderBoard_Mission_DispState == 3)
		{
			pCalvilio_Lable.DrawLable(nGetScoreWin,CALVILIO_Constants.ConnectionFailed,CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(17),TextAnchor.MiddleCenter , false, Color.yellow, 1f, Color.black, Vector2.zero , Color.black);
		}
		else if(nLeaderBoard_Mission_DispState == 0)
		{
			pCalvilio_Lable.DrawLable(nGetScoreWin,CALVILIO_Constants.Loading,CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(17),TextAnchor.MiddleCenter , false, Color.yellow, 1f, Color.black, Vector2.zero , Color.black);
			// Same timeout into state 3, reading the same fLoadingStrtTime and fLoadingTotTime as
			// the chase panel.
			if(Time.time - fLoadingStrtTime > fLoadingTotTime)
			{
				nLeaderBoard_Mission_DispState = 3;
			}
		}
		else if(nLeaderBoard_Mission_DispState == 2)
		{
			Alt_missionCompletedScrollDataSel();
		}

		// The TotalScore caption and pHero.nTotScore_Mission are drawn at the lower left in every
		// state, after the window contents.
		pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(12), CALVILIO_UIcommonFunc.ScaleY(295), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(40)), CALVILIO_Constants.TotalScore, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(10), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(2, 2), Color.black, -10,new Vector2(0,0));
		pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(12), CALVILIO_UIcommonFunc.ScaleY(310), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(40)), pHero.nTotScore_Mission.ToString(), CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(16), TextAnchor.MiddleCenter, false, Color.yellow, 0, Color.black, new Vector2(2, 2), Color.black, -10,new Vector2(0,0));

		// Retry sits 50 below the window top here, versus 70 on the chase panel.
		if(nLeaderBoard_Mission_DispState == 1 || nLeaderBoard_Mission_DispState == 3)
		{
			But_GetScoreRetry.setY(nGetScoreWin.y + CALVILIO_UIcommonFunc.ScaleY(50));
			But_GetScoreRetry.Draw_Button();
			pCalvilio_Lable.DrawLable(But_GetScoreRetry.getCurrentDimension(), CALVILIO_Constants.Retry, CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize(CALVILIO_Constants.Retry.Length), TextAnchor.MiddleCenter, false, Color.white, Vector2.one*2, Color.black);
		}

    }
}
