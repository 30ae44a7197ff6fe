/*
 * Holds a fixed table of 105 car records that is built into the code, and lets callers reach them
 * by position, by id string, through one named property per row, as the raw array, or by a
 * non-generic foreach. Every path reads the same private _rows array, which the field initializer
 * fills once for each SheetCars instance. The named properties depend on each row staying at its
 * current position in the array literal, so the literal and the property list must change
 * together. A nested enumerator walks _rows by index and hands each element back as object. Two
 * public fields, a timestamp and a list of column labels, sit beside the rows, and no member here
 * reads them.
 */
using System;
using System.Collections.Generic;

namespace DataTypes
{
    /// <summary>
    /// Implements only the non-generic IEnumerable, so foreach yields object. A loop written as
    /// foreach (Cars c in sheet) still compiles because foreach inserts the cast. LINQ queries need
    /// Cast&lt;Cars&gt;() first, or they can start from ToArray(), which is already typed as
    /// Cars[].
    /// </summary>
    public class SheetCars : System.Collections.IEnumerable
    {
        /// <summary>
        /// A public, writable field built with the six-argument DateTime constructor, so its Kind
        /// is Unspecified and it carries no time zone. It is fixed when the class is compiled, and
        /// nothing in this class compares it to the clock or updates it when rows change.
        /// </summary>
        public DateTime updated = new DateTime(2017, 3, 29, 1, 19, 50);
        /// <summary>
        /// Twenty entries, one for each named argument passed to every Cars constructor below, in
        /// the same order as those arguments. The first seventeen pair a type word with a field
        /// name, and the last three hold only the name. This is a public array field, so any caller
        /// can replace it or edit its elements, and each SheetCars instance gets its own copy.
        /// </summary>
        public string[] labels = new string[]{
            "string id",
            "string DataID",
            "string nameSpreadsheet",
            "string prefabName",
            "bool unlocksYouTuber",
            "bool unlockedViaIAP",
            "int coinPrice",
            "int sortOrder",
            "string purchaseID",
            "string purchasePerkTranslateID",
            "bool isIntroCar",
            "bool twitterUnlocked",
            "bool facebookUnlocked",
            "bool parentalWarning",
            "string includeInVersion",
            "int buildToIncludeIn",
            "string secretUnlockCode",
            "specialUnlockID",
            "hintURL",
            "tvosSKU",
        };
        /// <summary>
        /// The body is empty because all state comes from field initializers, which run before it.
        /// Each new SheetCars therefore builds its own 105 Cars objects, and two instances never
        /// share row objects, so a change to a row reached through one instance is not seen through
        /// another.
        /// </summary>
        public SheetCars()
        {
        }
        
