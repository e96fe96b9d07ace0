using Xamarin.Forms;

namespace ZenneVio.Core.Effects
{
    /// <summary>
    /// Resolved by the platform effect exported as ZenneVio.EditorLineColorEffect.
    /// </summary>
    public class EditorLineColorEffect : RoutingEffect
    {
        public EditorLineColorEffect() : base("ZenneVio.EditorLineColorEffect")
        {
        }
    }
}
