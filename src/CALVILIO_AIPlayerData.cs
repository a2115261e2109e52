/// <summary>
/// One thief's tuning, from the AI player rows of Info/objDetails (CALVILIO_Hero.AIPlayerDataSelfrmFile).
/// The thief runs at the hero's speeds, so the row's own speeds are not kept.
/// </summary>
public class CALVILIO_AIPlayerData
{
	public string Name;
	public int nIntelligence;

	public float SpdAccelerationFactor;
	public float SpdDeAccelerationFactorPerSecond;
	public float EnergyDecMinValue;
	public float EnergyDecMaxVal;
	public float EnergyIncValWhileNotInVisible;
	public float prevSpdProPortion;

	public float fChasingTime;
	public float fChasingRadius;

	public int nStaticObjEnableDisableinPathVal;
	public string StaticObjPlacingArrStrting;
	public int DynamicObj_Placing_Prob;
	public float DynamicObj_Kick_Throw_AdjFactor;
	public int nVehicle_Sel_Prob;
	public int nSurpriseAi_Sel_Prob;
	public int nSplpowers_Placing_Prob;
	public int nSplpowers_Positive_AdjFactor;
	public int nSplpowers_Negative_AdjFactor;
	public string EnergyPickingProbString;

	public CALVILIO_AIPlayerData(int id, string name, int intelligence, float baseSpd, float maxSpd, float minSpd,
		float spdAccel, float spdDeAccelPerSec, float energyDecMin, float energyDecMax, float energyInc,
		float prevSpdProp, float visibleInPath, float visibleRadius, int staticObjVal, string staticObjStr,
		int dynObjProb, float kickThrowAdj, int vehicleProb, int surpriseAiProb, int splPowersProb,
		int splPosAdj, int splNegAdj, string energyPickingProb)
	{
		Name = name;
		nIntelligence = intelligence;
		SpdAccelerationFactor = spdAccel;
		SpdDeAccelerationFactorPerSecond = spdDeAccelPerSec;
		EnergyDecMinValue = energyDecMin;
		EnergyDecMaxVal = energyDecMax;
		EnergyIncValWhileNotInVisible = energyInc;
		prevSpdProPortion = prevSpdProp;
		// How long and how near the thief stays in sight become the chase time and radius.
		fChasingTime = visibleInPath;
		fChasingRadius = visibleRadius;
		nStaticObjEnableDisableinPathVal = staticObjVal;
		StaticObjPlacingArrStrting = staticObjStr;
		DynamicObj_Placing_Prob = dynObjProb;
		DynamicObj_Kick_Throw_AdjFactor = kickThrowAdj;
		nVehicle_Sel_Prob = vehicleProb;
		nSurpriseAi_Sel_Prob = surpriseAiProb;
		nSplpowers_Placing_Prob = splPowersProb;
		nSplpowers_Positive_AdjFactor = splPosAdj;
		nSplpowers_Negative_AdjFactor = splNegAdj;
		EnergyPickingProbString = energyPickingProb;
	}
}
