/*
 * Purchase-window helpers. One static routine arms the life, key or coin count-up animation by
 * storing its start and end values in shared static fields and resetting two animators. A second
 * picks a scaled font size from a text length. A third turns touches on a scrolling list into the
 * index of the row whose button was tapped.
 */
using UnityEngine;


public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector {

	/// <summary>
	/// Types 0, 1 and 2 each write their own src/dest pair, raise the matching add flag, lower the
	/// matching count-scroll flag and restart two animators; any other type changes nothing.
	/// </summary>
	public static void purchase_Items_Adding_Anim(int type,int src,int dest){
		switch(type){
			case 0://life anim
				nPurchaseWindow_Anim_Life_Src = src;
				nPurchaseWindow_Anim_Life_Des = dest;		
				bPurchaseWindow_LifeAdd = true;
				bPurchaseWindow_LifeCountScroll = false;				
				CALVILIO_GameView.pAnim_HS_menuBG.resetAllValues();
				CALVILIO_GameView.pAnim_MissionCompleted_star1.resetAllValues();			
			break;
			case 1://key anim
				nPurchaseWindow_Anim_Key_Src = src;
				nPurchaseWindow_Anim_Key_Des = dest;
				bPurchaseWindow_KeyAdd = true;		
				bPurchaseWindow_KeyCountScroll = false;
				CALVILIO_GameView.pAnim_Alert.resetAllValues();	
				CALVILIO_GameView.pAnim_MissionCompleted_star2.resetAllValues();					
			break;
			case 2://coin anim
				nPurchaseWindow_Anim_Coin_Src = src;
				nPurchaseWindow_Anim_Coin_Des = dest;
				bPurchaseWindow_coinAdd = true;
				bPurchaseWindow_CoinCountScroll = false;
				CALVILIO_GameView.pAnim_MailBox.resetAllValues();	
				CALVILIO_GameView.pAnim_MissionCompleted_star3.resetAllValues();				
			break;
		}
	}
	
	private int findFontSize_In_PurchaseWindow(int lenth){
		// This starting value is always overwritten by a branch below. Lengths 0-1 give 18, 2-3
		// give 16, 4-6 give 14, 7-9 give 12 and 10 or more give 8, each passed through ScaleX;
		// e.g. length 5 gives ScaleX(14).
		int value = (int)CALVILIO_UIcommonFunc.ScaleX(16f);
		if(lenth < 2){
			value = (int)CALVILIO_UIcommonFunc.ScaleX(18f);
		}else if(lenth < 4){
			value = (int)CALVILIO_UIcommonFunc.ScaleX(16f);
		}else if(lenth < 7){
			value = (int)CALVILIO_UIcommonFunc.ScaleX(14f);
		}else if(lenth < 10){
			value = (int)CALVILIO_UIcommonFunc.ScaleX(12f);
		}else{
			value = (int)CALVILIO_UIcommonFunc.ScaleX(8f);
		}
		return value;
	}
	
	private int OnClickEventsInPurchaseWindow(float touchx, float touchY, TouchPhase touchphase,float scrollCurPosY, float barHeight, Rect scrollRect, Rect butRect){		
		if(touchx >= scrollRect.x  && touchx <= scrollRect.x + scrollRect.width && 
		   touchY >= scrollRect.y  && touchY <= scrollRect.y + scrollRect.height){
			// This is the row under the finger, counted from the list's scrolled top. E.g. rect y
			// 100, scroll -50, bar height 80 and touch y 250 give (250-50)/80 = 2.5, truncated to
			// row 2.
			int touchBarindex = (int)((touchY - (scrollRect.y+scrollCurPosY))/barHeight);
			// A tap counts only when the press began on the same row-relative button rect and the
			// list scrolled less than ScaleY(5) since then, so a drag that starts on a button
			// returns no index. The flag is left set when an index is returned.
			if(isPurchaseButBtnDown && touchphase == TouchPhase.Ended){				
				if(touchx >= butRect.x && touchx <= butRect.x + butRect.width && 
					touchY >= (scrollRect.y+scrollCurPosY + barHeight*touchBarindex + butRect.y) && 
					touchY <= (scrollRect.y+scrollCurPosY + butRect.y + barHeight*touchBarindex + butRect.height)
					&& Mathf.Abs(scrollCurPosY - fPurChaseButClickDownPos) < CALVILIO_UIcommonFunc.ScaleY(5f)){						
					return touchBarindex;
				}
				// Any other release inside the list clears the press.
				isPurchaseButBtnDown = false;
			}else if(touchphase == TouchPhase.Began){				
				if(touchx >= butRect.x && touchx <= butRect.x + butRect.width && 
					touchY >= (scrollRect.y+scrollCurPosY + barHeight*touchBarindex + butRect.y) && 
					touchY <= (scrollRect.y+scrollCurPosY + butRect.y + barHeight*touchBarindex + butRect.height)){
					isPurchaseButBtnDown = true;
					fPurChaseButClickDownPos = scrollCurPosY;
				}
			}
		}
		// -1 means no button was tapped. That covers every touch outside scrollRect, every Moved
		// phase and any release without a recorded press.
		return -1;
	}
	
}
