/*
 * Maps a level index to a mode code and a speed factor for missions, sets up tutorial missions at
 * start, and runs all of the hero's audio: clip loading, one-shot effects, positional environment
 * sound and background music. Music changes run as InvokeRepeating loops that step the main
 * source's volume every 0.1 s, up by 0.01 toward 0.4 or down by 0.03 toward 0, and cancel rival
 * loops by name. loadAudios must run before any play method, since it fills the clip arrays and
 * creates sources 2 to 4, and the main music source must already exist when it runs. nMusic and
 * nSound gate output: music plays on 0 and stops on 1, and effects play only when nSound is 0.
 */
using UnityEngine;

public partial class CALVILIO_Hero : MonoBehaviour , CALVILIO_PurchaseFlowListner
{
	/// <summary>
	/// Returns a mode code for the level at index, or -1 when no branch sets one. The index falls
	/// through four ranges in order: tutorial levels, rows of the predefined table, packed
	/// generated values, then saved mission data. Past the tutorial the same mapping applies:
	/// mission types 0 and 5 give 0, 2 gives 4, 3 gives 3, 4 gives 2, and type 1 splits by base
	/// level index (0 or 1 give 6, 2 or 3 give 5, anything else 7).
	/// </summary>
	public int getMissionModeInfo(int index)
    {
        int rVal = -1;
        if (index < nTutorialLevelCount)
        {
            // Only tutorial indexes 0 to 4 have a case; any other tutorial index keeps -1.
            switch (index)
            {
                case 0:  // identifying P0 gate and P0 slide
                    rVal = 4; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                    break;
                case 1: // identifying P1 jear and P1 dash
                    rVal = 6; // 5: default	, 6: P1 jear 	, 7: P1 dash
                    break;
                case 2: // identifying S1 up and S1 left/right swipe
                    rVal = 5; // 5: default	, 6: P1 jear 	, 7: P1 dash
                    break;
                case 3: // basic level
                    rVal = 4; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                    break;
                case 4: // about diff level
                    rVal = 0; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                    break;
            }
        }
        else if(index < nPreDefinedMissionLevelInfo.GetLength(0))
        {
            // The predefined table is read with the absolute level index, so its first
            // nTutorialLevelCount rows are never reached here; column 0 holds the mission type and
            // column 1 the base level index.
            switch (nPreDefinedMissionLevelInfo[index, 0])
            {
                case 0: rVal = 0; // 0: default
                    break;
              	case 5:	rVal = 0; // 0: default
              		break;
                case 2: rVal = 4; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                    break;
                case 3: rVal = 3; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                    break;
                case 4: rVal = 2; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                    break;
                case 1: // 5: default	, 6: P1 jear 	, 7: P1 dash
                    {
                        // Example: a row of {1, 3} is type 1 with base level 3, which lands in the
                        // 2 to 3 group and returns 5.
                        if (nPreDefinedMissionLevelInfo[index, 1] == 0 || nPreDefinedMissionLevelInfo[index, 1] == 1)
                        {
                            rVal = 6;
                        }
                        else if (nPreDefinedMissionLevelInfo[index, 1] == 2 || nPreDefinedMissionLevelInfo[index, 1] == 3)
                        {
                            rVal = 5;
                        }
                        else 
                        {
                            rVal = 7;
                        }
                    }
                    break;
            }
        }
        else if ((index - nPreDefinedMissionLevelInfo.GetLength(0)) < GeneratedLevelDatas.Length)
        {
            // Generated levels follow straight after the predefined rows, so subtracting the table
            // length gives the position in GeneratedLevelDatas.
            int GLD = GeneratedLevelDatas[index - nPreDefinedMissionLevelInfo.GetLength(0)];
            // Each packed value keeps the base level as the remainder mod 5 and the mission type
            // as the quotient mod 6. Example: 37 gives type (37 / 5) % 6 = 7 % 6 = 1 and base
            // level 37 % 5 = 2, so the code returned is 5.
            int missionType = (GLD / 5) % 6;
            int baseLevelIdx = GLD % 5;
            switch (missionType)
            {
                case 0: rVal = 0; // 0: default
                    break;
              	case 5:	rVal = 0; // 0: default
              		break;
                case 2: rVal = 4; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                    break;
                case 3: rVal = 3; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                    break;
                case 4: rVal = 2; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                    break;
                case 1: // 5: default	, 6: P1 jear 	, 7: P1 dash
                    {
                        if (baseLevelIdx == 0 || baseLevelIdx == 1)
                        {
                            rVal = 6;
                        }
                        else if (baseLevelIdx == 2 || baseLevelIdx == 3)
                        {
                            rVal = 5;
                        }
                        else
                        {
                            rVal = 7;
                        }
                    }
                    break;
            }
        }
        else
        {
            // Past the generated range the mission comes from saved data; if nothing is stored for
            // this index the result stays -1.
            CALVILIO_Missions curMissionData = retrive_Saved_LevelData(index, 1);
            if (curMissionData != null)
            {
                switch (curMissionData.nMissionType)
                {
                    case 0:
                        rVal = 0; // 0: default
                        break;
                    case 5:
                        rVal = 0; // 0: default
                        break;
                    case 2:
                        rVal = 4; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                        break;
                    case 3:
                        rVal = 3; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                        break;
                    case 4:
                        rVal = 2; // 0: default	, 1: moving gates , 2: waiting gates	, 3 : P0 gates	, 4 : P0 slide
                        break;
                    case 1: // 5: default	, 6: P1 jear 	, 7: P1 dash
                        {
                            if (curMissionData.nBaseLevelIdx == 0 || curMissionData.nBaseLevelIdx == 1)
                            {
                                rVal = 6;
                            }
                            else if (curMissionData.nBaseLevelIdx == 2 || curMissionData.nBaseLevelIdx == 3)
                            {
                                rVal = 5;
                            }
                            else
                            {
                                rVal = 7;
                            }
                        }
                        break;
                }
            }
        }
        return rVal;
    }