        /// <summary>
        /// The row order here is part of the contract: each named property below returns a fixed
        /// index, and the enumerator and the int indexer expose the same order. A new row appended
        /// at the end keeps every existing property correct. A row inserted or removed anywhere
        /// else shifts the index of every later row and makes their properties return the wrong
        /// car. Each row uses named arguments, so the values bind by parameter name rather than by
        /// position. Ids are not unique: rows 12 and 61 both use "wasp".
        /// </summary>
        Cars[] _rows = new Cars[]{
            new Cars(
                id: @"iScream",
                DataID: @"iScream",
                nameSpreadsheet: @"iScream",
                prefabName: @"car_iceCream_Default",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"hasHitSnowman",
                hintURL: @"https://social.example/studio/status/1",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Moonbuggy",
                DataID: @"Moonbuggy",
                nameSpreadsheet: @"Moony",
                prefabName: @"car_MoonBuggy",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"hasHitPurpleCow",
                hintURL: @"https://social.example/studio/status/2",
                tvosSKU: 0
            ),
            new Cars(
                id: @"OldMacDonald",
                DataID: @"OldMacDonald",
                nameSpreadsheet: @"Old MacDonald",
                prefabName: @"car_Tractor",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"hasHitCowboySnowman",
                hintURL: @"https://social.example/studio/status/3",
                tvosSKU: 0
            ),
            new Cars(
                id: @"wiener",
                DataID: @"wiener",
                nameSpreadsheet: @"Wiener Mobile",
                prefabName: @"car_wienerMobile",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"",
                specialUnlockID: @"hasHitBoomgate",
                hintURL: @"https://social.example/studio/status/4",
                tvosSKU: 0
            ),
            new Cars(
                id: @"ZenGTR",
                DataID: @"ZenGTR",
                nameSpreadsheet: @"ZENGTR",
                prefabName: @"car_NissanR32_zengtr",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"EST2011",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"ShockMansionWats",
                DataID: @"ShockMansionWats",
                nameSpreadsheet: @"Shockin Blown V8",
                prefabName: @"car_Datsun1200_ShockMansion",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"SHOCKIN",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"TheDomesticMango",
                DataID: @"TheDomesticMango",
                nameSpreadsheet: @"The Mango Mobile",
                prefabName: @"car_Commodore",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"MRMANGO",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"CarThrottleNazda",
                DataID: @"CarThrottleNazda",
                nameSpreadsheet: @"""Phil""",
                prefabName: @"car_MazdaMX5_CarThrottle",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"DRPHIL",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Bulletproof Automotive Z4 GT",
                DataID: @"Bulletproof Automotive Z4 GT",
                nameSpreadsheet: @"Bulletproof Continuum",
                prefabName: @"car_Z4_Bulletproof",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"REALJDM",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"BMWm6",
                DataID: @"BMWm6",
                nameSpreadsheet: @"Kovaciks BFD",
                prefabName: @"car_BMWm6",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"KING",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"MazgaXR7",
                DataID: @"MazgaXR7",
                nameSpreadsheet: @"Rotary eXperiment 7",
                prefabName: @"car_MazdaRx7",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"HERTLIFE",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"YasidDaytona",
                DataID: @"YasidDaytona",
                nameSpreadsheet: @"Inbound Racer",
                prefabName: @"car_YasidDaytona",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"YASID",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"wasp",
                DataID: @"HondaS2000",
                nameSpreadsheet: @"Wasp Drifter",
                prefabName: @"car_HondaS2000WASP",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"EXTREME",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"SaudiGamer",
                DataID: @"SaudiGamer",
                nameSpreadsheet: @"Saudi Gamer SS",
                prefabName: @"car_SaudiChevelle",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"DRIVER",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"purrari",
                DataID: @"purrari",
                nameSpreadsheet: @"Mousetrap",
                prefabName: @"car_Purrari",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"pugmobile",
                DataID: @"pugmobile",
                nameSpreadsheet: @"Pugmobile",
                prefabName: @"car_pugmobile",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"PUGGY",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"golfr32",
                DataID: @"golfr32",
                nameSpreadsheet: @"The Little Blue Monster",
                prefabName: @"car_GolfR32",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"ILUVBLUE",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"r34panthaa",
                DataID: @"r34panthaa",
                nameSpreadsheet: @"Wang Gang Geoff",
                prefabName: @"car_R34panthaa",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"GRIMSBY",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"OMGelement",
                DataID: @"OMGelement",
                nameSpreadsheet: @"OMG",
                prefabName: @"car_OMGhondaElement",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"OMFG",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Hamburghini",
                DataID: @"Hamburghini",
                nameSpreadsheet: @"Hamburghini",
                prefabName: @"car_Lambo",
                unlocksYouTuber: true,
                unlockedViaIAP: true,
                coinPrice: 50000,
                sortOrder: 1,
                purchaseID: @"com.zentatix.thumbdrift.hamburghini",
                purchasePerkTranslateID: @"message_HamburginiDesc",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Batmobile",
                DataID: @"Batmobile",
                nameSpreadsheet: @"NA NA NA NA",
                prefabName: @"car_Batmobile_Default 24",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Vagabond",
                DataID: @"Vagabond",
                nameSpreadsheet: @"The Vagabond",
                prefabName: @"car_The_Vagabond",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"TRACKDAYBRO",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Tactical",
                DataID: @"Tactical",
                nameSpreadsheet: @"RT Tactical Vehicle",
                prefabName: @"car_RT_Tactical",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"BURNIE",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"BigVern",
                DataID: @"BigVern",
                nameSpreadsheet: @"Feel The Vern",
                prefabName: @"car_BigVern",
                unlocksYouTuber: true,
                unlockedViaIAP: true,
                coinPrice: 50000,
                sortOrder: 1,
                purchaseID: @"com.zentatix.thumbdrift.bigvern",
                purchasePerkTranslateID: @"message_HamburginiDesc",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"infinitig35",
                DataID: @"infinitig35",
                nameSpreadsheet: @"TST35",
                prefabName: @"car_infinityg35",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"SLAPIT",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Achilles86",
                DataID: @"Achilles86",
                nameSpreadsheet: @"Achilles 86",
                prefabName: @"car_Achilles_86",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"DRIFT86",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Hellcat",
                DataID: @"Hellcat",
                nameSpreadsheet: @"Hellcat",
                prefabName: @"car_Default_Hellcat",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Hotrod",
                DataID: @"Hotrod",
                nameSpreadsheet: @"Red is Faster",
                prefabName: @"car_Default_hotrod",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"SpeedRacer",
                DataID: @"SpeedRacer",
                nameSpreadsheet: @"Mr Stripey",
                prefabName: @"car_Default_SpeedRacer",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Cronulla80SIX",
                DataID: @"Cronulla80SIX",
                nameSpreadsheet: @"Rally 80SIX",
                prefabName: @"car_Corolla_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"VegasGT",
                DataID: @"VegasGT",
                nameSpreadsheet: @"Vegas GT",
                prefabName: @"car_vega_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Formula8bit",
                DataID: @"Formula8bit",
                nameSpreadsheet: @"Formula 8bit",
                prefabName: @"car_pixel_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"TheFiveO",
                DataID: @"TheFiveO",
                nameSpreadsheet: @"The Five-O",
                prefabName: @"car_police_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"MyBoyBlue",
                DataID: @"MyBoyBlue",
                nameSpreadsheet: @"The Blue Eagle",
                prefabName: @"car_EagleSpeedster_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"VoxeyLady",
                DataID: @"VoxeyLady",
                nameSpreadsheet: @"Drifty Thumb",
                prefabName: @"car_VoxCar",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"CUBED",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"TurboBee",
                DataID: @"TurboBee",
                nameSpreadsheet: @"Turbo Bee",
                prefabName: @"car_Beetle_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 7,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Ladybug",
                DataID: @"Ladybug",
                nameSpreadsheet: @"Ladybug",
                prefabName: @"car_Beetle_Ladybug",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"RadRexV8",
                DataID: @"RadRexV8",
                nameSpreadsheet: @"Rad Rex V8",
                prefabName: @"car_MadMax",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"RSeriesRadiant",
                DataID: @"RSeriesRadiant",
                nameSpreadsheet: @"R Series Gramps",
                prefabName: @"car_RSeriesValiant_Default 18",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"ObscuraNXS",
                DataID: @"ObscuraNXS",
                nameSpreadsheet: @"NSXT",
                prefabName: @"car_AcuraNSX_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"TsubomashiEMO",
                DataID: @"TsubomashiEMO",
                nameSpreadsheet: @"The Evolution",
                prefabName: @"car_MitsubishiEvo_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 7,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"RowdyGR8",
                DataID: @"RowdyGR8",
                nameSpreadsheet: @"Rowdy GR8",
                prefabName: @"car_AudiR8_Default 23",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Treaded",
                DataID: @"Treaded",
                nameSpreadsheet: @"The Sherminator",
                prefabName: @"car_Tank_Default",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Outatime",
                DataID: @"Outatime",
                nameSpreadsheet: @"Outatime",
                prefabName: @"car_Delorean_Default 2",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"YellowTaxi",
                DataID: @"YellowTaxi",
                nameSpreadsheet: @"Not Crazy Taxi",
                prefabName: @"car_YellowTaxi",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"GreenPeace",
                DataID: @"GreenPeace",
                nameSpreadsheet: @"Green Peace",
                prefabName: @"car_Tank_Green",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"RallyWRECKX",
                DataID: @"RallyWRECKX",
                nameSpreadsheet: @"Rally WRECKX",
                prefabName: @"car_SubaruWRX_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"SubzeroWRECKX",
                DataID: @"SubzeroWRECKX",
                nameSpreadsheet: @"Subzero WRECKX",
                prefabName: @"car_SubaruWRX_Blue",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 7,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"TofuDrifter",
                DataID: @"TofuDrifter",
                nameSpreadsheet: @"Tofu Drifter",
                prefabName: @"car_Corolla_TOFU",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"PiggyBank",
                DataID: @"PiggyBank",
                nameSpreadsheet: @"Piggy Bank",
                prefabName: @"car_PiggyBank",
                unlocksYouTuber: false,
                unlockedViaIAP: true,
                coinPrice: 0,
                sortOrder: 1,
                purchaseID: @"piggyBank",
                purchasePerkTranslateID: @"car_earn2x",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"DuneBuggy",
                DataID: @"DuneBuggy",
                nameSpreadsheet: @"Dune Buggy",
                prefabName: @"car_VWDuneBuggy_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Onemoreline2000CALVAVEX",
                DataID: @"Onemoreline2000CALVAVEX",
                nameSpreadsheet: @"OneMoreLine 2000",
                prefabName: @"car_Kenmeri",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"MaxiTrooper",
                DataID: @"MaxiTrooper",
                nameSpreadsheet: @"COOP",
                prefabName: @"car_MiniCoop_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Shamrocker",
                DataID: @"Shamrocker",
                nameSpreadsheet: @"Shamrocker",
                prefabName: @"car_Default_shamrocker",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"SuperMustardEX",
                DataID: @"SuperMustardEX",
                nameSpreadsheet: @"Super Mustard EX",
                prefabName: @"car_Default_SuperMustard",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"TheUnwashed",
                DataID: @"TheUnwashed",
                nameSpreadsheet: @"The Unwashed",
                prefabName: @"car_Default_Unwashed",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"BoastinPowers",
                DataID: @"Boastin'Powers",
                nameSpreadsheet: @"Boastin Powers",
                prefabName: @"car_EagleSpeedster_Shagged",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"BlondLotos",
                DataID: @"BlondLotos",
                nameSpreadsheet: @"Lotos White Lotos",
                prefabName: @"car_BondLotus_Default",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"OHJAMES",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Nissan180SX",
                DataID: @"Nissan180SX",
                nameSpreadsheet: @"180 XXX",
                prefabName: @"car_Nissan180SX",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"ANDROID EXCLUSIVE",
                DataID: @"ANDROID EXCLUSIVE",
                nameSpreadsheet: @"Little Green Guy",
                prefabName: @"car_AndroidCar",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 7,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"gt40",
                DataID: @"gt40",
                nameSpreadsheet: @"GT",
                prefabName: @"car_GT40",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"wasp",
                DataID: @"wasp",
                nameSpreadsheet: @"Sting Drifter",
                prefabName: @"car_HondaS2000WASP",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"ChewyCornetto",
                DataID: @"ChewyCornetto",
                nameSpreadsheet: @"Chewy Cornetto",
                prefabName: @"car_ChevroletCorvetteGrandSport_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"r34",
                DataID: @"r34",
                nameSpreadsheet: @"RIP PW",
                prefabName: @"car_R34",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"pontiac",
                DataID: @"pontiac",
                nameSpreadsheet: @"Smokeys",
                prefabName: @"car_Pontiac",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"outtahell",
                DataID: @"outtahell",
                nameSpreadsheet: @"Outta Hell",
                prefabName: @"car_Default_Outtahell",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"0",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"DorfSiesta",
                DataID: @"DorfSiesta",
                nameSpreadsheet: @"Feisty Fred",
                prefabName: @"car_FordFiesta_Default 4",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"ShoolBus",
                DataID: @"ShoolBus",
                nameSpreadsheet: @"The Drift Bus",
                prefabName: @"car_SchoolBus_Default",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"RollingStone",
                DataID: @"RollingStone",
                nameSpreadsheet: @"Rolling Stone",
                prefabName: @"car_flintstones_Default",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"YABBADUBBA",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"ModelT",
                DataID: @"ModelT",
                nameSpreadsheet: @"Model T",
                prefabName: @"car_ModelT_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"DapperHotrod",
                DataID: @"DapperHotrod",
                nameSpreadsheet: @"Dapper Chap",
                prefabName: @"car_dapper_hotrod",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"BSquad",
                DataID: @"BSquad",
                nameSpreadsheet: @"B Squad",
                prefabName: @"car_BSquad",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"FormulaFossil",
                DataID: @"FormulaFossil",
                nameSpreadsheet: @"Formula Fossil",
                prefabName: @"car_RetroF1_Default",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.2",
                buildToIncludeIn: 216,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"WongMobile",
                DataID: @"WongMobile",
                nameSpreadsheet: @"Wongmobile",
                prefabName: @"car_WongMobile",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 217,
                secretUnlockCode: @"JEDIAHOLE",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"PewDiePie",
                DataID: @"PewDiePie",
                nameSpreadsheet: @"Brofist",
                prefabName: @"car_PewDiePie",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: true,
                includeInVersion: @"1.2",
                buildToIncludeIn: 218,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"RandomCar",
                DataID: @"Random",
                nameSpreadsheet: @"???",
                prefabName: @"car_Random",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 0,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Stallion",
                DataID: @"Stallion",
                nameSpreadsheet: @"Stallion",
                prefabName: @"car_Stallion",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 2,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: true,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"SUPA",
                DataID: @"SUPA",
                nameSpreadsheet: @"SUPA",
                prefabName: @"car_Supra",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"TacoDrifter",
                DataID: @"TacoDrifter",
                nameSpreadsheet: @"Taco Drifter",
                prefabName: @"car_TacoDrifter",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"hasHitCactus",
                hintURL: @"https://social.example/studio/status/5",
                tvosSKU: 0
            ),
            new Cars(
                id: @"StallionFacebook",
                DataID: @"StallionFacebook",
                nameSpreadsheet: @"Stallion White",
                prefabName: @"car_StallionFacebook",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 2,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: true,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Yogscast",
                DataID: @"Yogscast",
                nameSpreadsheet: @"Mandrew's Mobile Home",
                prefabName: @"car_Yogscast",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"MANDREW",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"LZBMX",
                DataID: @"LZBMX",
                nameSpreadsheet: @"LZBMX 240SX",
                prefabName: @"car_Nissan240SX",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 5,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"LZBMX",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Tomcat86",
                DataID: @"Tomcat86",
                nameSpreadsheet: @"FAT CAT",
                prefabName: @"car_Tomcat_86",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"FordEscort",
                DataID: @"FordEscort",
                nameSpreadsheet: @"Dorf Comfort",
                prefabName: @"car_FordEscortRS2000_Default",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"GTAWiseGuy",
                DataID: @"GTAWiseGuy",
                nameSpreadsheet: @"Wise Guy",
                prefabName: @"car_MitsubishiEvo_GTAWiseGuy",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"EVO!!!",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"StreetFX86",
                DataID: @"StreetFX86",
                nameSpreadsheet: @"StreetFX WTF-86",
                prefabName: @"car_StreetFX_86",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"WIDEBODY",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"OzzyMan",
                DataID: @"OzzyMan",
                nameSpreadsheet: @"Ozzy Man Drifts",
                prefabName: @"car_OzzyManFalcon",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: true,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"YEAHNAH",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Kombi",
                DataID: @"Kombi",
                nameSpreadsheet: @"Driftwagen Combo",
                prefabName: @"car_VolkswagenKombi",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"LanciaStratos",
                DataID: @"LanciaStratos",
                nameSpreadsheet: @"Lancelot Smartos",
                prefabName: @"car_LanciaStratos",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"MustangTRTZ",
                DataID: @"MustangTRTZ",
                nameSpreadsheet: @"Mustang TRT-Z",
                prefabName: @"car_MustangTRTZ",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"RedMini",
                DataID: @"RedMini",
                nameSpreadsheet: @"Nicole's Coop ",
                prefabName: @"car_RedMini",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 5,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"NICOLE",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Santa",
                DataID: @"Santa",
                nameSpreadsheet: @"Rocket Sleigh Santa",
                prefabName: @"car_Santa",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 10,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.3",
                buildToIncludeIn: 0,
                secretUnlockCode: @"SANTA",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"1320",
                DataID: @"1320",
                nameSpreadsheet: @"SPNK-BNK",
                prefabName: @"car_1320",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 3,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"MERICA",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"CorvetteC6Z06",
                DataID: @"CorvetteC6Z06",
                nameSpreadsheet: @"Happy Birthday Dad",
                prefabName: @"car_CorvetteC6Z06",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 3,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"BESTDAD",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"TheBros",
                DataID: @"TheBros",
                nameSpreadsheet: @"The Drift Bros",
                prefabName: @"car_TheBros",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 3,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Bosslogic",
                DataID: @"Bosslogic",
                nameSpreadsheet: @"Spirit R Type LGX",
                prefabName: @"car_Bosslogic",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 3,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"DEADPOOL",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"DriftVan",
                DataID: @"DriftVan",
                nameSpreadsheet: @"Tofu Drift Van",
                prefabName: @"car_DriftVan",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 3,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"MAXIMUMD",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"EnterSandman",
                DataID: @"EnterSandman",
                nameSpreadsheet: @"Enter Sandman",
                prefabName: @"car_EnterSandman",
                unlocksYouTuber: false,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 3,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"MerxedexBenx",
                DataID: @"MerxedexBenx",
                nameSpreadsheet: @"""The OMG""",
                prefabName: @"car_MerxedexBenx",
                unlocksYouTuber: false,
                unlockedViaIAP: true,
                coinPrice: 100000,
                sortOrder: 1,
                purchaseID: @"com.zentatix.thumbdrift.merc",
                purchasePerkTranslateID: @"message_HamburginiDesc",
                isIntroCar: false,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"RicePirate",
                DataID: @"RicePirate",
                nameSpreadsheet: @"Rice Pirate",
                prefabName: @"car_RicePirate",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 4,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"DOTDOTDOT",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"4x4",
                DataID: @"4x4",
                nameSpreadsheet: @"THE40",
                prefabName: @"car_4x4",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 4,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"4444",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"RomanAtwod",
                DataID: @"RomanAtwod",
                nameSpreadsheet: @"The Smile Mobile",
                prefabName: @"car_RomanAtwod",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 4,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"SMILE",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"JackSepticEye",
                DataID: @"JackSepticEye",
                nameSpreadsheet: @"The Irish Eyeball",
                prefabName: @"car_JackSepticEye",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 4,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"TOPOFTHEMORNIN",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"Trike",
                DataID: @"Trike",
                nameSpreadsheet: @"The Cat's Whiskers",
                prefabName: @"car_Trike",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 4,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"CATWHISKERS",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
            new Cars(
                id: @"BulletproofR35",
                DataID: @"BulletproofR35",
                nameSpreadsheet: @"Kamikaze",
                prefabName: @"car_BulletproofR35",
                unlocksYouTuber: true,
                unlockedViaIAP: false,
                coinPrice: 0,
                sortOrder: 4,
                purchaseID: @"",
                purchasePerkTranslateID: @"",
                isIntroCar: true,
                twitterUnlocked: false,
                facebookUnlocked: false,
                parentalWarning: false,
                includeInVersion: @"1.4",
                buildToIncludeIn: 0,
                secretUnlockCode: @"1400WHP",
                specialUnlockID: @"",
                hintURL: @"",
                tvosSKU: 0
            ),
        };
        
        
        /// <summary>
        /// Each call builds a new enumerator, so nested loops, or two loops over the same sheet,
        /// each keep their own position. None of the iteration state is stored on SheetCars itself.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Passes the sheet itself rather than a copy of the rows, so the enumerator reads
            // _rows at each MoveNext and Current. Nothing in this class reassigns _rows after
            // construction, but element writes made through ToArray during a loop are visible to
            // rows the loop has not reached yet.
            return new SheetEnumerator(this);
        }
        /// <summary>
        /// Returns 105 for this table, so the valid indexes for the int indexer run from 0 to 104.
        /// It is read straight from the array on each call, so it can never disagree with what the
        /// enumerator walks.
        /// </summary>
        public int Length { get { return _rows.Length; }}
        
