/// <summary>
/// Unlocks one-time achievements from a single static entry point that game code calls with a
/// category number and a progress value. After a login check, the method branches on the category
/// and compares the value with fixed thresholds. For each threshold met whose saved flag is still
/// 0, it reports the achievement to CALVILIO_GameView.pLeaderBoard, saves the flag as 1 through the
/// CALVILIO_Preference singleton, and, in most categories, shows a translated alert. The saved
/// flags are the only state, and they are what stop a repeat award across calls and sessions.
/// Callers need no instance, since the method is static.
/// </summary>
public class CALVILIO_Achivements
{
    CALVILIO_Hero pCalvilio_AchievementTranslator;

    public CALVILIO_Achivements()
	{
    }

	/// <summary>
	/// _achivementsType chooses the category (1 to 8), and _data is the count or score tested
	/// against that category's thresholds. refType is read only by category 6, where it chooses
	/// which pair of thresholds applies; its default of -1 matches none of them. The method returns
	/// nothing, and all its effects are the leaderboard report, the saved flag and the alert for
	/// each threshold that fires.
	/// </summary>
	public static void completeAchivements(int _achivementsType, int _data, int refType = -1)
	{
        // When isLogInSucess() is false the whole call does nothing, and no flag is written. A
        // later call can still award the achievement, but in the exact-match categories only if it
        // passes the same _data value again.
        if (CALVILIO_LeaderboardAchievements.getInstance().isLogInSucess())
        {
            // A category number outside 1 to 8, such as 0, 9 or a negative value, matches no case
            // and the call has no effect. The cases are not in numeric order, but that has no
            // effect because each one ends in break.
            switch (_achivementsType)
            {
                // Catch counts match only exactly: 1, 3, 6, 8 or 10. At most one block fires per
                // call. If the caller's counter jumps from 5 to 7, the count-6 achievement is not
                // awarded by that call.
                case 4:

                    //First robber -> Catch the Ball for 1 time
                    if (_data == 1 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CATCH_1", 0) == 0)
                    {
                        // Every report in this file passes the same fixed second argument, 100,
                        // together with the key that is also used as the saved flag's name.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CATCH_1", 100);
                        // The guard reads the flag with a default of 0, so a key that was never
                        // stored counts as not yet earned. Writing 1 here blocks the award on any
                        // later call. This write comes after the report, so if the report call
                        // throws, the flag stays 0 and the award can be tried again.
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CATCH_1", 1);
                        // The alert text is looked up by key through the static translator on
                        // CALVILIO_Hero, and it is shown only after the flag has been saved.
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Catch_firstRobber"));
                    }


                    //Third Robber -> Caught ball for 3 times
                    if (_data == 3 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CATCH_3", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CATCH_3", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CATCH_3", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Catch_thirdRobber"));
                    }

                    //Sixth Robber -> Caught ball for 6 times
                    if (_data == 6 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CATCH_6", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CATCH_6", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CATCH_6", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Catch_sixthRobber"));
                    }


