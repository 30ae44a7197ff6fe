/*
 * Row type for SheetAchievement: the empty constructor adds nothing, and the other passes id and
 * androidID unchanged to DAchievement.
 */
namespace DataTypes
{
    // ===========================================================
    //
    // Data type for the Achievement sheet.
    //
    // ===========================================================
    public class Achievement : DAchievement
    {
        public Achievement()
        {
        }

        public Achievement(string id, string androidID) : base(id, androidID)
        {
        }
    }
}