        /// <summary>
        /// Read-only positional access with no bounds check of its own. An index of -1 or 105
        /// throws the array's IndexOutOfRangeException instead of returning null, unlike the string
        /// indexer below.
        /// </summary>
        public Cars this[int idx]
        {
            get{
                return _rows[idx];
            }
        }
        
        /// <summary>
        /// Looks a row up by its id field only, not by DataID or nameSpreadsheet. It scans from row
        /// 0 and returns the first match, so this["wasp"] gives row 12 every time and never row 61.
        /// this["Random"] returns null because row 75 has id "RandomCar" and only its DataID is
        /// "Random".
        /// </summary>
        public Cars this[string id]
        {
            get{
                // A linear scan with no cache. Each call costs up to 105 string comparisons, and a
                // miss always costs all 105.
                for (var i=0;i<_rows.Length;i++){
                    // String == compares the full value ordinally and is case-sensitive. "ISCREAM"
                    // does not find row 0, and "r34" matches only row 63, never row 17, whose id
                    // is "r34panthaa". Ids that contain spaces must be passed with the spaces, as
                    // in "ANDROID EXCLUSIVE".
                    if (_rows[i].id == id) return _rows[i];
                }
                // Reached when no id matches, including for a null or empty argument, since no row
                // here has a null or empty id. Callers must check for null before using the
                // result.
                return null;
            }
        }
        
