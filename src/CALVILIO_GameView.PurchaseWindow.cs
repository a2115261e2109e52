/*
 * Draws the shop window for one IMGUI pass and updates the state behind it. It moves the list with
 * a fling scroller, then draws the rows of the tab picked by nPurchaseType inside a clipped scroll
 * view. After that it draws the life, key and coin counters and, if raised, a sliding "need more"
 * alert. Each counter can run an add animation, driven by a flag, a roll flag and two animators,
 * that ends by committing the new total. A looped sound plays while any counter rolls.
 * GUI.BeginScrollView and GUI.matrix are used, so the method must run where IMGUI drawing is
 * allowed.
 */
using Facebook.Unity;
using Firebase.Analytics;
using System;
using System.Linq;
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector {
    /// <summary>
    /// Takes no arguments; everything it reads is held in fields of this class and of pHero. It
    /// also changes state as it draws: the WhatsApp share flag and text, rect_Upgrade.y, GUI.color
    /// and GUI.matrix, the counter-add flags and their animators, and, when an add finishes, the
    /// life count and the stored key and coin totals. Because it runs every GUI pass, every branch
    /// rebuilds its rects from the current scroll position rather than caching them.
    /// </summary>
    public void PurchaseWindowDataSelection() {
        // Both flags must be false for touch input to move the list. While either is true,
        // purchaseWindow_CurPos.y keeps its last value, so the rows stay where they were for as
        // long as the scroll or boost-upgrade animation runs.
        if (!bScrollAnim && !bBoostUpgradeAnim) {
            if (pScroller_PuchaseWindow.computeFlingScroller()) {
                // The scroller works in scaled pixels. The position is kept unscaled and scaled
                // back at the fListTopY computation, so a change of screen size does not shift the list.
                purchaseWindow_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(pScroller_PuchaseWindow.getFlingY());
            }
            // The edge check runs after the fling step. In a frame where both report a change, the
            // edge position overwrites the fling position.
            if (pScroller_PuchaseWindow.CalcEdgeEffect()) {
                purchaseWindow_CurPos.y = CALVILIO_UIcommonFunc.reScaleY(pScroller_PuchaseWindow.getEdgeY());
            }
        }
        // fListTopY is the on-screen top of the first row, rescaled from the unscaled stored position.
        // Row n starts at fListTopY + (BarHeight + BarGap) * n. With fListTopY = -50, BarHeight = 100 and
        // BarGap = 10, row 2 starts at 170. Every row, image and label offset below is built from
        // this same expression, so a change to the row pitch must be made in all of them.
        float fListTopY = CALVILIO_UIcommonFunc.ScaleY(this.purchaseWindow_CurPos.y);
        // The content rect passed here is an empty Rect, so the IMGUI scroll view never scrolls by
        // itself. Scrolling comes only from the fListTopY offset added to every row. The view acts as a
        // clipping area and a local coordinate origin.
        this.purchaseWindow_beginScrollViewScrollPos = GUI.BeginScrollView(new Rect(this.ScrollViewRect_purchaseWindow.x, this.ScrollViewRect_purchaseWindow.y, this.ScrollViewRect_purchaseWindow.width, this.ScrollViewRect_purchaseWindow.height), this.purchaseWindow_beginScrollViewScrollPos, default(Rect));
        // The tab index picks the data list: 0 uses the store items, 1 the deals, 2 the boosts and
        // 3 the free items. The cases appear in the order 0, 1, 3, 2, which has no effect. Any
        // other value draws nothing inside the scroll view, but the counters and the alert after
        // it are still drawn.
        switch (nPurchaseType) {
            case 0:
                {
                    // The row count is read from the list on every pass, so items added or removed
                    // show up on the next frame. An empty list draws no rows and leaves an empty
                    // clipped view.
                    int nStoreCount = pHero.pPurchaseItemsData_Store.Count<CALVILIO_PurchaseItemsData>();
                    for (int i = 0; i < nStoreCount; i++) {
                        // Rows are culled by their top edge only. A row is drawn when its top lies
                        // between minus one row pitch and the view height. With BarHeight 100,
                        // BarGap 10 and a view 400 high, a top of -105 is drawn, -111 is skipped,
                        // 400 is drawn and 401 is skipped. The one-pitch margin keeps a row that
                        // is partly scrolled off the top from vanishing early. Every tab repeats
                        // the same test.
                        if (fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i >= 0f - (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) && fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i <= this.ScrollViewRect_purchaseWindow.height) {
                            // Each row is drawn in layers: bar background first, then image, name,
                            // description, price box and price text, so each later item sits on
                            // top of the earlier ones.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_ScrollBar, new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), false);
                            // The product image rect goes through adj_drawrect together with the
                            // bar rect and 0, and the rect it returns is the one drawn. ImageName
                            // is appended to Path_purchaseItemsImages, so store ImageName values
                            // must be relative to that folder.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Store[i].ImageName, this.adj_drawrect(new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), new Rect(this.rect_purchseProductImg.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i + this.PurchaseScroll_ProductImgGapFrmBar, this.rect_purchseProductImg.width, this.rect_purchseProductImg.height), 0), false);
                            // The title size comes from CalculateFontSize, called with the same
                            // name rect, 0.8, ScaleX(4), ScaleX(18) and 0.02. The rect is built
                            // twice, once to draw and once to fit, so a change to one copy must be
                            // made to the other.
                            pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), pHero.pPurchaseItemsData_Store[i].ProductTitle, CALVILIO_Constants.Font_chelaOne, CalculateFontSize(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), 0.8f, pHero.pPurchaseItemsData_Store[i].ProductTitle, (int)CALVILIO_UIcommonFunc.ScaleX(4f), (int)CALVILIO_UIcommonFunc.ScaleX(18f), 0.02f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                            // Store descriptions use the fixed fontSize_purProdDescp and the
                            // Jellee font. The deals tab instead fits the description size for
                            // each row.
                            pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductDescp.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i + this.PurchaseScroll_ProductDescpGapFrmBar, this.rect_purchaseProductDescp.width, this.rect_purchaseProductDescp.height), pHero.pPurchaseItemsData_Store[i].ProductDescription, CALVILIO_Constants.Font_Jellee_Roman, fontSize_purProdDescp, TextAnchor.MiddleCenter, false, new Color(0.98f, 0.964f, 0.501f), new Vector2(2f, 2f), Color.black);
                            // The price box is drawn before the live or default branch, so
                            // whichever price is chosen sits on top of it.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_PriceBg, new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), false);
                            // Live store prices are shown only once the IAP layer reports a
                            // successful initialisation. Before that, the DefaultPrice strPrice from
                            // the item data is shown.
                            if (pHero.pCALVILIO_IAPManagerAssist.isInitialisedSuccess()) {
                                string strPrice = "$1";
                                // The shown price is the string this call returns, looked up by
                                // the row's Google Play product ID.
                                strPrice = pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Store[i].ProductID_GooglePlayStore);
                                int nPriceFontSize;
                                // Longer localised price strings get smaller strPrice: more than 9
                                // characters use 13, 8 to 9 use 15, and 7 or fewer use 17 (before
                                // scaling). For example, "$1,234.99" has 9 characters and gets 15.
                                if (strPrice.Length > 9) {
                                    nPriceFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(13f);
                                }
                                else {
                                    if (strPrice.Length > 7) {
                                        nPriceFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(15f);
                                    }
                                    else {
                                        nPriceFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(17f);
                                    }
                                }
                                // The price text rect is the price box rect moved up by ScaleY(2),
                                // which lifts the text inside the box. This call passes 0f where
                                // later calls pass a Vector2 shadow offset.
                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i + this.rect_purchaseBuy.y - CALVILIO_UIcommonFunc.ScaleY(2f), this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), strPrice, CALVILIO_Constants.Font_chelaOne, nPriceFontSize, TextAnchor.MiddleCenter, false, Color.black, 0f, Color.black);
                            }
                            else {
                                // Only live prices get length-based sizing. The default price from
                                // the item data always uses fontSize_purProdPrice.
                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * i + this.rect_purchaseBuy.y - CALVILIO_UIcommonFunc.ScaleY(2f), this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), pHero.pPurchaseItemsData_Store[i].DefaultPrice, CALVILIO_Constants.Font_chelaOne, fontSize_purProdPrice, TextAnchor.MiddleCenter, false, Color.black, 0f, Color.black);
                            }
                        }
                    }
                    break;
                }
            case 1:
                {
                    // Deals use the same row pitch, culling and layer order as the store tab. The
                    // differences are the combo-offer dimming and tick, and a description size
                    // fitted for each row.
                    int nDealsCount = pHero.pPurchaseItemsData_Deals.Count<CALVILIO_PurchaseItemsData>();
                    for (int j = 0; j < nDealsCount; j++) {
                        if (fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j >= 0f - (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) && fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j <= this.ScrollViewRect_purchaseWindow.height) {
                            // GUI.color is global IMGUI state. It is saved here and restored at
                            // the end of every drawn row, so dimming one combo row does not carry
                            // over to the next row or to the counters drawn after the list.
                            Color color = GUI.color;
                            // The last two deals are the combo offers. Index nDealsCount - 2 follows
                            // nDealComboOffer_1 and nDealsCount - 1 follows nDealComboOffer_2. A flag of
                            // 0 draws the row at alpha 0.4 and shows a tick in place of the price.
                            // With fewer than two deals the nDealsCount - 2 index is negative, so only
                            // the last row can match.
                            if ((pHero.nDealComboOffer_1 == 0 && j == nDealsCount - 2) || (pHero.nDealComboOffer_2 == 0 && j == nDealsCount - 1)) {
                                // Only alpha changes; red, green and blue keep the saved tint.
                                // Example: with nDealsCount 6 and nDealComboOffer_1 equal to 0,
                                // row 4 is drawn at alpha 0.4 and later gets a tick instead of a
                                // price.
                                GUI.color = new Color(color.r, color.g, color.b, 0.4f);
                            }
                            else {
                                // Rows that are not dimmed are set to alpha 1 rather than keeping
                                // the saved alpha, so any translucency in GUI.color on entry does
                                // not apply to these rows.
                                GUI.color = new Color(color.r, color.g, color.b, 1f);
                            }
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_ScrollBar, new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), false);
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Deals[j].ImageName, this.adj_drawrect(new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), new Rect(this.rect_purchseProductImg.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j + this.PurchaseScroll_ProductImgGapFrmBar, this.rect_purchseProductImg.width, this.rect_purchseProductImg.height), 0), false);
                            // The deals title is fitted with ScaleX(14) and ScaleX(18), where the
                            // store tab passes ScaleX(4). The other fitting arguments are the
                            // same.
                            pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), pHero.pPurchaseItemsData_Deals[j].ProductTitle, CALVILIO_Constants.Font_chelaOne, CalculateFontSize(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), 0.8f, pHero.pPurchaseItemsData_Deals[j].ProductTitle, (int)CALVILIO_UIcommonFunc.ScaleX(14f), (int)CALVILIO_UIcommonFunc.ScaleX(18f), 0.02f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                            // nFontSize first holds a size from the description length. Length over 40
                            // gives 12, over 35 gives 14, otherwise 15. When store prices are
                            // available, the price length steps below overwrite it before it is
                            // used for the price label.
                            int nFontSize;
                            if (pHero.pPurchaseItemsData_Deals[j].ProductDescription.Length > 40) {
                                nFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(12f);
                            }
                            else {
                                if (pHero.pPurchaseItemsData_Deals[j].ProductDescription.Length > 35) {
                                    nFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(14f);
                                }
                                else {
                                    nFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(15f);
                                }
                            }
                            // The description font size is fitted against a rect that is 16 wider
                            // on the left and 70 wider overall than the name rect, not against the
                            // rect the strPrice is drawn in.
                            pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductDescp.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j + this.PurchaseScroll_ProductDescpGapFrmBar, this.rect_purchaseProductDescp.width, this.rect_purchaseProductDescp.height), pHero.pPurchaseItemsData_Deals[j].ProductDescription, CALVILIO_Constants.Font_chelaOne, CalculateFontSize(new Rect(this.rect_purchaseProductName.x - CALVILIO_UIcommonFunc.ScaleX(16f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width + CALVILIO_UIcommonFunc.ScaleX(70f), this.rect_purchaseProductName.height), 0.6f, pHero.pPurchaseItemsData_Deals[j].ProductDescription, (int)CALVILIO_UIcommonFunc.ScaleX(5f), (int)CALVILIO_UIcommonFunc.ScaleX(14f), 0.02f), TextAnchor.MiddleCenter, false, new Color(0.98f, 0.964f, 0.501f), new Vector2(2f, 2f), Color.black);
                            // This repeats the combo test that picked the row alpha, and both
                            // copies must stay identical. The tick sits at 80% of the bar width
                            // and 20% of the bar height from the row top. Its width and height are
                            // both scaled with ScaleX, so its shape stays the same on any aspect
                            // ratio.
                            if ((pHero.nDealComboOffer_1 == 0 && j == nDealsCount - 2) || (pHero.nDealComboOffer_2 == 0 && j == nDealsCount - 1)) {
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._TickMark, new Rect(this.purchaseWindow_BarStrtPosX + this.purchaseWindow_BarWid * 0.8f, this.purchaseWindow_BarHeight * 0.2f + fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j, CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleX(35f)), false);
                            }
                            else {
                                // Rows that are not dimmed show the price box, then a live or
                                // default price, using the same rules as the store tab.
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_PriceBg, new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), false);
                                if (pHero.pCALVILIO_IAPManagerAssist.isInitialisedSuccess()) {
                                    string strDealPrice = "$0";
                                    // The price is looked up by the deal's Google Play product ID.
                                    // The string returned is what gets measured and drawn.
                                    strDealPrice = pHero.pCALVILIO_IAPManagerAssist.GetPriceforEachProduct(pHero.pPurchaseItemsData_Deals[j].ProductID_GooglePlayStore);
                                    if (strDealPrice.Length > 9) {
                                        nFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(13f);
                                    }
                                    else {
                                        if (strDealPrice.Length > 7) {
                                            nFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(15f);
                                        }
                                        else {
                                            nFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(17f);
                                        }
                                    }
                                    pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j + this.rect_purchaseBuy.y - CALVILIO_UIcommonFunc.ScaleY(2f), this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), strDealPrice, CALVILIO_Constants.Font_chelaOne, nFontSize, TextAnchor.MiddleCenter, false, Color.black, Vector2.zero, Color.black);
                                }
                                else {
                                    pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * j + this.rect_purchaseBuy.y - CALVILIO_UIcommonFunc.ScaleY(2f), this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), pHero.pPurchaseItemsData_Deals[j].DefaultPrice, CALVILIO_Constants.Font_chelaOne, fontSize_purProdPrice, TextAnchor.MiddleCenter, false, Color.black, Vector2.zero, Color.black);
                                }
                            }
                            // This restores the colour saved at the start of the row, so the
                            // dimming affects only this row's draws.
                            GUI.color = color;
                        }
                    }
                    break;
                }
            case 3:
                {
                    // In the free tab each row index has a fixed role. Row 0 uses the life count
                    // and rewarded-video timer, row 1 the Facebook login and invite state, row 2
                    // the more-games option, row 3 a Facebook icon with the Like label, and row 4
                    // WhatsApp sharing. Rows at index 5 or more draw only the bar and the item
                    // image, because none of the text branches match them.
                    int nFreeCount = pHero.pPurchaseItemsData_Free.Count<CALVILIO_PurchaseItemsData>();
                    for (int k = 0; k < nFreeCount; k++) {
                        if (fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k >= 0f - (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) && fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k <= this.ScrollViewRect_purchaseWindow.height) {
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_ScrollBar, new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), false);
                            // Rows 3 and 4 draw fixed icons. Row 1 switches to the fInvite image
                            // once Facebook login has succeeded, and every other row uses its own
                            // ImageName. All variants share one rect: moved ScaleX(16) right and
                            // ScaleY(14) down, at 75% of the product image size.
                            if (k == 3) {
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameIcon, this.adj_drawrect(new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), new Rect(this.rect_purchseProductImg.x + CALVILIO_UIcommonFunc.ScaleX(16f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductImgGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(14f), this.rect_purchseProductImg.width * 0.75f, this.rect_purchseProductImg.height * 0.75f), 0), false);
                            }
                            else {
                                if (k == 4) {
                                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Whatsapp, this.adj_drawrect(new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), new Rect(this.rect_purchseProductImg.x + CALVILIO_UIcommonFunc.ScaleX(16f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductImgGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(14f), this.rect_purchseProductImg.width * 0.75f, this.rect_purchseProductImg.height * 0.75f), 0), false);
                                }
                                else {
                                    if (k == 1 && pFacebook.isFBLoginSucess()) {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + "fInvite", this.adj_drawrect(new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), new Rect(this.rect_purchseProductImg.x + CALVILIO_UIcommonFunc.ScaleX(16f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductImgGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(14f), this.rect_purchseProductImg.width * 0.75f, this.rect_purchseProductImg.height * 0.75f), 0), false);
                                    }
                                    else {
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants.Path_purchaseItemsImages + pHero.pPurchaseItemsData_Free[k].ImageName, this.adj_drawrect(new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), new Rect(this.rect_purchseProductImg.x + CALVILIO_UIcommonFunc.ScaleX(16f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductImgGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(14f), this.rect_purchseProductImg.width * 0.75f, this.rect_purchseProductImg.height * 0.75f), 0), false);
                                    }
                                }
                            }
                            // nDescFontSize steps the description font by length: over 25 characters gives
                            // 13, over 20 gives 14, otherwise 15. Each use below subtracts 3 more
                            // scaled units.
                            int nDescFontSize;
                            // Example: a 22-character description gives (int)ScaleX(14). Each
                            // label then draws at that value minus (int)ScaleX(3), with the two
                            // values truncated to int separately.
                            if (pHero.pPurchaseItemsData_Free[k].ProductDescription.Length > 25) {
                                nDescFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(13f);
                            }
                            else {
                                if (pHero.pPurchaseItemsData_Free[k].ProductDescription.Length > 20) {
                                    nDescFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(14f);
                                }
                                else {
                                    nDescFontSize = (int)CALVILIO_UIcommonFunc.ScaleX(15f);
                                }
                            }
                            // Rows 0 to 2 have a title, a description and a price area. Rows 3 and
                            // 4 are handled in the else branch with their own layouts.
                            if (k < 3) {
                                if (k == 0) {
                                    // Only row 0 fits its title with CalculateFontSize (ScaleX(5),
                                    // ScaleX(15), step 0.01). Rows 1 and 2 use a fixed ScaleX(17).
                                    pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), pHero.pPurchaseItemsData_Free[k].ProductTitle, CALVILIO_Constants.Font_chelaOne, CalculateFontSize(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), 0.8f, pHero.pPurchaseItemsData_Free[k].ProductTitle, (int)CALVILIO_UIcommonFunc.ScaleX(5f), (int)CALVILIO_UIcommonFunc.ScaleX(15f), 0.01f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                                    pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductDescp.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductDescpGapFrmBar, this.rect_purchaseProductDescp.width, this.rect_purchaseProductDescp.height), pHero.pPurchaseItemsData_Free[k].ProductDescription, CALVILIO_Constants.Font_Nunito, nDescFontSize - (int)CALVILIO_UIcommonFunc.ScaleX(3f), TextAnchor.MiddleCenter, false, new Color(0.98f, 0.964f, 0.501f), new Vector2(2f, 2f), Color.black);
                                    // The timer or price appears only while lives are below the
                                    // total given. At the total, the price area is drawn faded and
                                    // labelled LifeFull.
                                    if (pHero.pCalviLio_LifeCalc.getCurrentLifeCount() < pHero.pCalviLio_LifeCalc.getTotalGivenLifeCount()) {
                                        // The interval string is fetched on every pass through
                                        // this branch, even when bRewardedVideoTimeUp is true and
                                        // the string is not drawn.
                                        string rewardedVideoTimeIntervel = this.getRewardedVideoTimeIntervel();
                                        if (bRewardedVideoTimeUp) {
                                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_PriceBg, new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), false);
                                            // StringFontSize receives only the text length, so two
                                            // prices of the same length get the same size whatever
                                            // their characters. Its result is cast to int.
                                            pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), pHero.pPurchaseItemsData_Free[k].DefaultPrice, CALVILIO_Constants.Font_Jellee_Roman, (int)StringFontSize(pHero.pPurchaseItemsData_Free[k].DefaultPrice.Length), TextAnchor.MiddleCenter, false, Color.black, Vector2.zero, Color.black);
                                        }
                                        else {
                                            // While the rewarded video is not ready, the countdown
                                            // text replaces the price. It has no box behind it and
                                            // is drawn in the seven-segment font, white, with a
                                            // shadow offset of 3.
                                            pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), rewardedVideoTimeIntervel, CALVILIO_Constants.Font_SevenSegment, (int)CALVILIO_UIcommonFunc.ScaleX(17f), TextAnchor.MiddleCenter, false, Color.white, Vector2.one * 3f, Color.black);
                                        }
                                    }
                                    else {
                                        Color color2 = GUI.color;
                                        // Alpha 0.2 fades both the price box and the LifeFull
                                        // label. The saved colour is restored right after, so the
                                        // fade goes no further.
                                        GUI.color = new Color(color2.r, color2.g, color2.b, 0.2f);
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_PriceBg, new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), false);
                                        // LifeFull is fitted to the price box rect itself, with 0,
                                        // ScaleX(15) and a step of 0.15.
                                        pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), CALVILIO_Constants.LifeFull, CALVILIO_Constants.Font_Jellee_Roman, CalculateFontSize(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), 0.6f, CALVILIO_Constants.LifeFull, 0, (int)CALVILIO_UIcommonFunc.ScaleX(15f), 0.15f), TextAnchor.MiddleCenter, false, Color.black, Vector2.zero, Color.black);
                                        GUI.color = color2;
                                    }
                                }
                                else {
                                    // Row 1 picks its texts from the Facebook state. The price box
                                    // and DefaultPrice after these branches are drawn in every
                                    // case.
                                    if (k == 1) {
                                        if (!pFacebook.isFBLoginSucess()) {
                                            // kFBLoginfirstTime is read from preferences with a
                                            // default of 0. At 0 the row shows its title and
                                            // description. Any other value shows the title alone,
                                            // moved ScaleY(8) down.
                                            if (CALVILIO_Preference.getInstance()._Get<int>(kFBLoginfirstTime, 0) == 0) {
                                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), pHero.pPurchaseItemsData_Free[k].ProductTitle, CALVILIO_Constants.Font_chelaOne, (int)CALVILIO_UIcommonFunc.ScaleX(17f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductDescp.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductDescpGapFrmBar, this.rect_purchaseProductDescp.width, this.rect_purchaseProductDescp.height), pHero.pPurchaseItemsData_Free[k].ProductDescription, CALVILIO_Constants.Font_Nunito, nDescFontSize - (int)CALVILIO_UIcommonFunc.ScaleX(3f), TextAnchor.MiddleCenter, false, new Color(0.98f, 0.964f, 0.501f), new Vector2(2f, 2f), Color.black);
                                            }
                                            else {
                                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + (this.PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(8f)), this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), pHero.pPurchaseItemsData_Free[k].ProductTitle, CALVILIO_Constants.Font_chelaOne, (int)CALVILIO_UIcommonFunc.ScaleX(17f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                                            }
                                        }
                                        else {
                                            // The stored last-invite time is read as a float and
                                            // truncated to a whole number before the interval is
                                            // added, and the value from currentTimeMins is
                                            // truncated as well. Example: a stored 1000.7 with an
                                            // interval of 60 gives 1060, so from 1060 on the row
                                            // shows InviteMore with Get2Lives. Before that, only
                                            // InviteMore is drawn, shifted ScaleY(8) down.
                                            if ((long)CALVILIO_Preference.getInstance()._Get<float>(kFBInviteLastUpdateTime, 0f) + CALVILIO_Constants.dFBInviteTime <= (long)this.currentTimeMins()) {
                                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), CALVILIO_Constants.InviteMore, CALVILIO_Constants.Font_chelaOne, (int)CALVILIO_UIcommonFunc.ScaleX(17f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductDescp.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductDescpGapFrmBar, this.rect_purchaseProductDescp.width, this.rect_purchaseProductDescp.height), CALVILIO_Constants.Get2Lives, CALVILIO_Constants.Font_Nunito, nDescFontSize - (int)CALVILIO_UIcommonFunc.ScaleX(3f), TextAnchor.MiddleCenter, false, new Color(0.98f, 0.964f, 0.501f), new Vector2(2f, 2f), Color.black);
                                            }
                                            else {
                                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + (this.PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(8f)), this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), CALVILIO_Constants.InviteMore, CALVILIO_Constants.Font_chelaOne, (int)CALVILIO_UIcommonFunc.ScaleX(17f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                                            }
                                        }
                                        // The price box and DefaultPrice for row 1 come after all
                                        // four title variants, so they show whatever the login or
                                        // invite-timer state is.
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_PriceBg, new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), false);
                                        pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), pHero.pPurchaseItemsData_Free[k].DefaultPrice, CALVILIO_Constants.Font_Jellee_Roman, (int)StringFontSize(pHero.pPurchaseItemsData_Free[k].DefaultPrice.Length), TextAnchor.MiddleCenter, false, Color.black, Vector2.zero, Color.black);
                                    }
                                    else {
                                        // Row 2 always shows its title and description. Only its
                                        // price area depends on bMoreGameEnableInPurchaseWindow.
                                        if (k == 2) {
                                            pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), pHero.pPurchaseItemsData_Free[k].ProductTitle, CALVILIO_Constants.Font_chelaOne, (int)CALVILIO_UIcommonFunc.ScaleX(17f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                                            pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductDescp.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductDescpGapFrmBar, this.rect_purchaseProductDescp.width, this.rect_purchaseProductDescp.height), pHero.pPurchaseItemsData_Free[k].ProductDescription, CALVILIO_Constants.Font_Nunito, nDescFontSize - (int)CALVILIO_UIcommonFunc.ScaleX(3f), TextAnchor.MiddleCenter, false, new Color(0.98f, 0.964f, 0.501f), new Vector2(2f, 2f), Color.black);
                                            // The more-games price box appears only when that
                                            // option is enabled. Otherwise the countdown strPrice from
                                            // getMoreGamesIntervalinFreeTab is drawn, shifted 4
                                            // scaled pixels left.
                                            if (bMoreGameEnableInPurchaseWindow) {
                                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_PriceBg, new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), false);
                                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), pHero.pPurchaseItemsData_Free[k].DefaultPrice, CALVILIO_Constants.Font_Jellee_Roman, (int)StringFontSize(pHero.pPurchaseItemsData_Free[k].DefaultPrice.Length), TextAnchor.MiddleCenter, false, Color.black, Vector2.zero, Color.black);
                                            }
                                            else {
                                                // The countdown size is fontSize_purProdPrice plus
                                                // (int)ScaleX(3), in white seven-segment text with a
                                                // shadow offset of 3.
                                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x - CALVILIO_UIcommonFunc.ScaleX(4f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), getMoreGamesIntervalinFreeTab(), CALVILIO_Constants.Font_SevenSegment, fontSize_purProdPrice + (int)CALVILIO_UIcommonFunc.ScaleX(3f), TextAnchor.MiddleCenter, false, Color.white, Vector2.one * 3f, Color.black);
                                            }
                                        }
                                    }
                                }
                            }
                            else {
                                // Rows 3 and 4 have no price from item data. Row 3 shows a Like
                                // button and row 4 an Invite button.
                                if (k == 3) {
                                    // The title is moved ScaleY(8) down, and the same shifted rect
                                    // is used to fit the font with ScaleX(12), ScaleX(22) and a
                                    // step of 0.01.
                                    pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + (this.PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(8f)), this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), pHero.pPurchaseItemsData_Free[k].ProductTitle, CALVILIO_Constants.Font_chelaOne, CalculateFontSize(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + (this.PurchaseScroll_ProductNameGapFrmBar + CALVILIO_UIcommonFunc.ScaleY(8f)), this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), 0.6f, pHero.pPurchaseItemsData_Free[k].ProductTitle, (int)CALVILIO_UIcommonFunc.ScaleX(12f), (int)CALVILIO_UIcommonFunc.ScaleX(22f), 0.01f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                                    // The disabled button texture is the background. The Facebook
                                    // icon is 22 by 22 (both ScaleX), inset by ScaleX(2) and
                                    // ScaleY(2). The Like label starts ScaleX(24) to the right and
                                    // is ScaleX(24) narrower, so it clears the icon.
                                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BtnDisable_MC_LB, new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), false);
                                    pCalvilio_Textures.DrawTexture(CALVILIO_Constants._FbIcon, new Rect(this.rect_purchaseBuy.x + CALVILIO_UIcommonFunc.ScaleX(2f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y + CALVILIO_UIcommonFunc.ScaleY(2f), CALVILIO_UIcommonFunc.ScaleX(22f), CALVILIO_UIcommonFunc.ScaleX(22f)), true);
                                    pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x + CALVILIO_UIcommonFunc.ScaleX(24f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width - CALVILIO_UIcommonFunc.ScaleX(24f), this.rect_purchaseBuy.height), CALVILIO_Constants.Like, CALVILIO_Constants.Font_Jellee_Roman, CalculateFontSize(new Rect(this.rect_purchaseBuy.x + CALVILIO_UIcommonFunc.ScaleX(24f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width - CALVILIO_UIcommonFunc.ScaleX(24f), this.rect_purchaseBuy.height), 0.7f, CALVILIO_Constants.Like, (int)CALVILIO_UIcommonFunc.ScaleX(1f), (int)CALVILIO_UIcommonFunc.ScaleX(13f), 0.2f), TextAnchor.MiddleCenter, false, Color.white, Vector2.one * 2f, Color.black);
                                }
                                else {
                                    if (k == 4) {
                                        // The drawn title is the literal "Whatsapp", but the font
                                        // size is fitted to the item's ProductTitle text, so the
                                        // size follows that string's length and not the drawn one.
                                        pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), "Whatsapp", CALVILIO_Constants.Font_chelaOne, CalculateFontSize(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductNameGapFrmBar, this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), 0.6f, pHero.pPurchaseItemsData_Free[k].ProductTitle, (int)CALVILIO_UIcommonFunc.ScaleX(12f), (int)CALVILIO_UIcommonFunc.ScaleX(22f), 0.01f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_PriceBg, new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), false);
                                        // Invite is fitted to the price box with ScaleX(1),
                                        // ScaleX(13) and a step of 0.1.
                                        pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), CALVILIO_Constants.Invite, CALVILIO_Constants.Font_Jellee_Roman, CalculateFontSize(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), 0.7f, CALVILIO_Constants.Invite, (int)CALVILIO_UIcommonFunc.ScaleX(1f), (int)CALVILIO_UIcommonFunc.ScaleX(13f), 0.1f), TextAnchor.MiddleCenter, false, Color.black, Vector2.zero, Color.black);
                                        // 86400 seconds is 24 hours. Once a day has passed since
                                        // whatsappShareTime, the share is re-enabled and the
                                        // description strPrice is reset. The canwhatsappShare guard
                                        // makes this assignment happen only once per period rather
                                        // than every frame.
                                        if (currentTimeSecs() - whatsappShareTime >= 86400L && !canwhatsappShare) {
                                            // whatsAppText is a static on CALVILIO_Constants, so
                                            // resetting it to Get1Life changes the text for every
                                            // reader of that field, not only for this row.
                                            canwhatsappShare = true;
                                            CALVILIO_Constants.whatsAppText = CALVILIO_Constants.Get1Life;
                                        }
                                        // The description comes from the static whatsAppText
                                        // rather than from the item data, so whatever last set
                                        // that field decides what this row says.
                                        pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductDescp.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * k + this.PurchaseScroll_ProductDescpGapFrmBar, this.rect_purchaseProductDescp.width, this.rect_purchaseProductDescp.height), CALVILIO_Constants.whatsAppText, CALVILIO_Constants.Font_Nunito, nDescFontSize - (int)CALVILIO_UIcommonFunc.ScaleX(3f), TextAnchor.MiddleCenter, false, new Color(0.98f, 0.964f, 0.501f), new Vector2(2f, 2f), Color.black);
                                    }
                                }
                            }
                        }
                    }
                    // Called once after the free rows and before EndScrollView. What it draws uses
                    // the scroll view's clip area and coordinates, and it runs only while the free
                    // tab is shown.
                    this.drawAllShareCheckingAlert();
                    break;
                }
            case 2:
                {
                    // Each boost row shows a title, the next upgrade's description and price, and
                    // a five-segment upgrade meter filled to nCurUpgradeState.
                    int nBoostCount = pHero.pPurchaseItemsData_Boost.Count<CALVILIO_PurchaseItemsData>();
                    for (int l = 0; l < nBoostCount; l++) {
                        if (fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l >= 0f - (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) && fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l <= this.ScrollViewRect_purchaseWindow.height) {
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Shop_ScrollBar, new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), false);
                            // Boost images are drawn from ImageName as given, without
                            // Path_purchaseItemsImages, so boost ImageName must hold the full
                            // texture path. The image sits ScaleY(2) below the row top, at 75%
                            // size.
                            pCalvilio_Textures.DrawTexture(pHero.pPurchaseItemsData_Boost[l].ImageName, this.adj_drawrect(new Rect(this.purchaseWindow_BarStrtPosX, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l, this.purchaseWindow_BarWid, this.purchaseWindow_BarHeight), new Rect(this.rect_purchseProductImg.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + CALVILIO_UIcommonFunc.ScaleY(2f), this.rect_purchseProductImg.width * 0.75f, this.rect_purchseProductImg.height * 0.75f), 0), false);
                            // The title is drawn ScaleY(-3) from the row top. Its font is fitted
                            // to a rect ScaleX(20) wider than the one it is drawn in.
                            pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + CALVILIO_UIcommonFunc.ScaleY(-3f), this.rect_purchaseProductName.width, this.rect_purchaseProductName.height), pHero.pPurchaseItemsData_Boost[l].ProductTitle, CALVILIO_Constants.Font_chelaOne, CalculateFontSize(new Rect(this.rect_purchaseProductName.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + CALVILIO_UIcommonFunc.ScaleY(-3f), this.rect_purchaseProductName.width + CALVILIO_UIcommonFunc.ScaleX(20f), this.rect_purchaseProductName.height), 0.8f, pHero.pPurchaseItemsData_Boost[l].ProductTitle, (int)CALVILIO_UIcommonFunc.ScaleX(12f), (int)CALVILIO_UIcommonFunc.ScaleX(17f), 0.01f), TextAnchor.MiddleCenter, false, Color.white, new Vector2(2f, 2f), Color.black);
                            // Upgrade states run from 0 to 5. Below 5, the description and price
                            // of the next upgrade are read from pCALVILIO_UpgradeData at index
                            // nCurUpgradeState, so the upgrade data needs at least
                            // nCurUpgradeState + 1 entries. At 5, no price or description is
                            // drawn.
                            if (pHero.pPurchaseItemsData_Boost[l].nCurUpgradeState < 5) {
                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseProductDescp.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + CALVILIO_UIcommonFunc.ScaleY(12f), this.rect_purchaseProductDescp.width, this.rect_purchaseProductDescp.height), pHero.pPurchaseItemsData_Boost[l].pCALVILIO_UpgradeData.ElementAt(pHero.pPurchaseItemsData_Boost[l].nCurUpgradeState).Description, CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(8f), TextAnchor.MiddleCenter, true, new Color(0.98f, 0.964f, 0.501f), Vector2.zero, Color.black);
                                // The enabled button background fills the buy area. The currency
                                // image priceNotationImg is a 20 by 20 square (both ScaleX),
                                // placed ScaleX(9) left of the box and passed through
                                // adj_drawrect.
                                pCalvilio_Textures.DrawTexture(CALVILIO_Constants._BtnEnable_MC_LB, new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), false);
                                pCalvilio_Textures.DrawTexture(pHero.pPurchaseItemsData_Boost[l].priceNotationImg, this.adj_drawrect(new Rect(this.rect_purchaseBuy.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + this.rect_purchaseBuy.y, this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), new Rect(this.rect_purchaseBuy.x - CALVILIO_UIcommonFunc.ScaleX(9f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + this.rect_purchaseBuy.y, CALVILIO_UIcommonFunc.ScaleX(20f), CALVILIO_UIcommonFunc.ScaleX(20f)), 0), false);
                                // The amount font shrinks by one unit per character, starting from
                                // 23. Example: an Amount of "1500" has 4 characters and gives 19,
                                // drawn at (int)ScaleX(19).
                                float fAmountFontSize = 23 - pHero.pPurchaseItemsData_Boost[l].pCALVILIO_UpgradeData.ElementAt(pHero.pPurchaseItemsData_Boost[l].nCurUpgradeState).Amount.Length;
                                // The amount is drawn ScaleX(3) right of and ScaleY(2) above the
                                // buy box, in white.
                                pCalvilio_Lable.DrawLable(new Rect(this.rect_purchaseBuy.x + CALVILIO_UIcommonFunc.ScaleX(3f), fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + this.rect_purchaseBuy.y - CALVILIO_UIcommonFunc.ScaleY(2f), this.rect_purchaseBuy.width, this.rect_purchaseBuy.height), pHero.pPurchaseItemsData_Boost[l].pCALVILIO_UpgradeData.ElementAt(pHero.pPurchaseItemsData_Boost[l].nCurUpgradeState).Amount, CALVILIO_Constants.Font_chelaOne, (int)CALVILIO_UIcommonFunc.ScaleX(fAmountFontSize), TextAnchor.MiddleCenter, false, Color.white, 1f, Color.black);
                                // rect_Upgrade.y is a shared field that is rewritten for each row
                                // before that row's meter is drawn. Descriptions over 36
                                // characters move the meter down to 38 (from 33) to clear the
                                // wrapped strPrice.
                                if (pHero.pPurchaseItemsData_Boost[l].pCALVILIO_UpgradeData.ElementAt(pHero.pPurchaseItemsData_Boost[l].nCurUpgradeState).Description.Length > 36) {
                                    this.rect_Upgrade.y = CALVILIO_UIcommonFunc.ScaleY(38f);
                                }
                                else {
                                    this.rect_Upgrade.y = CALVILIO_UIcommonFunc.ScaleY(33f);
                                }
                            }
                            else {
                                // At the maximum state no description is drawn, and the meter uses
                                // the same 33 as for a short description.
                                this.rect_Upgrade.y = CALVILIO_UIcommonFunc.ScaleY(33f);
                            }
                            // The OFF strip is the whole meter: its width is extended by four gaps
                            // so that it covers five segments.
                            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._UpgradeOFF, new Rect(this.rect_Upgrade.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + this.rect_Upgrade.y, this.rect_Upgrade.width + 4f * this.fUpgradeGapX, this.rect_Upgrade.height), false);
                            // The ON strip starts where the OFF strip starts. Its width is
                            // rect_Upgrade.width plus (state - 1) gaps, and its texture
                            // coordinates are cut to state × 0.2 of the texture width. Example:
                            // state 3 draws the width plus 2 gaps showing 60% of the texture, and
                            // state 5 matches the OFF strip at 100%. At state 0 the rect is the
                            // width minus one gap with 0% shown.
                            pCalvilio_Textures.DrawTexture_coords(CALVILIO_Constants._UpgradeON, new Rect(this.rect_Upgrade.x, fListTopY + (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap) * l + this.rect_Upgrade.y, this.rect_Upgrade.width + (float)(pHero.pPurchaseItemsData_Boost[l].nCurUpgradeState - 1) * this.fUpgradeGapX, this.rect_Upgrade.height), new Rect(0f, 0f, (float)pHero.pPurchaseItemsData_Boost[l].nCurUpgradeState * 0.2f, 1f));
                        }
                    }
                    break;
                }
        }
        // This closes the BeginScrollView opened before the switch. Everything after it is drawn
        // in screen coordinates and is not clipped to the list. No case may return early, or the
        // Begin/End pair would be left unmatched.
        GUI.EndScrollView();
        // When no life add is running, the badge, icon and current life count are drawn still,
        // with no scaling.
        if (!bPurchaseWindow_LifeAdd) {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue, new Rect(this.rect_LifecountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(11f), this.rect_LifecountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(3f), CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(25f)), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, new Rect(this.rect_LifecountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(26f), this.rect_LifecountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(7f), CALVILIO_UIcommonFunc.ScaleX(32f), this.rect_LifecountPurchasewindow.height + CALVILIO_UIcommonFunc.ScaleY(12f)), false);
            // findFontSize_In_PurchaseWindow takes the digit count, so the size changes only when
            // the number of digits changes, for example from 9 to 10.
            pCalvilio_Lable.DrawLable(this.rect_LifecountPurchasewindow, pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString(), CALVILIO_Constants.Font_TTMasters, this.findFontSize_In_PurchaseWindow(pHero.pCalviLio_LifeCalc.getCurrentLifeCount().ToString().Length), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0f, Color.black, new Vector2(2f, 2f), Color.black);
        }
        else {
            // The life add runs in three phases. First pAnim_HS_menuBG grows the badge from scale
            // 1 to 1.5. Next pAnim_MissionCompleted_star1 rolls the number from
            // nPurchaseWindow_Anim_Life_Src to nPurchaseWindow_Anim_Life_Des. Finally the pulse
            // plays in reverse, and when it ends the lives are added. Src and Des are read from
            // fields in this branch, so they must hold the intended values while the flag is set.
            float fLifePulse = pAnim_HS_menuBG.easeFunctions(1f, 1.5f, 1f, 29);
            // ScaleAroundPivot changes GUI.matrix so that the badge, icon and number scale around
            // the centre of rect_LifecountPurchasewindow. Only the draws before the matrix reset
            // are scaled.
            GUIUtility.ScaleAroundPivot(new Vector2(fLifePulse, fLifePulse), new Vector2(this.rect_LifecountPurchasewindow.x + this.rect_LifecountPurchasewindow.width * 0.5f, this.rect_LifecountPurchasewindow.y + this.rect_LifecountPurchasewindow.height * 0.5f));
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue, new Rect(this.rect_LifecountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(11f), this.rect_LifecountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(3f), CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(25f)), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Life, this.adj_drawrect(new Rect(this.rect_LifecountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(11f), this.rect_LifecountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(3f), CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(25f)), new Rect(this.rect_LifecountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(26f), this.rect_LifecountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(6f), CALVILIO_UIcommonFunc.ScaleX(29f), CALVILIO_UIcommonFunc.ScaleY(29f)), 0), true);
            int nLifeShown = pHero.pCalviLio_LifeCalc.getCurrentLifeCount();
            if (bPurchaseWindow_LifeCountScroll) {
                // While rolling, the eased value is cast to int and so truncated. Easing from 3 to
                // 5 shows 3 until the value reaches 4.0.
                nLifeShown = (int)pAnim_MissionCompleted_star1.easeFunctions((float)nPurchaseWindow_Anim_Life_Src, (float)nPurchaseWindow_Anim_Life_Des, 1f, 0);
            }
            // Once the roll animator reports that it has finished, Des is shown outright, so the
            // last frame is not one short because of truncation.
            if (pAnim_MissionCompleted_star1.isAnimFinished()) {
                nLifeShown = nPurchaseWindow_Anim_Life_Des;
            }
            pCalvilio_Lable.DrawLable(this.rect_LifecountPurchasewindow, nLifeShown.ToString(), CALVILIO_Constants.Font_TTMasters, this.findFontSize_In_PurchaseWindow(nLifeShown.ToString().Length), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0f, Color.black, new Vector2(2f, 2f), Color.black, 0f, Vector2.zero);
            // The matrix is set to identity rather than back to what it was before
            // ScaleAroundPivot. Any matrix active when this method started is gone for the rest of
            // the pass.
            GUI.matrix = Matrix4x4.identity;
            // The finished-reverse check comes first, so completion is handled before the other
            // two phases are tested. Lives change by the difference Des − Src, so 3 to 5 adds 2.
            // Keys and coins, by contrast, are assigned Des directly and saved to preferences.
            if (pAnim_HS_menuBG.isAnimFinished() && pAnim_HS_menuBG.getIsReverse()) {
                bPurchaseWindow_LifeAdd = false;
                pHero.pCalviLio_LifeCalc.forceAddLifeCount(nPurchaseWindow_Anim_Life_Des - nPurchaseWindow_Anim_Life_Src);
            }
            else {
                // The forward pulse has finished and no roll is running: reset the roll animator
                // and start the roll phase.
                if (pAnim_HS_menuBG.isAnimFinished() && !bPurchaseWindow_LifeCountScroll) {
                    pAnim_MissionCompleted_star1.resetAllValues();
                    bPurchaseWindow_LifeCountScroll = true;
                }
                else {
                    // The roll has finished while the pulse is still forward: reset the pulse, run
                    // it in reverse and clear the roll flag. Once no counter is rolling, this also
                    // lets the looped sound stop.
                    if (pAnim_MissionCompleted_star1.isAnimFinished() && !pAnim_HS_menuBG.getIsReverse() && bPurchaseWindow_LifeCountScroll) {
                        pAnim_HS_menuBG.resetAllValues();
                        pAnim_HS_menuBG.setIsReverse(true);
                        bPurchaseWindow_LifeCountScroll = false;
                    }
                }
            }
        }
        // The still key counter draws its number ScaleX(7) left of rect_KeycountPurchasewindow,
        // from the static nTotKeysCount.
        if (!bPurchaseWindow_KeyAdd) {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue, new Rect(this.rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(18f), this.rect_KeycountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(3f), CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(25f)), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, this.adj_drawrect(new Rect(this.rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(18f), this.rect_KeycountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(3f), CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(25f)), new Rect(this.rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(30f), this.rect_KeycountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(6f), CALVILIO_UIcommonFunc.ScaleX(33f), CALVILIO_UIcommonFunc.ScaleY(30f)), 0), false);
            pCalvilio_Lable.DrawLable(new Rect(this.rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(7f), this.rect_KeycountPurchasewindow.y, this.rect_KeycountPurchasewindow.width, this.rect_KeycountPurchasewindow.height), CALVILIO_Constants.nTotKeysCount.ToString(), CALVILIO_Constants.Font_TTMasters, this.findFontSize_In_PurchaseWindow(CALVILIO_Constants.nTotKeysCount.ToString().Length), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0f, Color.black, new Vector2(2f, 2f), Color.black);
        }
        else {
            // Keys run the same three phases as lives, with pAnim_Alert as the pulse and
            // pAnim_MissionCompleted_star2 as the roll, using nPurchaseWindow_Anim_Key_Src and
            // nPurchaseWindow_Anim_Key_Des.
            float fKeyPulse = pAnim_Alert.easeFunctions(1f, 1.5f, 1f, 29);
            GUIUtility.ScaleAroundPivot(new Vector2(fKeyPulse, fKeyPulse), new Vector2(this.rect_KeycountPurchasewindow.x + this.rect_KeycountPurchasewindow.width * 0.5f, this.rect_KeycountPurchasewindow.y + this.rect_KeycountPurchasewindow.height * 0.5f));
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue, new Rect(this.rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(18f), this.rect_KeycountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(3f), CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(25f)), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._KeyImg, new Rect(this.rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(30f), this.rect_KeycountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(6f), CALVILIO_UIcommonFunc.ScaleX(33f), CALVILIO_UIcommonFunc.ScaleY(30f)), false);
            int nKeysShown = CALVILIO_Constants.nTotKeysCount;
            if (bPurchaseWindow_KeyCountScroll) {
                // The eased key count is truncated to int while rolling, exactly as for lives.
                nKeysShown = (int)pAnim_MissionCompleted_star2.easeFunctions((float)nPurchaseWindow_Anim_Key_Src, (float)nPurchaseWindow_Anim_Key_Des, 1f, 0);
            }
            if (pAnim_MissionCompleted_star2.isAnimFinished()) {
                nKeysShown = nPurchaseWindow_Anim_Key_Des;
            }
            pCalvilio_Lable.DrawLable(new Rect(this.rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(7f), this.rect_KeycountPurchasewindow.y, this.rect_KeycountPurchasewindow.width, this.rect_KeycountPurchasewindow.height), nKeysShown.ToString(), CALVILIO_Constants.Font_TTMasters, this.findFontSize_In_PurchaseWindow(nKeysShown.ToString().Length), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0f, Color.black, new Vector2(2f, 2f), Color.black, 0f, Vector2.zero);
            GUI.matrix = Matrix4x4.identity;
            // On completion the key total is set to Des instead of being increased by a
            // difference, then written to preferences and saved at once.
            if (pAnim_Alert.isAnimFinished() && pAnim_Alert.getIsReverse()) {
                bPurchaseWindow_KeyAdd = false;
                CALVILIO_Constants.nTotKeysCount = nPurchaseWindow_Anim_Key_Des;
                CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_TotKeyCount, CALVILIO_Constants.nTotKeysCount);
                CALVILIO_Preference.getInstance()._SaveAll();
            }
            else {
                if (pAnim_Alert.isAnimFinished() && !bPurchaseWindow_KeyCountScroll) {
                    pAnim_MissionCompleted_star2.resetAllValues();
                    bPurchaseWindow_KeyCountScroll = true;
                }
                else {
                    if (pAnim_MissionCompleted_star2.isAnimFinished() && !pAnim_Alert.getIsReverse() && bPurchaseWindow_KeyCountScroll) {
                        pAnim_Alert.resetAllValues();
                        pAnim_Alert.setIsReverse(true);
                        bPurchaseWindow_KeyCountScroll = false;
                    }
                }
            }
        }
        // The still coin counter draws its number ScaleX(5) left of rect_CoincountPurchasewindow,
        // from the static nTotNoOfCoins.
        if (!bPurchaseWindow_coinAdd) {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue, new Rect(this.rect_CoincountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(20f), this.rect_CoincountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(3f), CALVILIO_UIcommonFunc.ScaleX(65f), CALVILIO_UIcommonFunc.ScaleY(25f)), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, this.adj_drawrect(new Rect(this.rect_CoincountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(20f), this.rect_CoincountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(3f), CALVILIO_UIcommonFunc.ScaleX(65f), CALVILIO_UIcommonFunc.ScaleY(25f)), new Rect(this.rect_CoincountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(39f), this.rect_CoincountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(4f), CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleX(30f)), 0), false);
            pCalvilio_Lable.DrawLable(new Rect(this.rect_CoincountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(5f), this.rect_CoincountPurchasewindow.y, this.rect_CoincountPurchasewindow.width, this.rect_CoincountPurchasewindow.height), CALVILIO_Constants.nTotNoOfCoins.ToString(), CALVILIO_Constants.Font_TTMasters, this.findFontSize_In_PurchaseWindow(CALVILIO_Constants.nTotNoOfCoins.ToString().Length), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0f, Color.black, new Vector2(2f, 2f), Color.black);
        }
        else {
            // Coins run the same three phases, with pAnim_MailBox as the pulse and
            // pAnim_MissionCompleted_star3 as the roll, between nPurchaseWindow_Anim_Coin_Src and
            // nPurchaseWindow_Anim_Coin_Des.
            float fCoinPulse = pAnim_MailBox.easeFunctions(1f, 1.5f, 1f, 29);
            GUIUtility.ScaleAroundPivot(new Vector2(fCoinPulse, fCoinPulse), new Vector2(this.rect_CoincountPurchasewindow.x + this.rect_CoincountPurchasewindow.width * 0.5f, this.rect_CoincountPurchasewindow.y + this.rect_CoincountPurchasewindow.height * 0.5f));
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._Button_Blue, new Rect(this.rect_CoincountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(20f), this.rect_CoincountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(3f), CALVILIO_UIcommonFunc.ScaleX(65f), CALVILIO_UIcommonFunc.ScaleY(25f)), false);
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CoinImg, new Rect(this.rect_CoincountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(39f), this.rect_CoincountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(4f), CALVILIO_UIcommonFunc.ScaleX(30f), CALVILIO_UIcommonFunc.ScaleY(30f)), true);
            int nCoinsShown = CALVILIO_Constants.nTotNoOfCoins;
            if (bPurchaseWindow_CoinCountScroll) {
                nCoinsShown = (int)pAnim_MissionCompleted_star3.easeFunctions((float)nPurchaseWindow_Anim_Coin_Src, (float)nPurchaseWindow_Anim_Coin_Des, 1f, 0);
            }
            if (pAnim_MissionCompleted_star3.isAnimFinished()) {
                nCoinsShown = nPurchaseWindow_Anim_Coin_Des;
            }
            pCalvilio_Lable.DrawLable(new Rect(this.rect_CoincountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(5f), this.rect_CoincountPurchasewindow.y, this.rect_CoincountPurchasewindow.width, this.rect_CoincountPurchasewindow.height), nCoinsShown.ToString(), CALVILIO_Constants.Font_TTMasters, this.findFontSize_In_PurchaseWindow(nCoinsShown.ToString().Length), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0f, Color.black, new Vector2(2f, 2f), Color.black, 0f, Vector2.zero);
            GUI.matrix = Matrix4x4.identity;
            // As with keys, the coin total is set to Des, stored under playerPref_TotCoins and
            // saved at once when the reverse pulse ends.
            if (pAnim_MailBox.isAnimFinished() && pAnim_MailBox.getIsReverse()) {
                bPurchaseWindow_coinAdd = false;
                CALVILIO_Constants.nTotNoOfCoins = nPurchaseWindow_Anim_Coin_Des;
                CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                CALVILIO_Preference.getInstance()._SaveAll();
            }
            else {
                if (pAnim_MailBox.isAnimFinished() && !bPurchaseWindow_CoinCountScroll) {
                    pAnim_MissionCompleted_star3.resetAllValues();
                    bPurchaseWindow_CoinCountScroll = true;
                }
                else {
                    if (pAnim_MissionCompleted_star3.isAnimFinished() && !pAnim_MailBox.getIsReverse() && bPurchaseWindow_CoinCountScroll) {
                        pAnim_MailBox.resetAllValues();
                        pAnim_MailBox.setIsReverse(true);
                        bPurchaseWindow_CoinCountScroll = false;
                    }
                }
            }
        }
        // The rolling sound plays only when nSound is 0, audio source 2 is idle and at least one
        // counter is rolling. It uses clip 16 of pHero._AudioClips, looped, at full volume, with
        // the source moved to the player's position. The idle check means it starts once rather
        // than restarting every frame.
        if (pHero.nSound == 0 && !pHero._AudioSource2.isPlaying && (bPurchaseWindow_KeyCountScroll || bPurchaseWindow_LifeCountScroll || bPurchaseWindow_CoinCountScroll)) {
            pHero._AudioSource2.clip = pHero._AudioClips[16];
            pHero._AudioSource2.loop = true;
            pHero._AudioSource2.Play();
            pHero._AudioSource2.volume = 1f;
            pHero._AudioSource2.transform.position = pHero.player.transform.position;
        }
        else {
            // It stops only when no counter is rolling and the source is playing. At that point
            // audio source 2 is stopped whatever clip it holds.
            if (!bPurchaseWindow_KeyCountScroll && !bPurchaseWindow_LifeCountScroll && !bPurchaseWindow_CoinCountScroll && pHero._AudioSource2.isPlaying) {
                pHero._AudioSource2.Stop();
            }
        }
        // The "need more" alert slides horizontally. Going in, fSlideX eases from just past the left
        // edge (-(x + 1.25 * width)) to 0 over 0.75. In reverse it eases from Screen.width to 0.
        // Board, buttons and labels all move by fSlideX.
        if (bUpgradeAlert) {
            // fSlideX starts at 0 and is set by one of the two eases below before anything uses
            // it.
            float fSlideX = 0f;
            if (!pAnim_NoInternet.getIsReverse()) {
                fSlideX = pAnim_NoInternet.easeFunctions(0f - this.rect_PausescreenBG.x - this.rect_PausescreenBG.width * 1.25f, 0f, 0.75f, 29);
            }
            else {
                fSlideX = pAnim_NoInternet.easeFunctions((float)Screen.width, 0f, 1f, 28);
            }
            // When the reverse slide ends, the alert flag is cleared and the method returns
            // without drawing the alert that frame. This is the last step of the method, so
            // nothing else is skipped.
            if (pAnim_NoInternet.isAnimFinished() && pAnim_NoInternet.getIsReverse()) {
                bUpgradeAlert = false;
                return;
            }
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AlertBoard_Blue, new Rect(this.rect_PausescreenBG.x + fSlideX, this.rect_PausescreenBG.y, this.rect_PausescreenBG.width, this.rect_PausescreenBG.height), false);
            // Each button is placed at its original x plus fSlideX on every pass, so the offset
            // does not build up. Its label is drawn at the button's current dimension after setX,
            // so the text moves with it.
            But_Upgrade_Store.setX(But_Upgrade_Store.getOriginalDimension().x + fSlideX);
            But_Upgrade_Store.Draw_Button();
            pCalvilio_Lable.DrawLable(But_Upgrade_Store.getCurrentDimension(), CALVILIO_Constants.StoreLableName, CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize(CALVILIO_Constants.StoreLableName.Length), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1.25f, 1.25f), Color.black);
            But_Upgrade_Cancel.setX(But_Upgrade_Cancel.getOriginalDimension().x + fSlideX);
            But_Upgrade_Cancel.Draw_Button();
            pCalvilio_Lable.DrawLable(But_Upgrade_Cancel.getCurrentDimension(), CALVILIO_Constants.Later, CALVILIO_Constants.Font_Nunito_Bold, (int)StringFontSize(CALVILIO_Constants.Later.Length), TextAnchor.MiddleCenter, false, Color.white, new Vector2(1.25f, 1.25f), Color.black);
            // The count is wrapped in a rich-strPrice color tag, so this label must be drawn with rich
            // strPrice enabled to show yellow rather than the raw tags. The item name is passed
            // through the translator both here and in the next line.
            pCalvilio_Lable.DrawLable(new Rect(this.rect_PausescreenBG.x + CALVILIO_UIcommonFunc.ScaleX(2f) + fSlideX, this.rect_PausescreenBG.y + CALVILIO_UIcommonFunc.ScaleY(10f), this.rect_PausescreenBG.width, CALVILIO_UIcommonFunc.ScaleY(50f)), CALVILIO_Hero.pCalvilioTranslator.getString("Need") + " <color=yellow>" + this.sUpgradeAlertItemCount + "</color> " + CALVILIO_Hero.pCalvilioTranslator.getString(this.sUpgradeAlertItemName), CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(20f), TextAnchor.MiddleCenter, true, Color.white, 1f, Color.black, new Vector2(1f, 1f), Color.black);
            // GetMore is joined as it is, while the item name goes through the translator. The
            // label is ScaleX(7) in from each side and ScaleY(60) below the board top.
            pCalvilio_Lable.DrawLable(new Rect(this.rect_PausescreenBG.x + CALVILIO_UIcommonFunc.ScaleX(7f) + fSlideX, this.rect_PausescreenBG.y + CALVILIO_UIcommonFunc.ScaleY(60f), this.rect_PausescreenBG.width - CALVILIO_UIcommonFunc.ScaleX(14f), CALVILIO_UIcommonFunc.ScaleY(30f)), CALVILIO_Constants.GetMore + " " + CALVILIO_Hero.pCalvilioTranslator.getString(this.sUpgradeAlertItemName) + " ? ", CALVILIO_Constants.Font_Nunito, (int)CALVILIO_UIcommonFunc.ScaleX(14f), TextAnchor.MiddleCenter, true, Color.yellow, 1f, Color.black, Vector2.zero, Color.black);
        }
    }
}
