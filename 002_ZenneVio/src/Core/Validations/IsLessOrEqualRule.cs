/*
 * A validation rule for optional numbers that passes when the value is at most MaximumValue; the
 * bound itself is included.
 */
using ZenneVio.Validations;

namespace ZenneVio.Core.Validations
{
    public class IsLessOrEqualRule : IValidationRule<double?>
    {
        public IsLessOrEqualRule(
            double maximumValue,
            string validationMessage)
        {
            MaximumValue = maximumValue;
            ValidationMessage = validationMessage;
        }

        public string ValidationMessage { get; private set; }
        public double MaximumValue { get; private set; }

        public bool Check(double? value)
        {
            if (!value.HasValue)
            {
                // A missing value passes; only a present number is compared.
                return true;
            }

            // With a maximum of 10, the value 10 passes and 10.1 fails.
            return value <= MaximumValue;
        }
    }
}
