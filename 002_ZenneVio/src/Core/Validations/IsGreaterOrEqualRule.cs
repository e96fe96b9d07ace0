/*
 * A validation rule for optional numbers that passes when the value is at least MinimumValue; the
 * bound itself is included.
 */
using ZenneVio.Validations;

namespace ZenneVio.Core.Validations
{
    public class IsGreaterOrEqualRule : IValidationRule<double?>
    {
        public IsGreaterOrEqualRule(
            double minimumValue,
            string validationMessage)
        {
            MinimumValue = minimumValue;
            ValidationMessage = validationMessage;
        }

        public string ValidationMessage { get; private set; }
        public double MinimumValue { get; private set; }

        public bool Check(double? value)
        {
            // A missing value passes; only a present number is compared.
            if (!value.HasValue)
            {
                return true;
            }

            // With a minimum of 5, the value 5 passes and 4.9 fails.
            return value >= MinimumValue;
        }
    }
}
