/// <summary>
/// Pairs an id with an androidID, and converts implicitly to a string that yields the androidID.
/// </summary>
public class DAchievement
{
    public string id;
    public string androidID;

    public DAchievement() { }
    public DAchievement(string id, string androidID)
    {
        this.id = id;
        this.androidID = androidID;
    }

    public static implicit operator string(DAchievement a)
    {
        return a.androidID;
    }
}
