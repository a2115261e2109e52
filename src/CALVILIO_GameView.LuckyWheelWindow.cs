/*
 * Draws two screens of the game view: a sliding alert shown when the lucky wheel has no spins, and
 * the lucky wheel's bottom bar with spin count, wheel labels and life, key and coin counters. The
 * alert's slide comes from pAnim_NoSpin. Forward playback brings the alert in from the left.
 * NoSpinCloseButEvents switches the animator to reverse, and draw_NoSpinAlert then clears
 * pLuckyWheel.bNoSpinAlert once that reverse run ends. Both draw methods recompute every position
 * on each call from the shared static rectangles and the hero's current counters.
 */
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    /// <summary>
    /// Shared label drawer; all text in this file is drawn through it.
    /// </summary>
    public static CALVILIO_Lable pCalvilio_Lable;

    /// <summary>
    /// Bounds of the alert board; the alert's text rows are placed from it plus the current slide
    /// offset.
    /// </summary>
    Rect rect_PausescreenBG;
    
    /// <summary>
    /// Size of the plus icon; its x is shifted left by half its width so it straddles the spin
    /// button's right edge.
    /// </summary>
    Vector2 MenuPlusDimension;

    public static CALVILIO_LuckyWheel pLuckyWheel;
    /// <summary>
    /// Its reverse flag picks the slide direction, and a finished reverse run hides the alert.
    /// </summary>
    public static CALVILIO_Animator pAnim_NoSpin;
    /// <summary>
    /// Layout anchors for the bottom bar and the three counters; backgrounds and icons sit at fixed
    /// scaled offsets from these.
    /// </summary>
    public static Rect rect_Lw_bottom, rect_Coincount_Lw, rect_Lifecount_Lw, rect_Keycount_Lw;

    /// <summary>
    /// Does nothing unless bNoSpinAlert is set. One offsetX is computed per call and added to the
    /// board, both buttons and all labels, so they slide as one unit.
    /// </summary>
    void draw_NoSpinAlert()
    {
        if (pLuckyWheel.bNoSpinAlert)
        {
            float offsetX = 0;
            // The forward start value -x - 1.25*width puts the board wholly left of the screen:
            // with x=100 and width=400 it is -600, so the board spans -500 to -100 before easing
            // toward offset 0.
            if (!pAnim_NoSpin.getIsReverse())
                offsetX = pAnim_NoSpin.easeFunctions(0- rect_PausescreenBG.x - rect_PausescreenBG.width* 1.25f, 0, 0.75f, 29);
            else
                offsetX = pAnim_NoSpin.easeFunctions(Screen.width, 0, 1, 28);

            // Only the end of a reverse run hides the alert; a finished forward run leaves it
            // resting on screen. The call that clears the flag draws nothing.
            if (pAnim_NoSpin.isAnimFinished() && pAnim_NoSpin.getIsReverse())
                pLuckyWheel.bNoSpinAlert = false;
            else
            {
                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_Blue, new Rect(rect_PausescreenBG.x + offsetX, rect_PausescreenBG.y, rect_PausescreenBG.width, rect_PausescreenBG.height));
                // x is rebuilt from the original dimension each call, so the offset replaces the
                // previous one instead of adding to it.
                But_Upgrade_Store.setX(But_Upgrade_Store.getOriginalDimension().x + offsetX);
                But_Upgrade_Store.Draw_Button();
                // The label takes the button's current rectangle after setX, so the text follows
                // the sliding button.
                pCalvilio_Lable.DrawLable(But_Upgrade_Store.getCurrentDimension(), CALVILIO_Constants.StoreLableName, CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize(CALVILIO_Constants.StoreLableName.Length), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1.25f, 1.25f), Color.black);

                But_Upgrade_Cancel.setX(But_Upgrade_Cancel.getOriginalDimension().x + offsetX);
                But_Upgrade_Cancel.Draw_Button();
                pCalvilio_Lable.DrawLable(But_Upgrade_Cancel.getCurrentDimension(), CALVILIO_Constants.Later, CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize(CALVILIO_Constants.Later.Length), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1.25f, 1.25f), Color.black);

                // Title row showing the hero's spin count, inset by scaled offsets inside the
                // board.
                pCalvilio_Lable.DrawLable(new Rect(rect_PausescreenBG.x + CALVILIO_UIcommonFunc.ScaleX(2) + offsetX, rect_PausescreenBG.y + CALVILIO_UIcommonFunc.ScaleY(10), rect_PausescreenBG.width, CALVILIO_UIcommonFunc.ScaleY(50)), CALVILIO_Constants.SpinsAvailable + " : " + pHero.nLuckyWheel_SpinCount.ToString(), CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(20), TextAnchor.MiddleCenter, false, Color.white, 1, Color.black, new Vector2(1, 1), Color.black);
                // Second row, 60 scaled units below the board top and narrowed by 6 units on each
                // side.
                pCalvilio_Lable.DrawLable(new Rect(rect_PausescreenBG.x + CALVILIO_UIcommonFunc.ScaleX(6) + offsetX, rect_PausescreenBG.y + CALVILIO_UIcommonFunc.ScaleY(60), rect_PausescreenBG.width - CALVILIO_UIcommonFunc.ScaleX(12), CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.GetMore + "? ", CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(14), TextAnchor.MiddleCenter, true, Color.yellow, 1, Color.black, Vector2.zero, Color.black);
            }

        }

    }

    /// <summary>
    /// Starts the slide-out only once the current animation has finished. A press while the alert
    /// is still sliding in is ignored.
    /// </summary>
    public static void NoSpinCloseButEvents()
    {
        if (pAnim_NoSpin.isAnimFinished())
        {
            pAnim_NoSpin.resetAllValues();
            pAnim_NoSpin.setIsReverse(true);
        }
    }

    /// <summary>
    /// The background is drawn first so the buttons, icons and labels drawn after it appear on top.
    /// Every element is positioned relative to rect_Lw_bottom.
    /// </summary>
    void draw_LuckyWheelWindow()
    {
        //bg box draw
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._luckyWheel_Bottom, rect_Lw_bottom);
       
        float fButtonGap = 5;
        // The home button sits above the bar: its top is the bar's y minus its height and a scaled
        // 5-unit gap.
        But_LuckyWheel_Home.setY(rect_Lw_bottom.y- (But_LuckyWheel_Home.getOriginalDimension().height+ CALVILIO_UIcommonFunc.ScaleY(fButtonGap)));
        But_LuckyWheel_Home.Draw();
        //Spin Count
        float yPos =    (rect_Lw_bottom.y  - (But_LuckyWheel_Home.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(fButtonGap))) +
                            (But_LuckyWheel_Home.getOriginalDimension().height / 2) - (But_LuckyWheel_SpinCount.getOriginalDimension().height/ 2);
         // Centres the spin button on the home button's row. For example, with bar y=500, home
         // height 60, scaled gap 5 and spin height 40: 500-65+30-20 = 445.
         But_LuckyWheel_SpinCount.setY(yPos);
        But_LuckyWheel_SpinCount.Draw();
        // The spin image is drawn over the button after the button itself, using the button's
        // rectangle with 8 scaled units taken off its height.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + "Spin", adj_drawrect(new Rect(But_LuckyWheel_SpinCount.getCurrentDimension().x, But_LuckyWheel_SpinCount.getCurrentDimension().y, But_LuckyWheel_SpinCount.getCurrentDimension().width , But_LuckyWheel_SpinCount.getCurrentDimension().height - CALVILIO_UIcommonFunc.ScaleY(8)), new Rect(But_LuckyWheel_SpinCount.getCurrentDimension().x - CALVILIO_UIcommonFunc.ScaleX(20), But_LuckyWheel_SpinCount.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleX(40))));
        // At zero or fewer spins, the countdown text from the hero replaces the count, in a
        // smaller font with a smaller left inset.
        if (pHero.nLuckyWheel_SpinCount <= 0)
            pCalvilio_Lable.DrawLable(new Rect(But_LuckyWheel_SpinCount.getX() + CALVILIO_UIcommonFunc.ScaleX(7), But_LuckyWheel_SpinCount.getY(), But_LuckyWheel_SpinCount.getWidth(), But_LuckyWheel_SpinCount.getHeight()), pHero.getRemainingTimeFr_Spin_Adding(), CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(10.5f), TextAnchor.MiddleCenter, false, Color.white, 0, Color.black, Vector2.one * 2, Color.black);
        else
            pCalvilio_Lable.DrawLable(new Rect(But_LuckyWheel_SpinCount.getX() + CALVILIO_UIcommonFunc.ScaleX(3), But_LuckyWheel_SpinCount.getY(), But_LuckyWheel_SpinCount.getWidth(), But_LuckyWheel_SpinCount.getHeight()), pHero.nLuckyWheel_SpinCount.ToString(), CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(22), TextAnchor.MiddleCenter, false, Color.white, 0, Color.black, Vector2.one * 2, Color.black);

        // Raised 3 scaled units above the spin button's top.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Plus_Icon, new Rect(But_LuckyWheel_SpinCount.getCurrentDimension().x + But_LuckyWheel_SpinCount.getCurrentDimension().width -  MenuPlusDimension.x * 0.5f, But_LuckyWheel_SpinCount.getCurrentDimension().y - CALVILIO_UIcommonFunc.ScaleY(3), MenuPlusDimension.x, MenuPlusDimension.y), true);

        // The hero's grouped Bezier animation is advanced only while the group has entries. It is
        // called here, so it draws above the spin button.
        if (pHero.pBezierAnimation_Group.Count > 0)
            pHero.BezierMovementGroupAnimation();

        //draw wheel lable
        pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(140), rect_Lw_bottom.y - CALVILIO_UIcommonFunc.ScaleY(22), CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(25)), pLuckyWheel.LuckyOfffer, CALVILIO_Constants.Font_LemonR , (int)CALVILIO_UIcommonFunc.ScaleX(16), TextAnchor.MiddleCenter, false, Color.white, Vector2.one * 2, Color.black);
        // The wheel state text appears only while nWheelRotationState is 2 or 3. In every other
        // state, only the offer label is shown.
        if (pLuckyWheel.nWheelRotationState == 2 || pLuckyWheel.nWheelRotationState == 3)
            pCalvilio_Lable.DrawLable(new Rect(CALVILIO_UIcommonFunc.ScaleX(140), CALVILIO_UIcommonFunc.ScaleY(240), CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(25)), pLuckyWheel.LuckyState, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(16), TextAnchor.MiddleCenter, false, Color.white, Vector2.one * 2, Color.black);


        //life box
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue, new Rect(rect_Lifecount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(11), rect_Lifecount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(25)));
        //draw life count
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(rect_Lifecount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(26), rect_Lifecount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(7), CALVILIO_UIcommonFunc.ScaleX(32), rect_Lifecount_Lw.height + CALVILIO_UIcommonFunc.ScaleY(12)));
        // The font size comes from the digit count of the life value, so longer numbers can use a
        // different size.
        pCalvilio_Lable.DrawLable(rect_Lifecount_Lw, pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString(), CALVILIO_Constants.Font_TTMasters, findFontSize_In_PurchaseWindow(pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString().Length) , TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0, Color.black, new Vector2(2, 2), Color.black);

        //Keys
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue, new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(18), rect_Keycount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(25)));
        // The key icon is placed to the left of the key box, overlapping its left edge.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, adj_drawrect(new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(18), rect_Keycount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(25)), new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(30), rect_Keycount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(6), CALVILIO_UIcommonFunc.ScaleX(33), CALVILIO_UIcommonFunc.ScaleY(30))));
        // Shows the global key total from CALVILIO_Constants, sized by its digit count like the
        // life counter.
        pCalvilio_Lable.DrawLable(new Rect(rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(7), rect_Keycount_Lw.y , rect_Keycount_Lw.width, rect_Keycount_Lw.height), CALVILIO_Constants.nTotKeysCount.ToString(), CALVILIO_Constants.Font_TTMasters, findFontSize_In_PurchaseWindow(CALVILIO_Constants.nTotKeysCount.ToString().Length), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0, Color.black, new Vector2(2, 2), Color.black);

        //Coins
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue, new Rect(rect_Coincount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(20), rect_Coincount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(65), CALVILIO_UIcommonFunc.ScaleY(25)));
        // The coin box is 65 scaled units wide, 5 more than the life and key boxes.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, adj_drawrect(new Rect(rect_Coincount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(20), rect_Coincount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(3), CALVILIO_UIcommonFunc.ScaleX(65), CALVILIO_UIcommonFunc.ScaleY(25)), new Rect(rect_Coincount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(39), rect_Coincount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(4), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleX(30))));
        // Shows the global coin total, shifted 5 scaled units left and sized by its digit count.
        pCalvilio_Lable.DrawLable(new Rect(rect_Coincount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(5), rect_Coincount_Lw.y, rect_Coincount_Lw.width, rect_Coincount_Lw.height), CALVILIO_Constants.nTotNoOfCoins.ToString(), CALVILIO_Constants.Font_TTMasters, findFontSize_In_PurchaseWindow(CALVILIO_Constants.nTotNoOfCoins.ToString().Length) , TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0, Color.black, new Vector2(2, 2), Color.black);
    }
}
