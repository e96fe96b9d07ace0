/*
 * Generic result envelope holding a success flag, errors keyed by string, a single result or many,
 * and extra data as dynamic values.
 */
using System.Collections.Generic;

namespace ZenneVio.Infrastructure.Interfaces
{
    public interface IServiceResponse<TResult>
    {
        bool Success { get; set; }
        IDictionary<string, string> Errors { get; set; }
        IEnumerable<TResult> Results { get; set; }
        TResult Result { get; set; }
        IDictionary<string, dynamic> ExtensibleData { get; set; }
    }
}
