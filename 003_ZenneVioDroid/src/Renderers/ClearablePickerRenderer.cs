/*
 * Replaces the native control of every Xamarin.Forms Picker with a ClearableEditText, so every
 * picker shows the clear icon.
 */
using Android.Content;
using Android.Text;
using Android.Views.InputMethods;
using Android.Widget;
using ZenneVio.Droid.Controls;
using ZenneVio.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;
using EditText = Android.Widget.EditText;


[assembly: ExportRenderer(typeof(Xamarin.Forms.Picker), typeof(ClearablePickerRenderer))]

namespace ZenneVio.Droid.Renderers
{
    public class ClearablePickerRenderer : PickerRenderer
    {
        public ClearablePickerRenderer(Context context) : base(context)
        {
        }

        protected override EditText CreateNativeControl()
        {
            var edit = new ClearableEditText(Context);
            edit.TextCleared += (sender, e) =>
            {
                if (Element != null)
                {
                    // Index -1 clears the picker's selection. The null check skips this when no
                    // element is attached.
                    Element.SelectedIndex = -1;
                }
            };
            return edit;
        }
    }
}
