namespace RalraRa.DesignerShared.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   The strings come from Resources.resx; the HelpMenu image is the embedded HelpMenu.png.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalraRa.DesignerShared.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to https://example.com/designer/help.
        /// </summary>
        public static string DocumentationWikiUrl {
            get {
                return ResourceManager.GetString("DocumentationWikiUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Report Definition Files (*.rdl)|*.rdl.
        /// </summary>
        public static string FileOpenFilter {
            get {
                return ResourceManager.GetString("FileOpenFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Open Report Definition File....
        /// </summary>
        public static string FileOpenTitle {
            get {
                return ResourceManager.GetString("FileOpenTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save Report Definition File....
        /// </summary>
        public static string FileSaveTitle {
            get {
                return ResourceManager.GetString("FileSaveTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This file contains macros.  If you save as type .docx it will lose Word macros..
        /// </summary>
        public static string FileSaveWithMacrosWarning {
            get {
                return ResourceManager.GetString("FileSaveWithMacrosWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select the existing template to import.
        /// </summary>
        public static string ImportPrompt {
            get {
                return ResourceManager.GetString("ImportPrompt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You 'must' open an rdl in this Designer before you can save it to file!.
        /// </summary>
        public static string MustOpenAnRdlBeforeYouCanSave {
            get {
                return ResourceManager.GetString("MustOpenAnRdlBeforeYouCanSave", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to WordDesigner.Net.
        /// </summary>
        public static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap HelpMenu {
            get {
                return new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RalraRa.DesignerShared.Properties.HelpMenu.png"));
            }
        }
    }
}
