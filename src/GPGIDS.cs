/// <summary>
/// Holds a fixed table of named string constants, each the identifier of one achievement or
/// leaderboard, so callers can refer to it by a readable name instead of repeating the raw string.
/// The class is static, with no state and no methods, and every member is a public compile-time
/// constant. Entries are in no particular order; the achievement_ or leaderboard_ prefix is the
/// only sign of which kind each one is.
/// </summary>
public static class GPGIDS {
 	/// <summary>
 	/// Because these are const, C# copies each value into every calling site at compile time, so a
 	/// changed value reaches other assemblies only after they are rebuilt.
 	/// </summary>
 	public const string achievement_a_nickel_for_your_troubles = "CgkI3NajlcELEAIQJw";
	public const string achievement_coins_galore = "CgkI3NajlcELEAIQEw";
	public const string achievement_too_drift_too_furious = "CgkI3NajlcELEAIQFw";
	public const string achievement_going_to_need_a_bigger_garage = "CgkI3NajlcELEAIQGg";
	public const string achievement_pay_day = "CgkI3NajlcELEAIQEA";
	public const string achievement_free_stuff = "CgkI3NajlcELEAIQGQ";
	public const string achievement_crash_test_dummy = "CgkI3NajlcELEAIQHg";
	public const string achievement_mission_possible = "CgkI3NajlcELEAIQJA";
	public const string achievement_we_came_here_to_drift = "CgkI3NajlcELEAIQFg";
	public const string achievement_mission_complete = "CgkI3NajlcELEAIQJQ";
	public const string achievement_its_over_9000 = "CgkI3NajlcELEAIQCw";
	public const string achievement_youve_come_a_long_way_baby = "CgkI3NajlcELEAIQCA";
	public const string achievement_frosty = "CgkI3NajlcELEAIQKA";
	/// <summary>
	/// Leaderboard entries are mixed in with the achievement entries rather than kept in a block of
	/// their own; searching for the leaderboard_ prefix finds all seven.
	/// </summary>
	public const string leaderboard_best_distance_gymkhana = "CgkI3NajlcELEAIQAQ";
	public const string leaderboard_best_distance_furious_road = "CgkI3NajlcELEAIQLQ";
	public const string achievement_moneybags = "CgkI3NajlcELEAIQFQ";
	public const string achievement_a_hard_weeks_work = "CgkI3NajlcELEAIQIw";
	public const string achievement_bleeding_thumb = "CgkI3NajlcELEAIQDg";
	public const string achievement_roll_em = "CgkI3NajlcELEAIQIQ";
	public const string achievement_forever_driftin = "CgkI3NajlcELEAIQDQ";
	public const string achievement_on_the_grid = "CgkI3NajlcELEAIQBQ";
	public const string achievement_selfie = "CgkI3NajlcELEAIQHQ";
	public const string achievement_coin_avoider = "CgkI3NajlcELEAIQJg";
	public const string achievement_new_car_smell = "CgkI3NajlcELEAIQGA";
	public const string achievement_insurance_company_hates_you = "CgkI3NajlcELEAIQHw";
	public const string achievement_going_the_distance = "CgkI3NajlcELEAIQDA";
	public const string leaderboard_best_distance_luminocity = "CgkI3NajlcELEAIQAg";
	public const string achievement_big_bucks = "CgkI3NajlcELEAIQEQ";
	public const string achievement_pocket_money = "CgkI3NajlcELEAIQDw";
	public const string achievement_x20 = "CgkI3NajlcELEAIQIA";
	public const string achievement_rocky = "CgkI3NajlcELEAIQKQ";
	public const string achievement_they_see_me_rollin = "CgkI3NajlcELEAIQHA";
	public const string achievement_look_out_here_you_come = "CgkI3NajlcELEAIQBg";
	public const string achievement_milky = "CgkI3NajlcELEAIQKg";
	public const string achievement_i_drift_therefore_i_am = "CgkI3NajlcELEAIQKw";
	public const string achievement_nouveau_riche = "CgkI3NajlcELEAIQFA";
	public const string achievement_vrroooom = "CgkI3NajlcELEAIQCg";
	public const string achievement_just_getting_started = "CgkI3NajlcELEAIQBA";
	public const string leaderboard_best_distance_forest_road = "CgkI3NajlcELEAIQAA";
	public const string leaderboard_best_distance_runnin_out = "CgkI3NajlcELEAIQLg";
	public const string achievement_3l1t3_dr1f7er = "CgkI3NajlcELEAIQCQ";
	public const string leaderboard_best_distance_ice_road = "CgkI3NajlcELEAIQAw";
	public const string leaderboard_best_distance_china = "CgkI3NajlcELEAIQLw";
	public const string achievement_gotta_catch_em_all = "CgkI3NajlcELEAIQGw";
	public const string achievement_nothins_gonna_stop_you_now = "CgkI3NajlcELEAIQBw";
	public const string achievement_cha_ching = "CgkI3NajlcELEAIQEg";
	/// <summary>
	/// No two names here share a value, so each identifier string leads back to exactly one
	/// constant; a new entry needs a value that is not already used.
	/// </summary>
	public const string achievement_learners_permit = "CgkI3NajlcELEAIQIg";
}
