/*
 * Font-size and rectangle helpers for the ranking and game-over panels. The size functions map a
 * text length to a point size by length bands, with the static ones choosing bands by the shared
 * bIsJapanese flag. Each passes its result through CALVILIO_UIcommonFunc.ScaleX. The invite-button
 * helpers pick one of two button positions from the list entry count and hand both rects to
 * adj_drawrect.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;






public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector{

   #region rankingLinePanel

   /// <summary>
   /// Shorter rank strings get bigger text. Each character up to seven takes one point off 16, so
   /// length 3 gives 13 and length 7 gives 9. Anything longer stays at 9.
   /// </summary>
   public float getRankFontSize(int ranklength){

    float fontsize = 0f;

    if(ranklength<=7){

     fontsize    = 16 - ranklength;

    }

    else{

     fontsize = 9f;

    }

    return CALVILIO_UIcommonFunc.ScaleX(fontsize);

   }

   #endregion

   /// <summary>
   /// Three length bands, then a floor. Non-Japanese uses 14 for up to 5, 13 for 6 to 8, and
   /// otherwise 20 minus the length, so 10 gives 10 and 15 gives 5, raised to 8. Japanese uses 10,
   /// 8, then 15 minus the length with a floor of 6.
   /// </summary>
   public static float StringFontSize(int str_length){

    float fontsize = 0f;

    if(bIsJapanese){
    
     if(str_length<=5){

      fontsize    = 10f;

     }

     else if(str_length<=8){

       fontsize  = 8f;

     }

     else{

      fontsize = 15 - str_length;

     }

     if(fontsize<6f)

      fontsize = 6f;

    } else {

     if(str_length<=5){

      fontsize    = 14f;

     }

     else if(str_length<=8){

       fontsize  = 13f;

     }

     else{

      fontsize = 20 - str_length;

     }

     if(fontsize<8f)

      fontsize = 8f;

    }

    return CALVILIO_UIcommonFunc.ScaleX(fontsize);

   }


   //PurchaseScreen 動的文字のフォントサイズ取得
   public static float PurchaseScreen_fontSize(int str_length){

    float fontsize = 0f;

    if(bIsJapanese){

     if(str_length>24)
     {
      fontsize = 36 -str_length;
     }
     else if(str_length>12 && str_length<=24)
     {
      fontsize = 9f;
     }
     else
     { 
      fontsize =10f;   
     }

     // Clamped into 9..10, so 25 characters give 36 - 25 = 11, lowered to 10.
     if(fontsize < 9f)
       fontsize = 9f;
     else if(fontsize>10f)
        fontsize = 10f;
 
    }

    else {

      if(str_length>24)
     {
      fontsize = 42 -str_length;
     }
     else if(str_length>12 && str_length<=24)
     {
      fontsize = 14f;
     }
     else
     { 
      fontsize =16f;   
     }

     // Below 12 becomes 11 and 16 or more becomes 15, so the short-string 16 ends as 15, 28
     // characters give 14 and 31 give 11.
     if(fontsize < 12f)
      fontsize = 11;
     if(fontsize >= 16f)
      fontsize = 15;
  }

     return CALVILIO_UIcommonFunc.ScaleX(fontsize);

    }

   #region rankingInviteBtn

   /// <summary>
   /// Fewer than two entries puts the button at unscaled y 270, otherwise at y 358. The frame rect
   /// and the 120x40 size stay the same.
   /// </summary>
   private Rect HS_Invitebtn_decide_rect(int listDataCount){

    Rect rect;

    if(listDataCount<2){

     rect = adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(30f),CALVILIO_UIcommonFunc.ScaleY(190f),
           CALVILIO_UIcommonFunc.ScaleX(260f), CALVILIO_UIcommonFunc.ScaleY(215f)), new Rect(CALVILIO_UIcommonFunc.ScaleX(88f),CALVILIO_UIcommonFunc.ScaleY(270f), CALVILIO_UIcommonFunc.ScaleX(120f), CALVILIO_UIcommonFunc.ScaleY(40f)),1);
    }else{

     rect = adj_drawrect(new Rect(CALVILIO_UIcommonFunc.ScaleX(30f),CALVILIO_UIcommonFunc.ScaleY(190f),
           CALVILIO_UIcommonFunc.ScaleX(260f), CALVILIO_UIcommonFunc.ScaleY(215f)), new Rect(CALVILIO_UIcommonFunc.ScaleX(88f),CALVILIO_UIcommonFunc.ScaleY(358f), 
           CALVILIO_UIcommonFunc.ScaleX(120f), CALVILIO_UIcommonFunc.ScaleY(40f)),1);
    }

    return rect;

   }

   /// <summary>
   /// Same choice inside ScrollViewRectImg_GameoverScreen: y 120 with fewer than two entries, y 161
   /// otherwise.
   /// </summary>
   private Rect GO_Invitebtn_decide_rect(int listDataCount){

    Rect rect;

    if(listDataCount<2){

     rect =  adj_drawrect(ScrollViewRectImg_GameoverScreen,new Rect(
           CALVILIO_UIcommonFunc.ScaleX(88f), CALVILIO_UIcommonFunc.ScaleY(120f),
           CALVILIO_UIcommonFunc.ScaleX(130f),CALVILIO_UIcommonFunc.ScaleY(42f)),1);
    }else{
     rect = adj_drawrect(ScrollViewRectImg_GameoverScreen,new Rect(
           CALVILIO_UIcommonFunc.ScaleX(88f), CALVILIO_UIcommonFunc.ScaleY(161f),
           CALVILIO_UIcommonFunc.ScaleX(130f),CALVILIO_UIcommonFunc.ScaleY(42f)),1);
    }

    return rect;

   }

   #endregion

}
