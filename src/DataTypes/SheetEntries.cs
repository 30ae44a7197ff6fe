namespace DataTypes
{
    /// <summary>
    /// The GAMEDATA, UPDATES and Quote sheets: rows of a value under an id. Nothing reads their rows
    /// yet; Reload refreshes them from the sheet server.
    /// </summary>
    public abstract class SheetEntries : Sheet<Entry>
    {
        protected SheetEntries(string name, int idx, params Entry[] rows) : base(name, idx, new string[]{ "string id", "string value" }, rows)
        {
        }
    }

    public class SheetGAMEDATA : SheetEntries
    {
        public SheetGAMEDATA() : base("GAMEDATA", 0, new Entry(id: @"version", value: @"1")) { }

        public Entry version { get { return this["version"]; } }
    }

    public class SheetUPDATES : SheetEntries
    {
        public SheetUPDATES() : base("UPDATES", 2, new Entry(id: @"latest", value: @"1.4")) { }

        public Entry latest { get { return this["latest"]; } }
    }

    public class SheetQuote : SheetEntries
    {
        public SheetQuote() : base("Quote", 4, new Entry(id: @"quote1", value: @"Keep it sideways.")) { }

        public Entry quote1 { get { return this["quote1"]; } }
    }
}
