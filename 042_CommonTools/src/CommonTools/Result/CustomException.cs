/*
 * An Exception subclass that only forwards a message, and optionally an inner exception, to the
 * base constructors.
 */
using System;

namespace CommonTools.Result
{
    public class CustomException : Exception
    {
        public CustomException(string message)
            : base(message)
        {

        }
        public CustomException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
