/*
 * A validation rule for list-typed values that passes when the list holds at least
 * RequiredNumberOfValues items.
 */
using System.Collections;
using ZenneVio.Validations;

namespace ZenneVio.Core.Validations
{
    public class HasRequiredNumberOfValues<T> : IValidationRule<T>
        where T : class, IList
    {
        public HasRequiredNumberOfValues(
            int requiredNumberOfValues,
            string validationMessage)
        {
            RequiredNumberOfValues = requiredNumberOfValues;
            ValidationMessage = validationMessage;
        }

        public string ValidationMessage { get; private set; }
        public int RequiredNumberOfValues { get; private set; }

        public bool Check(T value)
        {
            // A null list passes. A present list is counted: with a requirement of 2, three items
            // pass and one item fails.
            if (value == null)
            {
                return true;
            }

            return value.Count >= RequiredNumberOfValues;
        }
    }
}
