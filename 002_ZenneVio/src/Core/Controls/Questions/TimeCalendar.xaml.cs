/*
 * Edits a time-of-day answer through a time picker, copying each change of the picker's Time into
 * the TimeAnswer and validating it.
 */
using System;
using System.CodeDom.Compiler;
using FormsBindableObject = Xamarin.Forms.BindableObject;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenneVio.Core.Controls.Pages;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services;
using ZenneVio.Helpers;
using ZenneVio.ViewModels.Base;
using System.Windows;

namespace ZenneVio.Core.Controls.Questions
{
	public partial class TimeCalendar : ContentView
	{
		private readonly TimeAnswer _answer;

		public TimeCalendar(TimeAnswer answer)
		{
			_answer = answer;
            BindingContext = _answer;

			InitializeComponent();
			Setup();
		}

		private void Setup()
		{
			Time.PropertyChanged += (sender, e) =>
            {
                // Other picker properties also raise PropertyChanged, so only changes to Time are
                // copied into the answer.
                if (e.PropertyName == TimePicker.TimeProperty.PropertyName)
                {
                    _answer.Value = Time.Time;
                    _answer.Validate();
                }
            };

			if (_answer.Value.HasValue)
			{
                Time.Time = _answer.Value.Value;
			}
            else
            {
                // With no stored time, the picker shows the current time; because the handler is
                // already attached, that time is written into the answer whenever it differs from
                // the picker's starting time.
                Time.Time = DateTime.Now.TimeOfDay;
            }
		}
	}
}
