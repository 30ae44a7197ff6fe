/// <summary>
/// Maps forty achievement names and seven leaderboard names to string identifiers, one public const
/// field each, with no methods or state. Because the fields are const, the compiler copies each
/// value into any code that reads it, so a changed value takes effect only in code recompiled
/// against this class. Being compile-time constants, they can also serve as switch case labels and
/// attribute arguments.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// Each value is the field name upper-cased with _ID inserted after the category word, so
    /// achievement_a_nickel_for_your_troubles becomes ACHIEVEMENT_ID_A_NICKEL_FOR_YOUR_TROUBLES;
    /// since no two field names match, following that pattern keeps every value distinct.
    /// </summary>
    public const string achievement_a_nickel_for_your_troubles = "ACHIEVEMENT_ID_A_NICKEL_FOR_YOUR_TROUBLES";
    public const string achievement_coins_galore = "ACHIEVEMENT_ID_COINS_GALORE";
    public const string achievement_too_drift_too_furious = "ACHIEVEMENT_ID_TOO_DRIFT_TOO_FURIOUS";
    public const string achievement_going_to_need_a_bigger_garage = "ACHIEVEMENT_ID_GOING_TO_NEED_A_BIGGER_GARAGE";
    public const string achievement_pay_day = "ACHIEVEMENT_ID_PAY_DAY";
    public const string achievement_free_stuff = "ACHIEVEMENT_ID_FREE_STUFF";
    public const string achievement_crash_test_dummy = "ACHIEVEMENT_ID_CRASH_TEST_DUMMY";
    public const string achievement_mission_possible = "ACHIEVEMENT_ID_MISSION_POSSIBLE";
    public const string achievement_we_came_here_to_drift = "ACHIEVEMENT_ID_WE_CAME_HERE_TO_DRIFT";
    public const string achievement_mission_complete = "ACHIEVEMENT_ID_MISSION_COMPLETE";
    public const string achievement_its_over_9000 = "ACHIEVEMENT_ID_ITS_OVER_9000";
    public const string achievement_youve_come_a_long_way_baby = "ACHIEVEMENT_ID_YOUVE_COME_A_LONG_WAY_BABY";
    public const string achievement_frosty = "ACHIEVEMENT_ID_FROSTY";
    /// <summary>
    /// Leaderboard fields all start with best_distance_ and their values start with LEADERBOARD_ID.
    /// They are mixed in among the achievements rather than grouped, so searching by the
    /// leaderboard_ prefix is how to find all seven.
    /// </summary>
    public const string leaderboard_best_distance_gymkhana = "LEADERBOARD_ID_BEST_DISTANCE_GYMKHANA";
    public const string leaderboard_best_distance_furious_road = "LEADERBOARD_ID_BEST_DISTANCE_FURIOUS_ROAD";
    public const string achievement_moneybags = "ACHIEVEMENT_ID_MONEYBAGS";
    public const string achievement_a_hard_weeks_work = "ACHIEVEMENT_ID_A_HARD_WEEKS_WORK";
    public const string achievement_bleeding_thumb = "ACHIEVEMENT_ID_BLEEDING_THUMB";
    public const string achievement_roll_em = "ACHIEVEMENT_ID_ROLL_EM";
    public const string achievement_forever_driftin = "ACHIEVEMENT_ID_FOREVER_DRIFTIN";
    public const string achievement_on_the_grid = "ACHIEVEMENT_ID_ON_THE_GRID";
    public const string achievement_selfie = "ACHIEVEMENT_ID_SELFIE";
    public const string achievement_coin_avoider = "ACHIEVEMENT_ID_COIN_AVOIDER";
    public const string achievement_new_car_smell = "ACHIEVEMENT_ID_NEW_CAR_SMELL";
    public const string achievement_insurance_company_hates_you = "ACHIEVEMENT_ID_INSURANCE_COMPANY_HATES_YOU";
    public const string achievement_going_the_distance = "ACHIEVEMENT_ID_GOING_THE_DISTANCE";
    public const string leaderboard_best_distance_luminocity = "LEADERBOARD_ID_BEST_DISTANCE_LUMINOCITY";
    public const string achievement_big_bucks = "ACHIEVEMENT_ID_BIG_BUCKS";
    public const string achievement_pocket_money = "ACHIEVEMENT_ID_POCKET_MONEY";
    public const string achievement_x20 = "ACHIEVEMENT_ID_X20";
    public const string achievement_rocky = "ACHIEVEMENT_ID_ROCKY";
    public const string achievement_they_see_me_rollin = "ACHIEVEMENT_ID_THEY_SEE_ME_ROLLIN";
    public const string achievement_look_out_here_you_come = "ACHIEVEMENT_ID_LOOK_OUT_HERE_YOU_COME";
    public const string achievement_milky = "ACHIEVEMENT_ID_MILKY";
    public const string achievement_i_drift_therefore_i_am = "ACHIEVEMENT_ID_I_DRIFT_THEREFORE_I_AM";
    public const string achievement_nouveau_riche = "ACHIEVEMENT_ID_NOUVEAU_RICHE";
    public const string achievement_vrroooom = "ACHIEVEMENT_ID_VRROOOOM";
    public const string achievement_just_getting_started = "ACHIEVEMENT_ID_JUST_GETTING_STARTED";
    public const string leaderboard_best_distance_forest_road = "LEADERBOARD_ID_BEST_DISTANCE_FOREST_ROAD";
    public const string leaderboard_best_distance_runnin_out = "LEADERBOARD_ID_BEST_DISTANCE_RUNNIN_OUT";
    /// <summary>
    /// C# identifiers cannot begin with a digit, so the achievement_ prefix is what makes this name
    /// legal; upper-casing changes only the letters in the value and leaves the digits as they are.
    /// </summary>
    public const string achievement_3l1t3_dr1f7er = "ACHIEVEMENT_ID_3L1T3_DR1F7ER";
    public const string leaderboard_best_distance_ice_road = "LEADERBOARD_ID_BEST_DISTANCE_ICE_ROAD";
    public const string leaderboard_best_distance_china = "LEADERBOARD_ID_BEST_DISTANCE_CHINA";
    public const string achievement_gotta_catch_em_all = "ACHIEVEMENT_ID_GOTTA_CATCH_EM_ALL";
    public const string achievement_nothins_gonna_stop_you_now = "ACHIEVEMENT_ID_NOTHINS_GONNA_STOP_YOU_NOW";
    public const string achievement_cha_ching = "ACHIEVEMENT_ID_CHA_CHING";
    /// <summary>
    /// Field order carries no meaning because nothing in the class enumerates the fields, so a new
    /// entry can be appended here without affecting any existing value.
    /// </summary>
    public const string achievement_learners_permit = "ACHIEVEMENT_ID_LEARNERS_PERMIT";
}
