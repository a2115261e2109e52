/*
 * Draws immediate-mode GUI animations along quadratic Bezier curves, picks a rendering quality
 * tier from measured frame rate, flashes the hero's material as a timed key or invisibility effect
 * runs out, and computes direction and distance readouts for on-screen maps. The two Bezier
 * methods read their animation lists, advance each entry's fTime, draw it, and drop entries whose
 * animation is finished. Frame-rate handling runs in two stages: CountDownAnimation counts calls
 * during a first one-second window and makes one initial tier choice, then
 * FpsBased3dModelUsage_Calc periodically averages nTotFps over nTotSec and moves between tiers 0,
 * 1 and 2. FpsBased3dModelUsage applies a tier's camera, quality and refresh settings only when
 * the tier differs from n3dModelUsageMode_Prev. The map methods write their results into static
 * fields of CALVILIO_GameView.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System.Linq;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
    /// <summary>
    /// Each entry is evaluated as a quadratic Bezier B(t) = (1-t)^2*start + 2(1-t)t*middle +
    /// t^2*end for position and again for size, then drawn with GUI calls, so this has to run
    /// inside an OnGUI pass.
    /// </summary>
    public void BezierMovement_UiElements()
    {
        // The bound is the cached count field, which is refreshed from the list whenever an entry
        // is removed below.
        for (int i = 0; i < nBezierAnimUIelementCount; i++)
        {
            // Worked example at fTime 0.5 with start x 0, intermediate x 100 and target x 40:
            // 0.25*0 + 0.5*100 + 0.25*40 = 60; at fTime 0 the result is the start and at 1 the
            // target.
            float x = (float)(Mathf.Pow((1 - pBezierAnimation.ElementAt(i).fTime), 2) * pBezierAnimation.ElementAt(i).StrtPos.x + (2 * (1 - pBezierAnimation.ElementAt(i).fTime) * pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).IntermediatePos.x) + (pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).TarPos.x));
            float y = (float)(Mathf.Pow((1 - pBezierAnimation.ElementAt(i).fTime), 2) * pBezierAnimation.ElementAt(i).StrtPos.y + (2 * (1 - pBezierAnimation.ElementAt(i).fTime) * pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).IntermediatePos.y) + (pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).TarPos.y));
            // Size follows its own curve through start, center and end values, so an element can
            // grow past both ends and then settle.
            float width = (float)(Mathf.Pow((1 - pBezierAnimation.ElementAt(i).fTime), 2) * pBezierAnimation.ElementAt(i).fstrtWidth + (2 * (1 - pBezierAnimation.ElementAt(i).fTime) * pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).fcenterWidth) + (pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).fendWidth));
            float height = (float)(Mathf.Pow((1 - pBezierAnimation.ElementAt(i).fTime), 2) * pBezierAnimation.ElementAt(i).fstrtHeight + (2 * (1 - pBezierAnimation.ElementAt(i).fTime) * pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).fcenterHeight) + (pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).fTime * pBezierAnimation.ElementAt(i).fendHeight));
            

            if (pBezierAnimation.ElementAt(i).pTexture != null)
            {
                // With isSameRatio set, the rect is square and uses width for both sides, so the
                // height curve is ignored.
                if (!pBezierAnimation.ElementAt(i).isSameRatio)
                {
                    GUI.DrawTexture(new Rect(x, y, width, height), pBezierAnimation.ElementAt(i).pTexture); }
                else
                {
                    GUI.DrawTexture(new Rect(x, y, width, width), pBezierAnimation.ElementAt(i).pTexture);
                }
                
            }
            else
            {
                // Entries without a texture are drawn as outlined text, with the font size scaled
                // horizontally through ScaleX.
                CALVILIO_GameView.pCalvilio_Lable.DrawLable(new Rect(x, y, width, height),pBezierAnimation.ElementAt(i).textToDisplay, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(pBezierAnimation.ElementAt(i).fFontSize), TextAnchor.MiddleCenter, false, pBezierAnimation.ElementAt(i).textColor, 2, Color.black,new Vector2(0.0f,0.0f),Color.black,0,new Vector2(0.0f,0.0f));
            }

            // Progress rises by twice fAnimSpd per second, so an entry with fAnimSpd 1 finishes in
            // 0.5 seconds and one with fAnimSpd 0 never finishes.
            pBezierAnimation.ElementAt(i).fTime += Time.deltaTime * (pBezierAnimation.ElementAt(i).fAnimSpd * 2);

            // Removal happens after drawing, so the last frame drawn has fTime below 1; the i--
            // keeps the loop on the entry that shifted into this slot.
            if (pBezierAnimation.ElementAt(i).fTime >= 1)
            {
                pBezierAnimation.RemoveAt(i);
                nBezierAnimUIelementCount = pBezierAnimation.Count;
                i--;
            }
        }
    }

    /// <summary>
    /// All group entries share the clock fBezierGroupAnimTime; entry i is eased from 0 to 1 against
    /// that clock with 2 + i as the last argument, so later entries get a larger value.
    /// </summary>
    public void BezierMovementGroupAnimation()
    {
        // This flag becomes true when any entry's 2 + i threshold is still at or above the clock,
        // and it blocks removal for the whole group.
        bool bAnimsComplProcess = false;
        for (int i = 0; i < pBezierAnimation_Group.Count; i++)
        {
            pBezierAnimation_Group.ElementAt(i).fTime = CALVILIO_EaseFunction.Linear_ease(fBezierGroupAnimTime, 0, 1, 2 + i);                 //----------------------- Position
            
            // Clamping keeps a finished entry parked at its target until the group is cleared.
            if(pBezierAnimation_Group.ElementAt(i).fTime > 1)
            {
                pBezierAnimation_Group.ElementAt(i).fTime = 1;
            }

            float x = (((1 - pBezierAnimation_Group.ElementAt(i).fTime) * (1 - pBezierAnimation_Group.ElementAt(i).fTime) * pBezierAnimation_Group.ElementAt(i).StrtPos.x) + (2 * (1 - pBezierAnimation_Group.ElementAt(i).fTime) * pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).IntermediatePos.x) + (pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).TarPos.x));
            float y = (((1 - pBezierAnimation_Group.ElementAt(i).fTime) * (1 - pBezierAnimation_Group.ElementAt(i).fTime) * pBezierAnimation_Group.ElementAt(i).StrtPos.y) + (2 * (1 - pBezierAnimation_Group.ElementAt(i).fTime) * pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).IntermediatePos.y) + (pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).TarPos.y));

            //----------------------- Size
            float width = (((1 - pBezierAnimation_Group.ElementAt(i).fTime) * (1 - pBezierAnimation_Group.ElementAt(i).fTime) * pBezierAnimation_Group.ElementAt(i).fstrtWidth) + (2 * (1 - pBezierAnimation_Group.ElementAt(i).fTime) * pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).fcenterWidth) + (pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).fendWidth));
            float height = (((1 - pBezierAnimation_Group.ElementAt(i).fTime) * (1 - pBezierAnimation_Group.ElementAt(i).fTime) * pBezierAnimation_Group.ElementAt(i).fstrtHeight) + (2 * (1 - pBezierAnimation_Group.ElementAt(i).fTime) * pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).fcenterHeight) + (pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).fTime * pBezierAnimation_Group.ElementAt(i).fendHeight));

            if (pBezierAnimation_Group.ElementAt(i).pTexture != null)
            {
                GUI.DrawTexture(new Rect(x, y, width, height), pBezierAnimation_Group.ElementAt(i).pTexture);
            }

            if (2 + i < fBezierGroupAnimTime)
                continue;
            bAnimsComplProcess = true;
        }

        // The first entry's speed drives the whole group's clock, so the list must not be empty
        // when this runs.
        fBezierGroupAnimTime += Time.deltaTime * pBezierAnimation_Group.ElementAt(0).fAnimSpd;

        // Removal is attempted only once the clock has passed every entry's threshold; for three
        // entries with thresholds 2, 3 and 4, that happens after the clock exceeds 4.
        if (!bAnimsComplProcess)
        {
            for (int i = 0; i < pBezierAnimation_Group.Count; i++)
            { 
                if (2 + i <= fBezierGroupAnimTime)
                {
                    pBezierAnimation_Group.RemoveAt(i);
                }
            }
        }
    }

    void CountDownAnimation()
    {
        // The shadow projector follows the head path every call while it is active.
        if (Hero_shadow_projector.activeSelf)
        {
            Hero_shadow_projector.transform.position = new Vector3(Hero_headPath.transform.position.x, Hero_headPath.transform.position.y, Hero_headPath.transform.position.z);
        }
        
        // The first-window count runs only while screen mode is 0 and only until the one-time
        // decision below clears the flag.
        if (bFpsBased3dModelUsage_FirstTime && CALVILIO_GameView.nScreenMode == 0)
        {
            if (Time.time - fTimeForFpsBased3dModelUsage > 1)    // -------------------------------------- Setting Mode based on Frame Count within 1 seconds
            {
                bFpsBased3dModelUsage_FirstTime = false;
                // The frame-rate target is capped at 30 before the tier is chosen.
                Application.targetFrameRate = nTargetFrameRate = 30;

                post_Analytics_FpsGameOpen(nDispFrames_3dModelUsage);

                // Counted calls map to tiers: under 20 and 20 to 36 both load low mode, 37 to 49
                // load mid mode, and 50 or more leave the mode as it is; for example 42 gives mode
                // 1. Under 20, the first time only, a forced-low preference is stored and
                // analytics gets code 4.
                if (nDispFrames_3dModelUsage < 20)
                {
                    if (CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_ForcedLowMode, 0) == 0)
                    {
                        post_Analytics_Performance(nDispFrames_3dModelUsage, 4);
                        CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_ForcedLowMode, 1);
                        Load_LowMode();
                    }
                    else
                        Load_LowMode();
                }
                else if (nDispFrames_3dModelUsage < 37)
                {
                    Load_LowMode();
                }
                else if (nDispFrames_3dModelUsage < 50)
                {
                    // ------------ Mode 1 Codings
                    n3dModelUsageMode = 1;
                    fMediumFpsMode_StrtTime = Time.time;
                    FpsBased3dModelUsage(nDispFrames_3dModelUsage);
                }
                // A debug string with the count and chosen mode is written for display.
                CALVILIO_GameView.pSpdParams = ": " + nDispFrames_3dModelUsage.ToString() + " : " + n3dModelUsageMode.ToString();
            }
            nDispFrames_3dModelUsage++;
        }
    }

    /// <summary>
    /// Switches to tier 2 and records its start time, which the 600-second upgrade check in
    /// FpsBased3dModelUsage_Calc reads; 30 is passed only as the frame rate reported to analytics.
    /// </summary>
    public void Load_LowMode()
    {
        // ------------ Mode 2 Codings
        n3dModelUsageMode = 2;
        fLowFpsMode_StrtTime = Time.time;
        FpsBased3dModelUsage(30);
    }

    /// <summary>
    /// The average is nTotFps / nTotSec; for example 2700 over 50 gives 54. From tier 0, above 58.5
    /// stays at 0, below 45 goes to 2, and anything else goes to 1. Tier 1 drops to 2 below 53, or
    /// returns to 0 above 59 once it has lasted more than 600 seconds. Tier 2 rises to 1 above 59
    /// after 600 seconds. With an average of 54 in tier 1, nothing changes.
    /// </summary>
    public void FpsBased3dModelUsage_Calc()
    {
        bool b3dModelUsageMode_ReAssgn = false;
        float nFPS = 0;
        if (nTotSec > 0)
        {
            nFPS = nTotFps / (float)nTotSec;
        }
        // With no samples, or within the first 10 seconds of a chase or mission, the accumulators
        // are cleared without judging, so warm-up frames never count.
        if (nFPS <= 0 || ((nGameMode == 0 && (Time.time - dChaseModeStrtTime) < 10) || (nGameMode == 1 && (Time.time - dMissionStrtTime) < 10)))
        {
           nTotFps = nTotSec = 0;
            return;
        }
        CALVILIO_GameView.pSpdParams = ": " + nFPS;
        post_Analytics_FpsGameAvg(nFPS);

        if (n3dModelUsageMode == 0)
        {
            // In tier 0 the reassignment is always requested, but FpsBased3dModelUsage applies
            // settings only when the tier differs from the previous one.
            b3dModelUsageMode_ReAssgn = true;
            if (nFPS > 58.5f)
            {
                n3dModelUsageMode = 0;
                b30FpsMode = false;
            }
            else if (nFPS < 45)
            {
                n3dModelUsageMode = 2;
                fLowFpsMode_StrtTime = Time.time;
                b30FpsMode = false;
            }
            else
            {
                n3dModelUsageMode = 1;
                fMediumFpsMode_StrtTime = Time.time;
                b30FpsMode = false;
            }
        }
        else if (n3dModelUsageMode == 1)   // ---------------------- Mainly for Mode 1
        {
            if (nFPS < 53)
            {
                n3dModelUsageMode = 2;
                fLowFpsMode_StrtTime = Time.time;
                b3dModelUsageMode_ReAssgn = true;
                b30FpsMode = false;
            }
            else if (nFPS > 59 && (Time.time - fMediumFpsMode_StrtTime) > 600)
            {
                n3dModelUsageMode = 0;
                b3dModelUsageMode_ReAssgn = true;
                b30FpsMode = false;
            }
        }
        else if (n3dModelUsageMode == 2)        // ---------------------- Mainly for Mode 2
        {
            if (nFPS > 59 && (Time.time - fLowFpsMode_StrtTime) > 600)
            {
                n3dModelUsageMode = 1;
                fMediumFpsMode_StrtTime = Time.time;
                b3dModelUsageMode_ReAssgn = true;
                b30FpsMode = false;
            }
        }

        if (b3dModelUsageMode_ReAssgn)
        {
            // The average is truncated to an int here and used only for analytics.
            FpsBased3dModelUsage((int)nFPS);
        }
        // Both accumulators are cleared after each evaluation, so each call averages only the
        // samples gathered since the previous call.
        nTotFps = nTotSec = 0;
    }

    /// <summary>
    /// The framerate argument is used only for analytics; the settings below are applied only on a
    /// tier change, and the frame-rate cap of 30 is set on every call.
    /// </summary>
    public void FpsBased3dModelUsage(int framerate)
    {
        Application.targetFrameRate = nTargetFrameRate = 30;

        if (n3dModelUsageMode != n3dModelUsageMode_Prev)
        {
            changeCharacter(nHeroIndex);
            int i3dModelUsageMode = n3dModelUsageMode;
            // When b30FpsMode is set, analytics records tier 3 in place of the actual tier.
            if (b30FpsMode)
                i3dModelUsageMode = 3;
            post_Analytics_Performance(framerate, i3dModelUsageMode);
            fogSelection(false);
            
            if (n3dModelUsageMode == 0)      // High
            {
                // Tier table: 0 uses far clip 23, quality level 0 and a 0.25 s distance refresh; 1
                // uses 21, 1 and 0.5 s; any other tier uses 17, 2 and 1 s. SetQualityLevel gets
                // false for applyExpensiveChanges.
                Camera.main.farClipPlane = 23;
                QualitySettings.SetQualityLevel(0, false);
                fDispChaseScoreTotTime = 0.25f;

            }
            else if (n3dModelUsageMode == 1) // Mid
            {
                Camera.main.farClipPlane = 21;
                QualitySettings.SetQualityLevel(1, false);
                fDispChaseScoreTotTime = 0.50f;
            }
            else                             // Low
            {
                Camera.main.farClipPlane = 17;
                QualitySettings.SetQualityLevel(2, false);
                fDispChaseScoreTotTime = 1.0f;
            }
        }
        // The previous tier is updated on every call, so the same tier is never applied twice in a
        // row.
        n3dModelUsageMode_Prev = n3dModelUsageMode;
    }
    
    public void ReducingPlayerAlphaWhileUsingUseKey(bool bShowOriginal = false)
    {
        // The effect stays active while the use-key window lasts or invisible mode is on, as long
        // as bReduceAlpha is set and bShowOriginal is false.
        if ((Time.time - CALVILIO_Constants.useKeyLifeStartTime < CALVILIO_Constants.useKeyTotLifeTime || bInvisibleMode) && bReduceAlpha && !bShowOriginal)
        {
            if (!bInvisibleMode && Time.time - CALVILIO_Constants.useKeyLifeStartTime > CALVILIO_Constants.useKeyTotLifeTime - 1)
            {
                // In the last second of the use-key window, the elapsed time in milliseconds picks
                // the material; for example 4600 falls in the 4550 to 4750 band and shows the
                // transparent material.
                float f = (Time.time - CALVILIO_Constants.useKeyLifeStartTime) * 1000;
                if (f > 4900)
                    pHero_MeshRenderer.material = pHeroTransperent_Material;
                else if (f > 4750)
                    pHero_MeshRenderer.material = pHeroMaterials[nHeroIndex];
                else if (f > 4550)
                    pHero_MeshRenderer.material = pHeroTransperent_Material;
                else if (f > 4350)
                    pHero_MeshRenderer.material = pHeroMaterials[nHeroIndex];
                else if (f > 4100)
                    pHero_MeshRenderer.material = pHeroTransperent_Material;
                else
                    pHero_MeshRenderer.material = pHeroMaterials[nHeroIndex];
            }
            else if (bInvisibleMode && Time.time - CALVILIO_Constants.fInvisbleMode_StartTime > CALVILIO_Constants.fInvisbleMode_TotTime - 1)
            {
                // Here f is the remaining invisibility time in milliseconds; with 300 left it
                // falls between 250 and 400 and shows the transparent material.
                float f = (CALVILIO_Constants.fInvisbleMode_TotTime - (Time.time - CALVILIO_Constants.fInvisbleMode_StartTime)) * 1000;
                if (f < 100)
                    pHero_MeshRenderer.material = pHeroTransperent_Material;
                else if (f < 250)
                    pHero_MeshRenderer.material = pHeroMaterials[nHeroIndex];
                else if (f < 400)
                    pHero_MeshRenderer.material = pHeroTransperent_Material;
                else if (f < 650)
                    pHero_MeshRenderer.material = pHeroMaterials[nHeroIndex];
                else if (f < 800)
                    pHero_MeshRenderer.material = pHeroTransperent_Material;
                else
                    pHero_MeshRenderer.material = pHeroMaterials[nHeroIndex];
            }
            else
            {
                
                // Outside the blinking second, the transparent material is held at 40 percent
                // alpha.
                pHero_MeshRenderer.material = pHeroTransperent_Material;
                Color playerTransprentMtrl = pHero_MeshRenderer.material.color;
                playerTransprentMtrl.a = 0.4f;
                pHero_MeshRenderer.material.color = playerTransprentMtrl;
            }
        }
        else
        {
            // Alpha is restored only when the current material has a _Color property; reading
            // .color without one would fail.
            if (pHero_MeshRenderer.material.HasProperty("_Color"))
            {
                Color playerRendererMtrl = pHero_MeshRenderer.material.color;
                playerRendererMtrl.a = 1.0f;
                pHero_MeshRenderer.material.color = playerRendererMtrl;
            }

            pHero_MeshRenderer.material = pHeroMaterials[nHeroIndex];
            
            // The pickup sound plays only on a normal expiry, not when the original look is
            // forced.
            if (!bShowOriginal)
            {
                playSound((int)CALVILIO_SoundManager.SoundID.GAME_PICKUP_SWORD, 0.8f, false);
            }
            bReduceAlpha = false;
        }
    }

    void DisplayDirectionOfEnemy()
    {
        // Both points are flattened to the XZ plane, so height differences never affect the angle
        // or the distance.
        Vector3 playerPosition = new Vector3(player.transform.position.x, 0 , player.transform.position.z);
        Vector3 enemyPosition = new Vector3(CALVILIO_AIPlayer.AI_Player.transform.position.x,0, CALVILIO_AIPlayer.AI_Player.transform.position.z);
        float angle2 = 180 - CALVILIO_Math.AngleBtwPoints(playerPosition,enemyPosition,player.transform.forward);

        CALVILIO_GameView.enemyAngle = CALVILIO_Math.AngleBtwPoints(playerPosition,enemyPosition,player.transform.forward);

        // Distance refreshes only after the tier's interval has passed since fDispChaseScoreTime;
        // rounding keeps one decimal, so 12.34 becomes 12.3.
        if (Time.time - fDispChaseScoreTime > fDispChaseScoreTotTime)
        {
            CALVILIO_GameView.fDirMapDist = Mathf.Round(Vector3.Distance(playerPosition, enemyPosition) * 10) / 10f;
        }
    }

    void display_BringBackHereMap()
    {
	    Vector3 playerPosition = new Vector3(player.transform.position.x, 0, player.transform.position.z);
        Vector3 itemPosition;
	
	    // The marker targets the collection item until it is picked up, then the heroine.
	    if(!bHasPicked_BBitem){
		    itemPosition = new Vector3(BB_CollectionItem.transform.position.x, 0, BB_CollectionItem.transform.position.z);
	    } else {
		    itemPosition = new Vector3(Heroine.transform.position.x, 0, Heroine.transform.position.z);
	    }
	
	    fBB_DirMapAngle = 180 - CALVILIO_Math.AngleBtwPoints(playerPosition, itemPosition, player.transform.forward);
	
	    // Sine gives x and cosine gives y on a radius of 25 before screen scaling, so an angle of
	    // 0 puts the marker at x 0 and y 25.
	    CALVILIO_GameView.rect_BB_DirMapEnemy.x = CALVILIO_UIcommonFunc.ScaleX(25 * Mathf.Sin(fBB_DirMapAngle* 0.017444445f));
	    CALVILIO_GameView.rect_BB_DirMapEnemy.y = CALVILIO_UIcommonFunc.ScaleY(25 * Mathf.Cos(fBB_DirMapAngle* 0.017444445f));
  	    // The distance is rounded to one decimal and then multiplied by the game-to-real-world
  	    // constant.
  	    CALVILIO_GameView.fDirMapDist = CALVILIO_Constants.GAME_TO_REAL_WORLD_DIST_MULTIPLIER * Mathf.Round(Vector3.Distance(playerPosition, itemPosition) * 10) / 10f;

        CALVILIO_GameView.BB_mapItem = CALVILIO_Math.AngleBtwPoints(playerPosition,itemPosition,player.transform.forward);
    }
    
}
