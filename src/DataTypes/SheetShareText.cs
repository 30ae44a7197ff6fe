/*
 * Builds the fixed table of share captions and gives each row a property that fetches it by id
 * from Sheet<ShareText>. Each row holds an id, an eShareType nested in ShareText, and a caption
 * string.
 */
using Types;

namespace DataTypes
{
    /// <summary>
    /// The ShareText sheet: captions for a shared replay, picked by type. ^ is replaced by the
    /// distance and * by the day of the week.
    /// </summary>
    public class SheetShareText : Sheet<ShareText>
    {
        public SheetShareText() : base("ShareText", 5, new string[]{ "string id", "eShareType shareType", "string shareString" }, new ShareText[]{
            new ShareText(id: @"standard_1", shareType: ShareText.eShareType.Standard, shareString: @"I just drifted ^m on a * drive!"),
            new ShareText(id: @"standard_2", shareType: ShareText.eShareType.Standard, shareString: @"^m sideways. Not bad for a *."),
            new ShareText(id: @"crap_1", shareType: ShareText.eShareType.Crap, shareString: @"Only ^m. * is not my day."),
            new ShareText(id: @"good_1", shareType: ShareText.eShareType.Good, shareString: @"^m of pure drift! Best * ever."),
            new ShareText(id: @"delorean_1", shareType: ShareText.eShareType.Delorean, shareString: @"^m in a time machine. See you last *!"),
            new ShareText(id: @"madmax_1", shareType: ShareText.eShareType.MadMax, shareString: @"^m across the wasteland this *."),
            new ShareText(id: @"voxel_1", shareType: ShareText.eShareType.Voxel, shareString: @"^m in blocky style this *."),
            new ShareText(id: @"tank_1", shareType: ShareText.eShareType.Tank, shareString: @"Rolled ^m in a tank this *. Nothing stood in the way."),
            new ShareText(id: @"gtr_1", shareType: ShareText.eShareType.GTR, shareString: @"^m of GT-R drifting this *."),
        })
        {
        }

        /// <summary>
        /// A new caption row also needs its own property here, with the same id string as its key.
        /// </summary>
        public ShareText standard_1 { get { return this["standard_1"]; } }
        public ShareText standard_2 { get { return this["standard_2"]; } }
        public ShareText crap_1 { get { return this["crap_1"]; } }
        public ShareText good_1 { get { return this["good_1"]; } }
        public ShareText delorean_1 { get { return this["delorean_1"]; } }
        public ShareText madmax_1 { get { return this["madmax_1"]; } }
        public ShareText voxel_1 { get { return this["voxel_1"]; } }
        public ShareText tank_1 { get { return this["tank_1"]; } }
        public ShareText gtr_1 { get { return this["gtr_1"]; } }
    }
}
