using Xamarin.Forms;

namespace ZenneVio.Core.Effects
{
    /// <summary>
    /// Resolved by the platform effect exported as ZenneVio.DatePickerLineColorEffect.
    /// </summary>
    public class DatePickerLineColorEffect : RoutingEffect
    {
        public DatePickerLineColorEffect() : base("ZenneVio.DatePickerLineColorEffect")
        {
        }
    }
}
