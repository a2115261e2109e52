/*
 * Resumes play after the pause screen or after a use-key revive, and declares plain data holders
 * for hero tuning, mission settings, per-letter layout and player distance records. On a pause
 * resume, countDownChange sets the countdown number shown by the game view, stops animator
 * playback, picks a screen mode, and moves each stored start time forward by the length of the
 * pause so timers continue where they stopped. The use-key branch restores running animations, the
 * path, the shadows and a minimum energy, then shifts the mission or chase start time by the
 * survive-screen duration plus the elapsed countdown. Both branches work on shared static state in
 * CALVILIO_Constants and CALVILIO_GameView, and both clear bPauseButton and bCanResume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using System;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
	/// <summary>
	/// Holds two independent branches, bCanResume for a pause resume and bUseKey for a revive; the
	/// second check is not an else, so both run in one call if both flags are set.
	/// </summary>
	public void countDownChange()//called when clicked on resume button
	{
		if(bCanResume == true)
		{
			// Whole seconds since the resume countdown began, floored; e.g. 2.7 s elapsed gives t
			// = 2, so with a total of 3 the countdown number becomes 1.
			double t=Mathf.FloorToInt(Time.time-CALVILIO_Constants.fResumeCountDownStartTime);
			CALVILIO_GameView.nCountDownNum = CALVILIO_Constants.fResumeCountDownTotTime-t ;
			
			// Clearing both flags here keeps a later call from shifting the start times a second
			// time.
			bPauseButton=false;
			bCanResume=false;
			
			
			
			//pause charecters
			CALVILIO_AnimStatesCntrler.HeroAnimator.StopPlayback();
			
			// The AI and surprise AI animators are touched only when their flags report those
			// characters in play.
			if(isAIplayerAvailable ==true)
			{
				CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.StopPlayback();
			}
			if(isSurpriseAiAvailable==true)
			{
				CALVILIO_SurpriseAIplayer.surpriseAIAnimator.StopPlayback();
			}
			// Missions below the last tutorial index, outside daily challenges, get screen mode 21
			// and everything else gets 1; e.g. with nTutorialLevelCount 5, mission IDs 0 to 3 get
			// 21.
			if(nGameMode == 1 && nMissionID < nTutorialLevelCount-1 && CALVILIO_GameView.bDailyChallenge == false)
			{
				CALVILIO_GameView.setScreenMode(21);
			}
			else
			{
				CALVILIO_GameView.setScreenMode(1);
			}
			
			//reduce alpha for use key icon
			if(bReduceAlpha)
			{
				// Adding the pause length (now minus pause start) to a start time keeps elapsed =
				// Time.time - start unchanged across the pause; e.g. start 10, paused at 15,
				// resumed at 25: start becomes 20 and elapsed is still 5.
				CALVILIO_Constants.useKeyLifeStartTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
			}
			
			
			//start time changing
			
			if(nGameMode == 1)
			{
				// The mission clock and the word-find character placement time are shifted
				// together so neither counts paused time.
				dMissionStrtTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
				CALVILIO_Constants.fWF_OriginalCharPlacedTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
				
				// For mission 13 with the bring-back demo alert pending outside daily challenges,
				// the alert timer restarts at the current time and the game is frozen again
				// through the game view.
				if(nMissionID == 13 && (CALVILIO_GameView.bBringBackDemoTapToContinueAlert == true) && (CALVILIO_GameView.bDailyChallenge == false))
				{
					CALVILIO_GameView.fBringBack_Demo__TaptoContinue_StartTime = Time.time;
					CALVILIO_GameView.bBringBackDemoTapToContinueAlert = true;//reset continue game continue game view bool  here
					CALVILIO_GameView.freezeGame(true);
				}
			}
			else
			{
				// In chase mode the special-power placement time and the chase start time get the
				// same pause offset.
				CALVILIO_Constants.splPowers_Chase_LastPlacedTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
				dChaseModeStrtTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
			}
			// Each power's start time is shifted only while its own flag is set.
			if(bSplPowersActivated == true)
			{
				// magnet
				if(bMagnet == true)
				{
					CALVILIO_Constants.fMagnetPowerStartTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
				}
				if(bCoin_2x == true)
				{
					CALVILIO_Constants.fCoin_2x_StartTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
				}
				if(bCoin_3x == true)
				{
					CALVILIO_Constants.fCoin_3x_StartTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
				}
				if(bInvisibleMode == true)
				{
					CALVILIO_Constants.fInvisbleMode_StartTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
				}
				if(bSpdInc == true)
				{
					CALVILIO_Constants.fSpdInc_StartTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
				}
				if(bSpdDec == true)
				{
					CALVILIO_Constants.fSpdDec_StartTime+=(Time.time-CALVILIO_Constants.fPauseScreenStrtTime);
				}
				
				//update saved timervalue
				if(CALVILIO_GameView.pCalvilioDispProp.Count > 0)
				{
					for(int d=0;d<CALVILIO_GameView.pCalvilioDispProp.Count;d++)
					{
						switch(CALVILIO_GameView.pCalvilioDispProp.ElementAt(d).ID)
						{
						case CALVILIO_ProductID.Str_MagnetPower:
							CALVILIO_GameView.pCalvilioDispProp.ElementAt(d).fStrtTime=CALVILIO_Constants.fMagnetPowerStartTime;
							break;
						case CALVILIO_ProductID.Str_2xpowerCoins:
							CALVILIO_GameView.pCalvilioDispProp.ElementAt(d).fStrtTime=CALVILIO_Constants.fCoin_2x_StartTime;
							break;
						case CALVILIO_ProductID.Str_3xpowerCoins:
							CALVILIO_GameView.pCalvilioDispProp.ElementAt(d).fStrtTime=CALVILIO_Constants.fCoin_3x_StartTime;
							break;
						case CALVILIO_ProductID.Str_Invisiblemode:
							CALVILIO_GameView.pCalvilioDispProp.ElementAt(d).fStrtTime=CALVILIO_Constants.fInvisbleMode_StartTime;
							break;
						case CALVILIO_ProductID.Str_Speedincreasepower:
							CALVILIO_GameView.pCalvilioDispProp.ElementAt(d).fStrtTime=CALVILIO_Constants.fSpdInc_StartTime;
							break;
						case CALVILIO_ProductID.Str_Speeddecreasepower:
							CALVILIO_GameView.pCalvilioDispProp.ElementAt(d).fStrtTime=CALVILIO_Constants.fSpdDec_StartTime;
							break;
						}
					}
				}
				
				
			}
			
			
			// Sounds resume only after all the time values have been shifted.
			isPausedSounds(false);
			
			CALVILIO_GameView.audioclipstartTime = CALVILIO_Constants.fPauseScreenStrtTime;
			
			
			
			
		}
		// Revive branch, entered when the use key was pressed.
		if(bUseKey == true)
		{
			// Floored seconds counted on the use-key countdown; this is added below to the
			// survive-screen duration.
			double t=Mathf.FloorToInt(Time.time-CALVILIO_Constants.fUseKeyCountDownStrtTime);
			
			// Clearing the game-over animation counter and flag puts the hero back in the playing
			// state before the run animation starts.
			CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd=0;
			bGameOver=false;
			
			
			// Starts IdleToRun on layer 0 at 35% normalized time and sets hero animation state 1.
			CALVILIO_AnimStatesCntrler.HeroAnimator.Play("IdleToRun",0,0.35f);
			CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;
			
			if(isAIplayerAvailable == true)
			{
				// The AI animator is asked for Idle and then for Running in the same call; Running
				// is the last request.
				CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.Play("Idle",0);
				CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState = 1;
				
				CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.Play("Running",0);
			}
			
			
			// The revived hero's path is chosen before the use-key life timer starts at the
			// current time; bReduceAlpha then lets later pause resumes shift that timer.
			NxtPathSelectionWhileUsing_UseKey();
			CALVILIO_Constants.useKeyLifeStartTime = Time.time;
			bReduceAlpha=true;
			
			CALVILIO_GameView.audioclipstartTime = CALVILIO_Constants.fPauseScreenStrtTime+CALVILIO_GameView.audioclipstartTime;
			
			// Input and pause flags are cleared so the revive is not processed again on the next
			// call.
			bUseKey=false;
			nUserInput=0;
			bPauseButton=false;//reset pause flag after use key pressed
			bCanResume=false;
			
			CALVILIO_GameView.pAnim_MissionCompleted_star1.resetAllValues();
			
			//reset stuff on screen
			if(nGameMode == 1 && nMissionID < nTutorialLevelCount-1 && CALVILIO_GameView.bDailyChallenge == false)
			{
				CALVILIO_GameView.setScreenMode(21);
			}
			else
			{
				CALVILIO_GameView.setScreenMode(1);
			}
			
			Hero_shadow_projector.SetActive(false);
			Hero_shadow_projector1.SetActive(true);
			
			// A carried bring-back item is shown again only if one was picked and the object
			// reference is set.
			if(bHasPicked_BBitem == true && BB_CollectionItem!=null)
			{
				BB_CollectionItem.SetActive(true);
			}
			
			// A meter at or below zero gets 0.2 added; e.g. 0 becomes 0.2 and -0.1 becomes 0.1,
			// while any positive value is left alone.
			if(PlayerObj.nEnergyMeter <= 0)
			{
				PlayerObj.nEnergyMeter += 0.2f;
			}
			
			if(nGameMode == 1)
			{
				
				// Start time moves forward by the time since the survive screen opened plus the
				// floored countdown t; e.g. screen opened at 40, now 46, t = 2: the shift is 8.
				dMissionStrtTime+=(Time.time-CALVILIO_Constants.fSurviveScreenStrtTime)+t;
				CALVILIO_Constants.fWF_OriginalCharPlacedTime+=(Time.time-CALVILIO_Constants.fSurviveScreenStrtTime)+(float)t;
				
				
			}
			else
			{
				dChaseModeStrtTime+=(Time.time-CALVILIO_Constants.fSurviveScreenStrtTime)+t;
			}
		}
	}
	
	
}


/// <summary>
/// Per-hero speed and energy tuning, filled once through the constructor; the fields stay public
/// and writable.
/// </summary>
public class CALVILIO_HeroData
{
	public string Name;
	public int nIndex;
	
	public float BaseSpeed=0.0f;
	public float MinSpeed=0.0f;
	public float MaxSpeed=0.0f;
	
	public float prevSpdProPortion=0;
	
	public float SpdAccelerationFactor=0.0f;
	public float EnergyDeAccelerationFactorPerSecond=0.0f;
	
	public float EnergyIncreasingMinValue=0.0f;
	public float EnergyIncreasingMaxVal=0.0f;
	
	/// <summary>
	/// Parameter order differs from field order: prevSpdProp comes last.
	/// </summary>
	public CALVILIO_HeroData(int idx,string name,float BaseSpd,float MinSpd,float MaxSpd,float spdAccelFactor,
	                    float spdDeAccelFactor,float EnergyIncMinVal,float EnergyIncMaxVal,float prevSpdProp)
	{
		nIndex=idx;
		Name=name;
		
		BaseSpeed=BaseSpd;
		MinSpeed=MinSpd;
		MaxSpeed=MaxSpd;
		
		SpdAccelerationFactor=spdAccelFactor;
		// The parameter spdDeAccelFactor is stored as the per-second energy deceleration factor.
		EnergyDeAccelerationFactorPerSecond=spdDeAccelFactor;
		
		
		EnergyIncreasingMinValue=EnergyIncMinVal;
		EnergyIncreasingMaxVal=EnergyIncMaxVal;
		prevSpdProPortion=prevSpdProp;
	}
}

/// <summary>
/// Mission configuration with zero or false defaults and no constructor, so callers fill the fields
/// directly.
/// </summary>
public class CALVILIO_Missions
{
	public int nMissionType=0;
	public int nCollectionInnerItemType=0;
	public int nTargetCount=0;
	
	public int nHeroIdx=0;
	
	public bool bIsAiPlayerNeed=false;
	public int nAIplayerIdx;
	
	public int nStaticObjEnablingInPathVal=0;
	public int StaticObjPlacingDifficulty=0;
	public int nDynamicObjPlacingProb=0;
	public float fMinDistBtwCollectionObj=0;
	public int nCollectionItemPlacingProb=0;
	
	public int fBringBackitem_AbsDistfrmStrt;
	
	//newaddition_F9 --catch-Item-Mission
	public int nCatchingInnerItemType;
	
	public int nChallengesInnerItemType=0;
	public int nChallengeItem_BaseProb=0;
	public int nChallengeItem_DiffProb=0;
	
	public string WordTobeFind;
	public int nWF_OringinalCharPlacingProb=0;
	public int nWF_NoOfCharPer_20Meters=0;
	
	public int nSurpriseplayerProb=0;
	public int nSplPowersProb=0;
	public int nVehicleProb=0;
	public float nKickThrowAdjVal=0.0f;
	public int nSpl_Pos_AdjVal=0;
	public int nSpl_Neg_AdjVal=0;
	public int nCoinPlacingProb;
	
	//new Addition--
	public int nZoneID=0;
	public int nStartPathID=0;
	public int nStartPointID=0;
	public bool bTravRev=false;
	
	//new addition--collection Item mission
	public int nNumOfMultipleCollection=0;
	/// <summary>
	/// Three rows with one column per name in MultipleCollectionDetails, so adding an enum member
	/// widens every row.
	/// </summary>
	public int[,] nMultipleCollectionDatas=new int[3,System.Enum.GetNames(typeof(MultipleCollectionDetails)).Length];
	public string pMultipleCollectionDatasString;
	public int nRetryCount=0;
	public int nLevelStarCount=0;
	
	public int nLevelScore;
	//chaseMode Additon
	public float fCollectionItem_MissingProb= 0.0f;
	public float fChallengeCrossedProb=0.0f;
	
	public float spdFactor=0.0f;
	public int HeroStartEnergy=0;
	public int EnemyStartEnergy=0;
	public int AIEndIdx;
	
	public string incrementData;
	public int nBaseLevelIdx=0;
	
	//pick up
	public int nBringBackItemInnerType=0;
	
}


/// <summary>
/// One character with an enabled flag, position, size and font size, all set by the constructor.
/// </summary>
public class CALVILIO_CharArray
{
    public char character;
    public bool isEnable;
    public float X=0,Y=0;
    public float fwidth=0,fHeight=0;
    public int fFontSize=0;
	
	public CALVILIO_CharArray(char letter,bool bEnable,float x,float y,float wid,float height,int fontSize)
	{
		character=letter;
		isEnable=bEnable;
		X=x;
		Y=y;
		fwidth=wid;
		fHeight=height;
		fFontSize=fontSize;
	}
}

/// <summary>
/// A name paired with an integer distance travelled.
/// </summary>
public class  CALVILIO_PlayerInfo
{
	public string Name;
	public int DistanceTraveled;
	
	public CALVILIO_PlayerInfo(string name,int dist)
	{
		Name=name;
		DistanceTraveled=dist;
	}
}
