/*
 * A NullReferenceException whose message names the null parameter on a second line.
 */
using System;


namespace RalraRa.OfficeWriter.Shared
{
    [Serializable()]
    class SAParameterNullException: NullReferenceException
    {
        public SAParameterNullException( string paramName )
            : base( "Value cannot be null." + "\r\n" + "Parameter name: " + paramName )
        {
        }
    }
}
