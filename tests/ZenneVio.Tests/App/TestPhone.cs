using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace ZenneVio.Tests.App
{
    /// <summary>
    /// The app as its users start it: the Android stand-in's host (stubs/Android/Host), in its own
    /// process with the given phone storage, read and driven through its screen's text.
    /// </summary>
    public sealed class TestPhone : IDisposable
    {
        private readonly Process _process;
        private readonly StringBuilder _output = new StringBuilder();
        private int _mark;

        public TestPhone(string home)
        {
            var host = TestServer.Built(Path.Combine("stubs", "Android", "Host"), "Host.dll");
            _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{host}\" --home \"{home}\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            _process.OutputDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            _process.ErrorDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        /// <summary>Waits until what the phone printed since the last command holds the text.</summary>
        public void WaitFor(string text)
        {
            var until = DateTime.UtcNow.AddSeconds(60);
            while (!Output().Substring(_mark).Contains(text))
            {
                Assert.True(DateTime.UtcNow < until && !_process.HasExited, $"No \"{text}\" on the phone:{Environment.NewLine}{Output()}");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Sends "command N rest", N being the number of the settled screen's first line that holds
        /// the text, or the command alone when no line is named.
        /// </summary>
        public void Send(string command, string lineText = null, string rest = "")
        {
            string output;
            do
            {
                output = Output();
                Thread.Sleep(700);
            }
            while (output != Output() || !output.Contains("-----") || output.Substring(output.LastIndexOf("-----")).Contains("(working...)"));

            _mark = output.Length;
            if (lineText == null)
            {
                _process.StandardInput.WriteLine(command);
                return;
            }

            var line = output.Substring(output.LastIndexOf("-----")).Split(Environment.NewLine).Skip(1)
                .FirstOrDefault(l => l.Contains(lineText)) ?? throw new Xunit.Sdk.XunitException($"No \"{lineText}\" on the screen:{Environment.NewLine}{output}");
            _process.StandardInput.WriteLine($"{command} {line.Trim().Split(' ')[0]} {rest}");
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.StandardInput.WriteLine("quit");
                _process.StandardInput.Close();
            }
            if (!_process.WaitForExit(10000))
            {
                _process.Kill(true);
            }
        }

        private string Output()
        {
            lock (_output)
            {
                return _output.ToString();
            }
        }
    }
}
