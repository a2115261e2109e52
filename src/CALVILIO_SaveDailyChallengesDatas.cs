/// <summary>
/// The daily challenges' levels, kept as the mission levels are but in a database of their own, since
/// their level ids and types repeat the missions' ones.
/// </summary>
public class CALVILIO_SaveDailyChallengesDatas : CALVILIO_saveLevelData
{
	public CALVILIO_SaveDailyChallengesDatas() : base("scdailychallengedata.db")
	{
	}
}
