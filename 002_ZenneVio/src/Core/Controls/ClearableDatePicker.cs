/*
 * A date picker that can hold no date. NullableDate follows each date the user picks, and the
 * platform's clear button sets it back to null; every change of it raises NullableDateSelected.
 */
using System;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls
{
    public class ClearableDatePicker : DatePicker
    {
        public static readonly BindableProperty NullableDateProperty =
            BindableProperty.Create("NullableDate", typeof(DateTime?), typeof(ClearableDatePicker), null, BindingMode.TwoWay, null, OnNullableDatePropertyChanged);

        public DateTime? NullableDate
        {
            get { return (DateTime?)GetValue(NullableDateProperty); }
            set { SetValue(NullableDateProperty, value); }
        }

        public event EventHandler NullableDateSelected;

        public ClearableDatePicker()
        {
            DateSelected += (sender, e) => NullableDate = e.NewDate;
        }

        private static void OnNullableDatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (ClearableDatePicker)bindable;
            if (ctrl.NullableDate.HasValue)
            {
                ctrl.Date = ctrl.NullableDate.Value;
            }
            ctrl.NullableDateSelected?.Invoke(ctrl, EventArgs.Empty);
        }
    }
}