                    //Eighth Robber -> Caught ball for 8 times
                    if (_data == 8 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CATCH_8", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CATCH_8", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CATCH_8", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Catch_eighthRobber"));
                    }

                    //Tenth Robber -> Caught ball for 10 times
                    if (_data == 10 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CATCH_10", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CATCH_10", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CATCH_10", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Catch_tenthRobber"));
                    }
                    // Leaving the case here keeps a catch count from also being tested against the
                    // score thresholds of case 3 below.
                    break;


                // Score milestones use >= rather than exact equality, and they are tested from
                // highest to lowest, so one call can unlock several. For example, _data =
                // 6,000,000 fails the 15M test but passes 5M and 1M, which gives two reports and
                // two alerts. A later call with 20,000,000 then fires only 15M, because the other
                // two flags are already 1.
                case 3:

                    //Cross-15M mission...Scored 15,000,000 Points -- done
                    if (_data >= 15000000 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_MISSION_15M", 0) == 0)
                    {
                        // Each of the three blocks in this case is independent; none of them stops
                        // the blocks after it from running.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_MISSION_15M", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_MISSION_15M", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Cross_15M_Mission"));
                    }

                    //Cross-5M mission...Scored 5,000,000 Points -- done
                    if (_data >= 5000000 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_MISSION_5M", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_MISSION_5M", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_MISSION_5M", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Cross_5M_Mission"));
                    }


                    //Cross-1M mission...Scored 1,000,000 Points -- done
                    if (_data >= 1000000 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_MISSION_1M", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_MISSION_1M", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_MISSION_1M", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Cross_1M_Mission"));
                    }

                    break;
                // Category 2 has six score thresholds, each using >=. For example, _data =
                // 2,500,000 on a fresh profile fails 10M and 5M, then fires 2M, 1M, 500K and 100K,
                // which gives four reports and four alerts in order from highest to lowest.
                case 2:

                    //Cross-10M chase...Scored 10,000,000 Points -- done
                    if (_data >= 10000000 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CHASE_10M", 0) == 0)
                    {
                        // A single large score, such as 10,000,000, unlocks all six achievements
                        // in this case in one call.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CHASE_10M", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CHASE_10M", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Cross_10M_Chase"));
                    }

                    //Cross-5M chase...Scored 5,000,000 Points -- done
                    if (_data >= 5000000 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CHASE_5M", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CHASE_5M", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CHASE_5M", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Cross_5M_Chase"));
                    }

                    //Cross-2M chase...Scored 2,000,000 Points -- done
                    if (_data >= 2000000 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CHASE_2M", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CHASE_2M", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CHASE_2M", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Cross_2M_Chase"));
                    }


                    //Cross-1M chase...Scored 1,000,000 Points -- done
                    if (_data >= 1000000 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CHASE_1M", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CHASE_1M", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CHASE_1M", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Cross_1M_Chase"));
                    }


                    //Cross-500K chase...Scored 500,000 Points -- done
                    if (_data >= 500000 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CHASE_500K", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CHASE_500K", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CHASE_500K", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Cross_500K_Chase"));
                    }

                    //Cross-100K chase...Scored 100,000 Points -- done
                    if (_data >= 100000 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_CHASE_100K", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_CHASE_100K", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_CHASE_100K", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Cross_100K_Chase"));
                    }

                    // Without this break, control could not fall into the level-count checks; C#
                    // forbids falling through into a non-empty case, so each case must end this
                    // way.
                    break;
                // Level counts match only exactly: 20, 50, 100, 250 or 500. The caller has to pass
                // the count at the moment it reaches each value. A jump from 49 straight to 51
                // would never award the count-50 achievement.
                case 1:

                    //Complete 20 levels -- Done
                    if (_data == 20 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_COMPLETE_20", 0) == 0)
                    {
                        // The alert keys in this case go by mission counts, while the thresholds
                        // go by the level count passed in _data.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_COMPLETE_20", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_COMPLETE_20", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Complete20Missions"));
                    }

                    //Complete 50 levels -- Done
                    if (_data == 50 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_COMPLETE_50", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_COMPLETE_50", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_COMPLETE_50", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Complete50Missions"));
                    }


                    //Complete 100 levels -- Done
                    if (_data == 100 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_COMPLETE_100", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_COMPLETE_100", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_COMPLETE_100", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Complete100Missions"));
                    }


                    //Complete 250 levels -- Done
                    if (_data == 250 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_COMPLETE_250", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_COMPLETE_250", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_COMPLETE_250", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Complete250Missions"));
                    }


                    //Complete 500 levels -- Done
                    if (_data == 500 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_COMPLETE_500", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_COMPLETE_500", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_COMPLETE_500", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Complete500Missions"));
                    }
                    break;
                // Both _data and refType must match here. refType 6 checks the values 50 and 300,
                // and refType 4 checks 100 and 500. So _data = 100 with refType 6 fires nothing.
                // This case only reports and saves flags; it shows no alert.
                case 6:

                    //I. 50 levels cleared through picking up magnet tools...done
                    if (_data == 50 && refType == 6 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_MAGNET_50", 0) == 0)
                    {
                        // No start_AchievementAlert call follows in this block, so the player sees
                        // no in-game alert for this award.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_MAGNET_50", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_MAGNET_50", 1);
                    }

                    //I. 300 levels cleared through picking up magnet tools...done
                    if (_data == 300 && refType == 6 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_MAGNET_300", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_MAGNET_300", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_MAGNET_300", 1);
                    }

                    //I. 100 levels cleared through picking up 2x score tools...done
                    if (_data == 100 && refType == 4 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_X2_100", 0) == 0)
                    {
                        // The refType 4 blocks use different keys from the refType 6 blocks, so
                        // the two pairs are tracked and awarded separately.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_X2_100", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_X2_100", 1);
                    }

                    //I. 500 levels cleared through picking up 2x score tools...done
                    if (_data == 500 && refType == 4 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_X2_500", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_X2_500", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_X2_500", 1);
                    }

                    // Once this break is reached, none of the upgrade thresholds below are tested
                    // for a tool count.
                    break;

                // Upgrade levels match only exactly: 1, 2, 3 or 5. No block tests 4, so _data = 4
                // does nothing. The four blocks share one _data value, so they cannot tell apart
                // which item was upgraded, and the alert keys name a different item for each
                // level.
                case 8:

                    //1. Upgrade Magnet to level 1 -- Done
                    if (_data == 1 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_UPGRADE_1", 0) == 0)
                    {
                        // The first upgrade of anything to level 1 fires this block, because _data
                        // carries only the level.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_UPGRADE_1", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_UPGRADE_1", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Upgrade_Magnet_Level1"));
                    }


                    //2. Upgrade Score Multiplier to level 2 -- Done
                    if (_data == 2 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_UPGRADE_2", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_UPGRADE_2", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_UPGRADE_2", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Upgrade_ScoreMultiplier_Level2"));
                    }

                    //3. Upgrade Bottles Available to level 3 -- Done
                    if (_data == 3 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_UPGRADE_3", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_UPGRADE_3", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_UPGRADE_3", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Upgrade_BottleAvails_Level3"));
                    }


                    //5. Upgrade HealthBoost to level 5 -- Done
                    if (_data == 5 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_UPGRADE_5", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_UPGRADE_5", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_UPGRADE_5", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Upgrade_HealthBoost_Level5"));
                    }
                    // This break ends the upgrade checks before the star-count case.
                    break;


                // Star counts match only exactly: 30, 25, 100 or 200. Because each block needs a
                // different exact value, the order they are tested in, with 30 before 25, never
                // changes which one fires.
                case 5:

                    //1. Achieve three-star score for 30 levels
                    if (_data == 30 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_STARS_30", 0) == 0)
                    {
                        // The alert key in this block is read as given; only the flag key and the
                        // threshold of 30 control when it fires.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_STARS_30", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_STARS_30", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("AllStars_first10Missions"));
                    }


                    //2. Achieve three-star score for 25 levels
                    if (_data == 25 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_STARS_25", 0) == 0)
                    {
                        // This count of 25 is tested after 30, but the blocks exclude each other,
                        // so only one can fire per call.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_STARS_25", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_STARS_25", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("25ThreeStar_Mission"));
                    }

                    //3. Achieve three-star score for 100 levels
                    if (_data == 100 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_STARS_100", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_STARS_100", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_STARS_100", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("100ThreeStar_Mission"));
                    }


                    //4. Achieve three-star score for 200 levels
                    if (_data == 200 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_STARS_200", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_STARS_200", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_STARS_200", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("200ThreeStar_Mission"));
                    }

                    // This break ends the star-count case before the friend-count checks.
                    break;
                 // Friend counts match only exactly: 5, 10 or 100. Apart from _data, nothing in
                 // this method tests a ranking position; any such check must happen before the
                 // caller passes the count.
                 case 7:

                    //1. Share and compete with 5 Facbook friends and achieve one of the top 3 positions -- Done
                    if (_data == 5 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_FRIENDS_5", 0) == 0)
                    {
                        // As in the other cases, the flag key is the same string that is reported
                        // to the leaderboard, so one key serves as both the remote identifier and
                        // the local once-only marker.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_FRIENDS_5", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_FRIENDS_5", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Compete5FB_and_TopAmong"));
                    }

                    //2. Share and compete with 10 Facbook friends and achieve one of the top 3 positions -- Done
                    if (_data == 10 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_FRIENDS_10", 0) == 0)
                    {
                        // The alert keys for counts 10 and 100 have a different form from the one
                        // for count 5. The text shown depends only on the translator.
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_FRIENDS_10", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_FRIENDS_10", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Top10_Mission_OverallLB"));
                    }

                    //3. Share and compete with 100 Facbook friends and achieve one of the top 3 positions -- Done
                    if (_data == 100 && CALVILIO_Preference.getInstance()._Get("YOUR_ACHIEVEMENT_ID_FRIENDS_100", 0) == 0)
                    {
                        CALVILIO_GameView.pLeaderBoard.OnCompleteAchievements("YOUR_ACHIEVEMENT_ID_FRIENDS_100", 100);
                        CALVILIO_Preference.getInstance()._Set("YOUR_ACHIEVEMENT_ID_FRIENDS_100", 1);
                        CALVILIO_GameView.start_AchievementAlert(CALVILIO_Hero.pCalvilioTranslator.getString("Top100_Mission_OverallLB"));
                    }
                    // After this last case, control returns with no value. Callers cannot tell
                    // whether anything was awarded, except through the saved flags.
                    break;
            }
        }
    }
}
