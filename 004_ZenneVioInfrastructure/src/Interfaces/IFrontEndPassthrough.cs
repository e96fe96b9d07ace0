/*
 * Holds a settable dictionary of string key-value pairs for the front end.
 */
using System.Collections.Generic;

namespace ZenneVio.Infrastructure.Interfaces
{
    public interface IFrontEndPassthrough
    {
        IDictionary<string, string> KeyValues { get; set; }
    }
}
