/*
 * Adds one integer field, tvosSKU, to the shared DCars car fields. IsFreeButLocked casts to this
 * type when it checks version availability, so cars should be created as this type.
 */
namespace DataTypes
{
    // ===========================================================
    //
    // Data type for the Cars sheet.
    //
    // ===========================================================
    public class Cars : DCars
    {
        public int tvosSKU;

        /// <summary>
        /// Leaves every field at its declared default, for example coinPrice 0 and the unlock flags
        /// false.
        /// </summary>
        public Cars()
        {
        }

        /// <summary>
        /// Sets each inherited field directly instead of chaining to the DCars constructor. The
        /// parameterless base constructor runs first, so any field added to DCars must also be
        /// assigned here or it keeps its default.
        /// </summary>
        public Cars(string id, string DataID, string nameSpreadsheet, string prefabName, bool unlocksYouTuber, bool unlockedViaIAP, int coinPrice, int sortOrder, string purchaseID, string purchasePerkTranslateID, bool isIntroCar, bool twitterUnlocked, bool facebookUnlocked, bool parentalWarning, string includeInVersion, int buildToIncludeIn, string secretUnlockCode, string specialUnlockID, string hintURL,int tvosSKU)
        {
            this.id = id;
            this.DataID = DataID;
            this.nameSpreadsheet = nameSpreadsheet;
            this.prefabName = prefabName;
            this.unlocksYouTuber = unlocksYouTuber;
            this.unlockedViaIAP = unlockedViaIAP;
            this.coinPrice = coinPrice;
            this.sortOrder = sortOrder;
            this.purchaseID = purchaseID;
            this.purchasePerkTranslateID = purchasePerkTranslateID;
            this.isIntroCar = isIntroCar;
            this.twitterUnlocked = twitterUnlocked;
            this.facebookUnlocked = facebookUnlocked;
            this.parentalWarning = parentalWarning;
            this.includeInVersion = includeInVersion;
            this.buildToIncludeIn = buildToIncludeIn;
            this.secretUnlockCode = secretUnlockCode;
            this.specialUnlockID = specialUnlockID;
            this.hintURL = hintURL;
            this.tvosSKU = tvosSKU;
        }
    }
}