    /// <summary>
    /// Picks the speed factor for a mission from the saved results of the two missions before it.
    /// Tutorial levels outside the daily challenge use a flat 0.8. Otherwise the previous mission's
    /// stored factor is the base, it is shifted by a weighted retry score, and the result is
    /// clamped to the mission range from CALVILIO_Constants.
    /// </summary>
    float Mission_Spd_Adjustments(int curMissionID)
    {
        if (curMissionID < nTutorialLevelCount && (CALVILIO_GameView.bDailyChallenge == false))
        {
            // return default
            return 0.8f;
        }

        // it is a real mission
        CALVILIO_Missions curMissionData = null;

        // A missing previous record or a stored factor under 0.1 both fall back to 0.7.
        float baseLvlFactor = 0.0f;
        curMissionData = retrive_Saved_LevelData(curMissionID - 1, 1);
        if (curMissionData == null)
        {
            baseLvlFactor = 0.7f;
        }
        else
        {
            baseLvlFactor = curMissionData.spdFactor;
        }
        if (baseLvlFactor < 0.1f)
            baseLvlFactor = 0.7f;	// num-fault just to make thing much easier
        
        // Each retry on the previous mission weighs 0.7 and each retry on the one before it weighs
        // 0.3, so the latest mission moves the score most; a missing record adds nothing.
        float retryAdj1 = 0.0f;
        curMissionData = retrive_Saved_LevelData(curMissionID - 1, 1);
        if (curMissionData == null)
        {
            retryAdj1 = 0.0f;
        }
        else
        {
            retryAdj1 = curMissionData.nRetryCount * 0.7f;
        }

        float retryAdj2 = 0.0f;
        curMissionData = retrive_Saved_LevelData(curMissionID - 2, 1);
        if (curMissionData == null)
        {
            retryAdj2 = 0.0f;
        }
        else
        {
            retryAdj2 = curMissionData.nRetryCount * 0.3f;
        }

        // Example: 2 retries on the previous mission and 1 on the one before give 1.4 + 0.3 = 1.7,
        // which falls in the band below 2.0 and adds 0.04.
        float retryAdj = retryAdj1 + retryAdj2;

        // Scores under 3.0 raise the factor and scores of 3.0 or more lower it. The downward
        // checks start from the largest threshold, because a test for 3.0 placed first would catch
        // every higher score and always take off only 0.02. Example: a score of 0 on a base of 0.7
        // gives 0.85, and a score of 4.5 takes off 0.07.
        if (retryAdj < 0.3f)
            baseLvlFactor = baseLvlFactor + 0.15f;
        else if (retryAdj < 0.7f)
            baseLvlFactor = baseLvlFactor + 0.1f;
        else if (retryAdj < 1.4f)
            baseLvlFactor = baseLvlFactor + 0.07f;
        else if (retryAdj < 2.0f)
            baseLvlFactor = baseLvlFactor + 0.04f;
        else if (retryAdj < 3.0f)
            baseLvlFactor = baseLvlFactor + 0.02f;
        else if (retryAdj >= 6.0f)
            baseLvlFactor = baseLvlFactor - 0.15f;
        else if (retryAdj >= 5.0f)
            baseLvlFactor = baseLvlFactor - 0.1f;
        else if (retryAdj >= 4.4f)
            baseLvlFactor = baseLvlFactor - 0.07f;
        else if (retryAdj >= 3.7f)
            baseLvlFactor = baseLvlFactor - 0.04f;
        else if (retryAdj >= 3.0f)
            baseLvlFactor = baseLvlFactor - 0.02f;
        
        // The clamp comes last so that no retry shift can leave the result outside the mission
        // speed range.
        if (baseLvlFactor < CALVILIO_Constants.fDiffSpd_MinVal_Mission)
            baseLvlFactor = CALVILIO_Constants.fDiffSpd_MinVal_Mission;
        if (baseLvlFactor > CALVILIO_Constants.fDiffSpd_MaxVal_Mission)
            baseLvlFactor = CALVILIO_Constants.fDiffSpd_MaxVal_Mission;

        return baseLvlFactor;
    }
    
    /// <summary>
    /// Lowers a speed factor as retries pile up. Below 3 retries the factor comes back unchanged.
    /// From there 0.05 is taken off for each retry past 3, with at most 0.25 removed in total, and
    /// the result is clamped to the mission range. Examples with 0.9: 5 retries give 0.8, and 10
    /// retries would give 0.55 but the cap holds it at 0.65.
    /// </summary>
    float Mission_Spd_Adjustments_DecOnRetry(int retryCount, float curFactor)
    {
        if (retryCount < 3)
            return curFactor;

        float newFctr = curFactor - (retryCount - 3) * 0.05f;
        if (newFctr < (curFactor - 0.25f))
            newFctr = curFactor - 0.25f;
        if (newFctr < CALVILIO_Constants.fDiffSpd_MinVal_Mission)
            newFctr = CALVILIO_Constants.fDiffSpd_MinVal_Mission;
        if (newFctr > CALVILIO_Constants.fDiffSpd_MaxVal_Mission)
            newFctr = CALVILIO_Constants.fDiffSpd_MaxVal_Mission;

        return newFctr;
    }

