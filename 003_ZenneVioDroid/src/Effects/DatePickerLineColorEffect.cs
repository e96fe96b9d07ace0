/*
 * An Android platform effect that recolours the native control's background drawable when attached
 * and whenever the attached line-colour property changes; the assembly attributes register it
 * under the ZenneVio group so shared code can resolve it by name.
 */
using System.ComponentModel;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenneVio.Core.Behaviors;
using ZenneVio.Droid.Effects;

[assembly: ResolutionGroupName("ZenneVio")]
[assembly: ExportEffect(typeof(DatePickerLineColorEffect), "DatePickerLineColorEffect")]

namespace ZenneVio.Droid.Effects
{
    /// <summary>
    /// Tints the date picker's underline with DatePickerLineColorBehavior.LineColor.
    /// </summary>
    public class DatePickerLineColorEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            UpdateLineColor();
        }

        protected override void OnDetached()
        {
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            if (args.PropertyName == DatePickerLineColorBehavior.LineColorProperty.PropertyName)
            {
                UpdateLineColor();
            }
        }

        private void UpdateLineColor()
        {
            // SrcAtop draws the colour only over the drawable's opaque pixels, which keeps the
            // underline's shape; with no native control or no background, nothing is tinted.
            Control?.Background?.SetColorFilter(DatePickerLineColorBehavior.GetLineColor(Element).ToAndroid(), PorterDuff.Mode.SrcAtop);
        }
    }
}
