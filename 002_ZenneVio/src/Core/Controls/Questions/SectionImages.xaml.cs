/*
 * Collects photos for an ImagesAnswer as a collection of byte arrays. Tapping the add area picks a
 * source, reads the chosen file into memory and appends its bytes. The delete command asks for
 * confirmation and removes one entry. Both paths share _isBusy, so only one add or delete runs at
 * a time; the add clears it in its finally, whatever the outcome, and the delete on each return.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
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
	public partial class SectionImages : ContentView
	{
		private bool _isBusy;
		private ImagesAnswer _answer;

		public static readonly BindableProperty ImageTappedCommandProperty =
		    BindableProperty.Create("ImageTappedCommand", typeof(ICommand), typeof(SectionImages));

		public ICommand ImageTappedCommand
		{
		    get { return (ICommand)GetValue(ImageTappedCommandProperty); }
		    set { SetValue(ImageTappedCommandProperty, value); }
		}
        public SectionImages(ImagesAnswer answer)
		{
            _isBusy = false;
            _answer = answer;
            BindingContext = _answer;

			InitializeComponent();
			Setup();
		}

		private void Setup()
		{
			AddImage.GestureRecognizers.Add(new TapGestureRecognizer()
            {
				Command = new Command(async () => await AddImageAsync(), () => !_isBusy)
			});
		}
		private async Task AddImageAsync()
        {
            if (_isBusy) return;
            _isBusy = true;

            try
            {
                await Plugin.Media.CrossMedia.Current.Initialize();

                // Both sources need a camera here: without one, the method reports through the main
                // page's snackbar and returns before any choice is offered.
                if (!Plugin.Media.CrossMedia.Current.IsCameraAvailable || !Plugin.Media.CrossMedia.Current.IsTakePhotoSupported)
                {
                    ((IDradatraMainPage)Application.Current.MainPage).DisplaySnackbar("Unable to add picutre, no camera available.");
                    return;
                }

                Plugin.Media.Abstractions.MediaFile file = null;
                string result = null;

                // With the setting off, the sheet is skipped and the camera is used directly;
                // cancelling or dismissing the sheet gives text that matches neither option, so file
                // stays null.
                if (Settings.AddExistingImage)
                {
                    result = await Application.Current.MainPage
                          .DisplayActionSheet("Add image", "Cancel", null, "Add new from camera",
                              "Add existing from gallery");
                }
                else
                {
                    result = "Add new from camera";
                }


                if (result == "Add new from camera")
                    file = await GetImageFromCamera();
                else if (result == "Add existing from gallery")
                    file = await GetImageFromGallery();

                // Null covers a cancelled choice, an unsupported source or a capture that the plugin
                // returned as null.
                if (file == null)
                {
                    return;
                }

                // The collection is created lazily because deleting the last image sets Value back to
                // null.
                if(_answer.Value == null)
                    _answer.Value = new System.Collections.ObjectModel.ObservableCollection<byte[]>();

                // The plugin's rotated image stream is copied into a byte array, so the stored answer
                // holds plain bytes and no open stream.
                var stream = file.GetStreamWithImageRotatedForExternalStorage();
                var streamBytes = new MemoryStream();
                stream.CopyTo(streamBytes);
                var imageBytes = streamBytes.ToArray();
                streamBytes.Dispose();
                stream.Dispose();

                _answer.Value.Add(imageBytes);
            }
            catch (Exception)
            {
                // The plugin throws where the photo can't be had, e.g. when the camera or storage
                // permission is denied; the question stays open for another try.
                ((IDradatraMainPage)Application.Current.MainPage).DisplaySnackbar("Unable to add picture, please try again.");
            }
            finally
            {
                _isBusy = false;
            }
        }
		/// <summary>
		/// Each read returns a new Command whose execute runs DeleteImageAsync with the given bytes
		/// and whose canExecute checks _isBusy when it is queried.
		/// </summary>
		public ICommand DeleteImageCommand
        {
		    get
            {
                return new Command<byte[]>(
		            execute: async (byte[] image) => await DeleteImageAsync(image),
		            canExecute: (byte[] imageSource) => !_isBusy
		        );
		    }
		}

		private async Task DeleteImageAsync(byte[] image)
        {
            if (_isBusy) return;
            _isBusy = true;

            // Display in case of user click on image by mistake.
	        var result = await Application.Current.MainPage.DisplayAlert("Delete Photo", "Are you sure?", "OK", "Cancel");
		    if (!result)
            {
                _isBusy = false;
                return;
            }

		    // Remove compares arrays by reference, so the parameter must be the same array
		    // instance that is stored in the collection, not an equal copy.
		    _answer.Value.Remove(image);
		    // An emptied collection becomes null again, which keeps Value either null or
		    // non-empty.
		    if (!_answer.Value.Any())
		        _answer.Value = null;

            _isBusy = false;
        }

        private async Task<Plugin.Media.Abstractions.MediaFile> GetImageFromCamera()
        {
            if (!Plugin.Media.CrossMedia.Current.IsCameraAvailable || !Plugin.Media.CrossMedia.Current.IsTakePhotoSupported)
            {
                ((IDradatraMainPage)Application.Current.MainPage).DisplaySnackbar("Unable to add picutre, camera not available.");
                return null;
            }

            // Photos are scaled so their longer side is at most 1200 pixels and are saved at
            // quality 95; the gallery path uses the same limits.
            return await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions() { PhotoSize = Plugin.Media.Abstractions.PhotoSize.MaxWidthHeight, MaxWidthHeight = 1200, CompressionQuality = 95 });
        }

        private async Task<Plugin.Media.Abstractions.MediaFile> GetImageFromGallery()
        {
            if (!Plugin.Media.CrossMedia.Current.IsPickPhotoSupported)
            {
                ((IDradatraMainPage)Application.Current.MainPage).DisplaySnackbar("Unable to add picutre, can not pick from gallery.");
                return null;
            }

            return await Plugin.Media.CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions() { PhotoSize = Plugin.Media.Abstractions.PhotoSize.MaxWidthHeight, MaxWidthHeight = 1200, CompressionQuality = 95 });
        }
	}
}
