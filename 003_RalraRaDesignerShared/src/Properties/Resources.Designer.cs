namespace RalraRa.DesignerShared.Properties {

    /// <summary>
    ///   The shared designer's strings, from Resources.resx; the HelpMenu image is the embedded HelpMenu.png.
    /// </summary>
    public class Resources {

        private static readonly global::System.Resources.ResourceManager resourceMan =
            new global::System.Resources.ResourceManager("RalraRa.DesignerShared.Properties.Resources", typeof(Resources).Assembly);

        internal Resources() {
        }

        public static string DocumentationWikiUrl { get { return resourceMan.GetString("DocumentationWikiUrl"); } }

        public static string FileOpenFilter { get { return resourceMan.GetString("FileOpenFilter"); } }

        public static string FileOpenTitle { get { return resourceMan.GetString("FileOpenTitle"); } }

        public static string FileSaveTitle { get { return resourceMan.GetString("FileSaveTitle"); } }

        public static string FileSaveWithMacrosWarning { get { return resourceMan.GetString("FileSaveWithMacrosWarning"); } }

        public static string ImportPrompt { get { return resourceMan.GetString("ImportPrompt"); } }

        public static string MustOpenAnRdlBeforeYouCanSave { get { return resourceMan.GetString("MustOpenAnRdlBeforeYouCanSave"); } }

        public static string ProductName { get { return resourceMan.GetString("ProductName"); } }

        public static System.Drawing.Bitmap HelpMenu {
            get {
                return new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RalraRa.DesignerShared.Properties.HelpMenu.png"));
            }
        }
    }
}
