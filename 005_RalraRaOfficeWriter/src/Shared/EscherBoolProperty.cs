namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A drawing property holding a group of boolean flags (property numbers ending in 0x3F):
    /// the low 16 bits are the flags, the high 16 bits say which flags are set.
    /// </summary>
    internal class EscherBoolProperty : EscherSimpleProperty
    {
        public EscherBoolProperty(short id, int propertyValue) : base(id, propertyValue) { }

        public EscherBoolProperty(int id, int propertyValue) : base(id, propertyValue) { }
    }
}
