/*
 * Holds an IsValid flag and errors as a string-to-string dictionary; IValidate.Validate takes one
 * in and returns one.
 */
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.Objects
{
    public interface IBusinessObjectValidationResult
    {
        bool IsValid { get; set; }
        IDictionary<string, string> ValidationErrors { get; set; }
    }
}