        /// <summary>
        /// Returns the internal array reference itself, not a copy, so the caller's array always
        /// has length 105. Assigning to one of its elements replaces the row that the indexers, the
        /// named properties and later enumerations see on this instance. Edits to the array do not
        /// affect other SheetCars instances.
        /// </summary>
        public Cars[] ToArray()
        {
            return _rows;
        }

        /// <summary>
        /// Returns row 0. It is the first of the five rows whose specialUnlockID and hintURL are
        /// both non-empty; the others are rows 1, 2, 3 and 78. Like every named property here, it
        /// reads a hard-coded slot, so a row inserted ahead of it would make this name return a
        /// different car.
        /// </summary>
        public Cars iScream
        {
            get
            {
                return _rows[0];
            }
        }
        /// <summary>
        /// Returns row 1. Its id matches its DataID, but its nameSpreadsheet is different.
        /// this[string] matches only the id, so a lookup by the spreadsheet name returns null.
        /// </summary>
        public Cars Moonbuggy
        {
            get
            {
                return _rows[1];
            }
        }
        /// <summary>
        /// Returns row 2. It has an empty secretUnlockCode and a non-empty specialUnlockID, like
        /// rows 0, 1, 3 and 78. No row in the table sets both fields.
        /// </summary>
        public Cars OldMacDonald
        {
            get
            {
                return _rows[2];
            }
        }
        /// <summary>
        /// Returns row 3. This is the first row with includeInVersion "1.2" and buildToIncludeIn
        /// 216, a pairing that rows 20 to 23, 25 and 66 to 72 repeat exactly.
        /// </summary>
        public Cars wiener
        {
            get
            {
                return _rows[3];
            }
        }
        /// <summary>
        /// Returns row 4. It is the first row with a non-empty secretUnlockCode. Like every row
        /// that has such a code, its specialUnlockID and hintURL stay empty.
        /// </summary>
        public Cars ZenGTR
        {
            get
            {
                return _rows[4];
            }
        }
        /// <summary>
        /// Returns row 5. It has the same shape as row 4: a code set, no special unlock,
        /// includeInVersion "0" and buildToIncludeIn 0.
        /// </summary>
        public Cars ShockMansionWats
        {
            get
            {
                return _rows[5];
            }
        }
        /// <summary>
        /// Returns row 6. Its prefabName shares no text with its id. Id and prefab are separate
        /// strings, so renaming a prefab means changing only the prefabName argument here, while
        /// the id and this property stay the same.
        /// </summary>
        public Cars TheDomesticMango
        {
            get
            {
                return _rows[6];
            }
        }
        /// <summary>
        /// Returns row 7. Its nameSpreadsheet is written as a verbatim string with doubled quotes.
        /// In an @"..." literal each "" stands for one quote mark, so the stored name starts and
        /// ends with a literal quote character. Row 98 is written the same way.
        /// </summary>
        public Cars CarThrottleNazda
        {
            get
            {
                return _rows[7];
            }
        }
        /// <summary>
        /// Returns row 8. Its id contains spaces, and this property name is the id with the spaces
        /// removed. The string indexer needs the exact spaced id; this["BulletproofAutomotiveZ4GT"]
        /// returns null.
        /// </summary>
        public Cars BulletproofAutomotiveZ4GT
        {
            get
            {
                return _rows[8];
            }
        }
        /// <summary>
        /// Returns row 9. Its id and DataID are identical, as they are in every row except 12, 56
        /// and 75. Code that assumes the two fields are equal breaks only on those three rows.
        /// </summary>
        public Cars BMWm6
        {
            get
            {
                return _rows[9];
            }
        }
        /// <summary>
        /// Returns row 10. It has a secretUnlockCode, no special unlock and version "0", the shape
        /// most of rows 4 to 18 share.
        /// </summary>
        public Cars MazgaXR7
        {
            get
            {
                return _rows[10];
            }
        }
        /// <summary>
        /// Returns row 11. Its id, DataID and prefab name all share the same stem, so a lookup by
        /// this string through the indexer finds it with no spacing or case changes.
        /// </summary>
        public Cars YasidDaytona
        {
            get
            {
                return _rows[11];
            }
        }
        /// <summary>
        /// Returns row 12, one of two rows with id "wasp". The string indexer stops at the first
        /// match, so this["wasp"] always gives this row. The other row is reached only through
        /// wasp01 or this[61]. The two rows share the same prefabName, but this one's DataID is
        /// "HondaS2000", while row 61's DataID is "wasp".
        /// </summary>
        public Cars wasp
        {
            get
            {
                return _rows[12];
            }
        }
        /// <summary>
        /// Returns row 13. Rows 0 to 25 all set unlocksYouTuber to true. Apart from rows 19 and 23,
        /// they also keep coinPrice 0 and sortOrder 10, and this row follows that pattern.
        /// </summary>
        public Cars SaudiGamer
        {
            get
            {
                return _rows[13];
            }
        }
        /// <summary>
        /// Returns row 14. Unlike its neighbours, both its secretUnlockCode and its specialUnlockID
        /// are empty, so this row carries neither kind of unlock data.
        /// </summary>
        public Cars purrari
        {
            get
            {
                return _rows[14];
            }
        }
        /// <summary>
        /// Returns row 15. It has a secretUnlockCode and an empty specialUnlockID, with every other
        /// field at the common defaults: not purchasable, coinPrice 0, sortOrder 10, version "0".
        /// </summary>
        public Cars pugmobile
        {
            get
            {
                return _rows[15];
            }
        }
        /// <summary>
        /// Returns row 16. The id is lower case, and because this[string] is case-sensitive,
        /// "GolfR32" or "GOLFR32" return null.
        /// </summary>
        public Cars golfr32
        {
            get
            {
                return _rows[16];
            }
        }
        /// <summary>
        /// Returns row 17. Its id begins with "r34", the full id of row 63. The == comparison is on
        /// whole strings, not prefixes, so each id finds only its own row.
        /// </summary>
        public Cars r34panthaa
        {
            get
            {
                return _rows[17];
            }
        }
        /// <summary>
        /// Returns row 18, the last row before the first purchasable one. Rows 0 to 18 all have
        /// unlockedViaIAP false and coinPrice 0.
        /// </summary>
        public Cars OMGelement
        {
            get
            {
                return _rows[18];
            }
        }
        /// <summary>
        /// Returns row 19, the first row with unlockedViaIAP true. It has coinPrice 50000,
        /// sortOrder 1, and a non-empty purchaseID and purchasePerkTranslateID. Rows 23 and 98
        /// reuse the same perk translation key, so editing that key changes three cars.
        /// </summary>
        public Cars Hamburghini
        {
            get
            {
                return _rows[19];
            }
        }
        /// <summary>
        /// Returns row 20. Its prefabName ends in a space and a number. The string is stored
        /// exactly as written, so anything that loads the prefab by this name must keep the space.
        /// </summary>
        public Cars Batmobile
        {
            get
            {
                return _rows[20];
            }
        }
        /// <summary>
        /// Returns row 21, one of the "1.2"/216 rows. It also has a secretUnlockCode, which shows
        /// that the version fields and unlock codes are set independently.
        /// </summary>
        public Cars Vagabond
        {
            get
            {
                return _rows[21];
            }
        }
        /// <summary>
        /// Returns row 22. Its id is a single plain word, so the property name, the id and the
        /// DataID are all the same string.
        /// </summary>
        public Cars Tactical
        {
            get
            {
                return _rows[22];
            }
        }
        /// <summary>
        /// Returns row 23, the second purchasable row. It mirrors row 19 with coinPrice 50000,
        /// sortOrder 1 and the same perk key, but its includeInVersion is "1.2" with build 216,
        /// where row 19 has "0" and 0.
        /// </summary>
        public Cars BigVern
        {
            get
            {
                return _rows[23];
            }
        }
        /// <summary>
        /// Returns row 24. It sits between rows that use "1.2"/216, yet it keeps includeInVersion
        /// "0" and buildToIncludeIn 0. Position in the array says nothing about version.
        /// </summary>
        public Cars infinitig35
        {
            get
            {
                return _rows[24];
            }
        }
        /// <summary>
        /// Returns row 25, the last of rows 0 to 25 that all have unlocksYouTuber true. It uses
        /// "1.2"/216 and has a secretUnlockCode.
        /// </summary>
        public Cars Achilles86
        {
            get
            {
                return _rows[25];
            }
        }
        /// <summary>
        /// Returns row 26, the first row with unlocksYouTuber false. From here on, that flag
        /// changes from row to row rather than running in a block.
        /// </summary>
        public Cars Hellcat
        {
            get
            {
                return _rows[26];
            }
        }
        /// <summary>
        /// Returns row 27. Its prefabName differs from the id only in letter case, and any code
        /// matching the two would have to allow for that.
        /// </summary>
        public Cars Hotrod
        {
            get
            {
                return _rows[27];
            }
        }
        /// <summary>
        /// Returns row 28. Every field after prefabName is at the common default: unlocksYouTuber
        /// false, no purchase, sortOrder 10, no codes, version "0".
        /// </summary>
        public Cars SpeedRacer
        {
            get
            {
                return _rows[28];
            }
        }
        /// <summary>
        /// Returns row 29. The id starts with a letter and contains digits later, which is legal in
        /// a C# identifier, so the property name needs no underscore, unlike _1320.
        /// </summary>
        public Cars Cronulla80SIX
        {
            get
            {
                return _rows[29];
            }
        }
        /// <summary>
        /// Returns row 30. It has the common defaults with unlocksYouTuber false, and its prefab
        /// shares the "_Default" suffix with many rows in this range.
        /// </summary>
        public Cars VegasGT
        {
            get
            {
                return _rows[30];
            }
        }
        /// <summary>
        /// Returns row 31. The digit inside the id is valid in an identifier once it follows a
        /// letter, so the property and the id are the same string.
        /// </summary>
        public Cars Formula8bit
        {
            get
            {
                return _rows[31];
            }
        }
        /// <summary>
        /// Returns row 32. Its nameSpreadsheet contains a hyphen that neither the id nor the
        /// property has. Lookups by this[string] must use the id without the hyphen.
        /// </summary>
        public Cars TheFiveO
        {
            get
            {
                return _rows[32];
            }
        }
        /// <summary>
        /// Returns row 33. The id shares no text with the prefabName, so the prefab is found only
        /// through the prefabName field.
        /// </summary>
        public Cars MyBoyBlue
        {
            get
            {
                return _rows[33];
            }
        }
        /// <summary>
        /// Returns row 34. It has unlocksYouTuber false but a non-empty secretUnlockCode, which
        /// shows the code field does not depend on that flag.
        /// </summary>
        public Cars VoxeyLady
        {
            get
            {
                return _rows[34];
            }
        }
        /// <summary>
        /// Returns row 35, the first row with sortOrder 7. Rows 40, 47 and 59 share that value, and
        /// any code that sorts by this field puts them together between 5 and 10.
        /// </summary>
        public Cars TurboBee
        {
            get
            {
                return _rows[35];
            }
        }
        /// <summary>
        /// Returns row 36. Its prefab has the same stem as row 35's prefab with a different suffix,
        /// but the rows are otherwise separate records with their own ids.
        /// </summary>
        public Cars Ladybug
        {
            get
            {
                return _rows[36];
            }
        }
        /// <summary>
        /// Returns row 37. The id ends in a letter and digit, both valid in an identifier, so the
        /// name carries over to the property unchanged.
        /// </summary>
        public Cars RadRexV8
        {
            get
            {
                return _rows[37];
            }
        }
        /// <summary>
        /// Returns row 38. Its prefabName includes a space and a trailing number, which is stored
        /// as written and must be kept by whatever resolves prefabs by name.
        /// </summary>
        public Cars RSeriesRadiant
        {
            get
            {
                return _rows[38];
            }
        }
        /// <summary>
        /// Returns row 39. It uses every common default, with unlocksYouTuber false and version
        /// "0".
        /// </summary>
        public Cars ObscuraNXS
        {
            get
            {
                return _rows[39];
            }
        }
        /// <summary>
        /// Returns row 40, the second row with sortOrder 7. The rest of the row stays at the
        /// defaults.
        /// </summary>
        public Cars TsubomashiEMO
        {
            get
            {
                return _rows[40];
            }
        }
        /// <summary>
        /// Returns row 41. Like rows 20, 38, 43 and 66, its prefab name carries a space and a
        /// trailing number.
        /// </summary>
        public Cars RowdyGR8
        {
            get
            {
                return _rows[41];
            }
        }
        /// <summary>
        /// Returns row 42. Its prefab shares a stem with row 45's prefab. The two rows have
        /// distinct ids, so this[string] tells them apart.
        /// </summary>
        public Cars Treaded
        {
            get
            {
                return _rows[42];
            }
        }
        /// <summary>
        /// Returns row 43. It has unlocksYouTuber true and a prefabName with a space and a trailing
        /// number, and no codes.
        /// </summary>
        public Cars Outatime
        {
            get
            {
                return _rows[43];
            }
        }
        /// <summary>
        /// Returns row 44. It is a plain default row with unlocksYouTuber false.
        /// </summary>
        public Cars YellowTaxi
        {
            get
            {
                return _rows[44];
            }
        }
        /// <summary>
        /// Returns row 45, the second row that uses the tank prefab stem, here with a different
        /// suffix from row 42.
        /// </summary>
        public Cars GreenPeace
        {
            get
            {
                return _rows[45];
            }
        }
        /// <summary>
        /// Returns row 46. Its prefab shares a stem with row 47's prefab, and the two differ in
        /// their suffix and their sortOrder.
        /// </summary>
        public Cars RallyWRECKX
        {
            get
            {
                return _rows[46];
            }
        }
        /// <summary>
        /// Returns row 47, the third row with sortOrder 7. Its neighbour in row 46 keeps sortOrder
        /// 10.
        /// </summary>
        public Cars SubzeroWRECKX
        {
            get
            {
                return _rows[47];
            }
        }
        /// <summary>
        /// Returns row 48. Its prefab shares a stem with row 29's prefab under a different suffix,
        /// and its unlocksYouTuber is true.
        /// </summary>
        public Cars TofuDrifter
        {
            get
            {
                return _rows[48];
            }
        }
        /// <summary>
        /// Returns row 49, the only row with unlockedViaIAP true and coinPrice 0. Its purchaseID is
        /// a short string with no dots, unlike the dotted purchase ids of rows 19, 23 and 98, and
        /// its perk key differs from theirs. Code that treats a zero coinPrice as free must check
        /// unlockedViaIAP too.
        /// </summary>
        public Cars PiggyBank
        {
            get
            {
                return _rows[49];
            }
        }
        /// <summary>
        /// Returns row 50. It is a plain default row with unlocksYouTuber false and version "0".
        /// </summary>
        public Cars DuneBuggy
        {
            get
            {
                return _rows[50];
            }
        }
        /// <summary>
        /// Returns row 51. This is the longest id in the table, and the property keeps it
        /// unchanged, digits and capitals included.
        /// </summary>
        public Cars Onemoreline2000CALVAVEX
        {
            get
            {
                return _rows[51];
            }
        }
        /// <summary>
        /// Returns row 52. Its id, nameSpreadsheet and prefab share no text, so each must be looked
        /// up by its own field.
        /// </summary>
        public Cars MaxiTrooper
        {
            get
            {
                return _rows[52];
            }
        }
        /// <summary>
        /// Returns row 53. Its prefab ends in the id in lower case, while the id itself is
        /// capitalised. this[string] is case-sensitive, so only the capitalised form finds it.
        /// </summary>
        public Cars Shamrocker
        {
            get
            {
                return _rows[53];
            }
        }
        /// <summary>
        /// Returns row 54. It is a plain default row with a "_Default_"-style prefab.
        /// </summary>
        public Cars SuperMustardEX
        {
            get
            {
                return _rows[54];
            }
        }
        /// <summary>
        /// Returns row 55. It is a plain default row with unlocksYouTuber false.
        /// </summary>
        public Cars TheUnwashed
        {
            get
            {
                return _rows[55];
            }
        }
        /// <summary>
        /// Returns row 56. Its DataID contains an apostrophe that the id and this property lack.
        /// this["Boastin'Powers"] returns null, because the indexer compares ids only.
        /// </summary>
        public Cars BoastinPowers
        {
            get
            {
                return _rows[56];
            }
        }
        /// <summary>
        /// Returns row 57. It has unlocksYouTuber true and a secretUnlockCode, and its prefab is
        /// spelled differently from its id.
        /// </summary>
        public Cars BlondLotos
        {
            get
            {
                return _rows[57];
            }
        }
        /// <summary>
        /// Returns row 58. The id begins with a letter, so the digits that follow need no
        /// underscore in the property name.
        /// </summary>
        public Cars Nissan180SX
        {
            get
            {
                return _rows[58];
            }
        }
        /// <summary>
        /// Returns row 59. Its id contains a space, which the property name drops. It is the last
        /// row with sortOrder 7, and the string indexer needs the spaced, upper-case id.
        /// </summary>
        public Cars ANDROIDEXCLUSIVE
        {
            get
            {
                return _rows[59];
            }
        }
        /// <summary>
        /// Returns row 60. It has a lower-case id with unlocksYouTuber true and no codes.
        /// </summary>
        public Cars gt40
        {
            get
            {
                return _rows[60];
            }
        }
        /// <summary>
        /// Returns row 61, the second row whose id is "wasp". The "01" suffix exists only in this
        /// property name and not in the data, so this["wasp01"] returns null. This property or
        /// this[61] is the only way to reach this row, because this["wasp"] stops at row 12.
        /// </summary>
        public Cars wasp01
        {
            get
            {
                return _rows[61];
            }
        }
        /// <summary>
        /// Returns row 62. It is a default row with a long prefab name that shares no text with the
        /// id.
        /// </summary>
        public Cars ChewyCornetto
        {
            get
            {
                return _rows[62];
            }
        }
        /// <summary>
        /// Returns row 63. Its id is a prefix of row 17's id, and the exact-match == keeps the two
        /// lookups apart.
        /// </summary>
        public Cars r34
        {
            get
            {
                return _rows[63];
            }
        }
        /// <summary>
        /// Returns row 64. It is a lower-case id with every other field at the defaults.
        /// </summary>
        public Cars pontiac
        {
            get
            {
                return _rows[64];
            }
        }
        /// <summary>
        /// Returns row 65. Its prefab holds the id with different capitalisation, and its id is all
        /// lower case.
        /// </summary>
        public Cars outtahell
        {
            get
            {
                return _rows[65];
            }
        }
        /// <summary>
        /// Returns row 66, the first row after row 25 to use "1.2" with build 216. Its prefab also
        /// carries a space and a trailing number.
        /// </summary>
        public Cars DorfSiesta
        {
            get
            {
                return _rows[66];
            }
        }
        /// <summary>
        /// Returns row 67, another "1.2"/216 row, this one with unlocksYouTuber true.
        /// </summary>
        public Cars ShoolBus
        {
            get
            {
                return _rows[67];
            }
        }
        /// <summary>
        /// Returns row 68, one of the "1.2"/216 rows, with a secretUnlockCode set.
        /// </summary>
        public Cars RollingStone
        {
            get
            {
                return _rows[68];
            }
        }
        /// <summary>
        /// Returns row 69. It uses "1.2"/216 and no codes.
        /// </summary>
        public Cars ModelT
        {
            get
            {
                return _rows[69];
            }
        }
        /// <summary>
        /// Returns row 70. It uses "1.2"/216 with unlocksYouTuber false.
        /// </summary>
        public Cars DapperHotrod
        {
            get
            {
                return _rows[70];
            }
        }
        /// <summary>
        /// Returns row 71. It uses "1.2"/216 with unlocksYouTuber true.
        /// </summary>
        public Cars BSquad
        {
            get
            {
                return _rows[71];
            }
        }
        /// <summary>
        /// Returns row 72, the last row with the "1.2"/216 pairing. Thirteen rows in all use that
        /// pairing.
        /// </summary>
        public Cars FormulaFossil
        {
            get
            {
                return _rows[72];
            }
        }
        /// <summary>
        /// Returns row 73, the only row with buildToIncludeIn 217, paired with includeInVersion
        /// "1.3". Every other "1.3" row has build 0.
        /// </summary>
        public Cars WongMobile
        {
            get
            {
                return _rows[73];
            }
        }
        /// <summary>
        /// Returns row 74. It is one of two rows with parentalWarning true; the other is row 86. It
        /// pairs includeInVersion "1.2" with buildToIncludeIn 218, the highest build number in the
        /// table.
        /// </summary>
        public Cars PewDiePie
        {
            get
            {
                return _rows[74];
            }
        }
        /// <summary>
        /// Returns row 75. Its id is "RandomCar" but its DataID is "Random", and it is the only row
        /// with sortOrder 0. From here to row 104, every row keeps buildToIncludeIn 0, even where
        /// includeInVersion is set.
        /// </summary>
        public Cars RandomCar
        {
            get
            {
                return _rows[75];
            }
        }
        /// <summary>
        /// Returns row 76, the only row with twitterUnlocked true. It shares sortOrder 2 with row
        /// 79.
        /// </summary>
        public Cars Stallion
        {
            get
            {
                return _rows[76];
            }
        }
        /// <summary>
        /// Returns row 77. It is a "1.3" row with build 0 and otherwise default values.
        /// </summary>
        public Cars SUPA
        {
            get
            {
                return _rows[77];
            }
        }
        /// <summary>
        /// Returns row 78, the last of the five rows with a non-empty specialUnlockID and hintURL.
        /// Like the other four, it has no secretUnlockCode.
        /// </summary>
        public Cars TacoDrifter
        {
            get
            {
                return _rows[78];
            }
        }
        /// <summary>
        /// Returns row 79, the only row with facebookUnlocked true. Its sortOrder of 2 matches row
        /// 76.
        /// </summary>
        public Cars StallionFacebook
        {
            get
            {
                return _rows[79];
            }
        }
        /// <summary>
        /// Returns row 80. It is a "1.3" row with unlocksYouTuber true and a secretUnlockCode.
        /// </summary>
        public Cars Yogscast
        {
            get
            {
                return _rows[80];
            }
        }
        /// <summary>
        /// Returns row 81, one of two rows with sortOrder 5; the other is row 90.
        /// </summary>
        public Cars LZBMX
        {
            get
            {
                return _rows[81];
            }
        }
        /// <summary>
        /// Returns row 82. It is a "1.3" row with every other value at the defaults.
        /// </summary>
        public Cars Tomcat86
        {
            get
            {
                return _rows[82];
            }
        }
        /// <summary>
        /// Returns row 83. Its id shares no text with its nameSpreadsheet, so lookups must use the
        /// id.
        /// </summary>
        public Cars FordEscort
        {
            get
            {
                return _rows[83];
            }
        }
        /// <summary>
        /// Returns row 84. Its prefab shares a stem with row 40's prefab, and the two rows differ
        /// in their flags and codes.
        /// </summary>
        public Cars GTAWiseGuy
        {
            get
            {
                return _rows[84];
            }
        }
        /// <summary>
        /// Returns row 85. It is a "1.3" row with unlocksYouTuber true and a secretUnlockCode.
        /// </summary>
        public Cars StreetFX86
        {
            get
            {
                return _rows[85];
            }
        }
        /// <summary>
        /// Returns row 86, the second and last row with parentalWarning true. It also has a
        /// secretUnlockCode.
        /// </summary>
        public Cars OzzyMan
        {
            get
            {
                return _rows[86];
            }
        }
        /// <summary>
        /// Returns row 87. It is a "1.3" row with default flags.
        /// </summary>
        public Cars Kombi
        {
            get
            {
                return _rows[87];
            }
        }
        /// <summary>
        /// Returns row 88. It is a "1.3" row with default flags and no codes.
        /// </summary>
        public Cars LanciaStratos
        {
            get
            {
                return _rows[88];
            }
        }
        /// <summary>
        /// Returns row 89, the last "1.3" row with every flag at its default.
        /// </summary>
        public Cars MustangTRTZ
        {
            get
            {
                return _rows[89];
            }
        }
        /// <summary>
        /// Returns row 90. Its nameSpreadsheet ends with a trailing space that the verbatim string
        /// keeps, so exact comparisons against that name must include the space. Its sortOrder is
        /// 5.
        /// </summary>
        public Cars RedMini
        {
            get
            {
                return _rows[90];
            }
        }
        /// <summary>
        /// Returns row 91, the last row with includeInVersion "1.3".
        /// </summary>
        public Cars Santa
        {
            get
            {
                return _rows[91];
            }
        }
        /// <summary>
        /// Returns row 92. C# identifiers cannot start with a digit, so the property adds a leading
        /// underscore that the id lacks: this["1320"] finds the row, and this["_1320"] returns
        /// null. It is the first row with isIntroCar true.
        /// </summary>
        public Cars _1320
        {
            get
            {
                return _rows[92];
            }
        }
        /// <summary>
        /// Returns row 93. It has isIntroCar true and sortOrder 3, like its neighbours from 92 to
        /// 97.
        /// </summary>
        public Cars CorvetteC6Z06
        {
            get
            {
                return _rows[93];
            }
        }
        /// <summary>
        /// Returns row 94. It has isIntroCar true with unlocksYouTuber false, which shows the two
        /// flags vary independently.
        /// </summary>
        public Cars TheBros
        {
            get
            {
                return _rows[94];
            }
        }
        /// <summary>
        /// Returns row 95. It is an intro car with sortOrder 3 and a secretUnlockCode.
        /// </summary>
        public Cars Bosslogic
        {
            get
            {
                return _rows[95];
            }
        }
        /// <summary>
        /// Returns row 96. It is an intro car with sortOrder 3, and its nameSpreadsheet shares a
        /// word with row 48's name but belongs to a separate record.
        /// </summary>
        public Cars DriftVan
        {
            get
            {
                return _rows[96];
            }
        }
        /// <summary>
        /// Returns row 97, the last row with sortOrder 3.
        /// </summary>
        public Cars EnterSandman
        {
            get
            {
                return _rows[97];
            }
        }
        /// <summary>
        /// Returns row 98, the last purchasable row, with coinPrice 100000, which is twice that of
        /// rows 19 and 23. Its isIntroCar is false, so it is the only row between 92 and 104
        /// without that flag. Its nameSpreadsheet carries literal quote marks, as row 7's does.
        /// </summary>
        public Cars MerxedexBenx
        {
            get
            {
                return _rows[98];
            }
        }
        /// <summary>
        /// Returns row 99, the first row with sortOrder 4. Rows 99 to 104 all use that value, and
        /// all of them are intro cars.
        /// </summary>
        public Cars RicePirate
        {
            get
            {
                return _rows[99];
            }
        }
        /// <summary>
        /// Returns row 100. The id starts with a digit, so the property gets a leading underscore:
        /// use this["4x4"] for the string lookup, not "_4x4".
        /// </summary>
        public Cars _4x4
        {
            get
            {
                return _rows[100];
            }
        }
        /// <summary>
        /// Returns row 101. It is an intro car with sortOrder 4 and a secretUnlockCode.
        /// </summary>
        public Cars RomanAtwod
        {
            get
            {
                return _rows[101];
            }
        }
        /// <summary>
        /// Returns row 102. It has the same shape as rows 99 to 104: isIntroCar true, sortOrder 4,
        /// version "1.4", build 0.
        /// </summary>
        public Cars JackSepticEye
        {
            get
            {
                return _rows[102];
            }
        }
        /// <summary>
        /// Returns row 103. It is an intro car with sortOrder 4 and unlocksYouTuber true.
        /// </summary>
        public Cars Trike
        {
            get
            {
                return _rows[103];
            }
        }
        /// <summary>
        /// Returns row 104, the last row and the one at Length - 1. A row appended to the literal
        /// would land at index 105 and would need a new property returning _rows[105].
        /// </summary>
        public Cars BulletproofR35
        {
            get
            {
                return _rows[104];
            }
        }

