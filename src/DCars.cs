/// <summary>
/// Holds one car's settings: identifiers, prefab name, the unlock routes (coin price, in-app
/// purchase, social, special or secret code), version gating and a hint URL. A car converts
/// implicitly to its DataID string. IsFreeButLocked combines the unlock fields with the owned state
/// from game settings and a version check.
/// </summary>
public class DCars
{
    public string id;
    public string DataID;
    public string nameSpreadsheet;
    public string prefabName;
    public bool unlocksYouTuber = false;
    public bool unlockedViaIAP = false;
    public int coinPrice = 0;
    public int sortOrder;
    public string purchaseID;
    public string purchasePerkTranslateID;
    public bool isIntroCar = false;
    public bool twitterUnlocked = false;
    public bool facebookUnlocked = false;
    public bool parentalWarning = false;

    public string includeInVersion;
    public int buildToIncludeIn = 0;
    public string secretUnlockCode;
    public string specialUnlockID;
    public string hintURL;

    public DCars()
    {
    }

    public DCars(string id, string DataID, string nameSpreadsheet, string prefabName, bool unlocksYouTuber, bool unlockedViaIAP, int coinPrice, int sortOrder, string purchaseID, string purchasePerkTranslateID, bool isIntroCar, bool twitterUnlocked, bool facebookUnlocked, bool parentalWarning, string includeInVersion, int buildToIncludeIn, string secretUnlockCode, string specialUnlockID, string hintURL)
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
    }

    /// <summary>
    /// Lets a car be used wherever a string ID is expected. Converting a null car throws
    /// NullReferenceException, because t is dereferenced.
    /// </summary>
    public static implicit operator string(DCars t)
    {
        return t.DataID;
    }
    // ===========================================================
    //
    // true means nothing currently is unlocking the car
    // 
    // ===========================================================
    public bool IsFreeButLocked()
    {
        // The result is true only when every clause holds: the car is not owned, has no in-app
        // purchase, has a coin price of zero or less, has no special unlock ID, has no social
        // unlock, is not the random-car entry, and is available in this version. Because
        // specialUnlockID is compared with string.Empty by value, a null ID makes the result
        // false. The cast to DataTypes.Cars throws InvalidCastException for a plain DCars instance
        // unless an earlier clause short-circuits first.
        return (
            (GE_GameSettings.isCarOwned(DataID) == false) &&   // Don't need to do more work if it's already unlocked. Quick short-circuit.
            (unlockedViaIAP == false) &&
            (coinPrice <= 0) &&
            (specialUnlockID == string.Empty) &&
            (twitterUnlocked == false) &&
            (facebookUnlocked == false) &&
            (DataID != Data.Cars.RandomCar.DataID) &&
            GE_PlayerCar.IsAvailableInVersion((DataTypes.Cars)this));
    }
}