	/// <summary>
	/// Sets up a tutorial mission at start. It clears any leftover end wall, places tutorial
	/// objects from the mission's start path, adds pieces for the given mission, sets starting
	/// speeds for the hero and any AI runner, and stamps the start time. It reads nMissionID and
	/// pMissionData, so both must be set first.
	/// </summary>
	void tutorial_DataSel()
    {
		// Destroying the old wall first keeps at most one end wall alive across repeated setups.
		if (missionEndWall != null)
		{
			Destroy (missionEndWall);				
		}

        PlayerObj.tutorial_ObjPlacing_atStarting(pMissionData.nStartPathID , nMissionID);

        if (nMissionID < 3)
        {
            // The wall sits at the end of path 17. A second point, 2 less along the same path,
            // gives findRotation a direction, and its z component becomes the wall's rotation
            // about the vertical axis.
            Vector3 ntmpPos1 = PlayerObj.findPos(17, PlayerObj.pathLength[17], 0.4f);
            Vector3 ntmpPos2 = PlayerObj.findPos(17, PlayerObj.pathLength[17] - 2, 0.4f);
            Vector3 tmpRot = PlayerObj.findRotation(ntmpPos1, ntmpPos2);

            missionEndWall = Instantiate(CALVILIO_ObjPlacing.EndWall, ntmpPos1, Quaternion.Euler(0, tmpRot.z, 0), null) as GameObject;
            // Automatic play is switched off, so the wall's animation runs only when code starts
            // it.
            missionEndWall.tag = CALVILIO_Constants.Tag_MissionFailedGate;
            missionEndWall.name = "EndGate";
            missionEndWall.GetComponent<Animation>().playAutomatically = false;
        }

        // Missions 1 and 2 pass their id, start path and travel direction to the path adjustment.
        // Missions 3 and 4 fill the start path, and mission 4 uses coin placement instead.
        if (nMissionID == 1 || nMissionID == 2)         // jears or dash
            PlayerObj.tutorial_ObjPlacing_AdjPath(nMissionID , pMissionData.nStartPathID , PlayerObj.bTraverseReverse);
        else if (nMissionID == 3 || nMissionID == 4)    // basic level
        {
            if (nMissionID == 4)
                PlayerObj.coinPlacing_In_GivenPath(PlayerObj.nGameStrtPath , true);
            else
                PlayerObj.placingObjAtStartPah(PlayerObj.nGameStrtPath);
        }

        // surpriseAI , CPU ai , Mission , Normal Run : player speed adjustments
        if (isAIplayerAvailable)
        {
            if (nMissionID == 3)
            {
                // In mission 3 with an AI runner, the AI starts a little faster than the hero
                // (3.31 against 3.25) with a single energy meter. The hero takes its energy decay
                // from its own hero data, and its start speed is also kept in
                // fTempMissionSpdStrtUpAdj.
                PlayerObj.speed = fTempMissionSpdStrtUpAdj = 3.25f;
                CALVILIO_AIPlayer.AI_PlayerObj.speed = CALVILIO_AIPlayer.AI_PlayerObj.BaseSpeed = 3.31f ;
                CALVILIO_AIPlayer.AI_PlayerObj.EnergyDeAcceleratorFactorPerSecond = 0.047f; // as 0.42 speed reduced in 9 seconds then totally out of energy
                CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter = 1;                
                PlayerObj.EnergyDeAcceleratorFactorPerSecond = pHeroData[nHeroIndex].EnergyDeAccelerationFactorPerSecond;
            }
            else
            {
                // Any other tutorial mission with an AI runner gives the hero and the AI the same
                // 2.5, so they start level.
                PlayerObj.speed = CALVILIO_AIPlayer.AI_PlayerObj.speed = 2.5f;
            }
        }
        else
        {
            // Without an AI runner only mission 4 sets a start speed here; the others keep
            // whatever speed the player already has.
            if (nMissionID == 4)
            {
                PlayerObj.speed = 3.25f;
            }
        }

        // These resets run on every path through the method, so each setup starts with a fresh
        // mission clock, a cleared manual-ending flag and no arrow animation.
        dMissionStrtTime = Time.time;
        
        bMissionManualEnding = false;
        CALVILIO_GameView.nArrowAnimType = -1;
    }
    /// <summary>
    /// Loads every clip from Resources into index-addressed arrays and creates the extra audio
    /// sources. The effect array is sized from the SoundIdx enum, so each enum value has a slot. A
    /// missing resource, or one that isn't an AudioClip, leaves its slot null. The method also
    /// picks the first music track and starts the fade-in loop.
    /// </summary>
    void loadAudios()
	{
		// ----------------------------- game sounds ---------------------------		////
		//coin collect  2	|   transition   3	|   glass crakcing  4 	|   fail/playershot   5		  
		//	button   6		  |		jetpack   7			
		
		_AudioClips = new AudioClip[System.Enum.GetNames(typeof(SoundIdx)).Length];
		_AudioClips[(int)SoundIdx.coin]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"coin") as AudioClip;	
		_AudioClips[(int)SoundIdx.transition]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"levelup") as AudioClip;	
		_AudioClips[(int)SoundIdx.glassbreaking]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"glassbreaking") as AudioClip;	
		_AudioClips[(int)SoundIdx.glassfalling]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"glassfalling") as AudioClip;			
		_AudioClips[(int)SoundIdx.slap]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"slap") as AudioClip;					
		_AudioClips[(int)SoundIdx.button]  =Resources.Load(CALVILIO_Constants.AudioClipsPath+"buttonclick") as AudioClip;	
		_AudioClips[(int)SoundIdx.jetpack]  = Resources.Load(CALVILIO_Constants.AudioClipsPath+"powerpick") as AudioClip;		
		_AudioClips[(int)SoundIdx.jump]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"jump") as AudioClip;	
		_AudioClips[(int)SoundIdx.slide]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"slide") as AudioClip;	
		_AudioClips[(int)SoundIdx.kick]  = Resources.Load(CALVILIO_Constants.AudioClipsPath+"kick") as AudioClip;					
		_AudioClips[(int)SoundIdx.throwing]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"throwing") as AudioClip;	
		
		// ----------------------------- bg sounds ---------------------------		////
		_AudioClips[(int)SoundIdx.bgSound_water]   = Resources.Load(CALVILIO_Constants.AudioClipsPath + "water") as AudioClip;	
		_AudioClips[(int)SoundIdx.bgSound_forest]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"forest") as AudioClip;	
		_AudioClips[(int)SoundIdx.bgSound_wind]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"wind") as AudioClip;	

		// ---------------------------- effect sounds ---------------------------		////
		_AudioClips[(int)SoundIdx.EFsound_shield]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"scoreup") as AudioClip;						
		_AudioClips[(int)SoundIdx.EFsound_Car]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"car") as AudioClip;					
		_AudioClips[(int)SoundIdx.EFsound_supermarket]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"market") as AudioClip;						
		_AudioClips[(int)SoundIdx.EFsound_crash]	= Resources.Load(CALVILIO_Constants.AudioClipsPath + "shortscream_and_barrelhit") as AudioClip;					
		_AudioClips[(int)SoundIdx.EFsound_AIhit]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"aihit") as AudioClip;				
		_AudioClips[(int)SoundIdx.EFsound_teslahit]   = Resources.Load(CALVILIO_Constants.AudioClipsPath + "shortscream_and_woodhit1") as AudioClip;	
		_AudioClips[(int)SoundIdx.EFsound_ropehit]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"shortscream_and_woodhit3") as AudioClip;								
		_AudioClips[(int)SoundIdx.EFsound_swipe]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"swipe") as AudioClip;	
		_AudioClips[(int)SoundIdx.EFsound_icecreamvehicle]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"icecreamtruck") as AudioClip;	
		_AudioClips[(int)SoundIdx.EFsound_policevehicle]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"policevehicle") as AudioClip;		
		
		// ------------------------- character sounds ----------------------------		////
		_AudioClips[(int)SoundIdx.CSsound_roll]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"humanroll") as AudioClip;					
		_AudioClips[(int)SoundIdx.CSsound_footstep]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"footstep") as AudioClip;					
		_AudioClips[(int)SoundIdx.CSsound_patFalling]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"pitfalling") as AudioClip;		
		_AudioClips[(int)SoundIdx.CSsound_death]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"manscreaming") as AudioClip;					
	
		// ------------------------- race sounds ----------------------------		////
		_AudioClips[(int)SoundIdx.race_countdown]   = Resources.Load(CALVILIO_Constants.AudioClipsPath + "countdown") as AudioClip;					
		_AudioClips[(int)SoundIdx.CSsound_ballbounce]   = Resources.Load(CALVILIO_Constants.AudioClipsPath + "ballbounce") as AudioClip;
		_AudioClips[(int)SoundIdx.CSsound_ConstructionZone]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"construction") as AudioClip;
		_AudioClips[(int)SoundIdx.CSsound_CarHorn]   = Resources.Load(CALVILIO_Constants.AudioClipsPath + "ballmiss") as AudioClip;
		_AudioClips[(int)SoundIdx.CSsound_gate]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"gateclose") as AudioClip;
		_AudioClips[(int)SoundIdx.invinsiblestatesound]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"invinsiblestate") as AudioClip;
		_AudioClips[(int)SoundIdx.EFsound_carhit]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"shortscream_and_carhit") as AudioClip;
		_AudioClips[(int)SoundIdx.EFsound_heartbeat]   = Resources.Load(CALVILIO_Constants.AudioClipsPath+"lowenergy") as AudioClip;
        _AudioClips[(int)SoundIdx.EFSound_SmokeShot] = Resources.Load(CALVILIO_Constants.AudioClipsPath + "shortscream_and_smokebomb") as AudioClip;
		_AudioClips[(int)SoundIdx.spin_single]   = Resources.Load(CALVILIO_Constants.AudioClipsPath + "spin_single") as AudioClip;

		// ----------------------------- bg music clips ---------------------------		////
		// 0: matrix , //1: chase_action 	, //2:hybrid tension   , //3:chase     , //4: menu
		_AudioClips_BGM = new AudioClip[System.Enum.GetNames(typeof(BGM)).Length];
		_AudioClips_BGM[0] = Resources.Load(CALVILIO_Constants.AudioClipsPath+"bg_matrix") as AudioClip;
		_AudioClips_BGM[1] = Resources.Load(CALVILIO_Constants.AudioClipsPath+"bg_chaseaction") as AudioClip;
		_AudioClips_BGM[2] = Resources.Load(CALVILIO_Constants.AudioClipsPath+"bg_hybridtension") as AudioClip;
		_AudioClips_BGM[3] = Resources.Load (CALVILIO_Constants.AudioClipsPath + "bg_chase") as AudioClip;
       _AudioClips_BGM[4] = Resources.Load(CALVILIO_Constants.AudioClipsPath + "bg_menu") as AudioClip;

        // ---------------------------- coin sounds ---------------------------		////
        _AudioClips_Coin = new AudioClip[6];
		for(int i=0; i<6; i++)
		{
			_AudioClips_Coin[i] = Resources.Load(CALVILIO_Constants.AudioClipsPath_Coins+i) as AudioClip;
		}

		// ------------- initializing source-2 - for 3d movements ------------- //
		MusicAudioSelector();
		InvokeRepeating("PlayMusicWithFade",0.0f,0.1f);
		
		// Source 2 carries environment sounds placed in the world. It is fully 3D with linear
		// falloff: full volume within 6 units, fading to silent at 14.
		_AudioSource2GameObject = new GameObject ("AudioSource_2");
		_AudioSource2GameObject.AddComponent<AudioSource>();
		_AudioSource2 = _AudioSource2GameObject.GetComponent<AudioSource>();
		_AudioSource2.playOnAwake = true;
		_AudioSource2.loop = true;
		_AudioSource2.volume = 0.6f;
		_AudioSource2.spread = 0.0f;
		_AudioSource2.spatialBlend = 1.0f;
		_AudioSource2.minDistance = 6.0f;
		_AudioSource2.maxDistance = 14.0f;
		_AudioSource2.rolloffMode = AudioRolloffMode.Linear;		// options, logarithmic, custom

        // ------------- initializing source-3 - for heart beat on mission level ------------- //
        _AudioSource3GameObject = new GameObject("HeartSound");
        _AudioSource3 = _AudioSource3GameObject.AddComponent<AudioSource>();
        // Source 3 only has the looping heartbeat clip assigned here, so that clip must be loaded
        // above; nothing in this method starts it.
        _AudioSource3.clip = _AudioClips[(int)SoundIdx.EFsound_heartbeat];
        _AudioSource3.loop = true;

        // ------------- initializing source-4 - for game sounds -------- //
        _AudioSource4GameObject = new GameObject("SoundEffects Source");
        // Source 4 plays one-shot effects and coin sounds without looping.
        _AudioSource4 = _AudioSource4GameObject.AddComponent<AudioSource>();
        _AudioSource4.loop = false;
    }

	// single time
	public void playSound(int idx, float _volumeScale = 1.0f , bool bIsCoinSound = false)
	{
		// Plays a one-shot only when nSound is 0. For hero 1, the listed jump, hit, roll, fall,
		// footstep, slide and throw sounds go through _AudioSource5. Every other effect, and every
		// coin sound, goes through source 4. With bIsCoinSound set, idx indexes the six coin
		// clips, so it must be 0 to 5.
		if (nSound == 0){
            if (bIsCoinSound == false)		// game sounds and 3rd and 4th audio source
            {
                if (nHeroIndex == 1 && (idx == (int)SoundIdx.jump || idx == (int)SoundIdx.EFsound_teslahit ||
                        idx == (int)SoundIdx.EFsound_carhit || idx == (int)SoundIdx.EFsound_ropehit || idx == (int)SoundIdx.EFsound_crash ||
                        idx == (int)SoundIdx.CSsound_roll || idx == (int)SoundIdx.CSsound_patFalling ||
                        idx == (int)SoundIdx.CSsound_footstep || idx == (int)SoundIdx.slide ||
                        idx == (int)SoundIdx.throwing || idx == (int)SoundIdx.EFsound_AIhit))
                {
                    _AudioSource5.PlayOneShot(_AudioClips[idx] , _volumeScale);
                }
                else
                    _AudioSource4.PlayOneShot(_AudioClips[idx], _volumeScale);                    
            }
			else														// coin sounds - 2nd audioSource	
				_AudioSource4.PlayOneShot(_AudioClips_Coin[idx] , _volumeScale);		

		}
	}

	/// <summary>
	/// Starts or stops music at once with no fade; nMusic values other than 0 or 1 leave the source
	/// as it is.
	/// </summary>
	public void PlayMusic()
	{
		if (nMusic==0){
			_AudioSource.Play();
		}else if(nMusic==1){
			_AudioSource.Stop();
		}
	}
	
	/// <summary>
	/// Fade-in step, run by InvokeRepeating every 0.1 s. Each tick first makes at most one cancel,
	/// taken from the else-if chain. It then raises the volume by 0.01 until it reaches 0.4, and
	/// there the loop stops repeating, so a fade from silence takes 40 ticks, about 4 seconds. A
	/// stopped source is started at volume 0 when music is on; with music off the source is stopped
	/// and the loop ends.
	/// </summary>
	public void PlayMusicWithFade()
	{
		if(IsInvoking("StopMusicWithFade"))
		{
			CancelInvoke("StopMusicWithFade");
		}
		else if(nMusic==1){
			CancelInvoke("PlayMusicWithFade");
		}
		else if(IsInvoking("ResumeMusicWithFade")){
			CancelInvoke("ResumeMusicWithFade");
		}
        else if(IsInvoking("StopMusicWithFadeAndPlayAnother"))
		{
			CancelInvoke("StopMusicWithFadeAndPlayAnother");
		}
        else if (IsInvoking("StopMusicWithFadeAndPlayAfterDelay"))
        {
            CancelInvoke("StopMusicWithFadeAndPlayAfterDelay");
        }

		if(_AudioSource.isPlaying && _AudioSource.volume >=0.4f){
			_AudioSource.volume = 0.4f; 
			CancelInvoke("PlayMusicWithFade");
		}
		else if(_AudioSource.isPlaying && _AudioSource.volume <0.4f)
		{
			_AudioSource.volume = _AudioSource.volume + 0.01f;
		}
		else if(!_AudioSource.isPlaying && nMusic == 0)
		{	
			_AudioSource.volume =0.0f;
			_AudioSource.Play();
		}
		else if(nMusic == 1){
			_AudioSource.Stop();
			CancelInvoke("PlayMusicWithFade");
			return;
		}
	}

    /// <summary>
    /// Fades the music out by 0.03 per tick. Once the volume reaches 0 it stops the source, picks a
    /// new clip through MusicAudioSelector, and schedules PlayMusicWithFadeAfterDelay to start in 5
    /// seconds at the same 0.1 s rate. Example: from 0.4 the volume is still 0.01 after 13 ticks,
    /// passes 0 on the 14th, and the stop happens on the tick after that.
    /// </summary>
    public void StopMusicWithFadeAndPlayAfterDelay()
    {
        if (IsInvoking("PlayMusicWithFade"))
        {
            CancelInvoke("PlayMusicWithFade");
        }
        else if (IsInvoking("PlayMusicWithFadeAfterDelay"))
        {
            CancelInvoke("PlayMusicWithFadeAfterDelay");
        }
        if (_AudioSource.isPlaying && _AudioSource.volume <= 0f)
        {
            _AudioSource.Stop();
            CancelInvoke("StopMusicWithFadeAndPlayAfterDelay");
            MusicAudioSelector();
            InvokeRepeating("PlayMusicWithFadeAfterDelay", 5f, 0.1f);
        }
        else if (_AudioSource.isPlaying && _AudioSource.volume > 0f)
        {
            _AudioSource.volume = _AudioSource.volume - 0.03f;
        }
        else if (!_AudioSource.isPlaying && nMusic == 0)
        {
            // Not playing with music on: this loop ends and the delayed fade-in is scheduled once.
            CancelInvoke("StopMusicWithFadeAndPlayAfterDelay");
            InvokeRepeating("PlayMusicWithFadeAfterDelay", 5f, 0.1f);
        }
        // This check sits after the branches above, so turning music off ends the loop even in the
        // middle of a fade.
        if (nMusic == 1)
        {
            _AudioSource.Stop();
            CancelInvoke("StopMusicWithFadeAndPlayAfterDelay");
            return;
        }
    }

    /// <summary>
    /// Same fade-in steps as PlayMusicWithFade, but it ends its own repeat. It is the second half
    /// of StopMusicWithFadeAndPlayAfterDelay, and each tick makes at most one cancel from the chain
    /// before stepping the volume.
    /// </summary>
    public void PlayMusicWithFadeAfterDelay()
    {
        if (IsInvoking("PlayMusicWithFade"))
        {
            CancelInvoke("PlayMusicWithFade");
        }
        else if (IsInvoking("StopMusicWithFade"))
        {
            CancelInvoke("StopMusicWithFade");
        }
        else if (IsInvoking("StopMusicWithFadeAndPlayAnother"))
        {
            CancelInvoke("StopMusicWithFadeAndPlayAnother");
        }
        else if (nMusic == 1)
        {
            CancelInvoke("PlayMusicWithFadeAfterDelay");
        }
        else if (IsInvoking("ResumeMusicWithFade"))
        {
            CancelInvoke("ResumeMusicWithFade");
        }

        if (_AudioSource.isPlaying && _AudioSource.volume >= 0.4f)
        {
            _AudioSource.volume = 0.4f;
            CancelInvoke("PlayMusicWithFadeAfterDelay");
        }
        else if (_AudioSource.isPlaying && _AudioSource.volume < 0.4f)
        {
            _AudioSource.volume = _AudioSource.volume + 0.01f;
        }
        else if (!_AudioSource.isPlaying && nMusic == 0)
        {
            _AudioSource.volume = 0.0f;
            _AudioSource.Play();
        }
        else if (nMusic == 1)
        {
            _AudioSource.Stop();
            CancelInvoke("PlayMusicWithFadeAfterDelay");
            return;
        }
    }

	/// <summary>
	/// Fade-out step that lowers the volume by 0.03 per tick. When the volume is 0 or less it stops
	/// the source and this loop. The source is stopped rather than paused, so the next Play starts
	/// the clip from the beginning.
	/// </summary>
	public void StopMusicWithFade()
	{
		if(IsInvoking("PlayMusicWithFade"))
		{
			CancelInvoke("PlayMusicWithFade");
		}
        else if(IsInvoking("StopMusicWithFadeAndPlayAnother"))
		{
			CancelInvoke("StopMusicWithFadeAndPlayAnother");
		}
        else if(IsInvoking("PlayMusicWithFadeAfterDelay"))
        {
            CancelInvoke("PlayMusicWithFadeAfterDelay");
        }

        if (_AudioSource.isPlaying && _AudioSource.volume <=0.0f)
		{
			_AudioSource.Stop();
			CancelInvoke("StopMusicWithFade");
		}
		else if(_AudioSource.isPlaying && _AudioSource.volume >0.0f)
		{
			_AudioSource.volume = _AudioSource.volume - 0.03f;
		}
	}
	
	/// <summary>
	/// Immediate stop. The volume is zeroed so that a following fade-in ramps up from silence.
	/// </summary>
	public void StopMusic()
	{
		_AudioSource.volume =0.0f;
		_AudioSource.Stop();
	}
	
	/// <summary>
	/// Sets the main source's clip from the current screen and game mode without playing it. The
	/// screen modes listed first all get slot 4, the menu track.
	/// </summary>
	public void MusicAudioSelector()
	{
		if(CALVILIO_GameView.nScreenMode == 0 || CALVILIO_GameView.nScreenMode == 9 || CALVILIO_GameView.nScreenMode == 11 ||
            CALVILIO_GameView.nScreenMode == 10 || CALVILIO_GameView.nScreenMode == 5 || CALVILIO_GameView.nScreenMode == 20 ||
            CALVILIO_GameView.nScreenMode == 12)
        {
			_AudioSource.clip = _AudioClips_BGM[4];
		}
		else if (nGameMode == 0 || CALVILIO_GameView.nScreenMode == 3)
		{
			if(_AudioSource.clip == _AudioClips_BGM[0])
			{
				int randVal = Random.Range(0,2);
				if(randVal == 0)
				{
					_AudioSource.clip = _AudioClips_BGM[3];
				}
				else
				{
					_AudioSource.clip = _AudioClips_BGM[1];
				}
			}
			else if(_AudioSource.clip == _AudioClips_BGM[1])
			{
				int randVal = Random.Range(0,2);
				if(randVal == 0)
				{
					_AudioSource.clip = _AudioClips_BGM[0];
				}
				else
				{
					_AudioSource.clip = _AudioClips_BGM[3];
				}
			}
            else if (_AudioSource.clip == _AudioClips_BGM[3])
            {
                int randVal = Random.Range(0, 2);
                if (randVal == 0)
                {
                    _AudioSource.clip = _AudioClips_BGM[0];
                }
                else
                {
                    _AudioSource.clip = _AudioClips_BGM[1];
                }
            }

            else
			{
				int randVal = Random.Range(0,3);
				if(randVal == 0)
				{
					_AudioSource.clip = _AudioClips_BGM[0];
				}
				else if(randVal == 1)
				{
					_AudioSource.clip = _AudioClips_BGM[3];
				}
				else
				{
					_AudioSource.clip = _AudioClips_BGM[1];
				}
			}
			// Only this branch records the chosen clip's length and start time in
			// CALVILIO_GameView.
			CALVILIO_GameView.audioclipLength = _AudioSource.clip.length;
			CALVILIO_GameView.audioclipstartTime = Time.time;
		}
		else if(nGameMode == 1)
		{
            // Tutorial missions outside the daily challenge pick by mission id, alternating slots
            // 3 and 1. Other missions pick by pMissionData's type, so that must be set before this
            // call: types 3 and 4 share slot 2, types 0 and 5 share slot 3. An unlisted id or type
            // keeps the previous clip.
            if (nMissionID < nTutorialLevelCount && (CALVILIO_GameView.bDailyChallenge == false))
            {
                switch (nMissionID)
                {
                    case 0:
                        _AudioSource.clip = _AudioClips_BGM[3];
                        break;
                    case 1:
                        _AudioSource.clip = _AudioClips_BGM[1];
                        break;
                    case 2:
                        _AudioSource.clip = _AudioClips_BGM[3];
                        break;
                    case 3:
                        _AudioSource.clip = _AudioClips_BGM[1];
                        break;
                    case 4:
                        _AudioSource.clip = _AudioClips_BGM[3];
                        break;
                }
            }
            else
            {
                switch (pMissionData.nMissionType)
                {

                    case 4:
                        _AudioSource.clip = _AudioClips_BGM[2];
                        break;
                    case 2:
                        _AudioSource.clip = _AudioClips_BGM[1];
                        break;
                    case 1:
                        _AudioSource.clip = _AudioClips_BGM[0];
                        break;
                    case 0:
                        _AudioSource.clip = _AudioClips_BGM[3];
                        break;
                    case 5:
                        _AudioSource.clip = _AudioClips_BGM[3];
                        break;
                    case 3:
                        _AudioSource.clip = _AudioClips_BGM[2];
                        break;
                }
            }
        }
	}

	/// <summary>
	/// Fade-out that hands over to another track. Once the volume reaches 0 it stops the source,
	/// and only in game mode 0 does MusicAudioSelector pick a new clip; other modes replay the same
	/// clip. It then starts the PlayMusicWithFade loop. If the source is already stopped with music
	/// on, the fade-in loop starts right away.
	/// </summary>
	public void StopMusicWithFadeAndPlayAnother()
	{
		if(IsInvoking("StopMusicWithFade"))
		{
			CancelInvoke("StopMusicWithFade");
		}
		else if(nMusic==1){
			CancelInvoke("PlayMusicWithFade");
		}
		else if(IsInvoking("ResumeMusicWithFade")){
			CancelInvoke("ResumeMusicWithFade");
		} else if(IsInvoking("StopMusicWithFadeAndPlayAfterDelay"))
        {
            CancelInvoke("StopMusicWithFadeAndPlayAfterDelay");
        } else if(IsInvoking("PlayMusicWithFadeAfterDelay"))
        {
            CancelInvoke("PlayMusicWithFadeAfterDelay");
        }
		if(_AudioSource.isPlaying && _AudioSource.volume <=0.0f)
		{
			_AudioSource.Stop();
			if(nGameMode == 0)
				MusicAudioSelector();
			
			CancelInvoke("StopMusicWithFadeAndPlayAnother");
			InvokeRepeating("PlayMusicWithFade",0.0f,0.1f);
		}
		else if(_AudioSource.isPlaying && _AudioSource.volume >0.0f)
		{
			_AudioSource.volume = _AudioSource.volume - 0.03f;
		}
		else if(!_AudioSource.isPlaying && nMusic ==0)
		{
			InvokeRepeating("PlayMusicWithFade",0.0f,0.1f);
		}
		
		// With music off this stops the source and calls CancelInvoke with no name, which cancels
		// every pending Invoke on this component, not only the music loops.
		if(nMusic==1){
			_AudioSource.Stop();
			CancelInvoke();
			return;
		}
	}
	
	/// <summary>
	/// Pauses at once rather than fading. The volume drops to 0 so that ResumeMusicWithFade can
	/// ramp up from silence, and the paused source keeps its playback position.
	/// </summary>
	public void PauseMusicWithFade()
	{
		if(IsInvoking("StopMusicWithFade"))
		{
			CancelInvoke("StopMusicWithFade");
		}
		else if(IsInvoking("StopMusicWithFadeAndPlayAnother"))
		{
			CancelInvoke("StopMusicWithFadeAndPlayAnother");
		}
		else if(IsInvoking("ResumeMusicWithFade"))
		{
			CancelInvoke("ResumeMusicWithFade");
		}
		else if(IsInvoking("PlayMusicWithFade"))
		{
			CancelInvoke("PlayMusicWithFade");
		}
		_AudioSource.volume = 0.0f;
		_AudioSource.Pause();
	}
	
	/// <summary>
	/// Fade-in after a pause. UnPause continues a paused clip; if the source still isn't playing
	/// afterwards, as happens when it was stopped rather than paused, Play starts it from the
	/// beginning. The volume then climbs 0.01 per tick, and at 0.4 the loop cancels itself.
	/// </summary>
	public void ResumeMusicWithFade()
	{
        if(IsInvoking("StopMusicWithFade")) {
    		CancelInvoke("StopMusicWithFade");
    	}
    	else if(IsInvoking("StopMusicWithFadeAndPlayAnother")) {
    		CancelInvoke("StopMusicWithFadeAndPlayAnother");
    	}
    	else if(IsInvoking("PlayMusicWithFade")) {
    		CancelInvoke("PlayMusicWithFade");
    	}
    	
		if(!_AudioSource.isPlaying && nMusic ==0){
			_AudioSource.UnPause();
			if(!_AudioSource.isPlaying){
				_AudioSource.Play();
			}
			
		}
		
		if(_AudioSource.volume>=0.4f)
		{
			_AudioSource.volume= 0.4f;
			CancelInvoke("ResumeMusicWithFade");
		}
		else if(_AudioSource.volume<0.4f)
		{
			_AudioSource.volume = _AudioSource.volume + 0.01f;
		}
	}
	
