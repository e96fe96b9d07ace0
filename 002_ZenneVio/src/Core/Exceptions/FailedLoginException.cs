using System;

namespace ZenneVio.Core.Exceptions
{
    /// <summary>
    /// Reported when the server gives no token for the email and password.
    /// </summary>
    public class FailedLoginException : Exception
    {
    }
}
