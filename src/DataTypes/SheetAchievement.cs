/*
 * Builds the fixed achievement table and gives each row a named property, so callers need no
 * string key. Each row pairs an id the game uses with the GPGIDS constant for the game service.
 * The constructor hands the sheet name, a number, the column specs and the rows to
 * Sheet<Achievement>. Each property then fetches its row through the inherited indexer, using the
 * same id.
 */
namespace DataTypes
{
    /// <summary>
    /// The Achievement sheet: the achievements the game sets, their androidID the game service's id.
    /// </summary>
    public class SheetAchievement : Sheet<Achievement>
    {
        /// <summary>
        /// The column specs name the two arguments each row passes, in the same order, so a new
        /// column needs a matching argument on every row. Each id is also the key a property below
        /// looks up, so a renamed id must be renamed in that property's string as well.
        /// </summary>
        public SheetAchievement() : base("Achievement", 6, new string[]{ "string id", "string androidID" }, new Achievement[]{
            new Achievement(id: @"missions_5", androidID: GPGIDS.achievement_mission_possible),
            new Achievement(id: @"missions_25", androidID: GPGIDS.achievement_mission_complete),
            new Achievement(id: @"total_1337", androidID: GPGIDS.achievement_3l1t3_dr1f7er),
            new Achievement(id: @"total_5000", androidID: GPGIDS.achievement_vrroooom),
            new Achievement(id: @"total_9001", androidID: GPGIDS.achievement_its_over_9000),
            new Achievement(id: @"total_25000", androidID: GPGIDS.achievement_going_the_distance),
            new Achievement(id: @"total_100000", androidID: GPGIDS.achievement_forever_driftin),
            new Achievement(id: @"total_250001", androidID: GPGIDS.achievement_bleeding_thumb),
            new Achievement(id: @"total_1234567", androidID: GPGIDS.achievement_youve_come_a_long_way_baby),
            new Achievement(id: @"no_coins", androidID: GPGIDS.achievement_coin_avoider),
            new Achievement(id: @"under_30", androidID: GPGIDS.achievement_learners_permit),
            new Achievement(id: @"coin_tot_1000", androidID: GPGIDS.achievement_cha_ching),
            new Achievement(id: @"coin_tot_10000", androidID: GPGIDS.achievement_coins_galore),
            new Achievement(id: @"coin_tot_50000", androidID: GPGIDS.achievement_nouveau_riche),
            new Achievement(id: @"coin_tot_100000", androidID: GPGIDS.achievement_moneybags),
            new Achievement(id: @"share_photo", androidID: GPGIDS.achievement_selfie),
        })
        {
        }

        /// <summary>
        /// Every property is the same one-line lookup: its name and its key string both repeat the
        /// row's id, and both must stay equal to it for the lookup to reach this row.
        /// </summary>
        public Achievement missions_5 { get { return this["missions_5"]; } }
        public Achievement missions_25 { get { return this["missions_25"]; } }
        public Achievement total_1337 { get { return this["total_1337"]; } }
        public Achievement total_5000 { get { return this["total_5000"]; } }
        public Achievement total_9001 { get { return this["total_9001"]; } }
        public Achievement total_25000 { get { return this["total_25000"]; } }
        public Achievement total_100000 { get { return this["total_100000"]; } }
        public Achievement total_250001 { get { return this["total_250001"]; } }
        public Achievement total_1234567 { get { return this["total_1234567"]; } }
        public Achievement no_coins { get { return this["no_coins"]; } }
        public Achievement under_30 { get { return this["under_30"]; } }
        public Achievement coin_tot_1000 { get { return this["coin_tot_1000"]; } }
        public Achievement coin_tot_10000 { get { return this["coin_tot_10000"]; } }
        public Achievement coin_tot_50000 { get { return this["coin_tot_50000"]; } }
        public Achievement coin_tot_100000 { get { return this["coin_tot_100000"]; } }
        public Achievement share_photo { get { return this["share_photo"]; } }
    }
}
