// Stand-in for the player manager's error (TORTAVIA.ViewPlayManager): a code and the server's text.
using System;

namespace TORTAVIA.ViewPlayManager
{
    public class ViewPlayException : Exception
    {
        public ViewPlayException(int exceptionType, string errorDescription) : base(errorDescription)
        {
            ExceptionType = exceptionType;
            ErrorDescription = errorDescription;
        }

        public int ExceptionType { get; private set; }
        public string ErrorDescription { get; private set; }
    }
}
