/*
 * Edits a single-line text answer. Each edit goes into the TextAnswer, with empty text stored as
 * null, and is validated at once. The stored value is shown during setup, and the help button
 * sends the question's local help path in a "ShowPdf" message.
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
	public partial class SingleLineTextBox : ContentView
	{
		private readonly IMessagingCenter _messagingCenter;
		private readonly TextAnswer _answer;

		public SingleLineTextBox(TextAnswer answer)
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
                _answer.Value = string.IsNullOrEmpty(e.NewTextValue) ? null : e.NewTextValue;
                _answer.Validate();
            };

            // The handler is attached first, so loading a non-empty value fires it once, which
            // rewrites the same value and runs Validate; a null value leaves the empty entry
            // unchanged.
            Entry.Text = _answer.Value;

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
