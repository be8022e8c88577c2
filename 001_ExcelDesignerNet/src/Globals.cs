namespace ExcelDesigner.Net
{
    /// <summary>
    /// The add-in's entry to its main object, as the Office add-in runtime generates it; set when the add-in starts.
    /// </summary>
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ExcelDesignerMain ExcelDesignerMain { get; set; }
    }
}
