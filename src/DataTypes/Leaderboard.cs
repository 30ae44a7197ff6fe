/*
 * Row type for SheetLeaderboard: the empty constructor adds nothing, and the other passes id and
 * androidID unchanged to DLeaderboard.
 */
namespace DataTypes
{
    // ===========================================================
    //
    // Data type for the Leaderboard sheet.
    //
    // ===========================================================
    public class Leaderboard : DLeaderboard
    {
        public Leaderboard()
        {
        }

        public Leaderboard(string id, string androidID) : base(id, androidID)
        {
        }
    }
}
