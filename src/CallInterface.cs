using UnityEngine;

/// <summary>
/// Implemented by screens that receive taps from CALVILIO_Button; the button itself is passed so
/// one handler can tell its buttons apart.
/// </summary>
public interface ButtonClickListner
{
    void OnButtonClick(CALVILIO_Button button);
}

/// <summary>
/// Callbacks for scrolling views: drag distance, release velocity for flings, and bounce checks
/// when the view passes its bounds.
/// </summary>
public interface CALVILIO_GestureDetector
{

    void OnScroll(float x, float y);
    void OnFling(float startx, float starty, float velocityX, float velocityY);
    void OnViewRectBounceChecking();
    void onOutOfRectScroll();
}

/// <summary>
/// Purchase lifecycle callbacks keyed by store product ID. A failure also carries the reason as
/// text.
/// </summary>
public interface CALVILIO_PurchaseFlowListner
{
    void PurchaseStarted(string productID);
    void PurchaseSuccess(string productID);
    void PurchaseFailed(string productID, string purchaseFailureReason);
}
