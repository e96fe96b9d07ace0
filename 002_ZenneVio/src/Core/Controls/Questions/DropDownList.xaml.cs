/*
 * Shows a single-choice question bound to a SingleSelectionAnswer. When the question has a local
 * help path, it shows a help button that sends that path in a "ShowPdf" message through the
 * resolved messaging center. Nothing in this class writes the answer; the answer only reaches the
 * control as its binding context, and each change of the selection validates it.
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
	public partial class DropDownList : ContentView
	{
		private readonly IMessagingCenter _messagingCenter;

		public DropDownList(SingleSelectionAnswer answer)
		{
            BindingContext = answer;
            _messagingCenter = ViewModelLocator.Resolve<IMessagingCenter>();

            InitializeComponent();
            Picker.SelectedIndexChanged += (s, e) => answer.Validate();

            if (!string.IsNullOrEmpty(answer.Question.LocalInfoUri))
            {
                Help.IsVisible = true;
                Help.Clicked += Help_Clicked;
            }
		}

		private void Help_Clicked(object sender, EventArgs e)
		{
            // The answer is read back from BindingContext at click time, so the message carries
            // the help path of whatever context the view holds then.
            var answer = ((SingleSelectionAnswer)BindingContext);
			string path = answer.Question.LocalInfoUri;

			_messagingCenter.Send<ContentView, string>(this, "ShowPdf", path);
		}
	}
}