// play the environment sound effecting character directly
	public void playEnvironmentSound(int SoundID,  int action,Vector3 pos,float volume = 0.6f,
		bool is3dSound= false, bool isloop= true , float mindistanceVal = 0f , float maxdistanceVal = 0f)
	{
		// Action 1 stops source 2, action 0 loads a clip into it and plays it, and any other value
		// does nothing. The source moves to pos on every play, even when the sound is 2D.
		if(action == 1)
		{
			if(_AudioSource2.isPlaying)
			{
				_AudioSource2.Stop();
			}
		}
		else if(action == 0)
		{
			_AudioSource2.clip = _AudioClips[SoundID];
			_AudioSource2.loop = isloop;
			_AudioSource2.volume = volume;
			// For 3D sounds the caller's distances replace the 6 and 14 set in loadAudios. A 2D
			// sound keeps whatever distances were last set; they have no effect while spatialBlend
			// is 0.
			if(is3dSound)
			{
				_AudioSource2.spatialBlend = 1.0f;
				_AudioSource2.minDistance = mindistanceVal;
				_AudioSource2.maxDistance = maxdistanceVal;
			}else{
				_AudioSource2.spatialBlend = 0.0f;
			}
			
			_AudioSource2GameObject.transform.position = pos;
			_AudioSource2.Play();
		}
	}

	// stopping the sounds of objects upon hero pausing
	public void isPausedSounds(bool flag)
	{
		// Pausing silences the music at once. Unpausing starts a 0.1 s ResumeMusicWithFade loop,
		// so the music fades back in. Sources 2 and 3 pause and resume with it; the one-shot
		// sources 4 and 5 are not touched here.
		if(flag)
		{
            PauseMusicWithFade();
			_AudioSource2.Pause();
            _AudioSource3.Pause();
        }
        else
		{
            InvokeRepeating("ResumeMusicWithFade", 0.0f, 0.1f);
            _AudioSource2.UnPause();
            _AudioSource3.UnPause();
        }
        // The surprise AI's own source is touched only when that AI is active, exists and has an
        // AudioSource.
        if (isSurpriseAiAvailable && CALVILIO_SurpriseAIplayer.SurpriseAI != null
            && CALVILIO_SurpriseAIplayer.SurpriseAI.GetComponent<AudioSource>() != null)
        {
            if (flag)
            {
                CALVILIO_SurpriseAIplayer.SurpriseAI.GetComponent<AudioSource>().Pause();
            }
            else
            {
                CALVILIO_SurpriseAIplayer.SurpriseAI.GetComponent<AudioSource>().UnPause();
            }
        }

        // Dynamic, moving and static placed objects are walked the same way: each object with an
        // AudioSource is paused or resumed to match flag, and objects without one are skipped.
        foreach (GameObject objectInstance in CALVILIO_ObjPlacing.dynObjList)
        {
			if(objectInstance.GetComponent<AudioSource>() != null)
            {
				if(flag)
				{
                        objectInstance.GetComponent<AudioSource>().Pause();
                }
				else
				{
					objectInstance.GetComponent<AudioSource>().UnPause();
				}
			}
		}
        
		foreach(GameObject objectInstance in CALVILIO_MovingObjPlacing.MovObjList)
        {
			if(objectInstance.GetComponent<AudioSource>() != null)
            {
				if(flag)
				{
                        objectInstance.GetComponent<AudioSource>().Pause();
                    }
				else
				{
					objectInstance.GetComponent<AudioSource>().UnPause();
				}
			}
		}
        
        foreach (GameObject objectInstance in PlayerObj.pObj.StaticGameObjectsArray)
        {
            if (objectInstance.GetComponent<AudioSource>() != null)
            {
                if (flag)
                {
                        objectInstance.GetComponent<AudioSource>().Pause();
                }
                else
                {
                    objectInstance.GetComponent<AudioSource>().UnPause();
                }
            }
        }
    }

    /// <summary>
    /// Picks any BGM slot at random, including the menu track and the current clip, and only sets
    /// the clip without playing it.
    /// </summary>
    public void Change_BGM()
    {   
        _AudioSource.clip = _AudioClips_BGM[Random.Range(0, _AudioClips_BGM.Length)];
    }
}
