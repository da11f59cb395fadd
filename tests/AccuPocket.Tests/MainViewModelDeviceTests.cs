/*
 * Drives MainViewModel against a DeviceStandIn the way the service tool's pages do. Each test gets
 * a fresh device and a view model that the constructor connects to the device's port, and Dispose
 * takes both down again. Results are read back in two ways: through the static
 * MainViewModel.AccuPocket export, and through a ViewModelLocator's AccuPocket and Log view
 * models. DeviceStandIn.Pump waits for a condition to hold within its limit. The Log tests wire
 * LogBookReceived and GetBlock by hand, as the Log page does, and unhook the handler afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AccuPocketCom;
using ServiceToolAccuPocket;
using ServiceToolAccuPocket.ViewModel;
using Xunit;

namespace AccuPocket.Tests
{
    /// <summary>
    /// The service tool's MainViewModel connected to the device stand-in, as its pages use it.
    /// </summary>
    public class MainViewModelDeviceTests : IDisposable
    {
        /// <summary>
        /// Created before main, so its Port already exists when the constructor connects to it.
        /// </summary>
        readonly DeviceStandIn device = new DeviceStandIn();
        readonly ViewModelLocator locator = new ViewModelLocator();
        readonly MainViewModel main;

        public MainViewModelDeviceTests()
        {
            main = new MainViewModel();
            // Set before the connect command runs, so the connection starts with this refresh
            // interval.
            main.RefreshTime = 0.2;
            main.ComPortConnectCommand.Execute(device.Port);
        }

        public void Dispose()
        {
            // Some tests disconnect on their own, so the disconnect command only runs when a
            // connection is still open.
            if (main.IsConnected)
                main.ComPortDisconnectCommand.Execute(null);
            // The device is disposed last, after the view model has disconnected and cleaned up,
            // so its port is still there during shutdown.
            main.Cleanup();
            device.Dispose();
        }

        string Exported(TagEnum tag)
        {
            // Looks up the exported entry by the tag number written as a decimal string, searching
            // a ToArray snapshot of the collection; gives null until that tag has been exported,
            // which lets Pump conditions wait for it.
            var info = MainViewModel.AccuPocket.Informations.ToArray().FirstOrDefault(i => i.Tag == ((int)tag).ToString());
            return info == null ? null : info.TagValue;
        }

        [Fact]
        public void ConnectRefreshesEveryTagUntilDisconnected()
        {
            Assert.True(main.IsConnected);
            // Ucells is left out of the exported check; its arrival is tested through
            // locator.AccuPocket.Ucells instead.
            var polled = Enum.GetValues(typeof(TagEnum)).Cast<TagEnum>().Where(t => t != TagEnum.Ucells);
            Assert.True(DeviceStandIn.Pump(() => polled.All(t => Exported(t) != null) && locator.AccuPocket.Ucells != null, 10000));
            // 3300 is the lowest cell voltage DeviceStandIn reports, the same value ViewModelTests
            // expects for UcellMin.
            Assert.Equal(3300, locator.AccuPocket.UcellMin);
            Assert.Equal("3", Exported(TagEnum.ColdErrorCounter));
            main.ComPortDisconnectCommand.Execute(null);
            Assert.False(main.IsConnected);
            Assert.True(main.IsDisconnected);
        }

        [Fact]
        public void SystemTestCommandsSetTheirTags()
        {
            // The state commands take an AutoOnOff value cast to int and the others take a bool;
            // the exports show enum names ("Off", "On"), bools as "True" and the factory default
            // as "1".
            main.FanStateChangedCommand.Execute((int)TagDbEntry.AutoOnOff.Off);
            main.ValueStateChangedCommand.Execute((int)TagDbEntry.AutoOnOff.On);
            main.SetDummyErrorCommand.Execute(true);
            main.UITestCheckedCommand.Execute(true);
            main.SetFactoryDefaultCommand.Execute(true);
            Assert.True(DeviceStandIn.Pump(() => Exported(TagEnum.FanState) == "Off" && Exported(TagEnum.ValveState) == "On"
                && Exported(TagEnum.SetDummyError) == "True" && Exported(TagEnum.UITest) == "True" && Exported(TagEnum.SetFactoryDefault) == "1", 10000));
        }

        [Fact]
        public void LogPageReadsTheLogBookBlockByBlock()
        {
            // The user enters the Log page once the first refresh has come in.
            Assert.True(DeviceStandIn.Pump(() => Exported(TagEnum.MachineSerialNumber) != null, 10000));
            var blocks = new List<int>();
            // Hooked before the Log view model's handler so every block number is recorded,
            // repeats included.
            main.LogBookReceived += block => blocks.Add(block.BlockNumber);
            // What the Log page does when it is entered.
            main.LogBookReceived += locator.Log.LogBookReceived;
            // With GetBlock pointing at main.GetLogBookBlock, each block the Log view model
            // accepts leads to a request for the next one from the device.
            locator.Log.GetBlock = main.GetLogBookBlock;
            main.logdataRequested = true;
            locator.Log.Refresh();
            // Block 92 is the last one the device gives, so waiting for it covers the whole read.
            Assert.True(DeviceStandIn.Pump(() => blocks.Contains(92), 20000));
            // Unhooked before the asserts, so no later block can change the entries being checked.
            main.LogBookReceived -= locator.Log.LogBookReceived;
            main.logdataRequested = false;

            // Distinct is needed because a block can arrive more than once; the assert then checks
            // that every block from 0 to 92 arrived.
            Assert.Equal(Enumerable.Range(0, 93), blocks.Distinct());
            Assert.Equal(new[] { "BMS update started", "BMS update finished", "Error (E17)  was set", "Error (E17)  was cleared", "UART_UI Timeout" },
                locator.Log.LogBookEntries.Select(e => e.Name));
        }

        [Fact]
        public void LogPageShowsTheErrorOfABlockTheDeviceCannotGive()
        {
            // Block 0 holds half a record, which the library reports as a data error.
            string logbook = Path.GetTempFileName();
            // A logbook file with a version line, then block 0 with only four bytes.
            File.WriteAllLines(logbook, new[] { "version 1", "0 80 87 C4 30" });
            using (var other = new DeviceStandIn(logbook: logbook))
            {
                // Moves main from the fixture's device to the one built on the short logbook.
                main.ComPortDisconnectCommand.Execute(null);
                main.ComPortConnectCommand.Execute(other.Port);
                main.LogBookReceived += locator.Log.LogBookReceived;
                locator.Log.GetBlock = main.GetLogBookBlock;
                locator.Log.Refresh();
                Assert.True(DeviceStandIn.Pump(() => locator.Log.LogBookStatus != null, 10000));
                main.LogBookReceived -= locator.Log.LogBookReceived;
                main.ComPortDisconnectCommand.Execute(null);
            }
            // Deleted only after the using block has disposed the device that read it.
            File.Delete(logbook);
            // The status holds the name of the library's error value, and no entry was added from
            // the broken block.
            Assert.Equal("LOGBOOK_ERROR_DATA", locator.Log.LogBookStatus);
            Assert.Empty(locator.Log.LogBookEntries);
        }
    }
}
