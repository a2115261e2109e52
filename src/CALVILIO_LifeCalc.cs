/*
 * Counts lives up to a cap and refills them over wall-clock time, storing the current count, the
 * time of the last refill and a total through CALVILIO_Preference under caller-supplied keys. Time
 * is kept as whole seconds since a fixed UTC reference, so a stored stamp can be compared with the
 * clock in a later session. lifeAddingProcessCalc is meant to be called repeatedly: it grants one
 * life per elapsed interval and moves the stamp forward while keeping any part-interval left over.
 * addLifeCount, forceAddLifeCount and decreaseLifeCount each end in saveDatas, which writes all
 * three values and saves.
 */
using UnityEngine;
using System;

/// <summary>
/// Tracks lives against a cap and refills one life per interval, persisting count, last refill time
/// and total through CALVILIO_Preference.
/// </summary>
public class CALVILIO_LifeCalc
{
	
	private int nTotGivenLifeCount;
	private int nTotLifeCount;
	
	private int nCurLifeCount;
	private float fLife_ReSpawn_Interval;
	private float fLastLifeAddedTime;
	
	private DateTime referenceDateTime;
	private string CURRENTLIFECOUNT;
	private string LASTLIFEADDEDTIME;
	private string TOTALLIFECOUNT;

	public CALVILIO_LifeCalc (int TotalLifeCount, float lifeIntervalInMinutes, string currentLifeKey, string lastlifeAddedTimeKey)
	{
		this.referenceDateTime = new DateTime(2016, 10, 3, 0, 0, 0, DateTimeKind.Utc);
		CURRENTLIFECOUNT = currentLifeKey;
		LASTLIFEADDEDTIME = lastlifeAddedTimeKey;
		// The total's key is the current-life key with "Tot" appended, so callers pass only two
		// keys.
		TOTALLIFECOUNT = currentLifeKey + "Tot";
		
		nTotGivenLifeCount = TotalLifeCount;
		nCurLifeCount =  nTotGivenLifeCount;
		
		// A saved count replaces the cap, so a player with nothing stored starts with full lives.
		nCurLifeCount = CALVILIO_Preference.getInstance()._Get(CURRENTLIFECOUNT, nCurLifeCount);
		
		// Minutes become seconds here, e.g. 30 minutes gives 1800.
		fLife_ReSpawn_Interval = lifeIntervalInMinutes * 60.0f;
		// With no saved stamp the default is the current time, so the refill timer starts now.
		fLastLifeAddedTime = getLastlifeAddedTime();
		
		nTotLifeCount =  getTotalLifeCount();
 	}
	
	public int getCurrentLifeCount() {
		return nCurLifeCount;
	}
	
	public int getTotalGivenLifeCount() {
		return nTotGivenLifeCount;
	}
	
	public int getTotalLifeCount() {        
		return CALVILIO_Preference.getInstance()._Get(TOTALLIFECOUNT, nTotGivenLifeCount);
	}
	
	public float getLastlifeAddedTime() {
		return CALVILIO_Preference.getInstance()._Get<float>(LASTLIFEADDEDTIME, getSeconds_sinceReferenceTime());
	}
	
	public void setLastLifeAddedTime() {
		fLastLifeAddedTime = getSeconds_sinceReferenceTime();
		CALVILIO_Preference.getInstance()._Set(LASTLIFEADDEDTIME, fLastLifeAddedTime);
	}
	
	public int getRemainingLifeCount() {
		return nTotGivenLifeCount - getCurrentLifeCount();
	}
	
	public float getEachLife_RespawnInterval() {
		return fLife_ReSpawn_Interval;
	}
	
	public void addLifeCount(int count) {
		nCurLifeCount += count;
		if(nCurLifeCount >  nTotGivenLifeCount) {
			nCurLifeCount = nTotGivenLifeCount;			
		}
		saveDatas();
	}
	
	public void forceAddLifeCount(int count) {
		nCurLifeCount += count;
		// Unlike addLifeCount there is no cap here, so a grant can lift the count above
		// nTotGivenLifeCount.
		nTotLifeCount =  nCurLifeCount;
		saveDatas();
	}	
	
	public void decreaseLifeCount(int count) {
		// Re-Set Last Life Added Time - Coz , When nCurLifeCount becoz less than Total Given Life 
		// Which means Below Total Given Life Count , So we Do Below Condition Check.
		if(nCurLifeCount == nTotGivenLifeCount) {
			fLastLifeAddedTime = getSeconds_sinceReferenceTime();
		}
		nCurLifeCount -= count;
		// The count is clamped at zero.
		if(nCurLifeCount < 0)
			nCurLifeCount = 0;
		
		saveDatas();
	}
	
	private void saveDatas() {
		CALVILIO_Preference.getInstance()._Set(CURRENTLIFECOUNT, nCurLifeCount);
		CALVILIO_Preference.getInstance()._Set(LASTLIFEADDEDTIME, fLastLifeAddedTime);
		CALVILIO_Preference.getInstance()._Set(TOTALLIFECOUNT, nTotLifeCount);
		CALVILIO_Preference.getInstance()._SaveAll();
	}
	
	public void lifeAddingProcessCalc() {
		
		// Refills run only while below the cap.
		if(nCurLifeCount < nTotGivenLifeCount) {

		

			// A stamp later than now, as after the device clock moves back, grants nothing until
			// the clock passes it.
			if(fLastLifeAddedTime  >  getSeconds_sinceReferenceTime()) {
				return;
			}


			float fDiffInTime = getSeconds_sinceReferenceTime() - fLastLifeAddedTime;
		
			// Example with an 1800 s interval and 4000 s elapsed: 2 lives are granted, 400 s
			// remain, and the stamp becomes now minus 400, so the next life is due in 1400 s.
			// addLifeCount caps any excess.
			int nLifeCount = (int)(fDiffInTime / fLife_ReSpawn_Interval);
			float fRemaingTime = fDiffInTime % fLife_ReSpawn_Interval;		
			
			if(nLifeCount >= 1) {
				fLastLifeAddedTime = getSeconds_sinceReferenceTime() - (long) fRemaingTime;
				addLifeCount(nLifeCount);
			}
		}
	}
	
	public long getRemainingTimeFrLifeAdding() {
		// Seconds until the next refill, e.g. 1800 - 400 = 1400. This goes negative when more than
		// one interval has passed since the last lifeAddingProcessCalc call.
		return ( (long) fLife_ReSpawn_Interval - (getSeconds_sinceReferenceTime() - (long) fLastLifeAddedTime) );
	}

	public long getSeconds_sinceReferenceTime() {
		return (long) (DateTime.UtcNow - referenceDateTime).TotalSeconds;
	}	
}
