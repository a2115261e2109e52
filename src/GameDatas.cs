/*
 * Holds string ids for achievements and leaderboards, one const field per id, in two static
 * classes that are read without an instance. Both classes declare the same 36 names with equal
 * values, so either class gives the same text for a given name. Each value is const, so the code
 * that reads it gets the string copied in when that code is compiled.
 */
using UnityEngine;

/// <summary>
/// Of the 36 members, 34 begin with achievement_ and 2 begin with leaderboard_, and the two kinds
/// are mixed in no sorted order.
/// </summary>
public static class Android_GPGSIds
{
    public const string achievement_throw_300_bottles = "ACHIEVEMENT_ID_THROW_300_BOTTLES";
    public const string achievement_kick_100_balls = "ACHIEVEMENT_ID_KICK_100_BALLS";
    public const string achievement_250_missions = "ACHIEVEMENT_ID_250_MISSIONS";
    public const string achievement_200_three_stars = "ACHIEVEMENT_ID_200_THREE_STARS";
    /// <summary>
    /// This member and leaderboard_chase_leaders, further down, are the two leaderboard ids.
    /// </summary>
    public const string leaderboard_mission_leaders = "LEADERBOARD_ID_MISSION_LEADERS";
    /// <summary>
    /// The chase score series is spread across the list: 100k, 500k, 1 million, 2 million, 5
    /// million and 10 million.
    /// </summary>
    public const string achievement_chase__500k = "ACHIEVEMENT_ID_CHASE_500K";
    public const string achievement_25__three_stars = "ACHIEVEMENT_ID_25_THREE_STARS";
    /// <summary>
    /// The booster_1 to booster_4 ids are scattered through the list rather than kept together.
    /// </summary>
    public const string achievement_booster_3 = "ACHIEVEMENT_ID_BOOSTER_3";
    public const string achievement_100_three_stars = "ACHIEVEMENT_ID_100_THREE_STARS";
    public const string achievement_throw_50_bottles = "ACHIEVEMENT_ID_THROW_50_BOTTLES";
    public const string achievement_top_among_5_friends = "ACHIEVEMENT_ID_TOP_AMONG_5_FRIENDS";
    /// <summary>
    /// The robber series covers the 1st, 3rd, 6th, 8th and 10th catches.
    /// </summary>
    public const string achievement_catch_3rd_robber = "ACHIEVEMENT_ID_CATCH_3RD_ROBBER";
    public const string achievement_catch_6th_robber = "ACHIEVEMENT_ID_CATCH_6TH_ROBBER";
    public const string achievement_50_missions = "ACHIEVEMENT_ID_50_MISSIONS";
    public const string achievement_catch_10th_robber = "ACHIEVEMENT_ID_CATCH_10TH_ROBBER";
    public const string achievement_kick_500_balls = "ACHIEVEMENT_ID_KICK_500_BALLS";
    /// <summary>
    /// The mission score series covers 1, 5 and 15 million.
    /// </summary>
    public const string achievement_mission__15__million = "ACHIEVEMENT_ID_MISSION_15_MILLION";
    public const string achievement_chase__1_million = "ACHIEVEMENT_ID_CHASE_1_MILLION";
    public const string achievement_chase__2_million = "ACHIEVEMENT_ID_CHASE_2_MILLION";
    /// <summary>
    /// The mission count series covers 20, 50, 100, 250 and 500.
    /// </summary>
    public const string achievement_20_missions = "ACHIEVEMENT_ID_20_MISSIONS";
    public const string achievement_mission__1__million = "ACHIEVEMENT_ID_MISSION_1_MILLION";
    public const string leaderboard_chase_leaders = "LEADERBOARD_ID_CHASE_LEADERS";
    public const string achievement_500_missions = "ACHIEVEMENT_ID_500_MISSIONS";
    public const string achievement_mission__5__million = "ACHIEVEMENT_ID_MISSION_5_MILLION";
    public const string achievement_booster_2 = "ACHIEVEMENT_ID_BOOSTER_2";
    public const string achievement_booster_4 = "ACHIEVEMENT_ID_BOOSTER_4";
    public const string achievement_catch_1st_robber = "ACHIEVEMENT_ID_CATCH_1ST_ROBBER";
    public const string achievement_top_10_global = "ACHIEVEMENT_ID_TOP_10_GLOBAL";
    public const string achievement_chase__5_million = "ACHIEVEMENT_ID_CHASE_5_MILLION";
    public const string achievement_chase__10_million = "ACHIEVEMENT_ID_CHASE_10_MILLION";
    public const string achievement_30_stars_in_10_mission = "ACHIEVEMENT_ID_30_STARS_IN_10_MISSION";
    public const string achievement_chase__100k = "ACHIEVEMENT_ID_CHASE_100K";
    public const string achievement_booster_1 = "ACHIEVEMENT_ID_BOOSTER_1";
    public const string achievement_top_100__global = "ACHIEVEMENT_ID_TOP_100_GLOBAL";
    public const string achievement_100_missions = "ACHIEVEMENT_ID_100_MISSIONS";
    public const string achievement_catch_8th_robber = "ACHIEVEMENT_ID_CATCH_8TH_ROBBER";

}

