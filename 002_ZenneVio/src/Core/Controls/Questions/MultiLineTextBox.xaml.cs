/*
 * Edits a multi-line text answer by copying each edit into the TextAnswer and then validating it.
 * The stored value is loaded into the editor once during setup. A help button appears only when
 * the question has a local help path, and clicking it sends that path in a "ShowPdf" message.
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
	public partial class MultiLineTextBox : ContentView
	{
		private readonly IMessagingCenter _messagingCenter;
		private readonly TextAnswer _answer;

		public MultiLineTextBox(TextAnswer answer)
		{
			_answer = answer;
			BindingContext = _answer;
			_messagingCenter = ViewModelLocator.Resolve<IMessagingCenter>();

			InitializeComponent();
            Setup();
        }

		private void Setup()
        {
            Editor.TextChanged += (s, e) =>
            {
                // Empty text is stored as null, so a cleared editor and one never typed in leave
                // the answer with the same value.
                _answer.Value = string.IsNullOrEmpty(e.NewTextValue) ? null : e.NewTextValue;
                _answer.Validate();
            };

            Editor.Text = _answer.Value;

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
