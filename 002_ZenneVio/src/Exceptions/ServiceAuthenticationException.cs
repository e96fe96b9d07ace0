/*
 * Exception that can carry an optional string Content along with the usual exception data.
 */
using System;

namespace ZenneVio.Exceptions
{
  public class ServiceAuthenticationException : Exception
  {
    public string Content { get; }

    public ServiceAuthenticationException()
    {
    }

    public ServiceAuthenticationException(string content)
    {
      Content = content;
    }
  }
}
