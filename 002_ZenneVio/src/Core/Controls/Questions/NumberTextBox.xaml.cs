/*
 * Edits a numeric answer by parsing each edit into a nullable double, storing it and validating
 * it. Partial input such as a lone point or minus sign is handled before parsing, and text that
 * does not parse is rolled back. The help button sends the question's local help path in a
 * "ShowPdf" message.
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

namespace ZenneVio.Core.Controls.Questions
{
	public partial class NumberTextBox : ContentView
	{
		private readonly IMessagingCenter _messagingCenter;
		private readonly NumberAnswer _answer;

		public NumberTextBox(NumberAnswer answer)
		{
			_answer = answer;
			BindingContext = _answer;
			_messagingCenter = ViewModelLocator.Resolve<IMessagingCenter>();

			InitializeComponent();
            Setup();
        }

		private void Setup()
        {
            Entry.TextChanged += (s, e) =>
            {
                // A lone point is rewritten to "0.", which raises this handler again with the new
                // text; this pass stores nothing.
                if (e.NewTextValue == ".")
                {
                    Entry.Text = "0.";
                    return;
                }

                // A lone minus sign passes through without touching the answer, so the previous
                // value stays stored until a digit follows.
                if (e.NewTextValue == "-")
                    return;

                double value = 0;
                if (!string.IsNullOrEmpty(e.NewTextValue) && !double.TryParse(e.NewTextValue, out value))
                {
                    // Putting back the old text raises the handler again with text that was
                    // accepted before; typing "12x", for example, restores "12".
                    Entry.Text = e.OldTextValue;
                    return;
                }

                _answer.Value = string.IsNullOrEmpty(e.NewTextValue) ? null : (double?)value;
                _answer.Validate();
            };

            if (_answer.Value != null)
                Entry.Text = _answer.Value.ToString();

            if (!string.IsNullOrEmpty(_answer.Question.LocalInfoUri))
            {
                Help.IsVisible = true;
                Help.Clicked += Help_Clicked;
            }
		}

		private void Help_Clicked(object sender, EventArgs e)
		{
			string path = _answer.Question.LocalInfoUri;

			_messagingCenter.Send<ContentView, string>(this, "ShowPdf", path);
		}
	}
}
