/*
 * Draws the game-over coin, key and life counters, plus developer panels for level testing, data
 * wiping and ad triggering. It also builds a list of installed companion apps. Because it uses
 * Unity's immediate-mode GUI, these draw methods redraw and read input on each OnGUI pass. The
 * coin counter has two modes: a watch-video button with a periodic hand-tap hint, or an eased
 * count whose looping sound is kept in step with the ease animation through bCoinWatchVideo_Sound.
 * Each counter label's font size shrinks as its number gets longer.
 */
using UnityEngine;
using Facebook.Unity;
using System.Linq;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    void draw_KeyCoinLife_Datas()
    {
        // key count and lifecount
        float tem;
        // The font size loses 2 per digit and is never below 18. For example, 1234 coins gives 30
        // - 8 = 22, while a 7-digit count gives 16, which is raised to 18.
        tem = 30f - CALVILIO_Constants.nNoOfCollectedCoins.ToString().Length * 2;
        if (tem < 18) tem = 18;
        if (bCoinWatchVideoEnable)
        {
            But_CoinWatchVideo.Draw();
            // The scaled font size is multiplied by the button's current width over its base
            // width, so the text grows and shrinks with the button's startup animation.
            pCalvilio_Lable.DrawLable(new Rect(rect_Gameover_Coins.x, rect_Gameover_Coins.y - CALVILIO_UIcommonFunc.ScaleY(2), rect_Gameover_Coins.width, rect_Gameover_Coins.height), CALVILIO_Constants.nNoOfCollectedCoins.ToString(),
                    CALVILIO_Constants.Font_TTMasters, (int)((int)CALVILIO_UIcommonFunc.ScaleX(tem) * But_CoinWatchVideo.getCurrentDimension().width / But_CoinWatchVideo.getWidth()), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0, Color.black, Vector2.one * 2f, Color.black, -10f, new Vector2(0.5f, 0.5f));
            // The hand-tap hint shows only while the hero's hint counter is 0 and the button's
            // startup animation has not finished.
            if (pHero.nCoinWatchVideoHandAnim == 0 && !But_CoinWatchVideo.getStartupAnimFinished()) {
                // The hint runs on a 5-second cycle. It is drawn only between 4 and 5 seconds
                // after the start time, and once more than 5 seconds have passed the start time
                // resets.
                if ((Time.time - fCoinWatchVideo_HandTap_StrtTime) > 4f && (Time.time - fCoinWatchVideo_HandTap_StrtTime) <=5f)
                {
                    // RotateAroundPivot changes GUI.matrix, so the old matrix is saved here and
                    // restored below. Without that, every later GUI draw would also be rotated 45
                    // degrees.
                    Matrix4x4 baseMat = GUI.matrix;
                    GUIUtility.RotateAroundPivot(45f, new Vector2(pCALVILIO_Sprites_CoinWatchVideo_HandTap.getDimension().x + pCALVILIO_Sprites_CoinWatchVideo_HandTap.getDimension().width * 0.5f, pCALVILIO_Sprites_CoinWatchVideo_HandTap.getDimension().y + pCALVILIO_Sprites_CoinWatchVideo_HandTap.getDimension().height * 0.5f));
                    pCALVILIO_Sprites_CoinWatchVideo_HandTap.draw();
                    // The glow is drawn only while the hand sprite is on frame 2.
                    if (pCALVILIO_Sprites_CoinWatchVideo_HandTap.getFramNumber() == 2)
                    {
                        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._CountDown_Glow, new Rect(pCALVILIO_Sprites_CoinWatchVideo_HandTap.getDimension().x - CALVILIO_UIcommonFunc.ScaleX(25f), pCALVILIO_Sprites_CoinWatchVideo_HandTap.getDimension().y - CALVILIO_UIcommonFunc.ScaleY(0f), CALVILIO_UIcommonFunc.ScaleX(60f), CALVILIO_UIcommonFunc.ScaleY(60f)), false);
                    }
                    GUI.matrix = baseMat;
                }
                else if ((Time.time - fCoinWatchVideo_HandTap_StrtTime) > 5f)
                    fCoinWatchVideo_HandTap_StrtTime = Time.time;
            }
        }
        else
        {
            pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameOver_CoinCount, rect_Gameover_Coins, false);
            // The shown count eases from fCoinWatchVideoPrevVal to the current total, and the int
            // cast drops the fraction of each step.
            pCalvilio_Lable.DrawLable(new Rect(rect_Gameover_Coins.x, rect_Gameover_Coins.y - CALVILIO_UIcommonFunc.ScaleY(2), rect_Gameover_Coins.width, rect_Gameover_Coins.height), ((int)pAnim_NoSpin.easeFunctions(fCoinWatchVideoPrevVal, CALVILIO_Constants.nNoOfCollectedCoins, 1, 0)).ToString(),
                    CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(tem), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0, Color.black, new Vector2(2f, 2f), Color.black, -10f, new Vector2(0.5f, 0.5f));
            // The count sound plays only while the flag is set and the hero's nSound is 0.
            if (bCoinWatchVideo_Sound && pHero.nSound == 0)
            {
                // The clip loops while the ease animation runs. When the animation finishes, the
                // clip is stopped and the flag is cleared so the sound cannot start again on the
                // next pass.
                if (!pHero._AudioSource2.isPlaying && !pAnim_NoSpin.isAnimFinished()) {
                    pHero._AudioSource2.clip = pHero._AudioClips[16];
                    pHero._AudioSource2.loop = true;
                    pHero._AudioSource2.Play();
                    // The audio source is moved to the player's position each time the loop
                    // starts.
                    pHero._AudioSource2.transform.position = pHero.player.transform.position;
                }
                else if (pAnim_NoSpin.isAnimFinished() && pHero._AudioSource2.isPlaying) {
                    pHero._AudioSource2.Stop();
                    bCoinWatchVideo_Sound = false;
                }
                
            }
        }

        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameOver_KeyCount, rect_Gameover_Key, false);
        // The key label starts from 28 and the life label from 26, with the same 2-per-digit
        // shrink and the same floor of 18.
        tem = 28f - (CALVILIO_Constants.nTotKeysCount).ToString().Length * 2;
        if (tem < 18) tem = 18;
        pCalvilio_Lable.DrawLable(new Rect(rect_Gameover_Key.x, rect_Gameover_Key.y - CALVILIO_UIcommonFunc.ScaleY(2), rect_Gameover_Key.width, rect_Gameover_Key.height), (CALVILIO_Constants.nTotKeysCount).ToString(),
                CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(tem), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0, Color.black, new Vector2(2f, 2f), Color.black, -10f, new Vector2(0.5f, 0.5f));

        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GameOver_LifeCount, rect_Gameover_Life, false);
        tem = 26f - (pHero.pCalviLio_LifeCalc.getCurrentLifeCount()).ToString().Length * 2;
        if (tem < 18) tem = 18;
        pCalvilio_Lable.DrawLable(new Rect(rect_Gameover_Life.x, rect_Gameover_Life.y - CALVILIO_UIcommonFunc.ScaleY(2), rect_Gameover_Life.width, rect_Gameover_Life.height), (pHero.pCalviLio_LifeCalc.getCurrentLifeCount()).ToString(),
                CALVILIO_Constants.Font_TTMasters, (int)CALVILIO_UIcommonFunc.ScaleX(tem), TextAnchor.MiddleCenter, false, new Color(0.96f, 0.93f, 0.47f), 0, Color.black, new Vector2(2f, 2f), Color.black, -10f, new Vector2(0.5f, 0.5f));
    }

    void isFBPageLiked(bool bLike)
    {
        
    }

    void drawMapTesting()
    {
        int parsedLevNum;
        // TextField returns the edited text on each pass. levNum changes only when that text
        // parses as an int, so non-numeric input falls back to the last valid number on the next
        // pass.
        if (int.TryParse(GUI.TextField(new Rect(CALVILIO_UIcommonFunc.ScaleX(90), CALVILIO_UIcommonFunc.ScaleY(380), CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(18)), levNum + string.Empty, (GUIStyle)styleNickName), out parsedLevNum))
            levNum = parsedLevNum;
        // Applies levUnlockPoints to whatever level number the field currently holds.
        if (GUI.Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(160), CALVILIO_UIcommonFunc.ScaleY(380), CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(22)), "SetLevel"))
            pMapObj.levUnlockPoints(levNum);
    }

    void drawDebugMsg()
    {
        // The debug buttons appear only in screen mode 0.
        if (nScreenMode == 0)
        {

            if (GUI.Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(160), CALVILIO_UIcommonFunc.ScaleX(65), CALVILIO_UIcommonFunc.ScaleY(30)), "Clear Data"))
            {
                // Quits right after clearing data, so the next launch starts from the cleared
                // state.
                clearData();
                Application.Quit();
            }

            if (GUI.Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(100), CALVILIO_UIcommonFunc.ScaleY(260), CALVILIO_UIcommonFunc.ScaleX(65), CALVILIO_UIcommonFunc.ScaleY(30)), "Clear Objects"))
            {
                GameObject[] pObj;
                // Destroys every GameObject except those named exactly "Main Camera" or
                // "MajorComponent". Any object sharing one of those names is kept as well.
                pObj = FindObjectsOfType<GameObject>();
                foreach (GameObject pObj2 in pObj)
                    if (pObj2.name.Equals("Main Camera") || pObj2.name.Equals("MajorComponent"))
                        continue;
                    else
                        Destroy(pObj2);
            }

            if (GUI.Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(240), CALVILIO_UIcommonFunc.ScaleX(65), CALVILIO_UIcommonFunc.ScaleY(32)), "Invite"))
            {
                // Despite its label, this button drives the interstitial ad: a press requests one
                // if none is loaded, and a later press shows it once it is available.
                if (!pAds.isInterstitialAdAvailable()) pAds.RequestInterstitial();
                else
                {
                    pAds.testShowInterstial();
                }
            }

            if (GUI.Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(45), CALVILIO_UIcommonFunc.ScaleY(300), CALVILIO_UIcommonFunc.ScaleX(65), CALVILIO_UIcommonFunc.ScaleY(32)), "Rewarded Ad"))
            {
                // Uses the same request-then-show pattern for the rewarded video.
                if (!pAds.isRewardBasedVideoAvailable()) pAds.RequestRewardBasedVideo();
                else
                {
                    pAds.ShowRewardBasedVideo();
                }
            }

        }
    }

    /// <summary>
    /// Returns the ids from iosBundleId whose "com.zensafen."-prefixed app is installed, joined
    /// with "~", for example "a~b". It returns an empty string when none are installed.
    /// </summary>
    static string iOSInstalledAppList()
    {
        string bundleId = string.Empty;
        // Count() is the LINQ extension, which is what the System.Linq import is for.
        for (var i = 0; i < CALVILIO_Constants.iosBundleId.Count(); i++)
        {
            if (pMoregame.isInstalledApp("com.zensafen." + CALVILIO_Constants.iosBundleId[i]))
            {
                // The first match is stored without a separator and each later match is added
                // after "~". For example, matches "a" then "b" give "a~b".
                if (bundleId.Equals(string.Empty)) bundleId = CALVILIO_Constants.iosBundleId[i];
                else
                    bundleId = bundleId + "~" + CALVILIO_Constants.iosBundleId[i];
            }
        }

        return bundleId;
    }
}
