using System;

namespace RalraRa.DesignerShared
{
    public class Field
    {
        public Field(string name, string typeName)
        {
            //remove any leading and/or trailing spaces.
            Name = name.Trim();
            TypeName = typeName.Trim();
        }

        /// <summary>
        /// Type name inside ssrs xml, e.g "System.String"
        /// </summary>
        public string TypeName { get; set; }

        public string Name { get; set; }

        public bool IsBinary
        {
            // Comparison ignores case, so "System.Byte[]" and "system.byte[]" both count as
            // binary.
            get { return TypeName.ToLower() == "system.byte[]"; }
        }
    }
}
