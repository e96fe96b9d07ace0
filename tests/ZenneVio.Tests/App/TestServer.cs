using System;
using System.Diagnostics;
using System.IO;
using ZenneVio.Helpers;

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The app's server stand-in (stubs/Server), started once for the test run on a free port of
    /// this machine; each test points the app's server-address setting at it.
    /// </summary>
    public static class TestServer
    {
        private static readonly Lazy<string> Url = new Lazy<string>(Start);

        public static string Address => Url.Value;

        public static void Use()
        {
            Settings.ServerEndpoint = Url.Value;
            GlobalSetting.Instance.BaseEndpoint = Url.Value;
        }

        private static string Start()
        {
            var bin = new DirectoryInfo(AppContext.BaseDirectory);
            var root = bin;
            while (!File.Exists(Path.Combine(root.FullName, "ZenneVio.sln")))
            {
                root = root.Parent;
            }

            var server = Path.Combine(root.FullName, "stubs", "Server", "bin", bin.Parent.Name, bin.Name, "Server.dll");
            var process = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" --urls http://127.0.0.1:0") { RedirectStandardOutput = true });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => process.Kill(true);

            const string listening = "Now listening on: ";
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains(listening))
            {
            }

            process.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
            return line.Substring(line.IndexOf(listening) + listening.Length).Trim();
        }
    }
}