/// <summary>
/// Each member here has the same name and value as in Android_GPGSIds, so a change made in one
/// class must be made in the other to keep them equal.
/// </summary>
public static class Android_GPGSIds1
{
    public const string achievement_throw_300_bottles = "ACHIEVEMENT_ID_THROW_300_BOTTLES";
    public const string achievement_kick_100_balls = "ACHIEVEMENT_ID_KICK_100_BALLS";
    public const string achievement_250_missions = "ACHIEVEMENT_ID_250_MISSIONS";
    public const string achievement_200_three_stars = "ACHIEVEMENT_ID_200_THREE_STARS";
    public const string leaderboard_mission_leaders = "LEADERBOARD_ID_MISSION_LEADERS";
    public const string achievement_chase__500k = "ACHIEVEMENT_ID_CHASE_500K";
    public const string achievement_25__three_stars = "ACHIEVEMENT_ID_25_THREE_STARS";
    public const string achievement_booster_3 = "ACHIEVEMENT_ID_BOOSTER_3";
    public const string achievement_100_three_stars = "ACHIEVEMENT_ID_100_THREE_STARS";
    public const string achievement_throw_50_bottles = "ACHIEVEMENT_ID_THROW_50_BOTTLES";
    public const string achievement_top_among_5_friends = "ACHIEVEMENT_ID_TOP_AMONG_5_FRIENDS";
    public const string achievement_catch_3rd_robber = "ACHIEVEMENT_ID_CATCH_3RD_ROBBER";
    public const string achievement_catch_6th_robber = "ACHIEVEMENT_ID_CATCH_6TH_ROBBER";
    public const string achievement_50_missions = "ACHIEVEMENT_ID_50_MISSIONS";
    public const string achievement_catch_10th_robber = "ACHIEVEMENT_ID_CATCH_10TH_ROBBER";
    public const string achievement_kick_500_balls = "ACHIEVEMENT_ID_KICK_500_BALLS";
    public const string achievement_mission__15__million = "ACHIEVEMENT_ID_MISSION_15_MILLION";
    public const string achievement_chase__1_million = "ACHIEVEMENT_ID_CHASE_1_MILLION";
    public const string achievement_chase__2_million = "ACHIEVEMENT_ID_CHASE_2_MILLION";
    public const string achievement_20_missions = "ACHIEVEMENT_ID_20_MISSIONS";
    public const string achievement_mission__1__million = "ACHIEVEMENT_ID_MISSION_1_MILLION";
    public const string leaderboard_chase_leaders = "LEADERBOARD_ID_CHASE_LEADERS";
    public const string achievement_500_missions = "ACHIEVEMENT_ID_500_MISSIONS";
    public const string achievement_mission__5__million = "ACHIEVEMENT_ID_MISSION_5_MILLION";
    public const string achievement_booster_2 = "ACHIEVEMENT_ID_BOOSTER_2";
    public const string achievement_booster_4 = "ACHIEVEMENT_ID_BOOSTER_4";
    public const string achievement_catch_1st_robber = "ACHIEVEMENT_ID_CATCH_1ST_ROBBER";
    public const string achievement_top_10_global = "ACHIEVEMENT_ID_TOP_10_GLOBAL";
    public const string achievement_chase__5_million = "ACHIEVEMENT_ID_CHASE_5_MILLION";
    public const string achievement_chase__10_million = "ACHIEVEMENT_ID_CHASE_10_MILLION";
    public const string achievement_30_stars_in_10_mission = "ACHIEVEMENT_ID_30_STARS_IN_10_MISSION";
    public const string achievement_chase__100k = "ACHIEVEMENT_ID_CHASE_100K";
    public const string achievement_booster_1 = "ACHIEVEMENT_ID_BOOSTER_1";
    public const string achievement_top_100__global = "ACHIEVEMENT_ID_TOP_100_GLOBAL";
    public const string achievement_100_missions = "ACHIEVEMENT_ID_100_MISSIONS";
    public const string achievement_catch_8th_robber = "ACHIEVEMENT_ID_CATCH_8TH_ROBBER";

}
