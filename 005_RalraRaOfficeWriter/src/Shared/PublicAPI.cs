using System;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// This attribute can be attached to java types and methods which should be
	/// marked public in the .NET version of the class.
	/// </summary>
    [AttributeUsage (AttributeTargets.All)]
    internal class PublicAPI : Attribute
    {
        public PublicAPI()
        {

        }
    }
}
