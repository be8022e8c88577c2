namespace RalraRa.OfficeWriter.Shared.CollectionsSupport
{
    /// <summary>
    /// The untyped list the format tables keep their entries in.
    /// </summary>
    internal class ArrayList : System.Collections.ArrayList
    {
        public ArrayList() { }

        public ArrayList(int capacity) : base(capacity) { }

        public ArrayList(System.Collections.ICollection items) : base(items) { }
    }
}
