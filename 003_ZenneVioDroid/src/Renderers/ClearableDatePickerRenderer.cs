/*
 * Android renderer that gives ClearableDatePicker a native ClearableEditText and keeps its
 * nullable date in step with the clear button. Clearing the text sets the element's NullableDate
 * to null, and each NullableDateSelected event recomputes whether the clear button is shown.
 * Handlers are attached when a new element arrives and detached when the element changes or the
 * renderer is disposed.
 */
using System;
using Android.Content;
using ZenneVio.Core.Controls;
using ZenneVio.Droid.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using DatePicker = Xamarin.Forms.DatePicker;
using ZenneVio.Droid.Renderers;

[assembly: ExportRenderer(typeof(ClearableDatePicker), typeof(ClearableDatePickerRenderer))]

namespace ZenneVio.Droid.Renderers
{
    public class ClearableDatePickerRenderer : DatePickerRenderer
    {
        private ClearableDatePicker ClearableDatePicker => (ClearableDatePicker)Element;

        private ClearableEditText ClearableEditText => (ClearableEditText)Control;

        public ClearableDatePickerRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            // Unhooks from the previous element so that it no longer calls into this renderer.
            if (e.OldElement != null)
            {
                ((ClearableDatePicker)e.OldElement).NullableDateSelected -= Element_NullableDateSelected;
            }

            // Without both a native control and a new element there is nothing to wire up.
            if (Control == null || e.NewElement == null)
            {
                return;
            }

            ClearableDatePicker.NullableDateSelected += Element_NullableDateSelected;
            ClearableEditText.TextCleared += Control_TextCleared;
            // Initial state: the clear button shows only if a date is already set.
            ClearableEditText.ShowClear = ClearableDatePicker.NullableDate.HasValue;
        }

        /// <summary>
        /// Returning a ClearableEditText here is what makes the Control cast in the
        /// ClearableEditText property valid.
        /// </summary>
        protected override Android.Widget.EditText CreateNativeControl()
        {
            return new ClearableEditText(Context);
        }

        private void Control_TextCleared(object sender, EventArgs e)
        {
            // The control can still raise TextCleared after the element is gone. In that case
            // there is nothing to reset.
            if (Element == null)
            {
                return;
            }

            ClearableDatePicker.NullableDate = null;
        }

        private void Element_NullableDateSelected(object sender, EventArgs e)
        {
            ClearableEditText.ShowClear = ClearableDatePicker.NullableDate.HasValue;
        }

        /// <summary>
        /// Both handlers are unhooked before base disposal releases Control and Element.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Control != null)
            {
                ClearableEditText.TextCleared -= Control_TextCleared;
            }

            if (Element != null)
            {
                ClearableDatePicker.NullableDateSelected -= Element_NullableDateSelected;
            }

            base.Dispose(disposing);
        }
    }
}
