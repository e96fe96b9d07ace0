/*
 * An Android platform effect that tints the native switch's track while it is on and removes the
 * tint while it is off. It re-evaluates on attach and on every change of either the colour or the
 * toggled state.
 */
using System.ComponentModel;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenneVio.Core.Behaviors;
using ZenneVio.Droid.Effects;

[assembly: ExportEffect(typeof(SwitchOnColorEffect), "SwitchOnColorEffect")]

namespace ZenneVio.Droid.Effects
{
    /// <summary>
    /// Tints the switch's track with SwitchOnColorBehavior.OnColor while it is on.
    /// </summary>
    public class SwitchOnColorEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            UpdateOnColor();
        }

        protected override void OnDetached()
        {
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            // IsToggled is watched too, because the track must change between tinted and cleared
            // each time the user flips the switch.
            if (args.PropertyName == SwitchOnColorBehavior.OnColorProperty.PropertyName || args.PropertyName == Switch.IsToggledProperty.PropertyName)
            {
                UpdateOnColor();
            }
        }

        private void UpdateOnColor()
        {
            // Any native control that is not an Android Switch is left untouched.
            if (!(Control is Android.Widget.Switch nativeSwitch))
            {
                return;
            }

            if (nativeSwitch.Checked)
            {
                nativeSwitch.TrackDrawable.SetColorFilter(SwitchOnColorBehavior.GetOnColor(Element).ToAndroid(), PorterDuff.Mode.SrcAtop);
            }
            else
            {
                nativeSwitch.TrackDrawable.ClearColorFilter();
            }
        }
    }
}
