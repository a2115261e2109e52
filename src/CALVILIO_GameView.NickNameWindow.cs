/*
 * Draws a nickname-entry popup and routes touches to in-app alert buttons. Because it calls
 * Unity's immediate-mode GUI functions, it must run during the GUI pass. Each call to the draw
 * method slides the box in, draws a text field with a placeholder, an OK button and a looping
 * hand-tap hint. These steps share the nickname rect, the entered text and the flags that track
 * focus and the hint. The touch method forwards each touch to the close button, the store or
 * Facebook buttons, and the three purchase buttons that belong to the alert ID.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CALVILIO_GameView : MonoBehaviour,ButtonClickListner,CALVILIO_GestureDetector
{
    private void drawNickNameWindow()
    {
        //DRAW Background
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0 , 0, Screen.width, Screen.height));
        //move DOWN TO TOP
        float fY = pAnim_MailBox.easeFunctions(-(CALVILIO_UIcommonFunc.ScaleY(160)+ rectNickNameAlert.height), 1, 1, 29);
        rectNickNameAlert.y = CALVILIO_UIcommonFunc.ScaleY(160) + fY;
        // This runs after the box's y is updated, so the OK button moves with the box and stays
        // ScaleY(85) below its top.
        btnNickNameOk.setY(rectNickNameAlert.y + CALVILIO_UIcommonFunc.ScaleY(85));

        //DRAW THE MAIN Alert BOx
        GUI.DrawTexture(rectNickNameAlert, Nickname_clr);
        //Border_White
        pCalvilio_Textures.drawBorder(rectNickNameAlert, 3, Border_White);
        //AlertLable
        pCalvilio_Lable.DrawLable(new Rect(rectNickNameAlert.x + CALVILIO_UIcommonFunc.ScaleX(30), rectNickNameAlert.y + CALVILIO_UIcommonFunc.ScaleY(15)
            , CALVILIO_UIcommonFunc.ScaleX(120), CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.NickName, CALVILIO_Constants.Font_Jellee_Roman,(int)CALVILIO_UIcommonFunc.ScaleX(15)
            , TextAnchor.MiddleCenter, false, Color.yellow, Vector2.zero, Color.black);
        //text Box
        Rect rectTextBox = new Rect(rectNickNameAlert.x + CALVILIO_UIcommonFunc.ScaleX(30), rectNickNameAlert.y + CALVILIO_UIcommonFunc.ScaleY(55)
            , CALVILIO_UIcommonFunc.ScaleX(120), CALVILIO_UIcommonFunc.ScaleY(22));

        // The name must be set just before the TextField so that it attaches to that control,
        // because the focus check below compares against it.
        GUI.SetNextControlName("nickNameField");
        // Input is capped at 10 characters.
        strNickName= GUI.TextField(rectTextBox, strNickName, 10, styleNickName);
        // The first time the field gains focus, the placeholder and hand hint are turned off.
        // Nothing here sets them back, so this happens once.
        if (!bDefaultNickNameText && GUI.GetNameOfFocusedControl() == "nickNameField")
        {
            bDefaultNickNameText = true;
            bNickNameHandTap = false;
        }

        if(!bDefaultNickNameText)
        {
            pCalvilio_Lable.DrawLable(rectTextBox, CALVILIO_Constants.Click + "...", CALVILIO_Constants.Font_Jellee_Roman
                , (int)CALVILIO_UIcommonFunc.ScaleX(11), Color.gray, TextAnchor.MiddleCenter, true, 0, 0, 0);
        }
        // The border is drawn after the field so it lies on top of it.
        pCalvilio_Textures.drawBorder(rectTextBox, 3, Border_Black);

        //Button
        btnNickNameOk.Draw_Button();
        // The OK text is drawn after the button, using the button's current rect, so the label
        // sits over the button.
        pCalvilio_Lable.DrawLable(new Rect(btnNickNameOk.getCurrentDimension().x, btnNickNameOk.getCurrentDimension().y
                                                , btnNickNameOk.getCurrentDimension().width, btnNickNameOk.getCurrentDimension().height)
                                                , CALVILIO_Constants.OK, CALVILIO_Constants.Font_Jellee_Roman, (int)StringFontSize(CALVILIO_Constants.OK.Length)
                                                , TextAnchor.MiddleCenter, false, Color.yellow, Vector2.zero, Color.black);


        //Hand Tap
        if (bNickNameHandTap)
        {
            // This makes a cycle of about 4 seconds. If the start time is 10, the hand shows while
            // the elapsed time is between 2 and 3 (times 12 to 13). Nothing shows between 3 and 4,
            // and after 4 the start time resets.
            if (Time.time - fNickNameTap_StrtTime > 2 && Time.time - fNickNameTap_StrtTime <= 3)
            {
                pCALVILIO_Sprites_NickName_HandTap.draw();
                // The glow appears only while the sprite is on frame 2.
                if (pCALVILIO_Sprites_NickName_HandTap.getFramNumber() == 2)
                {
                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CountDown_Glow, new Rect(pCALVILIO_Sprites_NickName_HandTap.getDimension().x - CALVILIO_UIcommonFunc.ScaleX(20)
                        , pCALVILIO_Sprites_NickName_HandTap.getDimension().y - CALVILIO_UIcommonFunc.ScaleY(3)
                        , CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(60)));
                }
            }
            else if (Time.time - fNickNameTap_StrtTime > 4)
            {
                fNickNameTap_StrtTime = Time.time;
            }
        }
    }

    private void checkAlertWin(int _alertID,float touchX, float touchY,TouchPhase touchPhase)
    {
        // Any open alert gets the close button. Alert 5 also gets Facebook connect, plus
        // ask-friends once the user is logged in. Any other alert gets the store button.
        if (_alertID != 0)
        {
            But_Inapp__Alert_Close.checkBounce(touchX, touchY,  touchPhase);
            if (_alertID == 5)
            {
                But_Inapp_fbconnect.checkBounce(touchX, touchY,  touchPhase);
                if(pFacebook.isFBLoginSucess())
                {
                    But_Inapp_fAskFriends.checkBounce(touchX, touchY,  touchPhase);
                }
            }
            else
            {
                But_Inapp__Alert_Store.checkBounce(touchX, touchY,  touchPhase);
            }
        }
        switch (_alertID)
        {
            case 0:
                // ID 0 means no alert, so the in-app alert flag is cleared.
                bInappAlert = false;
                break;
            case 5:
                break;
            // IDs 1 to 4 each check their own three purchase buttons. IDs outside 0 to 5 get only
            // the close and store buttons.
            case 1:
                But_Inapp_Alert_Coin1.checkBounce(touchX, touchY,  touchPhase);
                But_Inapp_Alert_Coin2.checkBounce(touchX, touchY,  touchPhase);
                But_Inapp_Alert_Coin3.checkBounce(touchX, touchY,  touchPhase);
                break;
            case 2:
                But_Inapp_Alert_Key1.checkBounce(touchX, touchY,  touchPhase);
                But_Inapp_Alert_Key2.checkBounce(touchX, touchY,  touchPhase);
                But_Inapp_Alert_Key3.checkBounce(touchX, touchY,  touchPhase);
                break;
            case 3:
                But_Inapp_Alert_Life1.checkBounce(touchX, touchY,  touchPhase);
                But_Inapp_Alert_Life2.checkBounce(touchX, touchY,  touchPhase);
                But_Inapp_Alert_Life3.checkBounce(touchX, touchY,  touchPhase);
                break;
            case 4:
                But_Inapp_Alert_Combo1.checkBounce(touchX, touchY,  touchPhase);
                But_Inapp_Alert_Combo2.checkBounce(touchX, touchY,  touchPhase);
                But_Inapp_Alert_Combo3.checkBounce(touchX, touchY,  touchPhase);
                break;
        }


    }
}
