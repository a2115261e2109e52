/*
 * Draws the settings panel, the more-games view, the achievement banner, a sign-in alert and a
 * fading share notice with immediate-mode GUI calls, and handles the callbacks of the
 * friend-tagging feed-share flow. Each draw method runs every GUI pass. Most read an animation
 * object's eased value and add it to their rectangles and button positions. When a reversed
 * animation finishes, the method clears the flag that keeps the window shown. The feed-tag
 * callbacks share static state: the friend dictionary, its key list, currentPage, the loading-slot
 * array and several show* flags. Paging changes currentPage and then calls feedTagListCompleted
 * again to load that page's pictures.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using Firebase.RemoteConfig;
using Facebook.Unity;
using Firebase.Analytics;
using Random=UnityEngine.Random;
public partial class CALVILIO_GameView : MonoBehaviour,ButtonClickListner,CALVILIO_GestureDetector
{

    /// <summary>
    /// Wipes all saved progress and then quits. Preferences, map data and the hero's two save
    /// tables are cleared through their own objects first. Then the whole persistent data folder is
    /// deleted recursively, with its files and subfolders. Quitting right after means nothing keeps
    /// running against the removed files; in the Unity editor Application.Quit does nothing, so
    /// play mode continues there.
    /// </summary>
    public void clearData()
    {
        CALVILIO_Preference.getInstance()._deleteAll();
        pMapObj.deleteMapData();
        pHero.pCalvilioSavelevelData.dropTable();
        pHero.pSaveDC_Datas.dropTable();
        System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Application.persistentDataPath);

        di.Delete(true);
        Application.Quit();
    }

    /// <summary>
    /// Returns a rectangle of the given size centred on (cenX, cenY). For example, centre (100, 50)
    /// with size 40 x 20 gives x = 100 - 20 = 80, y = 50 - 10 = 40.
    /// </summary>
    private Rect findXY(float cenX, float cenY, float imgWid, float imgHeight)
    {
        float x = cenX - (imgWid / 2);
        float y = cenY - (imgHeight / 2);
        return new Rect(x, y, imgWid, imgHeight);
    }
    /// <summary>
    /// Pops the sign-in alert in by scaling the GUI matrix around the centre of rect_MailBoxWin.
    /// The scale factor is a bounce-out eased value running from 0.01 to 1. The alert board, its
    /// text and both buttons are drawn under that scale.
    /// </summary>
    public void GplusAlertWindow()
    {
        float animtime = pAnim_MailBox.easeFunctions(0.01f, 1, 1, (int)CALVILIO_EaseType.bounceOutFunction);
        GUIUtility.ScaleAroundPivot(new Vector2(animtime, animtime), new Vector2((rect_MailBoxWin.x + (rect_MailBoxWin.width * 0.5f)), (rect_MailBoxWin.y + (rect_MailBoxWin.height * 0.5f))));
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_Green, rectGpluseSigninalert);
        // The label rectangle is the alert board raised by 10 scaled units, with a light yellow
        // text colour built from 0-255 channel values divided by 255.
        pCalvilio_Lable.DrawLable(new Rect(rectGpluseSigninalert.x, rectGpluseSigninalert.y - CALVILIO_UIcommonFunc.ScaleY(10f), rectGpluseSigninalert.width, rectGpluseSigninalert.height), sGpluseSignInTxt, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(13f), TextAnchor.MiddleCenter, false, new Color(255 / 255f, 244 / 255f, 118 / 255f), 1f, Color.black, new Vector2(1, 1), Color.black);
        btnGpluseSignin.Draw_Button();
        btnGplusealertClose.Draw_Button();
        // Resets the matrix so that anything drawn later in this GUI pass is not scaled by this
        // alert's animation.
        GUI.matrix = Matrix4x4.identity;
    }

    //DRAW FUNCTIONS
    public void settings_window()
    {
        // The grey overlay covers the whole screen before the panel. Ani_x is eased between
        // SettingWindow_SrcAnim and SettingWindow_DestAnim and added to every x coordinate below,
        // so the whole panel slides horizontally as one piece.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0, 0, Screen.width, Screen.height));
        float Ani_x = pAnim_HS_menuBG.easeFunctions(SettingWindow_SrcAnim, SettingWindow_DestAnim, 1, (int)CALVILIO_EaseType.bounceOutFunction) ;
        // Once the animation has finished running in reverse, the panel has slid away.
        // bHS_settings is cleared and nothing of the panel is drawn. The nickname and language
        // windows are still drawn here, so an open sub-window keeps showing after the panel has
        // gone.
        if (pAnim_HS_menuBG.isAnimFinished() && pAnim_HS_menuBG.getIsReverse())
        {
            bHS_settings = false;
            if (bShowNickName)
            {
                drawNickNameWindow();
            }
            if (bShowLanguageWindow)
            {
                drawLanguageWindow();
            }

            return;
        }
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBg, new Rect(rect_settingWindow.x + Ani_x, rect_settingWindow.y, rect_settingWindow.width, rect_settingWindow.height));
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Settings_tilt, new Rect(rect_settingWindow.x - (CALVILIO_UIcommonFunc.ScaleX(40f) / 4.0f) + Ani_x, rect_settingWindow.y - (CALVILIO_UIcommonFunc.ScaleY(40f) / 4.0f), CALVILIO_UIcommonFunc.ScaleX(40f), CALVILIO_UIcommonFunc.ScaleX(40f)));
        // Every button's x is rebuilt each frame from its original dimension (or from the panel
        // edge, for the close button) plus the current offset. Setting it this way rather than
        // adding to the current x stops the offset from piling up across frames.
        But_settingsClose.setX(rect_settingWindow.x + rect_settingWindow.width - CALVILIO_UIcommonFunc.ScaleX(37f) + Ani_x);
        But_Settings_Music.setX(But_Settings_Music.getOriginalDimension().x + Ani_x);

        But_Settings_Sound.setX(But_Settings_Sound.getOriginalDimension().x + Ani_x);

        But_settings_Notification.setX(But_settings_Notification.getOriginalDimension().x + Ani_x);

        But_Settings_RestorePurchase.setX(But_Settings_RestorePurchase.getOriginalDimension().x + Ani_x);

        But_Settings_FBLogout.setX(But_Settings_FBLogout.getOriginalDimension().x + Ani_x);

        But_Settings_EditNickName.setX(But_Settings_EditNickName.getOriginalDimension().x + Ani_x);

        But_Settings_Language.setX(But_Settings_Language.getOriginalDimension().x + Ani_x);


        But_settingsClose.Draw();
        But_Settings_Music.Draw();
        But_Settings_Sound.Draw();
        But_settings_Notification.Draw();

        // The restore-purchase button, its icon and its label are drawn only when bRestoreEnabled
        // is set. Its position is still updated each frame either way.
        if (bRestoreEnabled)
        {
            But_Settings_RestorePurchase.Draw();
        }
        But_Settings_FBLogout.Draw();
        But_Settings_EditNickName.Draw();
        But_Settings_Language.Draw();
        // A life badge showing "+" and nFBLoginLife sits beside the login row. It appears only
        // while the user is not logged in and the first-time login preference still holds its
        // default of 0.
        if (!pFacebook.isFBLoginSucess() && CALVILIO_Preference.getInstance()._Get(kFBLoginfirstTime, 0) == 0)
        {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(rect_Set_MusicToggleImg.x, But_Settings_FBLogout.getOriginalDimension().y + CALVILIO_UIcommonFunc.ScaleY(2f), CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleY(30f)), 20, new Vector2(0, 0));
            pCalvilio_Lable.DrawLable(new Rect(rect_Set_MusicToggleImg.x, But_Settings_FBLogout.getOriginalDimension().y - CALVILIO_UIcommonFunc.ScaleY(0f), CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleY(30f)), ("+" + CALVILIO_Constants.nFBLoginLife), CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11f), TextAnchor.MiddleCenter, false, Color.yellow, 1, Color.black, new Vector2(), Color.black, 24);
        }

        // All icons share one column: the music button's original x plus settingsIconsGapfrmBar_X
        // plus the slide offset. The toggle images below use settingsToggleGapfrmBar_X the same
        // way. Their y values come from adj_drawrect with flag 0.
        rect_Set_MusicIcon.x = But_Settings_Music.getOriginalDimension().x + settingsIconsGapfrmBar_X + Ani_x;
        rect_Set_SoundIcon.x = But_Settings_Music.getOriginalDimension().x + settingsIconsGapfrmBar_X + Ani_x;
        rect_Set_NotifyIcon.x = But_Settings_Music.getOriginalDimension().x + settingsIconsGapfrmBar_X + Ani_x;
        rect_Set_RestorePurchaseIcon.x = But_Settings_Music.getOriginalDimension().x + settingsIconsGapfrmBar_X + Ani_x;
        rect_Set_FbIcon.x = But_Settings_Music.getOriginalDimension().x + settingsIconsGapfrmBar_X + Ani_x;
        rect_Set_EditNameIcon.x = But_Settings_Music.getOriginalDimension().x + settingsIconsGapfrmBar_X + Ani_x;
        rect_Set_LanguageIcon.x = But_Settings_Music.getOriginalDimension().x + settingsIconsGapfrmBar_X + Ani_x;

        rect_Set_MusicToggleImg.x = But_Settings_Music.getOriginalDimension().x + settingsToggleGapfrmBar_X + Ani_x;
        rect_Set_SoundToggleImg.x = But_Settings_Music.getOriginalDimension().x + settingsToggleGapfrmBar_X + Ani_x;
        rect_Set_Notify_ToggleImg.x = But_Settings_Music.getOriginalDimension().x + settingsToggleGapfrmBar_X + Ani_x;

        // Flag 0 centres each image vertically on its own button's current rectangle and keeps the
        // x set above. Icons therefore follow the button rows while sharing one column.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Music, adj_drawrect(But_Settings_Music.getCurrentDimension(), rect_Set_MusicIcon, 0));
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Sound, adj_drawrect(But_Settings_Sound.getCurrentDimension(), rect_Set_SoundIcon, 0));
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Notification, adj_drawrect(But_settings_Notification.getCurrentDimension(), rect_Set_NotifyIcon, 0));
        if (bRestoreEnabled)
        {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._RestorePurchase, adj_drawrect(But_Settings_RestorePurchase.getCurrentDimension(), rect_Set_RestorePurchaseIcon, 0));
        }
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, adj_drawrect(But_Settings_FBLogout.getCurrentDimension(), rect_Set_FbIcon, 0));
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameIcon, adj_drawrect(But_Settings_EditNickName.getCurrentDimension(), rect_Set_EditNameIcon, 0));
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GlobeIcon, adj_drawrect(But_Settings_Language.getCurrentDimension(), rect_Set_LanguageIcon, 0));
        // A stored value of 0 means the setting is on. Any other value shows the Off image, for
        // music, sound and notifications alike.
        if (pHero.nMusic == 0)
        {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._On, adj_drawrect(But_Settings_Music.getCurrentDimension(), rect_Set_MusicToggleImg, 0));
        }
        else
        {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Off, adj_drawrect(But_Settings_Music.getCurrentDimension(), rect_Set_MusicToggleImg, 0));
        }
        if (pHero.nSound == 0)
        {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._On, adj_drawrect(But_Settings_Sound.getCurrentDimension(), rect_Set_SoundToggleImg, 0));
        }
        else
        {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Off, adj_drawrect(But_Settings_Sound.getCurrentDimension(), rect_Set_SoundToggleImg, 0));
        }
        if (pHero.nGameNotification == 0)
        {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._On, adj_drawrect(But_settings_Notification.getCurrentDimension(), rect_Set_Notify_ToggleImg, 0));
        }
        else
        {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Off, adj_drawrect(But_settings_Notification.getCurrentDimension(), rect_Set_Notify_ToggleImg, 0));
        }

        // This rectangle is the music label narrowed by 30 scaled units on each side. It is the
        // fitting box passed to CalculateFontSize for the title and for every row label, so all
        // rows are sized against the same width, whatever their own rectangles are.
        rect_SettingWindowLabelFontSize = new Rect(rect_Set_MusicLable.x + CALVILIO_UIcommonFunc.ScaleX(30f), rect_Set_MusicLable.y, rect_Set_MusicLable.width - CALVILIO_UIcommonFunc.ScaleX(60f), rect_Set_MusicLable.height);
        pCalvilio_Lable.DrawLable(new Rect(rect_settingWindow.x + CALVILIO_UIcommonFunc.ScaleX(48f) + Ani_x, rect_settingWindow.y + CALVILIO_UIcommonFunc.ScaleY(20f), CALVILIO_UIcommonFunc.ScaleX(150), CALVILIO_UIcommonFunc.ScaleY(30f)), CALVILIO_Constants.Settings, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_SettingWindowLabelFontSize, 0.8f, CALVILIO_Constants.Music, 0, (int)CALVILIO_UIcommonFunc.ScaleX(22f), 0.04f), TextAnchor.MiddleCenter, false, Color.yellow, new Vector2(2, 2), Color.black);

        pCalvilio_Lable.DrawLable(new Rect(rect_Set_MusicLable.x + Ani_x, rect_Set_MusicLable.y, rect_Set_MusicLable.width, rect_Set_MusicLable.height), CALVILIO_Constants.Music, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_SettingWindowLabelFontSize, 0.5f, CALVILIO_Constants.Music, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.2f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
        pCalvilio_Lable.DrawLable(new Rect(rect_Set_SoundLabel.x + Ani_x, rect_Set_SoundLabel.y, rect_Set_SoundLabel.width, rect_Set_SoundLabel.height), CALVILIO_Constants.Sound, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_SettingWindowLabelFontSize, 0.5f, CALVILIO_Constants.Sound, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.2f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
        pCalvilio_Lable.DrawLable(new Rect(rect_Set_NotifyLabel.x + Ani_x, rect_Set_NotifyLabel.y, rect_Set_NotifyLabel.width, rect_Set_NotifyLabel.height), CALVILIO_Constants.Notification, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_SettingWindowLabelFontSize, 0.5f, CALVILIO_Constants.Notification, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.2f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
        if (bRestoreEnabled)
        {
            pCalvilio_Lable.DrawLable(new Rect(rect_Set_RestorePurchaseLabel.x + Ani_x, rect_Set_RestorePurchaseLabel.y, rect_Set_RestorePurchaseLabel.width, rect_Set_RestorePurchaseLabel.height), CALVILIO_Constants.RestorePurchase, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_SettingWindowLabelFontSize, 0.5f, CALVILIO_Constants.RestorePurchase, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.15f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1, 1), Color.black);
        }

        // The login row's text switches between connect and log out according to the current login
        // state.
        if (!pFacebook.isFBLoginSucess())
        {
            pCalvilio_Lable.DrawLable(new Rect(rect_Set_FbLabel.x + Ani_x, rect_Set_FbLabel.y, rect_Set_FbLabel.width, rect_Set_FbLabel.height), CALVILIO_Constants.FbConnect, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_SettingWindowLabelFontSize, 0.5f, CALVILIO_Constants.FbConnect, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.2f), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(0, 0), Color.black);
        }
        else
        {
            pCalvilio_Lable.DrawLable(new Rect(rect_Set_FbLabel.x + Ani_x, rect_Set_FbLabel.y, rect_Set_FbLabel.width, rect_Set_FbLabel.height), CALVILIO_Constants.FbLogOut, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_SettingWindowLabelFontSize, 0.5f, CALVILIO_Constants.FbLogOut, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.2f), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(0, 0), Color.black);
        }
        pCalvilio_Lable.DrawLable(new Rect(rect_Set_EditNameLable.x + Ani_x, rect_Set_EditNameLable.y, rect_Set_EditNameLable.width, rect_Set_EditNameLable.height), CALVILIO_Constants.EditName, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_SettingWindowLabelFontSize, 0.5f, CALVILIO_Constants.EditName, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.15f), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(0, 0), Color.black);
        pCalvilio_Lable.DrawLable(new Rect(rect_Set_LanguageLabel.x + Ani_x, rect_Set_LanguageLabel.y, rect_Set_LanguageLabel.width, rect_Set_LanguageLabel.height), CALVILIO_Constants.Languages, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(rect_SettingWindowLabelFontSize, 0.5f, CALVILIO_Constants.Languages, 0, (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.2f), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(0, 0), Color.black);



        // The sub-windows are drawn last. In immediate-mode GUI a later draw appears over earlier
        // ones, so they show on top of the panel.
        if (bShowNickName)
        {
            drawNickNameWindow();
        }
        if (bShowLanguageWindow)
        {
            drawLanguageWindow();
        }


    }
    /// <summary>
    /// Leaves the current menu screen and goes back to screen mode 0. centre_character is reset to
    /// the selected character. The camera angle is rebuilt from playing_character: with
    /// playing_character 2, ang_btwn_Characters 60 and HScam_start_angle 10, the angle is 2 * 60 +
    /// 10 = 130. The playing character is saved as the menu hero and preferences are flushed. The
    /// hero model is changed only when its index differs, so an unchanged choice does not reload
    /// the character.
    /// </summary>
    public static void menubackbtnevent()
    {
        bleaderboardHSbtnClick = false;
        centre_character = selected_character;


        HScam_cur_angle = playing_character * ang_btwn_Characters + HScam_start_angle;
        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_hero_menu, playing_character);
        CALVILIO_Preference.getInstance()._SaveAll();
        setScreenMode(0);
        if (pHero.nHeroIndex != playing_character)
        {
            pHero.changeCharacter(playing_character);
        }
    }

    /// <summary>
    /// Draws the grey overlay, a background panel, a Loading label and a white border, then lets
    /// pMoregame.draw render on top. Because the label is drawn first, it sits under whatever
    /// pMoregame draws.
    /// </summary>
    public void Moregames_window()
    {
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0, 0, Screen.width, Screen.height));
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._countDown_Bg, new Rect(CALVILIO_UIcommonFunc.ScaleX(25f), CALVILIO_UIcommonFunc.ScaleY(52f), Screen.width - CALVILIO_UIcommonFunc.ScaleX(50f), Screen.height - CALVILIO_UIcommonFunc.ScaleY(70f)));
        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(25f), CALVILIO_UIcommonFunc.ScaleY(20f), Screen.width - CALVILIO_UIcommonFunc.ScaleX(50f), Screen.height - CALVILIO_UIcommonFunc.ScaleY(70f)), CALVILIO_Constants.Loading, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(17f), TextAnchor.MiddleCenter, false,Color.white, 1, Color.black, Vector2.one, Color.black);
        pCalvilio_Textures.drawBorder(new Rect(CALVILIO_UIcommonFunc.ScaleX(25f), CALVILIO_UIcommonFunc.ScaleY(50f), Screen.width - CALVILIO_UIcommonFunc.ScaleX(50f), Screen.height - CALVILIO_UIcommonFunc.ScaleY(70f)), 5, Border_White);
        pMoregame.draw(pCalvilio_Textures, CALVILIO_Constants.MoregamesTitle);
    }
    /// <summary>
    /// Starts the achievement banner only when all of these hold: pMoregame exists, its web view is
    /// absent or hidden, no in-app or sign-in alert is showing, and nScreenMode is neither 1 nor
    /// 21. Otherwise the name is dropped, not queued. Resetting the animation makes the banner
    /// enter from its start position each time.
    /// </summary>
    public static void start_AchievementAlert(string achievement_name)
    {
       
        if (pMoregame != null)
        {

            if (pMoregame.webViewObject == null || (pMoregame.webViewObject != null && !pMoregame.webViewObject.GetVisibility()))
            {
                if (!bInappAlert && !bIsShowGPluseLoginAlert && nScreenMode != 1 && nScreenMode != 21)
                {
                    pAnim_GAchievement.resetAllValues();
                    bAchievementAlert = true;
                    completed_achievement = achievement_name;
                }
            }
        }
    }
    /// <summary>
    /// The banner drops into place. Ani_Y eases from 280 scaled units above its final position down
    /// to 0 with a bounce, and every element's y is its resting position plus Ani_Y. The close
    /// button's y is set the same way, so its touch area moves with the drawing.
    /// </summary>
    public void achievement_alertdraw(string achieve_name)
    {
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0.0f, 0.0f, Screen.width, Screen.height));
        float Ani_Y = 0f;
        Ani_Y = pAnim_GAchievement.easeFunctions(0f - CALVILIO_UIcommonFunc.ScaleY(280f), CALVILIO_UIcommonFunc.ScaleY(0f), 1f, (int)CALVILIO_EaseType.bounceOutFunction);
        // After the reversed animation finishes, the banner has left the screen. The flag is
        // cleared and this pass draws nothing more.
        if (pAnim_GAchievement.isAnimFinished() && pAnim_GAchievement.getIsReverse())
        {
            bAchievementAlert = false;
            return;
        }
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._NoMoreLives_BG, new Rect(CALVILIO_UIcommonFunc.ScaleX(20f), Ani_Y + CALVILIO_UIcommonFunc.ScaleY(200f), CALVILIO_UIcommonFunc.ScaleX(280f), CALVILIO_UIcommonFunc.ScaleY(80f)));
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Achievement, new Rect(CALVILIO_UIcommonFunc.ScaleX(2f), Ani_Y + CALVILIO_UIcommonFunc.ScaleY(185f), CALVILIO_UIcommonFunc.ScaleX(50f), CALVILIO_UIcommonFunc.ScaleY(50f)));
        But_achievementalert_close.setY(Ani_Y + CALVILIO_UIcommonFunc.ScaleY(200f));
        But_achievementalert_close.Draw();
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._ScoreMultiplier, new Rect(CALVILIO_UIcommonFunc.ScaleX(95f), Ani_Y + CALVILIO_UIcommonFunc.ScaleY(203f), CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(20)));

        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(120f), Ani_Y + CALVILIO_UIcommonFunc.ScaleY(175f), CALVILIO_UIcommonFunc.ScaleX(283f), CALVILIO_UIcommonFunc.ScaleY(80f)), CALVILIO_Constants.Achievement + "!", CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(13f), TextAnchor.MiddleLeft, false, Color.blue, 2, Color.white, Vector2.one, Color.white);
        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(50f), Ani_Y + CALVILIO_UIcommonFunc.ScaleY(205f), CALVILIO_UIcommonFunc.ScaleX(220) ,CALVILIO_UIcommonFunc.ScaleY(80f)), achieve_name, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(12), TextAnchor.MiddleCenter, true, Color.yellow, 2, Color.black,Vector2.zero,Color.white);



    }
    /// <summary>
    /// Centres cur_rect against base_rect while keeping cur_rect's size. Flag 0 centres vertically
    /// and keeps x, flag 1 centres horizontally and keeps y, and any other value centres on both
    /// axes. For example, base y 100 and height 40 with a current height of 20 gives y = 100 + 20 -
    /// 10 = 110.
    /// </summary>
    public Rect adj_drawrect(Rect base_rect, Rect cur_rect, int flag = 0)
    {
        if (flag == 0)
        {
            float ty = base_rect.y + (base_rect.height / 2) - (cur_rect.height / 2);
            Rect new_rect = new Rect(cur_rect.x, ty, cur_rect.width, cur_rect.height);
            return new_rect;
        }
        else if (flag == 1)
        {
            float tx = base_rect.x + (base_rect.width / 2) - (cur_rect.width / 2);
            Rect new_rect = new Rect(tx, cur_rect.y, cur_rect.width, cur_rect.height);
            return new_rect;
        }
        else
        {
            float ty = base_rect.y + (base_rect.height / 2) - (cur_rect.height / 2);
            float tx = base_rect.x + (base_rect.width / 2) - (cur_rect.width / 2);
            Rect new_rect = new Rect(tx, ty, cur_rect.width, cur_rect.height);
            return new_rect;
        }

    }
    /// <summary>
    /// Shows pSocialShare.appInstalledMsg as a short notice, and returns at once when there is no
    /// message or the alert flag is off. The notice stays at full alpha until more than one second
    /// has passed since fChaseLockAlert_StartTime. After that a fade phase begins.
    /// </summary>
    public void drawAllShareCheckingAlert()
    {
        if (pSocialShare.appInstalledMsg == null || !bAppNotInstalledAlert)
        {
            return;
        }
        float alpha = 1.0f;
        if (bChaseLock_Alpha)
        {
            // During the fade, fChaseLockAlpha_StartTime grows by the frame time and feeds the
            // linear ease that gives alpha. Once it passes 1 second, both flags are cleared and
            // the notice stops drawing.
            alpha = CALVILIO_EaseFunction.Linear_ease(fChaseLockAlpha_StartTime, 1, 0.1f, 1);
            fChaseLockAlpha_StartTime += Time.deltaTime;
            if (fChaseLockAlpha_StartTime > 1)
            {
                bAppNotInstalledAlert = false;
                bChaseLock_Alpha = false;
            }
        }
        else if ((Time.time - fChaseLockAlert_StartTime) > 1 && !bChaseLock_Alpha)
        {
            fChaseLockAlpha_StartTime = 0;
            bChaseLock_Alpha = true;
        }
        // The current GUI colour is saved and restored around the drawing, so the faded alpha
        // applies only to this notice.
        Color default_col_2 = GUI.color;
        GUI.color = new Color(default_col_2.r, default_col_2.g, default_col_2.b, alpha);
        
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(CALVILIO_UIcommonFunc.ScaleX(32f), CALVILIO_UIcommonFunc.ScaleY(215f), CALVILIO_UIcommonFunc.ScaleX(253f), CALVILIO_UIcommonFunc.ScaleY(50f)));
        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(32f), CALVILIO_UIcommonFunc.ScaleY(190f), CALVILIO_UIcommonFunc.ScaleX(260), CALVILIO_UIcommonFunc.ScaleY(100f)), pSocialShare.appInstalledMsg, CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(13), TextAnchor.MiddleCenter, true, Color.white, 0, Color.black, new Vector2(1, 1), Color.black);
        GUI.color = default_col_2;

    }
    /// <summary>
    /// Records a successful share. The current time in seconds is stored as the last share time,
    /// then read back through the float getter and truncated to long into feedShareTime. For
    /// milestone feeds (feedType 0) the share count becomes feedLeveld divided by 5 with integer
    /// division, so "23" stores 4. A non-numeric feedLeveld makes int.Parse throw FormatException.
    /// </summary>
    public static void feedshareSuccess()
    {
        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_feedLastShareTime, currentTimeSecs());
        feedShareTime = (long)(CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_feedLastShareTime, (float)0));
        if (feedType == 0)
        {
            CALVILIO_Preference.getInstance()._Set<float>(CALVILIO_Constants.playerPref_feedShareCount, (int.Parse(feedLeveld) / 5));
        }
        pHero.isShowFeedStoryinChase = false;
    }
    /// <summary>
    /// A failed share records the time and clears the in-chase feed story just as success does, but
    /// it leaves the share count unchanged.
    /// </summary>
    public static void feedshareFailed()
    {
        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_feedLastShareTime, currentTimeSecs());
        feedShareTime = (long)(CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_feedLastShareTime, (float)0));
        pHero.isShowFeedStoryinChase = false;
    }
    /// <summary>
    /// Runs when the taggable friend list arrives, and again on every page change. It stores the
    /// dictionary and its key list and clears the error flags. It resets picture slots 0 to 4 to
    /// the default image and marks them loading. Then it requests the profile pictures for the
    /// current page.
    /// </summary>
    public static void feedTagListCompleted(Dictionary<string, FBFriendInfoList> dict)
    {
        fbTagableFriends = dict;
        // The key list fixes the order used for paging. Page n covers keys 5*(n-1) up to
        // 5*(n-1)+4.
        feedTagkeys = fbTagableFriends.Keys.ToList();
        showNetworkError = false;
        showFriendListError = false;
        for (int i = 0; i < 5; i++)
        {
            tex[i] = Resources.Load("Images/UI/default_fb") as Texture2D;
            feedElementLoading[i] = true;
        }
        // When slot 5 is marked loading, the feed picture is fetched into index 6. feedType 1
        // fetches the chase picture and feedType 0 the mission picture. Otherwise the
        // partial-loading state is shown instead.
        if (feedElementLoading[5])
        {
            feedElementLoading[5] = true;
            if (feedType == 1)
            {
                Coroutiner.StartCoroutine(getImageData(6, "https://www.game-host.example/fb/games/comm/streetchaser/feedstory/image/streetchaser_chase.jpg"));
            }
            else if (feedType == 0)
            {
                Coroutiner.StartCoroutine(getImageData(6, "https://www.game-host.example/fb/games/comm/streetchaser/feedstory/image/streetchaser_mission.jpg"));
            }
        }
        else
        {
            showPartialLoading = true;
        }


        // currentPage is 1-based. For currentPage 2, keys 5 to 9 are requested into slots 1 to 5.
        // Each later block follows the same pattern with the next key.
        if ((fbTagableFriends != null) && (feedTagkeys != null) && (feedTagkeys.Count > (5 * (currentPage - 1))))
        {
            if (fbTagableFriends.ContainsKey(feedTagkeys[5 * (currentPage - 1)]))
            {
                if (fbTagableFriends[feedTagkeys[5 * (currentPage - 1)]].userProfilePicData != null)
                {
                    // A friend with no picture data skips only that slot. A key index past the end
                    // of the list returns and ends the method, so a last page with three friends
                    // loads three pictures.
                    getProPicImageData(1, dict[feedTagkeys[5 * (currentPage - 1)]].userProfilePicData);
                }
            }
            else
                return;
        }

        else
            return;



        // Second friend of the page, key 5*(currentPage-1)+1, goes to slot 2.
        if ((fbTagableFriends != null) && (feedTagkeys != null) && (feedTagkeys.Count > ((5 * (currentPage - 1)) + 1)))
        {
            if (fbTagableFriends.ContainsKey(feedTagkeys[(5 * (currentPage - 1)) + 1]))
            {
                if (fbTagableFriends[feedTagkeys[(5 * (currentPage - 1)) + 1]].userProfilePicData != null)
                {
                    getProPicImageData(2, dict[feedTagkeys[(5 * (currentPage - 1)) + 1]].userProfilePicData);
                }
            }
            else
                return;
        }
        else
            return;



        // Third friend of the page, key 5*(currentPage-1)+2, goes to slot 3.
        if ((fbTagableFriends != null) && (feedTagkeys != null) && (feedTagkeys.Count > ((5 * (currentPage - 1)) + 2)))
        {
            if (fbTagableFriends.ContainsKey(feedTagkeys[(5 * (currentPage - 1)) + 2]))
            {
                if (fbTagableFriends[feedTagkeys[(5 * (currentPage - 1)) + 2]].userProfilePicData != null)
                {
                    getProPicImageData(3, dict[feedTagkeys[(5 * (currentPage - 1)) + 2]].userProfilePicData);
                }
            }
            else
                return;
        }
        else
            return;




        // Fourth friend of the page, key 5*(currentPage-1)+3, goes to slot 4.
        if ((fbTagableFriends != null) && (feedTagkeys != null) && (feedTagkeys.Count > ((5 * (currentPage - 1)) + 3)))
        {
            if (fbTagableFriends.ContainsKey(feedTagkeys[(5 * (currentPage - 1)) + 3]))
            {
                if (fbTagableFriends[feedTagkeys[(5 * (currentPage - 1)) + 3]].userProfilePicData != null)
                {

                    getProPicImageData(4, dict[feedTagkeys[(5 * (currentPage - 1)) + 3]].userProfilePicData);
                }
            }
            else
                return;
        }
        else
            return;



        // Fifth friend of the page, key 5*(currentPage-1)+4, goes to slot 5.
        if ((fbTagableFriends != null) && (feedTagkeys != null) && (feedTagkeys.Count > ((5 * (currentPage - 1)) + 4)))
        {
            if (fbTagableFriends.ContainsKey(feedTagkeys[(5 * (currentPage - 1)) + 4]))
            {
                if (fbTagableFriends[feedTagkeys[(5 * (currentPage - 1)) + 4]].userProfilePicData != null)
                {
                    getProPicImageData(5, dict[feedTagkeys[(5 * (currentPage - 1)) + 4]].userProfilePicData);
                }
            }
            else
                return;
        }
        else
            return;
    }
    /// <summary>
    /// Shows the network error and hides both loading indicators. feedTagListNext and
    /// feedTagListPrev return early while showNetworkError is set, so paging stays blocked until
    /// feedTagListCompleted clears it.
    /// </summary>
    public static void feedTagListFailed()
    {
        showLoading = false;
        showNetworkError = true;
        showPartialLoading = false;
        showFriendListError = false;
    }

    /// <summary>
    /// With no friends to tag, all indicators are cleared and any open invite alert is closed. Its
    /// animation is reset and set to reverse so it plays out. The feed is then shared directly
    /// without tags. The share path is built from feedChaseScore for chase feeds (type 1) or
    /// feedLeveld for milestone feeds (type 0), followed by selectedLanguage. feedshareSuccess and
    /// feedshareFailed are passed as the result callbacks.
    /// </summary>
    public static void feedTagNoFriends()
    {
        showLoading = false;
        showNetworkError = false;
        showPartialLoading = false;
        showFriendListError = false;
        if (bFeedInviteFriendAlert)
        {
            bFeedInviteFriendAlert = false;
            pAnim_feedinvite.resetAllValues();
            pAnim_feedinvite.setIsReverse(true);
        }
        if (feedType == 1)
        {
            pFacebook.FBFeedShare("https://www.game-host.example/fb/streetchaser/feedstory/crossedscore/" + feedChaseScore + "/" + selectedLanguage, feedshareSuccess, feedshareFailed);
        }
        else if (feedType == 0)
        {
            pFacebook.FBFeedShare("https://www.game-host.example/fb/streetchaser/feedstory/milestone/" + feedLeveld + "/" + selectedLanguage, feedshareSuccess, feedshareFailed);
        }
    }

    /// <summary>
    /// Moves to the next page of taggable friends. Any loading or error flag makes it return, so a
    /// new page cannot start while a previous load or error is pending.
    /// </summary>
    public static void feedTagListNext()
    {
        if (showLoading || showNetworkError || showPartialLoading || showFriendListError)
        {
            return;
        }
        int pages = fbTagableFriends.Count / 5;
        if ((fbTagableFriends.Count % 5) != 0)
        {
            pages++;
        }

        // Records when this page load began, then picks the indicator. Partial loading is shown if
        // slot 5 is not marked loading, full loading otherwise. The page number is incremented
        // before the stored dictionary is passed back to feedTagListCompleted, so that method
        // reads the new page.
        feedLoadingTime = Time.time;
        if (feedElementLoading[5] == false)
        {
            showPartialLoading = true;
            showLoading = false;
            showNetworkError = false;
            showFriendListError = false;
        }
        else
        {
            showPartialLoading = false;
            showLoading = true;
            showNetworkError = false;
            showFriendListError = false;
        }
        currentPage++;
        feedTagListCompleted(fbTagableFriends);
    }
    /// <summary>
    /// Moves to the previous page, with the same early return while any loading or error flag is
    /// set. It sets the same loading indicator as feedTagListNext. The page number is decremented
    /// before feedTagListCompleted reloads the pictures for it.
    /// </summary>
    public static void feedTagListPrev()
    {
        if (showLoading || showNetworkError || showPartialLoading || showFriendListError)
        {
            return;
        }
        feedLoadingTime = Time.time;
        if (feedElementLoading[5] == false)
        {
            showPartialLoading = true;
            showLoading = false;
        }
        else
        {
            showPartialLoading = false;
            showLoading = true;
        }
        showNetworkError = false;
        showFriendListError = false;
        currentPage--;
        feedTagListCompleted(fbTagableFriends);
        int pages = fbTagableFriends.Count / 5;
        if ((fbTagableFriends.Count % 5) != 0)
        {
            pages++;
        }
    }
}
