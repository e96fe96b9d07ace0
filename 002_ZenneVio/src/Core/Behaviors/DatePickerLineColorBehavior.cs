/*
 * Attached properties let markup turn a date picker's line colour effect on or off. Setting the
 * flag to true adds a new effect instance to the view, and setting it to false removes the first
 * matching instance. The colour sits in a second attached property that this class only stores and
 * returns.
 */
using ZenneVio.Core.Effects;
using System.Linq;
using Xamarin.Forms;

namespace ZenneVio.Core.Behaviors
{
    public static class DatePickerLineColorBehavior
    {
        public static readonly BindableProperty ApplyLineColorProperty =
            BindableProperty.CreateAttached("ApplyLineColor", typeof(bool), typeof(DatePickerLineColorBehavior), false, propertyChanged: OnApplyLineColorChanged);

        public static readonly BindableProperty LineColorProperty =
            BindableProperty.CreateAttached("LineColor", typeof(Color), typeof(DatePickerLineColorBehavior), Color.Default);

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
            // Non-view objects can hold the property but have no effects list, so the change is
            // ignored.
            if (view == null)
                return;

            if ((bool)newValue)
            {
                view.Effects.Add(new DatePickerLineColorEffect());
            }
            else
            {
                // Change callbacks fire only when the value differs, so true then false adds one
                // effect and removes that same one.
                var toRemove = view.Effects.FirstOrDefault(e => e is DatePickerLineColorEffect);
                if (toRemove != null)
                    view.Effects.Remove(toRemove);
            }
        }
    }
}
