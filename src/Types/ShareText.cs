namespace Types
{
    // ===========================================================
    //
    // Data type for the ShareText sheet: one caption for a shared replay. In shareString, ^ stands
    // for the distance and * for the day of the week.
    //
    // ===========================================================
    public class ShareText
    {
        public enum eShareType
        {
            Standard,
            Crap,
            Good,
            Delorean,
            MadMax,
            Voxel,
            Tank,
            GTR
        }

        public string id;
        public eShareType shareType;
        public string shareString;

        public ShareText()
        {
        }

        public ShareText(string id, eShareType shareType, string shareString)
        {
            this.id = id;
            this.shareType = shareType;
            this.shareString = shareString;
        }
    }
}
