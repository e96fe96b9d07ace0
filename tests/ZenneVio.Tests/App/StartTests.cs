/*
 * Starts the app on a fresh home folder and signs in through the login page, with a failed attempt
 * first. It then reopens the app on the same folder to check that the sign-in is kept.
 */
using System;
using System.IO;
using Xunit;

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The app's start through the Android head (MainActivity, App) on the Android stand-in.
    /// </summary>
    [Collection(nameof(TestServer))]
    public class StartTests
    {
        [Fact]
        public void TheAppStartsOnTheLoginPageSignsInAndReopensOnTheMainTabs()
        {
            TestServer.Use();
            // A new GUID folder means no stored session, so the app must open on the sign-in page.
            var home = Path.Combine(Path.GetTempPath(), "zennevio-tests", Guid.NewGuid().ToString("N"));

            using (var phone = new TestPhone(home))
            {
                phone.WaitFor("== Sign in ==");
                phone.Send("tap", "<Sign in>");
                // Signing in with empty fields shows the username error.
                phone.WaitFor("A username is required.");

                // Ten taps on the title reveal the Server field, which the sign-in then needs.
                for (var i = 0; i < 10; i++)
                {
                    phone.Send("tap", "ZenneVio");
                }
                phone.WaitFor("Server: [");
                phone.Send("type", "Server:", TestServer.Address);
                phone.Send("type", "Email:", "ann@example.org");
                phone.Send("type", "Password:", "wrong");
                phone.Send("tap", "<Sign in>");
                phone.WaitFor("[snackbar] There was a problem logging in, please try again.");

                phone.Send("type", "Password:", "kendal-ann");
                phone.Send("tap", "<Sign in>");
                phone.WaitFor("tabs: [1 Questionnaires]  2 Surveys  3 Tracked items");
            }

            // A second phone on the same home opens straight on the tabs, with no sign-in.
            using (var phone = new TestPhone(home))
            {
                phone.WaitFor("tabs: [1 Questionnaires]");
            }
        }
    }
}
