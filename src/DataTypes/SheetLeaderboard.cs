/*
 * Builds the fixed leaderboard table and gives each row a property that fetches it by id from
 * Sheet<Leaderboard>. Each row pairs a track id with the GPGIDS constant for its game-service
 * board.
 */
namespace DataTypes
{
    /// <summary>
    /// The Leaderboard sheet: one row a track, its androidID the game service's leaderboard id
    /// (none has none).
    /// </summary>
    public class SheetLeaderboard : Sheet<Leaderboard>
    {
        /// <summary>
        /// The constant names do not always repeat the id: best_city maps to luminocity,
        /// best_desert to furious_road and best_retro to runnin_out. Only this table links a track
        /// id to its board.
        /// </summary>
        public SheetLeaderboard() : base("Leaderboard", 3, new string[]{ "string id", "string androidID" }, new Leaderboard[]{
            new Leaderboard(id: @"none", androidID: @""),
            new Leaderboard(id: @"best_gym", androidID: GPGIDS.leaderboard_best_distance_gymkhana),
            new Leaderboard(id: @"best_forest", androidID: GPGIDS.leaderboard_best_distance_forest_road),
            new Leaderboard(id: @"best_city", androidID: GPGIDS.leaderboard_best_distance_luminocity),
            new Leaderboard(id: @"best_ice", androidID: GPGIDS.leaderboard_best_distance_ice_road),
            new Leaderboard(id: @"best_desert", androidID: GPGIDS.leaderboard_best_distance_furious_road),
            new Leaderboard(id: @"best_retro", androidID: GPGIDS.leaderboard_best_distance_runnin_out),
        })
        {
        }

        /// <summary>
        /// Each getter's key string must match its row id exactly.
        /// </summary>
        public Leaderboard none { get { return this["none"]; } }
        public Leaderboard best_gym { get { return this["best_gym"]; } }
        public Leaderboard best_forest { get { return this["best_forest"]; } }
        public Leaderboard best_city { get { return this["best_city"]; } }
        public Leaderboard best_ice { get { return this["best_ice"]; } }
        public Leaderboard best_desert { get { return this["best_desert"]; } }
        public Leaderboard best_retro { get { return this["best_retro"]; } }
    }
}
