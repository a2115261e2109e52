/*
 * Draws three overlays for the game view and toggles the lucky wheel: a leaderboard popup with
 * Chase and Mission tabs and Friends and World sub-tabs, a game-update alert that slides in and
 * out, and the camera and terrain swap for the wheel. draw_Leaderboard_FBAlert rebuilds the whole
 * popup on every call, as Unity's immediate-mode GUI requires. bFB_MsnEnablebtnClick chooses the
 * Mission or Chase layout, bFBLBglobal chooses the sub-tab, and a per-mode display-state integer
 * picks what fills the content box; the loading state times out into state 3 through
 * fLoadingStrtTime and fLoadingTotTime. The update alert runs in order: start_GameUpdateAlert,
 * then draw_GameUpdateAlert on each frame, then the close handler starts the reverse pass, and the
 * draw method clears bGameUpdateAlert when that pass ends.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

public partial class CALVILIO_GameView : MonoBehaviour,ButtonClickListner,CALVILIO_GestureDetector 
{
	/// <summary>
	/// Layers are painted in call order, so the grey overlay goes first and each later texture or
	/// label sits on top of the earlier ones. The two large branches below are near mirror images:
	/// the Mission branch runs when bFB_MsnEnablebtnClick is true and the Chase branch runs
	/// otherwise. Each branch has its own state variable and data-drawing call.
	/// </summary>
	void draw_Leaderboard_FBAlert()
	{
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0, 0, Screen.width, Screen.height), false);
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Leaderboard_FB_Alert, new Rect(CALVILIO_UIcommonFunc.ScaleX(10),CALVILIO_UIcommonFunc.ScaleY(55),CALVILIO_UIcommonFunc.ScaleX(300),CALVILIO_UIcommonFunc.ScaleY(370)),false);
		// This call uses the overload that takes -20 and a (0.5, 0.5) vector in place of the
		// trailing bool passed by the other DrawTexture calls.
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._leaderBoard, new Rect(CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(45),CALVILIO_UIcommonFunc.ScaleX(55),CALVILIO_UIcommonFunc.ScaleY(60)),-20,new Vector2(0.5f,0.5f));
		// The title rectangle is built twice, once to place the label and once for
		// CalculateFontSize, so the font is sized for the same box it is drawn in.
		pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(60),CALVILIO_UIcommonFunc.ScaleY(75),CALVILIO_UIcommonFunc.ScaleX(220),CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.Leaderboard, CALVILIO_Constants.Font_alpha_echo,CalculateFontSize(new Rect(CALVILIO_UIcommonFunc.ScaleX(60),CALVILIO_UIcommonFunc.ScaleY(75),CALVILIO_UIcommonFunc.ScaleX(220),CALVILIO_UIcommonFunc.ScaleY(30)),0.6f,CALVILIO_Constants.Leaderboard,0,(int)(CALVILIO_UIcommonFunc.ScaleX(30)),0.02f), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
		// These three buttons are drawn in both layouts. This method only draws them and does not
		// react to their clicks.
		But_FBLB_Alertclose.Draw();	
		But_FBLB_AlertChase.Draw();
		But_FBLB_AlertMission.Draw();
		// Builds a 180 by 60 box centred on reference point (160, 277.5). x is ScaleX(160) minus
		// half of ScaleX(180), and y is ScaleY(170) + ScaleY(107.5) minus half of ScaleY(60). Both
		// branches put their status text in this box, and the Retry button is placed from its top.
		float leaderboardX = CALVILIO_UIcommonFunc.ScaleX(160)-CALVILIO_UIcommonFunc.ScaleX(180)*0.5f; 
		float leaderboardY =  CALVILIO_UIcommonFunc.ScaleY(170) +CALVILIO_UIcommonFunc.ScaleY(107.5f)-(CALVILIO_UIcommonFunc.ScaleY(60) )*0.5f; 
		float leaderboardWidth = CALVILIO_UIcommonFunc.ScaleX(180);
		float leaderboardHeight = CALVILIO_UIcommonFunc.ScaleY(60);
		Rect leaderboard = new Rect(leaderboardX,leaderboardY,leaderboardWidth,leaderboardHeight);
		// In this layout the right-hand tab rectangle is the larger one (140 by 40) and the left
		// is 110 by 35. The else branch swaps those sizes.
		if(bFB_MsnEnablebtnClick)
		{
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BtnEnable_MC_LB, new Rect(CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(110),CALVILIO_UIcommonFunc.ScaleY(35)),false);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BtnDisable_MC_LB, new Rect(CALVILIO_UIcommonFunc.ScaleX(150),CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(140),CALVILIO_UIcommonFunc.ScaleY(40)),false);
			But_FBLB_Friends.Draw();
			But_FBLB_Global.Draw();
			// The font follows the Chase button's scale: the base size is multiplied by the
			// current width over the stored width, then truncated. For example, a button at 1.1
			// times its width gives fontSize_HS_Chase_Mission * 1.1, rounded down.
			pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(110),CALVILIO_UIcommonFunc.ScaleY(35)), CALVILIO_Constants.HomeScreen_ChaseLableName, CALVILIO_Constants.Font_TitanOne,(int)(fontSize_HS_Chase_Mission*But_FBLB_AlertChase.getCurrentDimension().width/But_FBLB_AlertChase.getWidth()), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
			pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(150),CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(140),CALVILIO_UIcommonFunc.ScaleY(35)), CALVILIO_Constants.HomeScreen_MissionLableName, CALVILIO_Constants.Font_TitanOne,(int)(fontSize_HS_Chase_Mission*But_FBLB_AlertMission.getCurrentDimension().width/But_FBLB_AlertMission.getWidth()), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
			// The Mission layout uses the _grn variant of the tab background. The Chase layout
			// uses _MC_FbLB_Tab_Bg.
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._MC_FbLB_Tab_Bg_grn, new Rect(CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(190), CALVILIO_UIcommonFunc.ScaleX(260), CALVILIO_UIcommonFunc.ScaleY(215)),false);
			// bFBLBglobal picks the World sub-tab strip. In each sub-tab case the selected label
			// keeps the full StringFontSize and the other is 2 scaled units smaller, and the
			// selected side's icon is 22 units against 17 for the other.
			if(bFBLBglobal)
			{
				// The world view draws Mirror_Msn_FB with GUI.DrawTexture directly and not through
				// pCalvilio_Textures. The other tab-strip textures go through the wrapper.
				GUI.DrawTexture( new Rect(CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(150),CALVILIO_UIcommonFunc.ScaleX(260),CALVILIO_UIcommonFunc.ScaleY(50)),Mirror_Msn_FB);
				// The label rectangle is offset from the Friends button (x+7, y-4), and the same
				// rectangle is passed to adj_drawrect for the icon below. The two offsets must
				// change together, or the icon and label drift apart.
				pCalvilio_Lable.DrawLable(new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(7),But_FBLB_Friends.getY()-CALVILIO_UIcommonFunc.ScaleY(4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()), CALVILIO_Constants.Friends, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize((int)CALVILIO_Constants.Friends.Length)-CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
				pCalvilio_Lable.DrawLable(new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(5),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(-2),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()), CALVILIO_Constants.World, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize((int)CALVILIO_Constants.World.Length), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);

				// The icon size uses ScaleX for both width and height, which keeps the icon square
				// on any screen aspect.
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(7),But_FBLB_Friends.getY()-CALVILIO_UIcommonFunc.ScaleY(4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()),new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(19),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(13),CALVILIO_UIcommonFunc.ScaleX(17),CALVILIO_UIcommonFunc.ScaleX(17))), false);
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GlobeIcon, adj_drawrect(new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(5),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(-2),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()),new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(12),But_FBLB_Global.getY()+CALVILIO_UIcommonFunc.ScaleY(12),CALVILIO_UIcommonFunc.ScaleX(22),CALVILIO_UIcommonFunc.ScaleX(22))), false);
			}
			else
			{
				// The Friends case draws the tab strip through the texture wrapper and uses wider
				// label offsets (16 and 10) than the World case (7 and 5).
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Msn_Fb_FriendsTab, new Rect(CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(150),CALVILIO_UIcommonFunc.ScaleX(260),CALVILIO_UIcommonFunc.ScaleY(50)),false);
				pCalvilio_Lable.DrawLable(new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(16),But_FBLB_Friends.getY()-CALVILIO_UIcommonFunc.ScaleY(4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()), CALVILIO_Constants.Friends, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize((int)CALVILIO_Constants.Friends.Length), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
				pCalvilio_Lable.DrawLable(new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(10),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(-4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()), CALVILIO_Constants.World, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize((int)CALVILIO_Constants.World.Length)-CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(16),But_FBLB_Friends.getY()-CALVILIO_UIcommonFunc.ScaleY(4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()),new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(19),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(12.5f),CALVILIO_UIcommonFunc.ScaleX(22),CALVILIO_UIcommonFunc.ScaleX(22))), false);
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GlobeIcon, adj_drawrect(new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(10),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(-4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()),new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(29),But_FBLB_Global.getY()+CALVILIO_UIcommonFunc.ScaleY(13),CALVILIO_UIcommonFunc.ScaleX(17),CALVILIO_UIcommonFunc.ScaleX(17))), false);
			}
			// The display state selects the content: 1 shows NoInternet, 3 shows ConnectionFailed,
			// 0 shows Loading, and 2 hands drawing to Alt_GFBleaderBoardData. Any other value
			// leaves the box empty.
			if(nLeaderBoard_Mission_DispState == 1)
			{
				pCalvilio_Lable.DrawLable(leaderboard, CALVILIO_Constants.NoInternet, CALVILIO_Constants.Font_Nunito_Bold,(int)PurchaseScreen_fontSize((int)CALVILIO_Constants.NoInternet.Length), TextAnchor.MiddleCenter, false, Color.yellow,1,Color.black,Vector2.zero,Color.black);
			}
			else if(nLeaderBoard_Mission_DispState == 3)
			{
				pCalvilio_Lable.DrawLable(leaderboard, CALVILIO_Constants.ConnectionFailed, CALVILIO_Constants.Font_Nunito_Bold,(int)PurchaseScreen_fontSize((int)CALVILIO_Constants.ConnectionFailed.Length), TextAnchor.MiddleCenter, false,Color.yellow,1,Color.black,Vector2.zero,Color.black);
			}
			else if(nLeaderBoard_Mission_DispState == 0)
			{
				pCalvilio_Lable.DrawLable(leaderboard, CALVILIO_Constants.Loading, CALVILIO_Constants.Font_Nunito_Bold,(int)CALVILIO_UIcommonFunc.ScaleX(20), TextAnchor.MiddleCenter, false,Color.yellow,1,Color.black,Vector2.zero,Color.black);
				// Loading times out into state 3. For example, with fLoadingStrtTime 10 and
				// fLoadingTotTime 15, the switch happens on the first call after Time.time passes
				// 25. Because the Retry check below runs after this step, Retry appears in that
				// same call, drawn over the Loading text.
				if(Time.time - fLoadingStrtTime > fLoadingTotTime)
				{
					nLeaderBoard_Mission_DispState = 3;
				}
			}
			else if(nLeaderBoard_Mission_DispState == 2)
			{
				Alt_GFBleaderBoardData();	
			}
			// Retry is offered only for the two failure states, NoInternet and ConnectionFailed.
			if(nLeaderBoard_Mission_DispState == 1 || nLeaderBoard_Mission_DispState == 3)
			{
				// But_GetScoreRetry is shared by both layouts, so its Y is set again before each
				// draw to sit 50 scaled units below the status box top.
				But_GetScoreRetry.setY(leaderboard.y+CALVILIO_UIcommonFunc.ScaleY(50));
				But_GetScoreRetry.Draw_Button();
				pCalvilio_Lable.DrawLable(But_GetScoreRetry.getCurrentDimension(), CALVILIO_Constants.Retry, CALVILIO_Constants.Font_Nunito_Bold,(int)StringFontSize((int)CALVILIO_Constants.Retry.Length), TextAnchor.MiddleCenter, false,Color.white,Vector2.one*2,Color.black);
			}
		}
		else
		{
			// This is the Chase layout. The left tab is now the larger 140 by 40 rectangle, and
			// the Chase and Mission labels widen or narrow to match.
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BtnEnable_MC_LB, new Rect(CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(140),CALVILIO_UIcommonFunc.ScaleY(40)),false);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BtnDisable_MC_LB, new Rect(CALVILIO_UIcommonFunc.ScaleX(180),CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(110),CALVILIO_UIcommonFunc.ScaleY(35)),false);
			But_FBLB_Friends.Draw();
			But_FBLB_Global.Draw();
			pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(140),CALVILIO_UIcommonFunc.ScaleY(35)), CALVILIO_Constants.HomeScreen_ChaseLableName, CALVILIO_Constants.Font_TitanOne,(int)(fontSize_HS_Chase_Mission*But_FBLB_AlertChase.getCurrentDimension().width/But_FBLB_AlertChase.getWidth()), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
			pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(180),CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(110),CALVILIO_UIcommonFunc.ScaleY(35)), CALVILIO_Constants.HomeScreen_MissionLableName, CALVILIO_Constants.Font_TitanOne,(int)(fontSize_HS_Chase_Mission*But_FBLB_AlertMission.getCurrentDimension().width/But_FBLB_AlertMission.getWidth()), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._MC_FbLB_Tab_Bg, new Rect(CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(190), CALVILIO_UIcommonFunc.ScaleX(260), CALVILIO_UIcommonFunc.ScaleY(215)),false);
			if(bFBLBglobal)
			{
				// This is the Chase counterpart of the Mission world strip, drawn with
				// GUI.DrawTexture directly and one scaled unit lower (151 instead of 150).
				GUI.DrawTexture( new Rect(CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(151),CALVILIO_UIcommonFunc.ScaleX(260),CALVILIO_UIcommonFunc.ScaleY(50)),Mirror_Chs_FB);
				pCalvilio_Lable.DrawLable(new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(7),But_FBLB_Friends.getY()-CALVILIO_UIcommonFunc.ScaleY(4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()), CALVILIO_Constants.Friends, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize((int)CALVILIO_Constants.Friends.Length)-CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
				pCalvilio_Lable.DrawLable(new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(5),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(-2),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()), CALVILIO_Constants.World, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize((int)CALVILIO_Constants.World.Length), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);

				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(7),But_FBLB_Friends.getY()-CALVILIO_UIcommonFunc.ScaleY(4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()),new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(19),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(13),CALVILIO_UIcommonFunc.ScaleX(17),CALVILIO_UIcommonFunc.ScaleX(17))), false);
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GlobeIcon, adj_drawrect(new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(5),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(-2),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()),new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(12),But_FBLB_Global.getY()+CALVILIO_UIcommonFunc.ScaleY(12),CALVILIO_UIcommonFunc.ScaleX(22),CALVILIO_UIcommonFunc.ScaleX(22))), false);
			}
			else
			{
				// The Chase friends strip uses _Chs_FBLB_Tab. The label and icon offsets match the
				// Mission friends case.
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Chs_FBLB_Tab, new Rect(CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(150),CALVILIO_UIcommonFunc.ScaleX(260),CALVILIO_UIcommonFunc.ScaleY(50)),false);
				pCalvilio_Lable.DrawLable(new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(16),But_FBLB_Friends.getY()-CALVILIO_UIcommonFunc.ScaleY(4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()), CALVILIO_Constants.Friends, CALVILIO_Constants.Font_alpha_echo, (int)StringFontSize((int)CALVILIO_Constants.Friends.Length), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
				pCalvilio_Lable.DrawLable(new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(10),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(-4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()), CALVILIO_Constants.World, CALVILIO_Constants.Font_alpha_echo, (int)(StringFontSize((int)CALVILIO_Constants.World.Length)-CALVILIO_UIcommonFunc.ScaleX(2)), TextAnchor.MiddleCenter, false, Color.white,new Vector2(2,2), Color.black);
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(16),But_FBLB_Friends.getY()-CALVILIO_UIcommonFunc.ScaleY(4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()),new Rect(But_FBLB_Friends.getX()+CALVILIO_UIcommonFunc.ScaleX(19),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(12.5f),CALVILIO_UIcommonFunc.ScaleX(22),CALVILIO_UIcommonFunc.ScaleX(22))), false);
				pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GlobeIcon, adj_drawrect(new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(10),But_FBLB_Friends.getY()+CALVILIO_UIcommonFunc.ScaleY(-4),But_FBLB_Friends.getWidth(),But_FBLB_Friends.getHeight()),new Rect(But_FBLB_Global.getX()+CALVILIO_UIcommonFunc.ScaleX(29),But_FBLB_Global.getY()+CALVILIO_UIcommonFunc.ScaleY(13),CALVILIO_UIcommonFunc.ScaleX(17),CALVILIO_UIcommonFunc.ScaleX(17))), false);
			}
			// This is the same state handling as the Mission branch, using
			// nLeaderBoard_Chase_DispState. It shares fLoadingStrtTime and fLoadingTotTime with
			// Mission, so both modes time out from one start time. The Loading font is 17 scaled
			// units here instead of 20.
			if(nLeaderBoard_Chase_DispState == 1)
			{
				pCalvilio_Lable.DrawLable(leaderboard, CALVILIO_Constants.NoInternet, CALVILIO_Constants.Font_Nunito_Bold,(int)PurchaseScreen_fontSize((int)CALVILIO_Constants.NoInternet.Length), TextAnchor.MiddleCenter, false, Color.yellow,1,Color.black,Vector2.zero,Color.black);
			}
			else if(nLeaderBoard_Chase_DispState == 3)
			{
				pCalvilio_Lable.DrawLable(leaderboard, CALVILIO_Constants.ConnectionFailed, CALVILIO_Constants.Font_Nunito_Bold,(int)PurchaseScreen_fontSize((int)CALVILIO_Constants.ConnectionFailed.Length), TextAnchor.MiddleCenter, false,Color.yellow,1,Color.black,Vector2.zero,Color.black);
			}
			else if(nLeaderBoard_Chase_DispState == 0)
			{
				pCalvilio_Lable.DrawLable(leaderboard, CALVILIO_Constants.Loading, CALVILIO_Constants.Font_Nunito_Bold,(int)CALVILIO_UIcommonFunc.ScaleX(17), TextAnchor.MiddleCenter, false,Color.yellow,1,Color.black,Vector2.zero,Color.black);
				if(Time.time - fLoadingStrtTime > fLoadingTotTime)
				{
					nLeaderBoard_Chase_DispState = 3;
				}
			}
			else if(nLeaderBoard_Chase_DispState == 2)
			{
				// State 2 hands the box to the Chase data drawer. Nothing else is drawn in the box
				// for this state.
				Alt_GFBleaderboardChase();	
			}
			if(nLeaderBoard_Chase_DispState == 1 || nLeaderBoard_Chase_DispState == 3)
			{
				But_GetScoreRetry.setY(leaderboard.y+CALVILIO_UIcommonFunc.ScaleY(50));
				But_GetScoreRetry.Draw_Button();
				pCalvilio_Lable.DrawLable(But_GetScoreRetry.getCurrentDimension(), CALVILIO_Constants.Retry, CALVILIO_Constants.Font_Nunito_Bold,(int)StringFontSize((int)CALVILIO_Constants.Retry.Length), TextAnchor.MiddleCenter, false,Color.white,Vector2.one*2,Color.black);
			}
		}
	}

	/// <summary>
	/// Requests the Facebook friend list only when login has succeeded and the hero reports an
	/// internet connection. The callback passed in is getfrndListCompleted in both requests.
	/// </summary>
	void refreshFBListIfneeded()
	{
		if(pFacebook.isFBLoginSucess() && pHero.isConnectedInternet())
		{
			// The first fetch runs while isFbFriendListCompleted is false.
			if(!isFbFriendListCompleted)
			{
				pFacebook.GetFriendsInfo(getfrndListCompleted);
			}
			else
			{
				// The keys are copied into a list so the first friend key can be read by index.
				List<string> friends = pFacebook.UserFrndsInfo.Keys.ToList<string>();
				// A completed list is fetched again when it has entries but its first key is null
				// or empty.
				if(pFacebook.UserFrndsInfo.Count > 0 && pFacebook.UserFrndsInfo != null && friends.Count>0 && string.IsNullOrEmpty(friends[0]))
				{
					pFacebook.GetFriendsInfo(getfrndListCompleted);
				}
			}
		}
	}

	/// <summary>
	/// Resetting the animation makes each opening start the slide-in from its beginning, and
	/// setting bGameUpdateAlert turns on the alert.
	/// </summary>
	public static void start_GameUpdateAlert()
	{
		bGameUpdateAlert = true;
		pAnim_GameUpdateAlert.resetAllValues();
	}

	/// <summary>
	/// A close press counts only after the current animation has finished, so taps during the
	/// slide-in are ignored. The reset followed by setIsReverse(true) starts the exit pass from the
	/// beginning.
	/// </summary>
	public static void GameUpdateAlert_close_ButEvents()
	{
		if(pAnim_GameUpdateAlert.isAnimFinished())
		{
			pAnim_GameUpdateAlert.resetAllValues();
			pAnim_GameUpdateAlert.setIsReverse(true);
		}

	}
	
	/// <summary>
	/// x is a horizontal offset added to the panel, its images, its label and its buttons, so
	/// everything moves as one piece.
	/// </summary>
	void draw_GameUpdateAlert()
	{
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0, 0, Screen.width, Screen.height), false);
		float x;
		if(!pAnim_GameUpdateAlert.getIsReverse())
		{
			// The forward pass starts at minus (rect.x + 1.25 * width), which puts the panel's
			// left edge at -1.25 * width. For example, with x 40 and width 240 the offset starts
			// at -340, the left edge sits at -300, and the right edge at -60, fully off screen.
			x = pAnim_GameUpdateAlert.easeFunctions(0-rect_GameUpdateAlert_BG.x-rect_GameUpdateAlert_BG.width*1.25f, 0,  1,29);
		}
		else
		{
			// The reverse pass uses Screen.width as its first argument in place of the left-side
			// start value.
			x = pAnim_GameUpdateAlert.easeFunctions(Screen.width, 0,  1,28);
		}
		// Once the reverse pass finishes, the flag is cleared and the panel is not drawn. The
		// overlay above was still drawn on this final call.
		if(pAnim_GameUpdateAlert.isAnimFinished() && pAnim_GameUpdateAlert.getIsReverse())
		{
			bGameUpdateAlert = false;
		}
		else
		{

			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SaveMeBG, new Rect(rect_GameUpdateAlert_BG.x+x,rect_GameUpdateAlert_BG.y,rect_GameUpdateAlert_BG.width,rect_GameUpdateAlert_BG.height),false);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._street_chaser, new Rect(rect_GameUpdateAlert_BG.x+rect_GameUpdateAlert_BG.width/2-CALVILIO_UIcommonFunc.ScaleX(30)+x,rect_GameUpdateAlert_BG.y+CALVILIO_UIcommonFunc.ScaleY(20),CALVILIO_UIcommonFunc.ScaleX(128),CALVILIO_UIcommonFunc.ScaleY(64)),false);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameIcon, new Rect(rect_GameUpdateAlert_BG.x+CALVILIO_UIcommonFunc.ScaleX(10)+x,rect_GameUpdateAlert_BG.y+CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleX(80)),true);
			pCalvilio_Lable.DrawLable(new Rect(rect_GameUpdateAlert_BG.x+CALVILIO_UIcommonFunc.ScaleX(20)+x,rect_GameUpdateAlert_BG.y+CALVILIO_UIcommonFunc.ScaleY(20),rect_GameUpdateAlert_BG.width-CALVILIO_UIcommonFunc.ScaleX(40),rect_GameUpdateAlert_BG.height-CALVILIO_UIcommonFunc.ScaleY(10)), CALVILIO_Constants.NewVersion, CALVILIO_Constants.Font_LemonR,(int)PurchaseScreen_fontSize((int)CALVILIO_Constants.NewVersion.Length), TextAnchor.MiddleCenter, true, Color.white,1, Color.black,new Vector2(1,1), Color.black);
			
			// The button positions come from their original x plus the offset each frame, so the
			// offset never builds up across frames.
			But_GameUpdateAlert_Close.setX(But_GameUpdateAlert_Close.getOriginalDimension().x+x);
			But_GameUpdateAlert_Update.setX(But_GameUpdateAlert_Update.getOriginalDimension().x+x);

			But_GameUpdateAlert_Close.Draw_Button();
			But_GameUpdateAlert_Update.Draw_Button();
			
			// The Update label is drawn after its button so it appears on top. The Close button
			// gets no label here.
			pCalvilio_Lable.DrawLable(But_GameUpdateAlert_Update.getCurrentDimension(), CALVILIO_Constants.Update, CALVILIO_Constants.Font_alpha_echo,(int)StringFontSize((int)CALVILIO_Constants.Update.Length),TextAnchor.MiddleCenter,false, Color.white,0, Color.black,new Vector2(0,0), Color.black);
		}
	}

	/// <summary>
	/// bLuckyWheel is set in both directions before the camera swap. Showing swaps the main camera
	/// for the wheel camera, and hiding swaps them back.
	/// </summary>
	public static void LuckyWheel_Setup(bool bShow)
	{
		bLuckyWheel = bShow;
		if(bShow)
		{
			// The wheel's setup runs before the camera switch. A pending no-spin alert is then
			// closed through NoSpinCloseButEvents.
			pLuckyWheel._InititalSetup();
			pHero._MainCam.SetActive(false);
			pHero._LuckywheelCam.SetActive(true);
			if(pLuckyWheel.bNoSpinAlert)
			{
				NoSpinCloseButEvents();
			}
			// GameObject.Find returns only active objects, so the object at this path must be
			// active when the lookup runs, which comes after the camera swap.
			Camera tCmaera = GameObject.Find("Luckywheel/Luckywheel_Cam").GetComponent<Camera>();
			// Tall screens get a wider field of view. For example, 1080x2340 gives an aspect of
			// about 0.46, so the FOV is 68, while 1080x1920 gives 0.5625, so the FOV is 60.
			if(tCmaera.aspect < 0.55f)
			{
				tCmaera.fieldOfView = 68;
			}
			else
			{
				tCmaera.fieldOfView = 60;
			}
			// The terrain is hidden only if it exists and is active, and it is shown again on hide
			// under the matching opposite check.
			if(terrianObj != null && terrianObj.activeInHierarchy)
			{
				terrianObj.SetActive(false);
			}
		}
		else
		{
			pHero._MainCam.SetActive(true);
			pHero._LuckywheelCam.SetActive(false);
			if(terrianObj != null && !terrianObj.activeInHierarchy)
			{
				terrianObj.SetActive(true);
			}
		}
	}
}
