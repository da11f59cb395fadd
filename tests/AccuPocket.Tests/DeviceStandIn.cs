using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AccuPocket.Tests
{
    /// <summary>
    /// Starts a socat pty pair and the device stand-in of stubs/ on one end; Port is the other end.
    /// The test process must run with the pty shim preloaded (see README).
    /// </summary>
    public sealed class DeviceStandIn : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "accupocket-" + Guid.NewGuid().ToString("N"));
        readonly Process socat, device;
        public string Port { get { return Path.Combine(dir, "host"); } }

        /// <param name="registers">register file of the stand-in; null takes the one of stubs/</param>
        /// <param name="logbook">log book file of the stand-in; null takes the one of stubs/</param>
        public DeviceStandIn(int pages = 2, string registers = null, string logbook = null)
        {
            Directory.CreateDirectory(dir);
            string here = AppDomain.CurrentDomain.BaseDirectory;
            socat = Start(string.Format("socat pty,raw,echo=0,link={0}/device pty,raw,echo=0,link={0}/host", dir));
            Assert(() => File.Exists(Port) && File.Exists(Path.Combine(dir, "device")), 5000);
            device = Start(string.Format("mono {0} {1}/device {2} {3} --pages {4}", Path.Combine(here, "AccuPocketDevice.exe"), dir,
                registers ?? Path.Combine(here, "registers.txt"), logbook ?? Path.Combine(here, "logbook.txt"), pages));
            Thread.Sleep(600);
        }

        /// <summary>
        /// Starts a command whose stderr goes to a file beside the ptys, so no reader of it holds a
        /// thread of the pool.
        /// </summary>
        Process Start(string command)
        {
            return Process.Start(new ProcessStartInfo("sh", string.Format("-c \"exec {0} 2>>{1}/stderr.log\"", command, dir)) { UseShellExecute = false });
        }

        /// <summary>
        /// Pumps Windows Forms and WPF dispatcher messages until done gives true or the time is up.
        /// </summary>
        public static bool Pump(Func<bool> done, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                var frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);
                Thread.Sleep(5);
            }
            return done();
        }

        /// <summary>
        /// Writes one frame to the host as the device sends it, beside the stand-in; no byte of the
        /// body may be the marker 0xAA.
        /// </summary>
        public void SendAsDevice(byte type, params byte[] body)
        {
            var frame = new List<byte> { type, 0xAA, (byte)(body.Length + 5), 0 };
            frame.AddRange(body);
            byte checksum = frame.Aggregate((a, b) => (byte)(a ^ b));
            frame.Add(checksum == 0xAA ? (byte)0xAB : checksum);
            using (var line = new FileStream(Path.Combine(dir, "device"), FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                line.Write(frame.ToArray(), 0, frame.Count);
        }

        static void Assert(Func<bool> done, int milliseconds)
        {
            if (!Pump(done, milliseconds))
                throw new TimeoutException("device stand-in did not start");
        }

        public void Dispose()
        {
            foreach (Process p in new[] { device, socat })
            {
                if (p != null && !p.HasExited)
                    p.Kill();
            }
            Directory.Delete(dir, true);
        }
    }
}
