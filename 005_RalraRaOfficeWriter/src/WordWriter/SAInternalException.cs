using System;

namespace RalraRa.OfficeWriter.WordWriter
{
   /**
    * The SAInternalException is a subclass of a SAException.  Subclasses
    * of SAInternalException are Word-model specific
    * exceptions.  When a SAInternalException is thrown it means that the developer
    * has called a Word-model code incorrectly, or the method that threw the
    * exception has a bug.  If this exception is ever thrown the developer is
    * advised to contact technical support.
    */
   [Serializable]
   internal class SAInternalException : SAException
   {
       /// <summary>
       /// Holds -1 until a constructor sets it from the message.
       /// </summary>
       public int m_CauseID = -1;

       /**
        * Construct a SAInternalException with no detail message.
        */
       public SAInternalException() { }

       /**
        * Construct a SAInternalException with a detail message.
        *
        * @param  aErrorMsg  the error message
        */
       public SAInternalException(string aErrorMsg) : base( aErrorMsg )
       {
           // The code is taken from the raw message text; the formatted text is not used.
           m_CauseID = ErrorCodes.getErrorCodeFromMessage(aErrorMsg);
       }

       /**
        * Construct a SAInternalException with a detail message and a
        * throwable.
        *
        * @param  aErrorMsg  the error message
        * @param  aCause     the Throwable that causes this exception
        */
       public SAInternalException(string aErrorMsg, Exception aCause) : base( aErrorMsg, aCause)
       {
           m_CauseID = ErrorCodes.getErrorCodeFromMessage(aErrorMsg);
       }

       /**
        * Construct a SAInternalException with a detail message, some arguments
        * to the message and a throwable.
        *
        * @param  aErrorMsg  the error message
        * @param  args       the arguments that are part of the error message
        * @param  aCause     the Throwable that causes this exception
        */
       public SAInternalException(string aErrorMsg, string[] args, Exception aCause)
           : base( ErrorCodes.FormatMessage( aErrorMsg, args ), aCause)
       {
           m_CauseID = ErrorCodes.getErrorCodeFromMessage(aErrorMsg);
       }

       /**
        * Construct a SAInternalException with a detail message, and some arguments
        * to the message.
        *
        * @param  aErrorMsg  the error message
        * @param  args       the arguments that are part of the error message
        */
       public SAInternalException(string aErrorMsg, string[] args)
           : base( ErrorCodes.FormatMessage( aErrorMsg, args ))
       {
           m_CauseID = ErrorCodes.getErrorCodeFromMessage(aErrorMsg);
       }

       /**
        * The message, prefixed with "Internal Error".
        */
       public override string Message
       {
           get
           {
               // Every message read from this exception starts with the "Internal Error" prefix.
               return("Internal Error " + base.Message);
           }
       }
   }
}
