/*
 * An Android platform effect that recolours the editor's native background drawable when attached
 * and whenever the attached line-colour property changes. The ZenneVio resolution group is an
 * assembly-wide attribute declared once beside DatePickerLineColorEffect, so only the export
 * appears here.
 */
using System.ComponentModel;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenneVio.Core.Behaviors;
using ZenneVio.Droid.Effects;

[assembly: ExportEffect(typeof(EditorLineColorEffect), "EditorLineColorEffect")]

namespace ZenneVio.Droid.Effects
{
    /// <summary>
    /// Tints the editor's underline with EditorLineColorBehavior.LineColor.
    /// </summary>
    public class EditorLineColorEffect : PlatformEffect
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

            // Other property changes, such as text edits, leave the tint alone.
            if (args.PropertyName == EditorLineColorBehavior.LineColorProperty.PropertyName)
            {
                UpdateLineColor();
            }
        }

        private void UpdateLineColor()
        {
            Control?.Background?.SetColorFilter(EditorLineColorBehavior.GetLineColor(Element).ToAndroid(), PorterDuff.Mode.SrcAtop);
        }
    }
}
