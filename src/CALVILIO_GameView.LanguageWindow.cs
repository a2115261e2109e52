/*
 * Draws a modal language picker over the game. It darkens the whole screen, draws the window
 * background, a header strip with a globe icon and a title, then six rows of radio marks and
 * language names, an OK button and, when a flag is set, a loading circle. Which row is marked
 * comes from the shared field selectedLanguage, read as an index from 0 to 5. The six language
 * buttons, the OK button, rect_LanguageWindow and the UI_Languages array are fields held elsewhere
 * in this partial class. This method only reads them. Every call redraws everything from scratch,
 * so callers must call it again each time the window is to be shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using Debug = UnityEngine.Debug;
using Random = System.Random;


public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector {

    /// <summary>
    /// Paints the window in back-to-front order. Each later draw call lands on top of the earlier
    /// ones, so the overlay comes first and the loading circle last. The method changes no state:
    /// selection, button positions and the loading flag are all read from fields. If
    /// selectedLanguage is outside 0 to 5, none of the six branches below runs. Only the overlay,
    /// frame, header, title and OK button then appear, with no radio marks and no language names.
    /// </summary>
    private void drawLanguageWindow() {
        // Covers the full screen (0,0 to Screen.width by Screen.height) with a grey overlay before
        // anything else. The game behind is dimmed, and the window drawn next stands out on top of
        // it.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0,0,Screen.width ,Screen.height), false);
        // Draws the window background into rect_LanguageWindow, the rectangle that all other
        // header positions in this method are measured from.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._SettingsBg, rect_LanguageWindow, false);
        // Header strip inset inside the window: 4 scaled units in from the left, 5 down from the
        // top, and 8 narrower than the window so it leaves 4 on each side. It is 30 scaled units
        // tall. For example, a 300-wide window gives a strip 292 wide starting at x + 4, before
        // scaling.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_ScrollBar, new Rect(rect_LanguageWindow.x + CALVILIO_UIcommonFunc.ScaleX(4), rect_LanguageWindow.y + CALVILIO_UIcommonFunc.ScaleY(5), rect_LanguageWindow.width - CALVILIO_UIcommonFunc.ScaleX(8), CALVILIO_UIcommonFunc.ScaleY(30)), false);

        // The globe icon is placed 10 scaled units above and to the left of the window corner, so
        // it overhangs the frame. Both its width and height use ScaleX(30), which keeps the icon
        // square whatever the screen's aspect ratio.
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GlobeIcon, new Rect(rect_LanguageWindow.x - CALVILIO_UIcommonFunc.ScaleX(10), rect_LanguageWindow.y - CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleX(30)), false);
        // The title is centred in a rectangle matching the header strip's top and 30-unit height,
        // but spanning the full window width. The same rectangle and text are also passed to
        // CalculateFontSize, so the font size is worked out for the exact box the label fills. The
        // other arguments there are fixed values, with two of them scaled by ScaleX.
        pCalvilio_Lable.DrawLable(new Rect(rect_LanguageWindow.x, rect_LanguageWindow.y + CALVILIO_UIcommonFunc.ScaleY(5), rect_LanguageWindow.width, CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.Languages, CALVILIO_Constants.Font_alpha_echo, CalculateFontSize(new Rect(rect_LanguageWindow.x, rect_LanguageWindow.y + CALVILIO_UIcommonFunc.ScaleY(5), rect_LanguageWindow.width, CALVILIO_UIcommonFunc.ScaleY(30)), 0.7f, CALVILIO_Constants.Languages, (int)CALVILIO_UIcommonFunc.ScaleX(10), (int)CALVILIO_UIcommonFunc.ScaleX(20), 0.04f), TextAnchor.MiddleCenter, false, Color.white, Vector2.zero, Color.black);

        // Each branch below handles one value of selectedLanguage and draws the same six rows in
        // the same order. The only differences are which row gets the "on" radio and which label
        // is white. Index order is fixed: 0 English, 1 Spanish, 2 Portuguese, 3 French, 4 German,
        // 5 Japanese. The same order is used for the buttons and for UI_Languages[0..5].
        if (selectedLanguage == 0) {//English
            // Radio mark for the English row, "on" in this branch. The mark sits 1 scaled unit
            // right of the button's left edge at the button's top. It is a square of ScaleX(15) on
            // both sides, so its right edge is 16 scaled units in from the button's x. The
            // rectangle is passed through adj_drawrect together with the button's own dimension
            // and 0 before it is drawn.
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_On, adj_drawrect(But_Language_Eng.getCurrentDimension(),new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Eng.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            // The other five rows use the "off" radio texture with the same rectangle recipe as
            // the English row. Only the row whose index equals selectedLanguage shows the "on"
            // mark.
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Span.getCurrentDimension(),new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Span.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Port.getCurrentDimension(),new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Port.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Fre.getCurrentDimension(),new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Fre.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Germ.getCurrentDimension(),new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Germ.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Jap.getCurrentDimension(),new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Jap.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);

            
            // Language name for the English row. It starts 25 scaled units right of the button's
            // x, which leaves about 9 units of gap after the radio mark that ends at x + 16. It
            // keeps the button's full width and height, so the label box reaches 25 units past the
            // button's right edge. Text is left-anchored and vertically centred. The font size is
            // ScaleX(15) truncated to an int. White marks the selected language.
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Eng.getCurrentDimension().y, But_Language_Eng.getCurrentDimension().width, But_Language_Eng.getCurrentDimension().height), UI_Languages[0], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.white, Vector2.zero, Color.black);
            // Unselected languages are drawn in yellow. Only the row matching selectedLanguage
            // gets white, so the colour argument must be changed together with the radio texture
            // in each branch.
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Span.getCurrentDimension().y, But_Language_Span.getCurrentDimension().width, But_Language_Span.getCurrentDimension().height), UI_Languages[1], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Port.getCurrentDimension().y, But_Language_Port.getCurrentDimension().width, But_Language_Port.getCurrentDimension().height), UI_Languages[2], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Fre.getCurrentDimension().y, But_Language_Fre.getCurrentDimension().width, But_Language_Fre.getCurrentDimension().height), UI_Languages[3], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Germ.getCurrentDimension().y, But_Language_Germ.getCurrentDimension().width, But_Language_Germ.getCurrentDimension().height), UI_Languages[4], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Jap.getCurrentDimension().y, But_Language_Jap.getCurrentDimension().width, But_Language_Jap.getCurrentDimension().height), UI_Languages[5], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);

        } else if (selectedLanguage == 1) {//Spanish
            // Spanish branch (selectedLanguage 1). The first row now gets the "off" mark and the
            // second row the "on" mark. Positions are identical to the English branch, so any
            // layout change has to be repeated in all six branches.
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Eng.getCurrentDimension(),new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Eng.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_On, adj_drawrect(But_Language_Span.getCurrentDimension(),new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Span.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Port.getCurrentDimension(),new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Port.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Fre.getCurrentDimension(),new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Fre.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Germ.getCurrentDimension(),new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Germ.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Jap.getCurrentDimension(),new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Jap.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);

            
            // In this branch the English label turns yellow, because it is no longer the
            // selection.
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Eng.getCurrentDimension().y, But_Language_Eng.getCurrentDimension().width, But_Language_Eng.getCurrentDimension().height), UI_Languages[0], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            // The Spanish label, UI_Languages[1], is white here to match the "on" radio drawn for
            // the Spanish button above.
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Span.getCurrentDimension().y, But_Language_Span.getCurrentDimension().width, But_Language_Span.getCurrentDimension().height), UI_Languages[1], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.white, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Port.getCurrentDimension().y, But_Language_Port.getCurrentDimension().width, But_Language_Port.getCurrentDimension().height), UI_Languages[2], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Fre.getCurrentDimension().y, But_Language_Fre.getCurrentDimension().width, But_Language_Fre.getCurrentDimension().height), UI_Languages[3], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Germ.getCurrentDimension().y, But_Language_Germ.getCurrentDimension().width, But_Language_Germ.getCurrentDimension().height), UI_Languages[4], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Jap.getCurrentDimension().y, But_Language_Jap.getCurrentDimension().width, But_Language_Jap.getCurrentDimension().height), UI_Languages[5], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            
        } else if (selectedLanguage == 2) {//Portuguese
            // Portuguese branch (selectedLanguage 2). Only the third radio, for the Portuguese
            // button, uses the "on" texture. The other five rows get "off".
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Eng.getCurrentDimension(),new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Eng.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Span.getCurrentDimension(),new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Span.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_On, adj_drawrect(But_Language_Port.getCurrentDimension(),new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Port.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Fre.getCurrentDimension(),new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Fre.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Germ.getCurrentDimension(),new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Germ.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Jap.getCurrentDimension(),new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Jap.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);

            
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Eng.getCurrentDimension().y, But_Language_Eng.getCurrentDimension().width, But_Language_Eng.getCurrentDimension().height), UI_Languages[0], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Span.getCurrentDimension().y, But_Language_Span.getCurrentDimension().width, But_Language_Span.getCurrentDimension().height), UI_Languages[1], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            // UI_Languages[2] is drawn white as the current selection. The remaining five labels
            // in this branch stay yellow.
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Port.getCurrentDimension().y, But_Language_Port.getCurrentDimension().width, But_Language_Port.getCurrentDimension().height), UI_Languages[2], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.white, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Fre.getCurrentDimension().y, But_Language_Fre.getCurrentDimension().width, But_Language_Fre.getCurrentDimension().height), UI_Languages[3], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Germ.getCurrentDimension().y, But_Language_Germ.getCurrentDimension().width, But_Language_Germ.getCurrentDimension().height), UI_Languages[4], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Jap.getCurrentDimension().y, But_Language_Jap.getCurrentDimension().width, But_Language_Jap.getCurrentDimension().height), UI_Languages[5], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);

        } else if (selectedLanguage == 3) {//French
            // French branch (selectedLanguage 3), the last case in this if/else-if chain. Only the
            // fourth row's radio is drawn "on".
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Eng.getCurrentDimension(),new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Eng.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Span.getCurrentDimension(),new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Span.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Port.getCurrentDimension(),new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Port.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_On, adj_drawrect(But_Language_Fre.getCurrentDimension(),new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Fre.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Germ.getCurrentDimension(),new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Germ.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Jap.getCurrentDimension(),new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Jap.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);

            
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Eng.getCurrentDimension().y, But_Language_Eng.getCurrentDimension().width, But_Language_Eng.getCurrentDimension().height), UI_Languages[0], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Span.getCurrentDimension().y, But_Language_Span.getCurrentDimension().width, But_Language_Span.getCurrentDimension().height), UI_Languages[1], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Port.getCurrentDimension().y, But_Language_Port.getCurrentDimension().width, But_Language_Port.getCurrentDimension().height), UI_Languages[2], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            // The French label, UI_Languages[3], is the white one in this branch.
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Fre.getCurrentDimension().y, But_Language_Fre.getCurrentDimension().width, But_Language_Fre.getCurrentDimension().height), UI_Languages[3], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.white, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Germ.getCurrentDimension().y, But_Language_Germ.getCurrentDimension().width, But_Language_Germ.getCurrentDimension().height), UI_Languages[4], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Jap.getCurrentDimension().y, But_Language_Jap.getCurrentDimension().width, But_Language_Jap.getCurrentDimension().height), UI_Languages[5], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);

        }

        // German is handled by a separate if rather than another else-if. Because selectedLanguage
        // can hold only one value at a time, at most one of the six branches still runs per call.
        if (selectedLanguage == 4) {//German
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Eng.getCurrentDimension(),new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Eng.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Span.getCurrentDimension(),new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Span.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Port.getCurrentDimension(),new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Port.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Fre.getCurrentDimension(),new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Fre.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            // Only the German button's radio uses the "on" texture when selectedLanguage is 4.
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_On, adj_drawrect(But_Language_Germ.getCurrentDimension(),new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Germ.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Jap.getCurrentDimension(),new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Jap.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);

            
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Eng.getCurrentDimension().y, But_Language_Eng.getCurrentDimension().width, But_Language_Eng.getCurrentDimension().height), UI_Languages[0], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Span.getCurrentDimension().y, But_Language_Span.getCurrentDimension().width, But_Language_Span.getCurrentDimension().height), UI_Languages[1], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Port.getCurrentDimension().y, But_Language_Port.getCurrentDimension().width, But_Language_Port.getCurrentDimension().height), UI_Languages[2], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Fre.getCurrentDimension().y, But_Language_Fre.getCurrentDimension().width, But_Language_Fre.getCurrentDimension().height), UI_Languages[3], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            // UI_Languages[4] is drawn white, which pairs it with the "on" radio on the German
            // row.
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Germ.getCurrentDimension().y, But_Language_Germ.getCurrentDimension().width, But_Language_Germ.getCurrentDimension().height), UI_Languages[4], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.white, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Jap.getCurrentDimension().y, But_Language_Jap.getCurrentDimension().width, But_Language_Jap.getCurrentDimension().height), UI_Languages[5], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);

        }

        // Japanese branch (selectedLanguage 5), also a standalone if. Any value above 5 matches
        // none of the six checks and leaves the rows undrawn.
        if (selectedLanguage == 5) {//Japanese
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Eng.getCurrentDimension(),new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Eng.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Span.getCurrentDimension(),new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Span.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Port.getCurrentDimension(),new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Port.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Fre.getCurrentDimension(),new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Fre.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_Off, adj_drawrect(But_Language_Germ.getCurrentDimension(),new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Germ.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);
            // The sixth row, the Japanese button, is the one drawn with the "on" radio texture.
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Radio_On, adj_drawrect(But_Language_Jap.getCurrentDimension(),new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(1), But_Language_Jap.getCurrentDimension().y, CALVILIO_UIcommonFunc.ScaleX(15), CALVILIO_UIcommonFunc.ScaleX(15)),0), false);

            
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Eng.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Eng.getCurrentDimension().y, But_Language_Eng.getCurrentDimension().width, But_Language_Eng.getCurrentDimension().height), UI_Languages[0], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Span.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Span.getCurrentDimension().y, But_Language_Span.getCurrentDimension().width, But_Language_Span.getCurrentDimension().height), UI_Languages[1], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Port.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Port.getCurrentDimension().y, But_Language_Port.getCurrentDimension().width, But_Language_Port.getCurrentDimension().height), UI_Languages[2], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Fre.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Fre.getCurrentDimension().y, But_Language_Fre.getCurrentDimension().width, But_Language_Fre.getCurrentDimension().height), UI_Languages[3], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Germ.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Germ.getCurrentDimension().y, But_Language_Germ.getCurrentDimension().width, But_Language_Germ.getCurrentDimension().height), UI_Languages[4], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.yellow, Vector2.zero, Color.black);
            // The Japanese label, UI_Languages[5], is white here. The other five labels are
            // yellow, as in every branch.
            pCalvilio_Lable.DrawLable(new Rect(But_Language_Jap.getCurrentDimension().x + CALVILIO_UIcommonFunc.ScaleX(25), But_Language_Jap.getCurrentDimension().y, But_Language_Jap.getCurrentDimension().width, But_Language_Jap.getCurrentDimension().height), UI_Languages[5], CALVILIO_Constants.Font_Jellee_Roman, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleLeft, false, Color.white, Vector2.zero, Color.black);

        }
        



        // The OK button is drawn after all the rows so it sits above them. Its own Draw call comes
        // before its label, so the text is painted on top of the button image rather than hidden
        // under it.
        But_Language_OK.Draw();
        // Centres the OK text in the button's current rectangle. Its font size comes from
        // StringFontSize, which is given the text's length plus 2. For example, a two-character
        // text passes 4, so the padding is included in the length the size is derived from.
        pCalvilio_Lable.DrawLable(But_Language_OK.getCurrentDimension(), CALVILIO_Constants.OK, CALVILIO_Constants.Font_Jellee_Roman, (int)StringFontSize(CALVILIO_Constants.OK.Length+2), TextAnchor.MiddleCenter, false, Color.white, Vector2.zero, Color.black);

        // The loading circle is drawn only while bCanLanguageWindowLoadingDraw is true. That flag
        // is read here but not set in this method.
        if (bCanLanguageWindowLoadingDraw) {
            // Drawn last so the circle appears above the overlay, the rows and the OK button.
            draw_LanguageChangingLoadingCircle();
        }
    }

}
