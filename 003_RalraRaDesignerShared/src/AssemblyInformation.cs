using System;
using System.IO;
using System.Reflection;

namespace RalraRa.DesignerShared
{
    internal static class AssemblyInformation
    {
        /// <summary>
        /// Returns the first AssemblyTitle attribute when it is non-empty; otherwise it returns the
        /// code base file name without its extension, so a code base ending in Reports.dll gives
        /// Reports.
        /// </summary>
        internal static string Title
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }
        internal static string Version
        {
            get
            {                                                                
                // The value comes from the assembly name, so it reflects the assembly version
                // rather than the file version.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        internal static string Product
        {
            get
            {                
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        internal static string Copyright
        {
            get
            {                
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        internal static string Company
        {
            get
            {                
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

    }
}
