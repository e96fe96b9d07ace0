using Xamarin.Forms;

namespace ZenneVio.Core.Effects
{
    /// <summary>
    /// Resolved by the platform effect exported as ZenneVio.SwitchOnColorEffect.
    /// </summary>
    public class SwitchOnColorEffect : RoutingEffect
    {
        public SwitchOnColorEffect() : base("ZenneVio.SwitchOnColorEffect")
        {
        }
    }
}
