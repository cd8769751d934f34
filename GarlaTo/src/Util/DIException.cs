using System;

namespace GarlaTo.Util
{
    /// <summary>
    /// An error of the program itself, with a message for the user.
    /// </summary>
    public class DIException : Exception
    {
        public DIException(string message) : base(message)
        {
        }

        public DIException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
