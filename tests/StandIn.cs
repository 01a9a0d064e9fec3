using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Starts the stand-in reader behind a pseudo-terminal (socat) in a folder of its own; Port is
    /// the path the SDK opens.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        public string Port { get { return Path.Combine(Dir, "COM1"); } }
        readonly Process _socat;

        /// <summary>
        /// exec replaces the stand-in with another program on the far end.
        /// </summary>
        public StandIn(string readerArgs, string scans = null, string exec = null)
        {
            Directory.CreateDirectory(Dir);
            if (scans != null)
            {
                File.WriteAllText(Path.Combine(Dir, "scans.txt"), scans);
                readerArgs += " --scans " + Path.Combine(Dir, "scans.txt");
            }
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reader.exe");
            _socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,link={0},raw,echo=0 \"EXEC:{1}\"", Port, exec ?? "mono " + exe + " " + readerArgs)) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(Port); i++)
            {
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            if (!_socat.HasExited)
            {
                _socat.Kill();
            }
            _socat.WaitForExit();
        }
    }
}
