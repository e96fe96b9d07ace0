/*
 * A date picker that can hold no date. NullableDate follows each date the user picks, the one
 * shown included, and the platform's clear button sets it back to null; every change of it raises
 * NullableDateSelected. While it is null the picker shows no date.
 */
using System;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls
{
    public class ClearableDatePicker : DatePicker
    {
        // An empty quoted literal: the date shows as no text.
        private const string NoDateFormat = "''";

        public static readonly BindableProperty NullableDateProperty =
            BindableProperty.Create("NullableDate", typeof(DateTime?), typeof(ClearableDatePicker), null, BindingMode.TwoWay, null, OnNullableDatePropertyChanged);

        private string _dateFormat;

        public DateTime? NullableDate
        {
            get { return (DateTime?)GetValue(NullableDateProperty); }
            set { SetValue(NullableDateProperty, value); }
        }

        public event EventHandler NullableDateSelected;

        public ClearableDatePicker()
        {
            DateSelected += (sender, e) => NullableDate = e.NewDate;
            // Picking the date the picker already shows selects no new date; closing it still does.
            Unfocused += (sender, e) => NullableDate = Date;
            UpdateFormat();
        }

        private static void OnNullableDatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (ClearableDatePicker)bindable;
            if (ctrl.NullableDate.HasValue)
            {
                ctrl.Date = ctrl.NullableDate.Value;
            }
            ctrl.UpdateFormat();
            ctrl.NullableDateSelected?.Invoke(ctrl, EventArgs.Empty);
        }

        private void UpdateFormat()
        {
            if (NullableDate.HasValue && Format == NoDateFormat)
            {
                Format = _dateFormat;
            }
            else if (!NullableDate.HasValue && Format != NoDateFormat)
            {
                _dateFormat = Format;
                Format = NoDateFormat;
            }
        }
    }
}
