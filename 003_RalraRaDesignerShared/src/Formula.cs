/*
 * Holds a named formula; ToString returns only Value, so formatting it shows the formula text, not
 * its name.
 */
using System;

namespace RalraRa.DesignerShared
{
    public class Formula
    {
        public Formula(String name, String value)
        {
            Name = name;
            Value = value;
        }

        public String Name { get; set; }

        public String Value { get; set; }

        public override String ToString()
        {
            return Value;
        }
    }
}
