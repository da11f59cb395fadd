using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AccuPocketCom;
using Xunit;

namespace AccuPocket.Tests
{
    /// <summary>
    /// Battery-management firmware update through AccuPTalk against the bootloader of the stand-in.
    /// </summary>
    public class BmsUpdateTests : IDisposable
    {
        /// <summary>
        /// One BMSUpdStatusEvent call, kept so assertions can look at the whole sequence.
        /// </summary>
        class Status
        {
            public double Percent;
            public string Text;
            public bool Error, Finished;
        }

        readonly DeviceStandIn device = new DeviceStandIn(2);
        readonly AccuPTalk talk;
        readonly List<Status> statuses = new List<Status>();

        public BmsUpdateTests()
        {
            talk = new AccuPTalk(device.Port);
            talk.BMSUpdStatusEvent += (percent, text, error, finished) => statuses.Add(new Status { Percent = percent, Text = text, Error = error, Finished = finished });
        }

        public void Dispose()
        {
            talk.Dispose();
            device.Dispose();
        }

        bool Ended()
        {
            // An update counts as ended on a finished report or on an error past 0 percent; an
            // error at 0 percent alone does not end the wait.
            return statuses.Any(s => s.Finished || (s.Error && s.Percent > 0));
        }

        [Fact]
        public void UpdateFromHexImageFinishesAt100Percent()
        {
            bool ready = false;
            talk.BMSUpdReadyToProgrammEvent += r => ready = r;
            talk.SetNewBMSFirmwareFile("firmware.hex");
            // ready is checked without pumping, so the ready event must be raised during
            // SetNewBMSFirmwareFile itself.
            Assert.True(ready);
            talk.StartBMSUpdate(true);
            Assert.True(DeviceStandIn.Pump(Ended, 20000));
            Assert.Equal(100.0, statuses.Last().Percent);
            Assert.True(statuses.Last().Finished);
            Assert.DoesNotContain(statuses, s => s.Error);
            Assert.True(talk.LastBMSUpdateTimeSpan.Ticks > 0);
        }

        [Fact]
        public void UpdateRefusesToStartWithoutImage()
        {
            talk.SetNewBMSFirmwareFile("no such file.hex");
            // The three failing calls each report one error status, in order: a missing file, a
            // null stream, and a start with no image.
            talk.SetNewBMSFirmwareStream(null);
            talk.StartBMSUpdate(true);
            Assert.Equal(new[] { "invalid file!", "invalid stream!", "no firmware file loaded!" }, statuses.Select(s => s.Text));
            Assert.True(statuses.All(s => s.Error));
            // No update is running, so tag traffic is still accepted.
            Assert.True(talk.SendTag(2, null));
        }

        [Fact]
        public void ErrorStatusFromDeviceStopsTheUpdate()
        {
            var updater = new BMSUpdater();
            var sent = new List<BMSUpdater.Commands>();
            string last = null;
            updater.SendBMSUpdaterMsgEvent += (command, data) => sent.Add(command);
            updater.myStatusEventHandler += (percent, text, error, finished) => last = text;
            updater.setBMSFirmwareStream(new StreamReader("firmware.hex"));
            updater.StartUpdate();
            // The NOPERMISSION reply to INIT_BL is passed in directly, as if it had come from the
            // device.
            updater.OnBMSUpdaterMsgReceived(new RXBMSUpdaterMsg(BMSUpdater.Commands.INIT_BL, BMSUpdater.Status.NOPERMISSION, new byte[0]));
            Assert.Equal("Error: NOPERMISSION while executing command: INIT_BL", last);
            Assert.False(updater.UpdateRunning);
            // Only INIT_BL went out, because the error reply stops the update before any further
            // command is sent.
            Assert.Equal(BMSUpdater.Commands.INIT_BL, Assert.Single(sent));
        }

        [Fact]
        public void SilentDeviceEndsUpdateWithTimeout()
        {
            talk.SetNewBMSFirmwareFile("firmware.hex");
            // With the port paused, no bootloader reply can arrive, so the update can only end
            // with its timeout.
            talk.PauseComPort();
            talk.StartBMSUpdate(true);
            Assert.True(DeviceStandIn.Pump(Ended, 10000));
            Assert.Equal("Timeout", statuses.Last().Text);
            Assert.True(statuses.Last().Error);
        }

        [Fact]
        public void StopAbortsARunningUpdate()
        {
            talk.SetNewBMSFirmwareFile("firmware.hex");
            talk.PauseComPort();
            talk.StartBMSUpdate(true);
            // While the update runs, tag traffic is refused: SendTag gives false, and
            // RequestTagAsync returns null.
            Assert.False(talk.SendTag(2, null));
            // The request runs on a pool thread bounded by a 5 s Wait, so a request that blocks
            // instead of being refused fails the test rather than hanging it.
            var refused = Task.Run(() => talk.RequestTagAsync(2));
            Assert.True(refused.Wait(5000));
            Assert.Null(refused.Result);
            // StartBMSUpdate(false) stops the running update and reports "abort by user", after
            // which SendTag works again.
            talk.StartBMSUpdate(false);
            Assert.Equal("abort by user", statuses.Last().Text);
            Assert.True(talk.SendTag(2, null));
        }
    }
}
