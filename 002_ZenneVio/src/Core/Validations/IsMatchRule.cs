/*
 * A validation rule that passes when a string contains a match for the stored regular expression
 * pattern.
 */
using System.Text.RegularExpressions;
using ZenneVio.Validations;

namespace ZenneVio.Core.Validations
{
    public class IsMatchRule : IValidationRule<string>
    {
        public IsMatchRule(
            string regularExpression,
            string validationMessage)
        {
            RegularExpression = regularExpression;
            ValidationMessage = validationMessage;
        }

        public string ValidationMessage { get; private set; }
        public string RegularExpression { get; private set; }

        public bool Check(string value)
        {
            if (value == null)
            {
                // A null string fails, unlike the numeric rules, where an absent value passes.
                return false;
            }

            // Regex.IsMatch succeeds on a match anywhere in the string unless the pattern is
            // anchored; for example, "\d" matches "a1".
            return Regex.IsMatch(value, RegularExpression);
        }
    }
}
