/*
 * Attached properties toggle a switch's on-colour effect from markup, even though the class itself
 * is never instantiated here. Setting the flag to true adds a new effect, and setting it to false
 * removes the first one of that type. The colour is kept in a second attached property that this
 * class only stores and returns.
 */
using ZenneVio.Core.Effects;
using System.Linq;
using Xamarin.Forms;

namespace ZenneVio.Core.Behaviors
{
    public class SwitchOnColorBehavior
    {
        public static readonly BindableProperty ApplyOnColorProperty =
            BindableProperty.CreateAttached("ApplyOnColor", typeof(bool), typeof(SwitchOnColorBehavior), false, propertyChanged: OnApplyOnColorChanged);

        public static readonly BindableProperty OnColorProperty =
            BindableProperty.CreateAttached("OnColor", typeof(Color), typeof(SwitchOnColorBehavior), Color.Default);

        public static bool GetApplyOnColor(BindableObject view)
        {
            return (bool)view.GetValue(ApplyOnColorProperty);
        }

        public static void SetApplyOnColor(BindableObject view, bool value)
        {
            view.SetValue(ApplyOnColorProperty, value);
        }

        public static Color GetOnColor(BindableObject view)
        {
            return (Color)view.GetValue(OnColorProperty);
        }

        public static void SetOnColor(BindableObject view, Color value)
        {
            view.SetValue(OnColorProperty, value);
        }

        private static void OnApplyOnColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as View;
            // Only views own an effects list, so other bindables are left alone.
            if (view == null)
                return;

            if ((bool)newValue)
            {
                view.Effects.Add(new SwitchOnColorEffect());
            }
            else
            {
                // Changes fire only when the value actually differs, so a true then a false pair
                // adds and then removes one effect.
                var toRemove = view.Effects.FirstOrDefault(e => e is SwitchOnColorEffect);
                if (toRemove != null)
                    view.Effects.Remove(toRemove);
            }
        }
    }
}
