//---------------------------------------------------------------------------------------//
//                                                                                       //
// CLASS:	GE_CopyDeck.cs                                                               //
//                                                                                       //
// PURPOSE: The words the screens show, read from Data.copy in the chosen language       //
//                                                                                       //
//---------------------------------------------------------------------------------------//

public static class GE_CopyDeck
{
	/// <summary>
	/// The row's copy in the language stored in GE_GameSettings.chosenLanguage.
	/// </summary>
	static string get(DTranslation row)
	{
		// DTranslation.language is static, so it is set on every read rather than once. A change
		// to chosenLanguage then takes effect on the next read with no refresh call. Any other
		// code that reads copy afterwards sees this same language.
		DTranslation.language = GE_GameSettings.chosenLanguage;
		// The assignment above has to come first, since copy is read in whatever language
		// DTranslation.language holds at that moment.
		return row.copy;
	}

	/// <summary>
	/// Each property reads one SheetCopy row through Data.copy on every access, so callers get
	/// fresh text after a language change. A new string needs a row in SheetCopy, a property there
	/// and a line here.
	/// </summary>
	public static string AllTime { get { return get(Data.copy.all_time); } }
	public static string Available { get { return get(Data.copy.available); } }
	public static string Collected { get { return get(Data.copy.collected); } }
	/// <summary>
	/// Day1 reads the daily_rewards_day1 rows, whose English text is Day 2 and 2 days in a row; the
	/// numbering follows SheetCopy's ids, not the day shown.
	/// </summary>
	public static string DailyRewardsDay1Title { get { return get(Data.copy.daily_rewards_day1_title); } }
	public static string DailyRewardsDay1Copy { get { return get(Data.copy.daily_rewards_day1_copy); } }
	public static string DailyRewardsDay2Title { get { return get(Data.copy.daily_rewards_day2_title); } }
	public static string DailyRewardsDay2Copy { get { return get(Data.copy.daily_rewards_day2_copy); } }
	public static string DailyRewardsDay3Title { get { return get(Data.copy.daily_rewards_day3_title); } }
	public static string DailyRewardsDay3Copy { get { return get(Data.copy.daily_rewards_day3_copy); } }
	public static string DailyRewardsDay4Title { get { return get(Data.copy.daily_rewards_day4_title); } }
	public static string DailyRewardsDay4Copy { get { return get(Data.copy.daily_rewards_day4_copy); } }
	public static string DailyRewardsDay5Title { get { return get(Data.copy.daily_rewards_day5_title); } }
	public static string DailyRewardsDay5Copy { get { return get(Data.copy.daily_rewards_day5_copy); } }
	public static string DistanceRequired { get { return get(Data.copy.distance_required); } }
	public static string DoubleCoinsSubline { get { return get(Data.copy.double_coins_subline); } }
	public static string FreeCar { get { return get(Data.copy.free_car); } }
	public static string Off { get { return get(Data.copy.off); } }
	public static string On { get { return get(Data.copy.on); } }
	public static string Share { get { return get(Data.copy.share); } }
	public static string SoundFX { get { return get(Data.copy.sound_fx); } }
	public static string Today { get { return get(Data.copy.today); } }
	public static string TrackTitleCity { get { return get(Data.copy.track_title_city); } }
	public static string TrackTitleForestRoad { get { return get(Data.copy.track_title_forest_road); } }
	public static string TrackTitleGymkhana { get { return get(Data.copy.track_title_gymkhana); } }
	public static string TrackTitleIce { get { return get(Data.copy.track_title_ice); } }
}
