using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;
using ZenneVio.Helpers;

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The app's server stand-in (stubs/Server) on a free port of this machine, started afresh from
    /// its seed for each test that uses it; the test points the app's server-address setting at it.
    /// </summary>
    public static class TestServer
    {
        private static Process _process;

        public static string Address { get; private set; }

        /// <summary>The lines the server has logged since it started.</summary>
        public static ConcurrentQueue<string> Log { get; private set; }

        public static void Use()
        {
            _process?.Kill(true);
            Address = Start();
            Settings.ServerEndpoint = Address;
            GlobalSetting.Instance.BaseEndpoint = Address;
        }

        /// <summary>
        /// Stops the last server when the tests that use it are done.
        /// </summary>
        public sealed class Stopper : IDisposable
        {
            public void Dispose() => _process?.Kill(true);
        }

        /// <summary>
        /// Where the solution's build put a stand-in program, built as the tests were.
        /// </summary>
        public static string Built(string project, string assembly)
        {
            var bin = new DirectoryInfo(AppContext.BaseDirectory);
            var root = bin;
            while (!File.Exists(Path.Combine(root.FullName, "ZenneVio.sln")))
            {
                root = root.Parent;
            }

            return Path.Combine(root.FullName, project, "bin", bin.Parent.Name, bin.Name, assembly);
        }

        private static string Start()
        {
            var server = Built(Path.Combine("stubs", "Server"), "Server.dll");
            _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" --urls http://127.0.0.1:0") { RedirectStandardOutput = true });

            const string listening = "Now listening on: ";
            string line;
            while ((line = _process.StandardOutput.ReadLine()) != null && !line.Contains(listening))
            {
            }

            var log = Log = new ConcurrentQueue<string>();
            var output = _process.StandardOutput;
            Task.Run(() =>
            {
                string logged;
                while ((logged = output.ReadLine()) != null)
                {
                    log.Enqueue(logged);
                }
            });
            return line.Substring(line.IndexOf(listening) + listening.Length).Trim();
        }
    }

    [CollectionDefinition(nameof(TestServer))]
    public class TestServerCollection : ICollectionFixture<TestServer.Stopper>
    {
    }
}
