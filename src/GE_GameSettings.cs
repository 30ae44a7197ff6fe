/*
 * Keeps game-wide tuning values and the player's saved progress, reading and writing most values
 * through MGLocalStorage on each access, so only a few cached fields and counters live in memory.
 * init or generateMission builds the current GE_MissionItem from the stored mission number.
 * Gameplay then reports stats through the checkMissionParams methods, which call missionPassed
 * once the mission reports its goal met; missionPassed advances the stored number, sets
 * achievements and pays reward coins through the game engine. Coins are an earned total minus a
 * spent total. Timed features (freebies, share coins, daily rewards, beta expiry) store DateTime
 * strings as anchors and measure TimeSpans against DateTime.Now. missionSkipCost and
 * currentMissionAttempts dereference _currentMission, so init or generateMission must have
 * produced a mission first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds only static members, so the settings and progress are shared by every caller for the whole
/// run.
/// </summary>
public class GE_GameSettings  {


    //in minutes
    static public float minimumDistanceToShowAd = 30f;
    static public float minimumMinutesToShowFirstAd = 1.75f;
    static public float minimumMinutesBetweenAds = 1.5f;
    static public float bonusAdFreeBuffer = 0f;
    /// <summary>
    /// The race counts are plain statics with initial values, so currentNumAdlessRaces starts again
    /// at 0 on each launch rather than being saved.
    /// </summary>
    static public int minimumRacesBetweenAds = 4;
    static public int maxRacesBetweenAds = 4;
    static public int currentNumAdlessRaces = 0;
    /// <summary>
    /// Wraps _maxMissions; missionAvailable and generateMission compare the stored mission number
    /// against this limit.
    /// </summary>
    static public int maxMissions { get { return _maxMissions; } set { _maxMissions = value; } }
    private static int _maxMissions = 50;
    private static bool _useAds = true;
	static public List<int> freeCoinsPossibleValues = new List<int>() { 25, 50, 75, 100, 200 };
	static public float freeCarChance = 10f;
    static public float timeTilMaxSpeed = 22;
	static public int missionRewardBase = 20;
	static public int missionRewardInc = 5;
    /// <summary>
    /// -1 means the claim count has not been loaded yet; claimFreebie and timeTilFreebie each load
    /// it from storage on first use and keep it in memory after that.
    /// </summary>
    static private int _numFreebies = -1;
    /// <summary>
    /// Coin amounts for days 2 to 5 of the daily reward sequence, used by giveDailyReward; day 6
    /// pays dailyRewardDay6 only once the reward car is already unlocked.
    /// </summary>
    public static int dailyRewardDay2 { get { return 100; } }
    public static int dailyRewardDay3 { get { return 200; } }
    public static int dailyRewardDay4 { get { return 400; } }
    public static int dailyRewardDay5 { get { return 600; } }
    public static int dailyRewardDay6 { get { return 1000; } }

    static public int baseCarCost = 250;
    static public int carCostIncrease = 10;
    /// <summary>
    /// Price rises with the stored owned count; with 3 cars owned it is 250 + 3 * 10 = 280.
    /// </summary>
    static public int carCost { get { return baseCarCost + numCarsOwned * carCostIncrease; } }

    static public int coinsPreAddition = 0;

    public static int updateRewardCoins { get { return 250; } }

    /// <summary>
    /// Once a cached flag is set, the stored date string is no longer parsed for the rest of the
    /// run; claimFreebie is the only method here that also updates _cachedFreebieTime.
    /// </summary>
    private static DateTime _cachedBetaExpirationTime;
    private static bool _isBetaExpirationTimeCached = false;
    private static DateTime _cachedFreebieTime;
    private static bool _isFreebieTimeCached = false;


    /// <summary>
    /// The getter re-reads storage on each call and sets DTranslation.language as a side effect,
    /// defaulting to en; Enum.Parse throws if the stored text is not an eLanguage name.
    /// </summary>
    public static DTranslation.eLanguage chosenLanguage {
        get {
            DTranslation.language = (DTranslation.eLanguage)Enum.Parse( typeof( DTranslation.eLanguage ), MGLocalStorage.getString( "chosenLanguage", DTranslation.eLanguage.en.ToString() ) ) ;
            return DTranslation.language ;
        } 
        set {
            MGLocalStorage.setString( "chosenLanguage", value.ToString() ) ;
            DTranslation.language = value ;
        }
    
    }
    
    static public bool useAds {
        get { return _useAds; }
        set { _useAds = value; }
    }
    /// <summary>
    /// With no stored anchor a new one is written and anchor stays at now, so elapsed time is about
    /// zero and eligibility depends only on didShareForCoins being 0. If TryParse fails it sets
    /// anchor to DateTime.MinValue, which makes the elapsed hours huge and the result true.
    /// Example: an anchor 11 hours ago gives true.
    /// </summary>
    static public bool eligibleForShareCoins {
        get {
      
            DateTime anchor = DateTime.Now;
            string s = MGLocalStorage.getString("shareCoinsAnchor", string.Empty);
            
            if (s == string.Empty) {
                resetShareCoinsAnchorPoint();
            }
            else {
                DateTime.TryParse(s, out anchor);
            }
     
            return ((DateTime.Now - anchor).TotalHours >= 10 || MGLocalStorage.getInt("didShareForCoins") == 0);
        }
    }

	static public void resetShareCoinsAnchorPoint () {
		
		DateTime anchor = DateTime.Now;		
		MGLocalStorage.setString("shareCoinsAnchor", anchor.ToString());
	}
	
	static public void resetFreebieAnchorPoint () {
		
		DateTime anchor = DateTime.Now;		
		MGLocalStorage.setString("lastFreebieDate", anchor.ToString());
	}
	
	/// <summary>
	/// Marks the share as done and restarts the 10-hour window checked by eligibleForShareCoins
	/// before paying 100 coins; addCoins also flags a cloud save and checks the coin achievements.
	/// </summary>
	static public void redeemCoinsForSharing () {
		
		MGLocalStorage.setInt("didShareForCoins", 1);
		resetShareCoinsAnchorPoint();
		addCoins(100);
	}
	
	/// <summary>
	/// Half the current mission's reward with integer division, so a reward of 45 costs 22 to skip.
	/// </summary>
	static public int missionSkipCost {
        get { return _currentMission.getReward() / 2; }
    }

    static public int runsBetweenDoubleCoinOffer {
        get { return MGLocalStorage.getInt("runsBetweenDoubleCoinOffer", 0); }
        set { MGLocalStorage.setInt("runsBetweenDoubleCoinOffer", value); }
    }

    /// <summary>
    /// Keyed by mission number, so each new mission starts its own count at 0 without any reset.
    /// </summary>
    static public int currentMissionAttempts {
        get { return MGLocalStorage.getInt("mission_" + _currentMission.missionNum + "_attempts", 0); }
        set { MGLocalStorage.setInt("mission_" + _currentMission.missionNum + "_attempts", value); }
    }


    static public bool missionAvailable
    {
        get {
            return getMissionNum() < _maxMissions;
        }
	}

    static public int distanceRequiredForCity { get { return 10000; } }

    static public int distanceRequiredForForest { get { return 2000; } }

    static public int distanceRequiredForIce { get { return 20000; } }

    private static GE_MissionItem _currentMission = null;

    /// <summary>
    /// Analytics gets the number of the mission being skipped, then the next number is stored and a
    /// fresh mission is generated; no reward is paid and passed is not set.
    /// </summary>
    static public void skipMission () {
		
		int currentMissionNum = getMissionNum();
		missionsSkipped++;
		
		GE_Analytics.SkipMission(currentMissionNum);
		
		currentMissionNum++;
		
		MGLocalStorage.setInt("missionNum", currentMissionNum);

        generateMission();
	}
	
	/// <summary>
	/// Setting passed first stops later checkMissionParams calls from passing the same mission
	/// again, because _currentMission stays this object until generateMission runs.
	/// </summary>
	static private void missionPassed () {

        Debug.Log( "mission passed" );

		_currentMission.passed = true;
		
		int currentMissionNum = getMissionNum ();
		
		GE_Analytics.PassMission(currentMissionNum);
		
		// The number is advanced before the achievement checks, so passing mission 4 stores 5 and
		// sets missions_5.
		currentMissionNum++;

		MGLocalStorage.setInt( "missionNum", currentMissionNum );

        if ( currentMissionNum >= 25 ) {
            MGGameServices.SetAchievement( Data.achievement.missions_25, true );
        }


        if ( currentMissionNum >= 5 ) {
            MGGameServices.SetAchievement( Data.achievement.missions_5, true );
        }

		// Both the UI and the coin payout are skipped when their singleton is null, so a pass with
		// no GE_GameEngine instance pays no reward coins.
		if( UI_Screen_Gameplay.instance != null ) {
			UI_Screen_Gameplay.instance.showMissionPassed( _currentMission );
		}

        if( GE_GameEngine.instance != null ) {
            GE_GameEngine.instance.addMissionCoins( _currentMission.getReward() );
        }
	}

    /// <summary>
    /// With _maxMissions at 50, mission 50 is still generated and mission 51 leaves _currentMission
    /// null, which the check methods' null guards then ignore.
    /// </summary>
    static public void generateMission () {
        _currentMission = new GE_MissionItem();
        int currentMissionNum = getMissionNum ();
        if ( currentMissionNum <= _maxMissions ) {
            _currentMission.generate (currentMissionNum);
        }
        else {
            _currentMission = null;
        }
    }

    /// <summary>
    /// Unlike generateMission, this builds the mission without comparing against _maxMissions, so
    /// _currentMission is not null after init.
    /// </summary>
    static public void init () {

        _currentMission = new GE_MissionItem();
        int currentMissionNum = getMissionNum();
        _currentMission.generate( currentMissionNum );
    }

    static public void registerAchievements () {
        // The bound 40 is not taken from GameAchievementID, so it has to be kept in step with that
        // enum's size.
        for ( int i = 0; i < 40; i++ ) {
            Debug.Log( "registering achievements: " + ((GameAchievementID)i).ToString() );
            GameCenterManager.RegisterAchievement( ((GameAchievementID)i).ToString() );
        }
    }
	
	/// <summary>
	/// The mission's own check runs before passed is tested, so a passed mission still sees the
	/// value; only the first true result calls missionPassed.
	/// </summary>
	static public void checkMissionParams_coinCombo( int inVal ) {
        if ( _currentMission == null ) { return; }
		if ( _currentMission.checkMissionParams_coinCombo( inVal ) && !_currentMission.passed ) {
			missionPassed( );
		}
	}
	
	static public void checkMissionParams_coinCollected( int inVal ) {
        if ( _currentMission == null ) { return; }
		if ( _currentMission.checkMissionParams_coinCollected( inVal ) && !_currentMission.passed ) {
			missionPassed( );
		}
	}
	
	static public void checkMissionParams_distance( float inVal ) {
        if ( _currentMission == null ) { return; }
		if ( _currentMission.checkMissionParams_distance( inVal ) && !_currentMission.passed ) {
			missionPassed( );
		}
	}
	
	static public void checkMissionParams_onTrackTime( float inVal ) {
        if ( _currentMission == null ) { return; }
		if ( _currentMission.checkMissionParams_onTrackTime( inVal ) && !_currentMission.passed ) {
			missionPassed( );
		}
	}
	
	static public void checkMissionParams_timeSpentDrifting( float inVal ) { 
        if ( _currentMission == null ) { return; }
		if ( _currentMission.checkMissionParams_timeSpentDrifting( inVal ) && !_currentMission.passed ) {
			missionPassed( );
		}
	}
	
	/// <summary>
	/// The raw total is stored, but the achievements compare the adjusted value of raw / 10
	/// rounded; a raw total of 13370 gives 1337 and sets total_1337. Each crossed threshold is set
	/// again on every later call.
	/// </summary>
	static public void addToTotalDistance (int val) {
		int total = MGLocalStorage.getInt("totalDistance", 0);
		total += val;
		MGLocalStorage.setInt("totalDistance", total);

        if( totalDistanceAdjusted >= 1234567 ) {
			MGGameServices.SetAchievement(Data.achievement.total_1234567, true);
		}
		
		if( totalDistanceAdjusted >= 250001 ) {
			MGGameServices.SetAchievement(Data.achievement.total_250001, true);
		}
		
		if( totalDistanceAdjusted >= 100000 ) {
			MGGameServices.SetAchievement(Data.achievement.total_100000, true);
		}
		
		if( totalDistanceAdjusted >= 25000 ) {
			MGGameServices.SetAchievement(Data.achievement.total_25000, true);
		}
		
		if( totalDistanceAdjusted >= 9001 ) {
			MGGameServices.SetAchievement(Data.achievement.total_9001, true);
		}
		
		if( totalDistanceAdjusted >= 5000 ) {
			MGGameServices.SetAchievement(Data.achievement.total_5000, true);
		}
		
		if( totalDistanceAdjusted >= 1337 ) {
			MGGameServices.SetAchievement(Data.achievement.total_1337, true);
		}


	}
   
	
	static public int totalDistance {
		get { return MGLocalStorage.getInt("totalDistance", 0); }
	}
	
	static public int totalDistanceAdjusted {
		get { return divideDistanceValue( totalDistance ); }
	}
	
	/// <summary>
	/// Rounds to the nearest whole number after dividing by 10: 1234 becomes 123.4 and then 123.
	/// </summary>
	static public int divideDistanceValue( int inVal ) {
		
		return (int)Mathf.Round(inVal / 10.0f);
	}
	
	static public string totalDistanceDisplay {
		get { 
			
			
			// The n0 format groups thousands with the current culture's separator and shows no
			// decimals.
			string r = totalDistanceAdjusted.ToString("n0");
			
			return r; }
	}
	
	static public void addToTotalDeatths (int val) {
		int total = MGLocalStorage.getInt("totalDeaths", 0);
		total += val;
		MGLocalStorage.setInt("totalDeaths", total);
	}
	
	static public void addToTotalDriftingTime (float val) {
		float total = MGLocalStorage.getFloat("totalDriftingTime", 0);
		total += val;
		MGLocalStorage.setFloat("totalDriftingTime", total);
	}
	
	static public float totalDriftingTime {
		get { return MGLocalStorage.getFloat("totalDriftingTime", 0); }
	}

    /// <summary>
    /// The achievement fires only when the count lands exactly on 5, so with one run added per call
    /// it fires on the fifth coinless run; clearDrySpell starts the count over.
    /// </summary>
    static public void addToDrySpell( int val ) {
        int current = MGLocalStorage.getInt("runsSinceLastCoin");
        current += val;
        MGLocalStorage.setInt("runsSinceLastCoin", current);

		if (current == 5) {
			MGGameServices.SetAchievement(Data.achievement.no_coins, true);
		}
    }

    static public void clearDrySpell() {
        MGLocalStorage.setInt("runsSinceLastCoin", 0);
    }

    static public void addToUnder30Runs( int val ) {
        int current = MGLocalStorage.getInt("runsLessThan30");
        current += val;
        MGLocalStorage.setInt("runsLessThan30", current);

		if (current == 5) {
			MGGameServices.SetAchievement(Data.achievement.under_30, true);
		}
    }

    static public void clearUnder30Runs() {
        MGLocalStorage.setInt("runsLessThan30", 0);
    }

    /// <summary>
    /// Keeps two counters per car, one under distanceInCar_ and one all-time; getDistanceAllTime
    /// and getMostUsedCar read only the all-time one.
    /// </summary>
    static public void addCarDistance( string carName, int val ) {
        int current = MGLocalStorage.getInt( "distanceInCar_" + carName );
        current += val;
        MGLocalStorage.setInt("distanceInCar_" + carName, current);

        current = MGLocalStorage.getInt("distanceInCarAlltime_" + carName);
        current += val;
        MGLocalStorage.setInt("distanceInCarAlltime_" + carName, current);
    }

    static public int getDistanceAllTime( string carName ) {
        int val = MGLocalStorage.getInt("distanceInCarAlltime_" + carName);
        return val;
    }

    /// <summary>
    /// Returns null when the selected car is not loaded. The selected car is the starting answer,
    /// so it wins when every all-time distance is 0. The strict comparison keeps the first car
    /// reached in dictionary order on ties.
    /// </summary>
    static public GE_PlayerCar getMostUsedCar() {

        int maxVal = 0;

        if ( !GE_Assets.instance.loadedCars.ContainsKey( selectedCar ) ) {
            return null;
        }

        GE_PlayerCar maxCar = GE_Assets.instance.loadedCars[selectedCar];

        foreach ( KeyValuePair<string, GE_PlayerCar> carKvp in GE_Assets.instance.loadedCars ) {
            int val = getDistanceAllTime( carKvp.Value.carDataID );
            if ( val > maxVal ) {
                maxCar = carKvp.Value;
                maxVal = val;
            }
        }

        return maxCar;
    }
	
	static public int totalDeaths {
		get { return MGLocalStorage.getInt("totalDeaths", 0); }
	}
	
	
	
	/// <summary>
	/// Records are kept per LEVEL_TYPE, and only a strictly higher distance counts; each new record
	/// raises timesBeatRecord, which feeds canAskRating.
	/// </summary>
	static public void setDistanceRecord (int record, LEVEL_TYPE type) {
		
		int current = MGLocalStorage.getInt("distanceRecord_"+type.ToString(), 0);
		if (record > current) {
			MGLocalStorage.setInt("distanceRecord_"+type.ToString(), record);
            timesBeatRecord++;
		}
	}
	
	static public int getDistanceRecord (LEVEL_TYPE type) {
		return MGLocalStorage.getInt("distanceRecord_"+type.ToString(), 0);
	}
	
	static public int getDistanceRecordAdjusted( LEVEL_TYPE type ) {
		int rawDistance = MGLocalStorage.getInt("distanceRecord_"+type.ToString(), 0);
		int adjschmusted = divideDistanceValue( rawDistance );
		return adjschmusted;
	}
	
	/// <summary>
	/// Defaults to 1, so the first mission is number 1.
	/// </summary>
	static public int getMissionNum () {
		
        return MGLocalStorage.getInt("missionNum", 1);
	}

    static public GE_MissionItem getCurrentMission () {
		return _currentMission;
	}
	
	
	static public bool hasPlayedTutorial {
		get { return MGLocalStorage.getInt("hasPlayedTutorial", 0) > 0; }
		set { MGLocalStorage.setInt("hasPlayedTutorial", value ? 1 : 0); }
	}
	
	static public bool hasPurchasediAP (string iAPID) {
		
		return MGLocalStorage.getInt("hasPurchasedIAP_"+iAPID, 0) > 0;
	}
	
	static public void setItemPurchaseded (string iAPID) {
		MGLocalStorage.setInt("hasPurchasedIAP_"+iAPID, 1);
	}

    /// <summary>
    /// Stores the same time it caches, so timeTilFreebie sees the claim at once. Raising the claim
    /// count lengthens the next wait in timeTilFreebie's table.
    /// </summary>
    static public void claimFreebie() {
		
		DateTime anchor = DateTime.Now;
		_cachedFreebieTime = anchor;
        if ( _numFreebies == -1 ) {
            _numFreebies = MGLocalStorage.getInt("numFreebies", 0);
        }
        _numFreebies++;
        MGLocalStorage.setInt("numFreebies", _numFreebies);
		MGLocalStorage.setString("lastFreebieDate", anchor.ToString());


        Debug.Log( anchor.ToString() );
    }

    /// <summary>
    /// Returns a TimeSpan of -1 tick when the running version is older than prereleaseVersion.
    /// Otherwise the start time is kept under a key per version: the first read stores now, so a
    /// new vnum starts a new window. Remaining time is betaExpiryHours minus elapsed time, capped
    /// by the time left until betaExpiryDeadlineDate. Example: 72 hours with a start 10 hours ago
    /// gives 62 hours, unless the deadline is nearer.
    /// </summary>
    static public TimeSpan betaExpiration {

        get {

            if ( !MGServerData.IsVersionNewerOrEqual( GE_Main.instance.vnum, prereleaseVersion, true ) ) {
                return new TimeSpan( -1L );
            }

            DateTime now = DateTime.Now;

            string prerelease = (GE_Main.instance != null) ? GE_Main.instance.vnum.ToString() : "0";

            string s = MGLocalStorage.getString(prerelease + "_betaExpiration", string.Empty);

            if (!_isBetaExpirationTimeCached) {
                DateTime.TryParse(s, out _cachedBetaExpirationTime);

                if (s == string.Empty || _cachedBetaExpirationTime == DateTime.MinValue) {
                    MGLocalStorage.setString(prerelease + "_betaExpiration", now.ToString());
                    _cachedBetaExpirationTime = now;
                }

                _isBetaExpirationTimeCached = true;
            }

            TimeSpan diff = now - _cachedBetaExpirationTime;
            TimeSpan exp = new TimeSpan(betaExpiryHours, 0, 0);
            TimeSpan remaining = exp - diff;
            TimeSpan untilDeadline = betaExpiryDeadlineDate - DateTime.Now;

            if (remaining > untilDeadline) {
                return untilDeadline;
            }

            return remaining;

        }
    }



    /// <summary>
    /// Also resets dailyRewardSequence to 0, so giveDailyReward can pay days 2 to 6 again for the
    /// new anchor.
    /// </summary>
    static public void resetDailyRewardsAnchorPoint() {

        DateTime anchor = DateTime.Now;
        MGLocalStorage.setString("dailyRewardsAnchor", anchor.ToString());
        MGLocalStorage.setInt("dailyRewardSequence", 0);
    }

    /// <summary>
    /// Seconds accumulate as a float; timeSpentPlaying turns the stored total into a TimeSpan.
    /// </summary>
    static public void addTimeSpentPlaying(float seconds)
    {
        float timeSpent = MGLocalStorage.getFloat("timeSpentPlaying", 0);
        MGLocalStorage.setFloat("timeSpentPlaying", timeSpent + seconds);
    }

    static public TimeSpan timeSpentPlaying
    {
        get
        {
            float seconds = MGLocalStorage.getFloat("timeSpentPlaying", 0);
            TimeSpan span = TimeSpan.FromSeconds(seconds);
            return span;
        }
    }

    /// <summary>
    /// Reads storage on every call with no cache. When no anchor is stored it writes one and
    /// returns about zero.
    /// </summary>
    static public TimeSpan timeSinceDailyRewardsAnchorPoint {
        get {

            DateTime anchor = DateTime.Now;

            string s = MGLocalStorage.getString("dailyRewardsAnchor", string.Empty);

            if (s == string.Empty) {
                resetDailyRewardsAnchorPoint();
            }
            else {
                DateTime.TryParse(s, out anchor);
            }

            TimeSpan diff = DateTime.Now - anchor;
            return diff;
        }
    }

    static public void updateDailyRewardsCheckin() {
        DateTime anchor = DateTime.Now;
        MGLocalStorage.setString("dailyRewardsCheckin", anchor.ToString());
    }

    static public TimeSpan timeSinceDailyLastRewardsCheckin {
        get {

            DateTime anchor = DateTime.Now;

            string s = MGLocalStorage.getString("dailyRewardsCheckin", string.Empty);

            if (s == string.Empty) {
                resetDailyRewardsAnchorPoint();
            }
            else {
                DateTime.TryParse(s, out anchor);
            }

            TimeSpan diff = DateTime.Now - anchor;
            return diff;
        }
    }

    /// <summary>
    /// Pays only when dayNum is above the stored sequence, and stores dayNum before paying, so each
    /// day pays at most once per sequence and skipped days are never paid. Example: sequence 3 and
    /// dayNum 5 stores 5 and pays 600; day 4 is not paid. dayNum 1 or above 6 moves the sequence
    /// but pays nothing.
    /// </summary>
    static public void giveDailyReward(int dayNum) {
        int currSequence = MGLocalStorage.getInt("dailyRewardSequence", 0);

        if (dayNum > currSequence) {
            
            MGLocalStorage.setInt("dailyRewardSequence", dayNum);

            switch (dayNum) {
                case 2: addCoins(dailyRewardDay2);  break;
                case 3: addCoins(dailyRewardDay3); break;
                case 4: addCoins(dailyRewardDay4); break;
                case 5: addCoins(dailyRewardDay5); break;
                // The first day 6 unlocks the reward car; every later day 6 pays dailyRewardDay6
                // coins instead.
                case 6:
                    bool isCarUnlocked = MGLocalStorage.getInt("DailyRewardCarUnlocked", 0) > 0;
                    if (!isCarUnlocked)
                        isDailyRewardCarUnlocked = true;
						
					else
						addCoins(dailyRewardDay6);
					
                    break;
            }
        }
    }

    static public bool isDailyRewardCarUnlocked
    {
        set
        {
            MGLocalStorage.setInt("DailyRewardCarUnlocked", value ? 1 : 0);

        }
        get
        {
			return MGLocalStorage.getInt ("DailyRewardCarUnlocked", 0) > 0;
        }
    }

	
    /// <summary>
    /// True once the remaining wait is zero or negative.
    /// </summary>
    static public bool freebieAvailable {
        get { return timeTilFreebie.TotalSeconds <= 0; }
    }

    /// <summary>
    /// The wait depends on the number of freebies already claimed: 5 and 30 minutes, then 1, 3 and
    /// 6 hours, then 12 hours from the sixth claim on. The result goes negative once the wait is
    /// over. With no stored date, the first read stores now, so the first freebie arrives 5 minutes
    /// after the first check. Example: 2 claims and a claim 20 minutes ago leave 40 minutes.
    /// </summary>
    static public TimeSpan timeTilFreebie {
        get {
            DateTime now = DateTime.Now;

            string s = MGLocalStorage.getString("lastFreebieDate", string.Empty);

            if (!_isFreebieTimeCached) {
                DateTime.TryParse(s, out _cachedFreebieTime);

                if (s == string.Empty || _cachedFreebieTime == DateTime.MinValue) {
                    MGLocalStorage.setString("lastFreebieDate", now.ToString());
                    _cachedFreebieTime = now;
                }
                _isFreebieTimeCached = true;
            }

            TimeSpan diff = now - _cachedFreebieTime;
            int hours = 0;
            int minutes = 0;
            if ( _numFreebies == -1 ) {
                _numFreebies = MGLocalStorage.getInt("numFreebies", 0);
            }
            switch ( _numFreebies ) {
                case 0: minutes = 5; break;
                case 1: minutes = 30; break;
                case 2: hours = 1; break;
                case 3: hours = 3; break;
                case 4: hours = 6; break;
                default: hours = 12; break;
            }

            TimeSpan exp = new TimeSpan( hours, minutes, 0 );

            return exp - diff;
        }
    }

    /// <summary>
    /// Default window is 72 hours unless a value has been stored.
    /// </summary>
    static public int betaExpiryHours {
        get { return MGLocalStorage.getInt("betaExpiryHours", 72); }
        set { MGLocalStorage.setInt("betaExpiryHours", value); }
    }

    /// <summary>
    /// Stored as a short date string, so the deadline falls at midnight of that day. DateTime.Parse
    /// reads it with the current culture and throws on text it cannot parse.
    /// </summary>
    static public DateTime betaExpiryDeadlineDate {
        get {
            return DateTime.Parse( MGLocalStorage.getString( "betaExpiryDeadlineDate", new DateTime( 2016, 2, 12 ).ToShortDateString() ) );
        }
        set {
            MGLocalStorage.setString( "betaExpiryDeadlineDate", value.ToShortDateString() );
        }
    }

    #region --------------------------------------RATE US--------------------------------

    /// <summary>
    /// Defaults to the running vnum, so betaExpiration's version check compares vnum with itself
    /// until a prerelease value is stored.
    /// </summary>
    static public string prereleaseVersion { get { return MGLocalStorage.getString("prereleaseVersion", GE_Main.instance.vnum); } set { MGLocalStorage.setString("prereleaseVersion", value); } }

    /// <summary>
    /// Kept as a bool's text form and read with Boolean.Parse, which throws on any stored text
    /// other than true or false.
    /// </summary>
    static public bool doesBetaExpire { get { return Boolean.Parse(MGLocalStorage.getString("doesBetaExpire", true.ToString())); } set { MGLocalStorage.setString("doesBetaExpire", value.ToString()); } }

    static public int showCrossPromoEvery {
        get {
            int defaultCrossPromo = 3;
            return MGLocalStorage.getInt("showCrossPromoEvery", defaultCrossPromo);
        }
        set { MGLocalStorage.setInt("showCrossPromoEvery", value); }
    }

    static public int timesOpenedGame { get { return MGLocalStorage.getInt("timesOpenedGame", 0); } set { MGLocalStorage.setInt("timesOpenedGame", value); } }

    static public bool allowedToAskRating {
        get { return MGLocalStorage.getInt("allowedToAskRating", 1) > 0; }
        set { MGLocalStorage.setInt("allowedToAskRating", value ? 1 : 0); }
    }

    /// <summary>
    /// The first prompt needs timesBeatRecord to reach its threshold (default 5). The second needs
    /// at least 24 hours since the last ask and 50 total deaths by default. After two asks, or once
    /// allowedToAskRating is false, it returns false. Example: asked once, 30 hours ago, with 60
    /// deaths gives true.
    /// </summary>
    static public bool canAskRating {
        get {
            Debug.Log("[DEBUG] canAskRating: " + allowedToAskRating + " & " + timesAskedRating + " & " + timesBeatRecord + " / " + howManyTimesBeatRecordBeforeRate + " & " + MGNotifications.timeSinceLastAsked + " / " + new TimeSpan( howManyHoursBeforeSecondRate,0,0).ToString() + " & " + totalDeaths + " / " + howManyDeathsBeforeSecondRate);
            return allowedToAskRating &&
                (   (timesAskedRating == 0 && timesBeatRecord >= howManyTimesBeatRecordBeforeRate) ||
                    (   timesAskedRating == 1 && 
                        MGNotifications.timeSinceLastAsked >= new TimeSpan( howManyHoursBeforeSecondRate,0,0) &&
                        totalDeaths >= howManyDeathsBeforeSecondRate
                    )
                );


        }
    }

    static public int timesAskedRating {
        get { return MGLocalStorage.getInt("timesAskedRating", 0); }
        set { MGLocalStorage.setInt("timesAskedRating", value); }
    }

    static public bool autoLoginGooglePlay {
        get { return MGLocalStorage.getInt("autoLoginGooglePlay", 1) > 0; }
        set { MGLocalStorage.setInt("autoLoginGooglePlay", value ? 1 : 0); }
    }

    static public bool lowPerformanceMode {
        get { return MGLocalStorage.getInt("lowPerformance", 0) > 0; }
        set { MGLocalStorage.setInt("lowPerformance", value ? 1 : 0); }
    }

    static public int timesBeatRecord { get { return MGLocalStorage.getInt( "timesBeatRecord", 0 ); } set { MGLocalStorage.setInt( "timesBeatRecord", value ); } }

    static public int howManyTimesBeatRecordBeforeRate { get { return MGLocalStorage.getInt( "howManyTimesBeatRecordBeforeRate", 5 ); } set { MGLocalStorage.setInt( "howManyTimesBeatRecordBeforeRate", value ); } }
    
    static public int howManyHoursBeforeSecondRate { get { return MGLocalStorage.getInt( "howManyHoursBeforeSecondRate", 24 ); } set { MGLocalStorage.setInt( "howManyHoursBeforeSecondRate", value ); } }

    static public int howManyDeathsBeforeSecondRate { get { return MGLocalStorage.getInt( "howManyDeathsBeforeSecondRate", 50 ); } set { MGLocalStorage.setInt( "howManyDeathsBeforeSecondRate", value ); } }
    #endregion

    
    


    /// <summary>
    /// Flags a cloud save and marks ownership but leaves numCarsOwned unchanged, so carCost moves
    /// only when a caller updates that count.
    /// </summary>
    static public void unlockCar(string inCarDataID) {
		GE_Main.instance.flagCloudSaveRequired();
        MGLocalStorage.setInt("carOwned_" + inCarDataID, 1);
    }

    static public bool isCarOwned(string inCarName) {
        return MGLocalStorage.getInt("carOwned_" + inCarName, 0) > 0;
    }

    static public int numCarsOwned { get { return MGLocalStorage.getInt("numCarsOwned", 0); } set { MGLocalStorage.setInt("numCarsOwned", value ); } }

    /// <summary>
    /// numCoins in storage is the earned total, and the spending counter is subtracted only when
    /// the balance is read. The all-time total is raised by the same amount, and the coin
    /// achievements compare against that total.
    /// </summary>
    static public void addCoins(int inCoins) {
		GE_Main.instance.flagCloudSaveRequired();
        int current = MGLocalStorage.getInt("numCoins", 0);
        current += inCoins;

		totalCoinsAllTime += inCoins;
		
		MGLocalStorage.setInt("numCoins", current);

		if (totalCoinsAllTime >= 100000) {
			MGGameServices.SetAchievement(Data.achievement.coin_tot_100000, true);
		}
		
		if (totalCoinsAllTime >= 50000) {
			MGGameServices.SetAchievement(Data.achievement.coin_tot_50000, true);
		}
		
		if (totalCoinsAllTime >= 10000) {
			MGGameServices.SetAchievement(Data.achievement.coin_tot_10000, true);
		}
		
		if (totalCoinsAllTime >= 1000) {
			MGGameServices.SetAchievement(Data.achievement.coin_tot_1000, true);
		}
    }

    /// <summary>
    /// Only raises the spent counter; with 500 earned and 320 spent, numCoins reads 180.
    /// </summary>
    static public void spendCoins(int inCoins) {
        int current = MGLocalStorage.getInt("spentCoins", 0);
        current += inCoins;
        MGLocalStorage.setInt("spentCoins", current);
    }

    static public int numCoins {
        get {
            int totalCoins = MGLocalStorage.getInt("numCoins", 0);
            int spentCoins = MGLocalStorage.getInt("spentCoins", 0);

            return totalCoins - spentCoins;
        }
    }

	static public int totalCoinsAllTime { 
		get { 
			return MGLocalStorage.getInt("totalCoinsAllTime", 0); 
		} 
		set { 
			MGLocalStorage.setInt("totalCoinsAllTime", value); 
		} 
	}


	static public int timeDriftingAllTime { get { return MGLocalStorage.getInt("timeDriftingAllTime", 0); } set { MGLocalStorage.setInt("timeDriftingAllTime", value); } }

    /// <summary>
    /// An empty string is refused with an error log and the old value stays; before any selection
    /// the getter returns the empty default.
    /// </summary>
    static public string selectedCar { get { return MGLocalStorage.getString("selectedCar", string.Empty); } set
        {
            if (value != string.Empty )
                MGLocalStorage.setString( "selectedCar", value );
            else
                Debug.LogError("### attempted to set selectedCar to an empty string");
        } }

    /// <summary>
    /// The hit flags count as set only when the stored value is exactly 1.
    /// </summary>
    static public bool hasHitSnowman {
        get { return MGLocalStorage.getInt("hasHitSnowman", 0) == 1; }
        set { MGLocalStorage.setInt("hasHitSnowman", value ? 1 : 0); }
    }

    static public bool hasHitBoulder {
        get { return MGLocalStorage.getInt("hasHitBoulder", 0) == 1; }
        set { MGLocalStorage.setInt("hasHitBoulder", value ? 1 : 0); }
    }

    static public bool hasHitCow {
        get { return MGLocalStorage.getInt("hasHitCow", 0) == 1; }
        set { MGLocalStorage.setInt("hasHitCow", value ? 1 : 0); }
    }

    /// <summary>
    /// The unlock ID itself is the storage key; an empty ID returns false without reading storage.
    /// </summary>
    static public bool specialCarUnlocked( string specialUnlockID ) {
        if ( specialUnlockID == string.Empty ) {
            return false;
        }

        return MGLocalStorage.getInt(specialUnlockID, 0) == 1;
    }

    /// <summary>
    /// Matches the sponsor code case-insensitively and returns the carDataID of the first match in
    /// dictionary order, skipping cars left out of the build or with no code. It only finds the
    /// car; unlockCar is not called here.
    /// </summary>
    static public string TryUnlockCar( string code ) {

        if ( code == null ) {
            return null;
        }

        foreach (KeyValuePair<string, GE_PlayerCar> carKvp in GE_Assets.instance.loadedCars ) {

            Transform car = carKvp.Value.transform;
            GE_PlayerCar car_data = car.GetComponent<GE_PlayerCar>();

            if (!car_data.includeInBuild || car_data.sponsorUnlockCode == string.Empty) continue;

            if (car_data.sponsorUnlockCode.ToLower() == code.ToLower()) {
                return car_data.carDataID;
            }
        }

        return null;
    }

    static public int missionsSkipped { get { return MGLocalStorage.getInt("missionsSkipped", 0); } set { MGLocalStorage.setInt("missionsSkipped", value); } }
    
    /// <summary>
    /// Schedules only while normal locked cars remain, the freebie wait is still running and
    /// notifications are allowed. Old notifications are cleared first, then the new one is set for
    /// the remaining seconds. timeTilFreebie is read again for each use, so the logged and
    /// scheduled seconds can differ slightly.
    /// </summary>
    public static void SetNotificationFreebie() {
        if ( GE_Assets.instance != null && GE_Assets.instance.getNumNormalLockedCars() > 0 ) {
            if ( timeTilFreebie.TotalSeconds > 0 && MGNotifications.isNotificationsAllowed && !MGNotifications.deniedNotifications ) {
                Debug.Log( "Set notification in " + (int)timeTilFreebie.TotalSeconds + " seconds" );
                MGNotifications.ClearNotifications();
                MGNotifications.SetNotification( MGNotifications.GetNewCarNotificationCopy(), MGNotifications.GetNewCarNotificationCopySubtitle(),timeTilFreebie.TotalSeconds );
            }
        }
    }
	
	public static int GetDaysSinceLastPlayed()
	{
		// Both values are whole hours, and days come from dividing by
		// 24. For example, an anchor 50 hours ago with a checkin 3 hours ago gives 2. A checkin 24
		// or more hours ago gives 0.
		int hoursSinceAnchor = (int) Math.Floor ( timeSinceDailyRewardsAnchorPoint.TotalHours );
		int hoursSinceCheckin = (int) Math.Floor ( timeSinceDailyLastRewardsCheckin.TotalHours );

		// The 24-hour test uses hoursSinceCheckin; the day count comes from hoursSinceAnchor.
		int daysSincePlayed = hoursSinceCheckin < 24 ? hoursSinceAnchor / 24 : 0;
        // The log reads both time properties again, so it repeats their storage reads.
        Debug.LogWarning( "daily reward days: " + daysSincePlayed + ", since anchor: " + timeSinceDailyRewardsAnchorPoint.ToString() + ", since checkin: " + timeSinceDailyLastRewardsCheckin.ToString() );
		return daysSincePlayed;
	}
}
