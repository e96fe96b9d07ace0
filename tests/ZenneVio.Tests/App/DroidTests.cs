/*
 * Drives the Android app through TestPhone, which takes text commands such as tap, pick, clear,
 * date, map, pan, marker and photo, and waits until given text appears on the rendered screen.
 * Most tests sign in through TestDevice first. StartSurveyAsync also downloads the street survey,
 * sets the GPS position and opens the start page, and OpenStreet then moves on to the Street
 * section. The phone's home folder is read from HOME, and its Documents hold the database, the
 * branding images and the downloaded PDFs. The last test skips the phone and builds native views
 * straight from Xamarin.Forms renderers to check the colour behaviours.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using ZenneVio.Core.Behaviors;
using ZenneVio.Droid;

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The Android head's renderers, controls and helpers as the stand-in platform creates them on
    /// the app's pages, touched through the phone's screen, signed in as ann.
    /// </summary>
    [Collection(nameof(TestServer))]
    public class DroidTests
    {
        /// <summary>
        /// Expected screen text spans rows joined with this, because the phone writes each
        /// on-screen row as its own line.
        /// </summary>
        private static readonly string NL = Environment.NewLine;
        /// <summary>
        /// Root for phones given a brand-new home folder, so that they start with no database and
        /// no sign-in.
        /// </summary>
        private static readonly string Home = Path.Combine(Path.GetTempPath(), "zennevio-tests");

        /// <summary>A phone on the start page of a new street survey, the device at 54.3285,-2.7465.</summary>
        private static async Task<TestPhone> StartSurveyAsync()
        {
            // The service returned by SignInAsync is passed to DownloadAsync, so the street survey
            // is stored before the phone opens and the start page can offer it.
            await TestDevice.DownloadAsync(await TestDevice.SignInAsync(), TestDevice.StreetSurvey);
            // The phone opens on the HOME folder, the same folder whose Documents the other tests
            // inspect after TestDevice.SignInAsync.
            var phone = new TestPhone(Environment.GetEnvironmentVariable("HOME"));
            // The GPS position is set before Start, so the start page takes its location from this
            // point.
            phone.Send("gps 54.3285 -2.7465");
            phone.Send("tap", "<Start>");
            // Waiting for the unanswered weather row makes sure the start page is showing before
            // any later command is sent to it.
            phone.WaitFor("Weather: -");
            return phone;
        }

        /// <summary>
        /// Answers the start page by ticking its box and picking the first weather option, so that
        /// Next is accepted. It then edits the first section and ends on the Street page.
        /// </summary>
        private static void OpenStreet(TestPhone phone)
        {
            phone.Send("tap", "[ ]");
            phone.Send("pick", "Weather:", "0");
            phone.Send("tap", "<Next>");
            phone.Send("tap", "<Edit>");
            phone.WaitFor("== < Street ==");
        }

        [Fact]
        public async Task TheClearIconEmptiesADropDownAndADateAnswerAndTheLinesShowTheirColour()
        {
            // Text the phone writes after a field whose line colour is set; the graffiti text
            // answer and the date field are both expected to carry it.
            const string line = "  (colour #FF2196F3)";
            using (var phone = await StartSurveyAsync())
            {
                phone.Send("pick", "Weather:", "1");
                phone.WaitFor("Weather: Wet  (0=Dry, 1=Wet, 2=Windy)  [clear]");
                // The clear icon is shown only while a value is set, and clearing the weather
                // answer brings the row back to "-".
                phone.Send("clear", "Weather:");
                phone.WaitFor($"Weather: -  (0=Dry, 1=Wet, 2=Windy){NL}");

                // The numbered check and tap commands act on the screen's numbered rows. Here they
                // lead into the graffiti text answer.
                phone.Send("check 8");
                phone.Send("pick", "Weather:", "0");
                phone.Send("tap", "<Next>");
                phone.Send("tap 7");
                phone.WaitFor($"Describe the graffiti{NL}  5  : []{line}");
                // Goes back and edits again to reach the section that holds the date field.
                phone.Send("back");
                phone.Send("tap", "<Edit>");
                phone.WaitFor($"date: -{line}");
                // Today's date, in the yyyy-MM-dd form that the phone prints.
                var today = DateTime.Today.ToString("yyyy-MM-dd");
                phone.Send("date", "date:", today);
                phone.WaitFor($"date: {today}  [clear]{line}");
                phone.Send("clear", "date:");
                // The date is a required answer, so clearing it also brings the "Answer is
                // required." message on the next row.
                phone.WaitFor($"date: -{line}{NL} 13  Answer is required.");
                phone.Send("date", "date:", today);
                phone.WaitFor($"date: {today}  [clear]");
            }
        }

        /// <summary>
        /// A signed-in phone shows the downloaded toolbar branding as a bitmap. Once that file is
        /// gone, a new phone falls back to the app logo.
        /// </summary>
        [Fact]
        public async Task TheToolbarShowsTheBrandingElseTheAppLogo()
        {
            await TestDevice.SignInAsync();
            var home = Environment.GetEnvironmentVariable("HOME");
            using (var phone = new TestPhone(home))
            {
                phone.WaitFor("== Questionnaires ==  (toolbar icon: bitmap 64x16)");
            }

            // Only the branding image is deleted and the sign-in is kept, so the missing image is
            // the one difference between the two phones.
            File.Delete(Path.Combine(home, "Documents", "branding_Toolbar.png"));
            using (var phone = new TestPhone(home))
            {
                phone.WaitFor("== Questionnaires ==  (toolbar icon: ic_nav_logo)");
            }
        }

        [Fact]
        public async Task ALocationMapShowsItsPinAndATapLetsTheMapMoveTheLocationAndItsAddress()
        {
            using (var phone = await StartSurveyAsync())
            {
                // The start page's map puts the current-position pin at the GPS point, printed
                // with five decimals.
                phone.WaitFor("marker 1: map_pin_current at 54.32850,-2.74650");
                OpenStreet(phone);
                phone.WaitFor($"Confirm the address{NL}  8  : []");
                // Tapping the map opens the Change location page, and panning it moves the
                // location shown there to the map's new point.
                phone.Send("map", "[map]", "54.3275 -2.748");
                phone.WaitFor("== < Change location ==");
                phone.Send("pan", "[map]", "54.3275 -2.748");
                phone.WaitFor("54.32750, -2.74800");
                // Confirming returns to the section, where both the pin and the address answer now
                // follow the moved location.
                phone.Send("tap", "<Update location>");
                phone.WaitFor("marker 1: map_pin_current at 54.32750,-2.74800");
                phone.WaitFor($"Confirm the address{NL}  9  : [12 Highgate, Kendal, LA9 4DA]");
            }
        }

        [Fact]
        public async Task TheRandomiserSetMapBadgesItsClustersAndListsTheTappedAndTheVisibleEntries()
        {
            await TestDevice.SignInAsync();
            using (var phone = new TestPhone(Environment.GetEnvironmentVariable("HOME")))
            {
                // This position differs from StartSurveyAsync's, and no questionnaire is
                // downloaded, so the start page shows the randomiser sets near it.
                phone.Send("gps 54.3262 -2.7471");
                phone.Send("tap", "<Start>");
                // Marker 2 is drawn as a badge instead of a pin.
                phone.WaitFor("marker 2: badge 1 at 54.32490,-2.74550");
                phone.WaitFor($"On the map{NL}  4  Market Place, Kendal");
                // Tapping the badge lists its entries with Navigate and Download buttons above the
                // "On the map" list.
                phone.Send("marker", "[map]", "2");
                phone.WaitFor($"  3  Finkle Street, Kendal{NL}  4  <Navigate>{NL}  5  <Download>{NL}  6  On the map{NL}  7  Market Place");
                // Panning changes the visible region, so a different entry is listed under "On the
                // map".
                phone.Send("pan", "[map]", "54.3288 -2.7442");
                phone.WaitFor($"On the map{NL}  7  Branthwaite Brow, Kendal");
            }
        }

        [Fact]
        public async Task TheHelpPdfLoadsThroughTheViewerPageAndAPhotoOpensFullScreen()
        {
            using (var phone = await StartSurveyAsync())
            {
                OpenStreet(phone);
                phone.Send("tap", "<Help>");
                // The help PDF is stored under Documents/pdfs, in a folder named by the first GUID
                // (the id that ServiceTests expects as the signed-in user's id), then a folder
                // named by the questionnaire id.
                var pdf = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Documents", "pdfs", "10000000-0000-0000-0000-000000000001",
                    TestDevice.StreetSurvey.ToString(), "50000000-0000-0000-0000-000000000021.pdf");
                // The viewer page loads pdf.js's viewer.html from the app assets, with the escaped
                // local path as its file parameter.
                phone.WaitFor($"[web] file:///android_asset/pdfjs/web/viewer.html?file={Uri.EscapeDataString(pdf)} (PDF viewer)");
                // The file is on disk, so the help was downloaded together with the questionnaire.
                Assert.True(File.Exists(pdf));
                phone.Send("tap", "[Close]");
                phone.WaitFor("== < Street ==");

                var photo = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "photo.jpg");
                // A five-byte file, so that the added photo's label reads "Photo (5 bytes)".
                File.WriteAllBytes(photo, new byte[] { 1, 2, 3, 4, 5 });
                // Tells the phone's camera which file to return when a photo is taken.
                phone.Send($"photo {photo}");
                phone.Send("tap", "Add photo");
                phone.Send("tap", "<Add new from camera>");
                // Tapping the added photo opens it on the full-screen Image page.
                phone.Send("tap", "Photo (5 bytes)");
                phone.WaitFor("== < Image ==");
            }
        }

        [Fact]
        public void TheDatabaseLiesInThePhonesDocuments()
        {
            // A new GUID folder means no database exists yet, so any database found must have been
            // created at start-up.
            var home = Path.Combine(Home, Guid.NewGuid().ToString("N"));
            using (var phone = new TestPhone(home))
            {
                phone.WaitFor("== Sign in ==");
                Assert.True(File.Exists(Path.Combine(home, "Documents", "zennevio.db3")));
            }
        }

        [Fact]
        public void LineAndOnColoursReachTheNativeViews()
        {
            // Gives the test thread a SynchronizationContext before Forms is initialised with a
            // bare MainActivity.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            var activity = new MainActivity();
            Forms.Init(activity, null);
            // Renders the element and takes the first child of the renderer's view group as the
            // native control. It returns that control's background or, when track is set, the
            // Switch's track drawable.
            Android.Graphics.Drawables.Drawable Native(VisualElement element, bool track = false)
            {
                var view = ((ViewGroup)Platform.CreateRenderer(element, activity).View).GetChildAt(0);
                return track ? ((Android.Widget.Switch)view).TrackDrawable : view.Background;
            }

            var date = new DatePicker();
            // This drawable is captured before the behaviour is attached. The first assertion
            // reads this same drawable, so the colour must reach a native view that already
            // exists.
            var dateLine = Native(date);
            DatePickerLineColorBehavior.SetApplyLineColor(date, true);
            DatePickerLineColorBehavior.SetLineColor(date, Color.Red);
            var editor = new Editor();
            // For the editor the colour is set before line colouring is switched on, the reverse
            // of the date picker's order, and both are expected to end up coloured.
            EditorLineColorBehavior.SetLineColor(editor, Color.Blue);
            EditorLineColorBehavior.SetApplyLineColor(editor, true);
            var toggle = new Switch();
            SwitchOnColorBehavior.SetOnColor(toggle, Color.Green);
            SwitchOnColorBehavior.SetApplyOnColor(toggle, true);

            Assert.Equal(Color.Red.ToAndroid().ToArgb, dateLine.FilterColor?.ToArgb);
            Assert.Equal(Color.Blue.ToAndroid().ToArgb, Native(editor).FilterColor?.ToArgb);
            // The on colour is applied only while the switch is toggled on. When it is off, the
            // track has no colour filter.
            Assert.Null(Native(toggle, true).FilterColor);
            toggle.IsToggled = true;
            Assert.Equal(Color.Green.ToAndroid().ToArgb, Native(toggle, true).FilterColor?.ToArgb);
        }
    }
}
