/*
 * Holds a named data connection and derives the provider and the integrated-security flag by
 * scanning its connect string.
 */
using System;

namespace RalraRa.DesignerShared
{
    public class Connection
    { 
        public Connection(string name, string defaultProvider, string connectString)
        {
            Name = name;
            Provider = defaultProvider;
            ConnectString = connectString;
            UseIntegratedSecurity = false;
            // Keys match case-sensitively and are not trimmed. A part whose value contains another
            // '=' splits into more than two pieces and is skipped. A later matching key overwrites
            // an earlier one.
            foreach (var part in connectString.Split(';'))
            {
                var pair = part.Split('=');
                if (pair.Length == 2)
                {
                    if (pair[0] == "Trusted_Connection")
                    {
                        // Only the exact value Yes turns this on; yes or True leave it false.
                        UseIntegratedSecurity = pair[1] == "Yes";
                    }
                    else if (pair[0] == "Provider")
                    {
                        // Keeps only the text before the first dot, so Provider=SQLOLEDB.1 yields
                        // SQLOLEDB.
                        Provider = pair[1].Split('.')[0];
                    }
                }
            }
        }

        public string Name { get; set; }
        public string Provider { get; set; }
        public string ConnectString { get; set; }
        public bool UseIntegratedSecurity { get; set; }
    }
}
