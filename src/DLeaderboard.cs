/// <summary>
/// Pairs an id with an androidID; ToString and the implicit string conversion both yield the
/// androidID, so an instance can be passed where a string is expected.
/// </summary>
public class DLeaderboard
{
    public string id;
    public string androidID;

    public DLeaderboard() { }
    public DLeaderboard(string id, string androidID)
    {
        this.id = id;
        this.androidID = androidID;
    }

    public override string ToString()
    {
        return androidID;
    }

    public static implicit operator string(DLeaderboard a)
    {
        return a.ToString();
    }
}
