/*
 * A base validation rule that fails only on null. Check is virtual so subclasses can add
 * conditions, and ValidationMessage is set through its public setter.
 */
using ZenneVio.Validations;

namespace ZenneVio.Core.Validations
{
    public class IsNotNullRule<T> : IValidationRule<T>
        where T : class
    {
        public string ValidationMessage { get; set; }

        public virtual bool Check(T value)
        {
            if (value == null)
            {
                return false;
            }
            return true;
        }
    }
}
