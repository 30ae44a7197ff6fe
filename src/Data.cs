/*
 * Holds one static instance of each data sheet type and lets callers reload them together. Reload
 * starts seven sheet reloads and fires a single callback once all seven have reported back. The
 * Cars sheet is created with the others but is not among the seven that Reload refreshes.
 */
using System;

public class Data
{
    public static DataTypes.SheetGAMEDATA GAMEDATA = new DataTypes.SheetGAMEDATA();
    public static DataTypes.SheetCopy copy = new DataTypes.SheetCopy();
    public static DataTypes.SheetUPDATES UPDATES = new DataTypes.SheetUPDATES();
    public static DataTypes.SheetLeaderboard leaderboard = new DataTypes.SheetLeaderboard();
    public static DataTypes.SheetQuote quote = new DataTypes.SheetQuote();
    public static DataTypes.SheetShareText shareText = new DataTypes.SheetShareText();
    public static DataTypes.SheetAchievement achievement = new DataTypes.SheetAchievement();
    public static DataTypes.SheetCars Cars = new DataTypes.SheetCars();

    /// <summary>
    /// onCallLoaded may be null; the sheets still reload but nothing is signalled.
    /// </summary>
    public static void Reload(Action onCallLoaded)
    {
        // The seven lambdas capture and share this one local, so each completed reload adds one to
        // the same counter.
        int countLoaded = 0;

        // Only the callback that brings the count to exactly 7 fires onCallLoaded, whatever order
        // the sheets finish in; a reload that never calls back means it never fires.
        GAMEDATA.Reload(() => { countLoaded++; if (countLoaded == 7) if (onCallLoaded != null) onCallLoaded(); });
        copy.Reload(() => { countLoaded++; if (countLoaded == 7) if (onCallLoaded != null) onCallLoaded(); });
        UPDATES.Reload(() => { countLoaded++; if (countLoaded == 7) if (onCallLoaded != null) onCallLoaded(); });
        leaderboard.Reload(() => { countLoaded++; if (countLoaded == 7) if (onCallLoaded != null) onCallLoaded(); });
        quote.Reload(() => { countLoaded++; if (countLoaded == 7) if (onCallLoaded != null) onCallLoaded(); });
        shareText.Reload(() => { countLoaded++; if (countLoaded == 7) if (onCallLoaded != null) onCallLoaded(); });
        achievement.Reload(() => { countLoaded++; if (countLoaded == 7) if (onCallLoaded != null) onCallLoaded(); });
    }
}
