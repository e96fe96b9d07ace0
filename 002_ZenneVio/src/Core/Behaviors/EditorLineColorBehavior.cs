/*
 * Attached properties switch an editor's line colour effect on or off from markup. A true flag
 * appends a fresh effect to the view, and a false flag removes the first instance of that effect
 * type. A second attached property keeps the colour, which this class only stores and returns.
 */
using ZenneVio.Core.Effects;
using System.Linq;
using Xamarin.Forms;

namespace ZenneVio.Core.Behaviors
{
    public static class EditorLineColorBehavior
    {
        public static readonly BindableProperty ApplyLineColorProperty =
            BindableProperty.CreateAttached("ApplyLineColor", typeof(bool), typeof(EditorLineColorBehavior), false, propertyChanged: OnApplyLineColorChanged);

        public static readonly BindableProperty LineColorProperty =
            BindableProperty.CreateAttached("LineColor", typeof(Color), typeof(EditorLineColorBehavior), Color.Default);

        public static bool GetApplyLineColor(BindableObject view)
        {
            return (bool)view.GetValue(ApplyLineColorProperty);
        }

        public static void SetApplyLineColor(BindableObject view, bool value)
        {
            view.SetValue(ApplyLineColorProperty, value);
        }

        public static Color GetLineColor(BindableObject view)
        {
            return (Color)view.GetValue(LineColorProperty);
        }

        public static void SetLineColor(BindableObject view, Color value)
        {
            view.SetValue(LineColorProperty, value);
        }

        private static void OnApplyLineColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as View;
            // Bindables that are not views have no effects collection, so nothing is done for
            // them.
            if (view == null)
                return;

            if ((bool)newValue)
            {
                view.Effects.Add(new EditorLineColorEffect());
            }
            else
            {
                // The callback runs only on a real value change, so a true followed by a false
                // removes exactly the effect that was added.
                var toRemove = view.Effects.FirstOrDefault(e => e is EditorLineColorEffect);
                if (toRemove != null)
                    view.Effects.Remove(toRemove);
            }
        }
    }
}
