/*
 * Tests blocking requests made through syncCom, and the timeout path of AccuPTalk, against a
 * DeviceStandIn. RequestFromWorker runs syncCom.RequestTagSyncron on its own thread while the test
 * thread keeps calling DeviceStandIn.Pump, and returns the result once the worker has set done.
 */
using System.Threading;
using AccuPocketCom;
using Xunit;

namespace AccuPocket.Tests
{
    /// <summary>
    /// Blocking requests from a worker thread, and a device that does not answer.
    /// </summary>
    public class SyncAndTimeoutTests
    {
        static RXTag RequestFromWorker(AccuPTalk talk, int tagNb)
        {
            RXTag result = null;
            bool done = false;
            // The blocking call runs on the worker so the test thread is free to run Pump while it
            // waits.
            var worker = new Thread(() => { result = new syncCom(talk).RequestTagSyncron(tagNb); done = true; });
            worker.Start();
            Assert.True(DeviceStandIn.Pump(() => done, 10000));
            return result;
        }

        [Fact]
        public void SyncRequestFromWorkerThreadReturnsTheTag()
        {
            using (var device = new DeviceStandIn())
            {
                AccuPTalk talk = new AccuPTalk(device.Port);
                Assert.Equal(96, (byte)RequestFromWorker(talk, 122).Value);
                talk.Dispose();
            }
        }

        [Fact]
        public void SilentDeviceTimesOutAfterRetriesAndReleasesSyncCaller()
        {
            using (var device = new DeviceStandIn())
            {
                AccuPTalk talk = new AccuPTalk(device.Port);
                // With the port paused the device gives no answer, so the request below can only
                // end by timing out.
                talk.PauseComPort();
                int timeouts = 0;
                AccuPTalk.ConnectionStatus? status = null;
                talk.Timeout += sender => timeouts++;
                talk.SendTagWCallBack(2, null, (s, tag) => status = s);
                Assert.True(DeviceStandIn.Pump(() => status != null, 5000));
                Assert.Equal(AccuPTalk.ConnectionStatus.offline, status);
                // After its retries the request reports offline to its callback and raises Timeout
                // exactly once.
                Assert.Equal(1, timeouts);

                // A blocking request to the silent device comes back as null instead of hanging
                // the worker.
                Assert.Null(RequestFromWorker(talk, 2));
                talk.Dispose();
            }
        }
    }
}
