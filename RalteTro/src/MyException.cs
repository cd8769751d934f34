using System;

namespace RalteTro
{
    /// <summary>
    /// An order unloader's own error: a missing setting or file, told to the user as it is.
    /// </summary>
    public class MyException : Exception
    {
        public MyException(string message) : base(message)
        {
        }
    }
}