        /// <summary>
        /// Nested inside SheetCars so that it can read the private _rows field directly. It
        /// implements only the non-generic IEnumerator and not IDisposable, so foreach has nothing
        /// to dispose.
        /// </summary>
        private class SheetEnumerator : System.Collections.IEnumerator
        {

            /// <summary>
            /// Holds the sheet itself, not a snapshot, so each MoveNext and Current reads whatever
            /// _rows holds at that moment.
            /// </summary>
            private SheetCars t;
            /// <summary>
            /// Only stores the sheet. The starting position comes from the idx initializer, so a
            /// new enumerator always begins before the first row.
            /// </summary>
            public SheetEnumerator(SheetCars t)
            {
                this.t = t;
            }

            /// <summary>
            /// -1 means before the first row. Current is valid only while idx is between 0 and
            /// Length - 1.
            /// </summary>
            int idx = -1;
            /// <summary>
            /// Advances only while another row exists. With 105 rows, idx goes from -1 to 0 on the
            /// first call and from 103 to 104 on the 105th, and each of those calls returns true.
            /// On the 106th call the test is 104 &lt; 104, which is false.
            /// </summary>
            public bool MoveNext()
            {
                // Compares against Length - 1 rather than Length because idx is incremented after
                // the test. For an empty array the test would be -1 < -1, so MoveNext would return
                // false at once.
                if (idx < t._rows.Length - 1)
                {
                    idx++;
                    return true;
                }
                // Returns false without moving idx, so repeated calls keep returning false.
                // Current read after the end still gives row 104 instead of throwing.
                return false;
            }

            /// <summary>
            /// Puts the enumerator back before the first row, so the next MoveNext lands on row 0
            /// again. foreach never calls this; it gets a fresh enumerator from GetEnumerator
            /// instead.
            /// </summary>
            public void Reset()
            {
                idx = -1;
            }

            /// <summary>
            /// Typed as object because the interface is non-generic. Callers cast the result to
            /// Cars, and foreach does that cast for them when the loop variable is declared as
            /// Cars.
            /// </summary>
            public object Current
            {
                get
                {
                    // A plain array read with no guard. Before the first MoveNext, or after Reset,
                    // idx is -1 and this throws IndexOutOfRangeException, so it must be read only
                    // after MoveNext has returned true.
                    return t._rows[idx];
                }
            }
        }
    }
}
