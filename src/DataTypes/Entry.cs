namespace DataTypes
{
    // ===========================================================
    //
    // Data type for the GAMEDATA, UPDATES and Quote sheets: a value under an id.
    //
    // ===========================================================
    public class Entry
    {
        public string id;
        public string value;

        public Entry()
        {
        }

        public Entry(string id, string value)
        {
            this.id = id;
            this.value = value;
        }
    }
}
