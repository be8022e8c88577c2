using System;

namespace RalraRa.DesignerShared
{
    /// <summary>
    /// A name and value pair of an RDL item's CustomProperties.
    /// </summary>
    [Serializable]
    public class CustomProperty
    {
        [System.Xml.Serialization.XmlElement("Name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlElement("Value")]
        public string Value { get; set; }
    }
}
