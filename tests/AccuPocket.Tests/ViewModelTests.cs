/*
 * Tests the service tool's view models against tags decoded by the library. DeviceTags, an xUnit
 * class fixture, reads every TagEnum tag once from a DeviceStandIn and shares the resulting
 * dictionary with all ViewModelTests. Make builds single tags with chosen values through RXTag's
 * non-public constructor. The tests feed these tags to AccuPocketViewModel, ErrorViewModel,
 * LogViewModel and MainViewModel, then check the derived values, the XML export and the language
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using AccuPocketCom;
using ServiceToolAccuPocket;
using ServiceToolAccuPocket.ViewModel;
using Xunit;

namespace AccuPocket.Tests
{
    /// <summary>
    /// Every tag of TagEnum, read once from the device stand-in and decoded by the library.
    /// </summary>
    public sealed class DeviceTags
    {
        /// <summary>
        /// Filled once in the constructor, keyed by enum value; every test in ViewModelTests reads
        /// this same instance.
        /// </summary>
        public readonly Dictionary<TagEnum, RXTag> Tags = new Dictionary<TagEnum, RXTag>();

        public DeviceTags()
        {
            using (var device = new DeviceStandIn())
            {
                var talk = new AccuPTalk(device.Port);
                foreach (TagEnum tag in Enum.GetValues(typeof(TagEnum)))
                    Tags[tag] = talk.RequestTagAsync((int)tag);
                talk.Dispose();
            }
        }

        /// <summary>
        /// A tag as the library would decode it from a device that sent this value.
        /// </summary>
        public static RXTag Make(TagEnum number, object value)
        {
            // NonPublic binding reaches RXTag's hidden constructor; the arguments are the number,
            // the value, the enum name as the tag name, two empty strings and a no-error status.
            return (RXTag)Activator.CreateInstance(typeof(RXTag), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { (int)number, value, number.ToString(), "", "", RXTag.TagStatus.TAG_ERROR_NO }, null);
        }
    }

    public class ViewModelTests : IClassFixture<DeviceTags>
    {
        readonly Dictionary<TagEnum, RXTag> tags;

        public ViewModelTests(DeviceTags device)
        {
            // The fixture's dictionary itself, not a copy, so tests must not change it.
            tags = device.Tags;
        }

        [Fact]
        public void StartJoinsTheViewModelsThroughTheLocator()
        {
            var locator = new ViewModelLocator();
            Assert.Equal("Service Tool AccuPocket v1.0.0", locator.Main.Title);
            locator.Main.NewTagReceived(tags[TagEnum.UIVersion]);
            locator.Main.NewTagReceived(tags[TagEnum.ActiveErrors]);
            Assert.Same(tags[TagEnum.UIVersion], locator.AccuPocket.UIVersion);
            // Active errors are shown as "number - text", using ErrorDb's text.
            Assert.Equal("17 - battery is empty", locator.Error.ActiveErrors[0]);
        }

        [Fact]
        public void NewTagFillsDeviceAndBatteryValues()
        {
            var vm = new AccuPocketViewModel();
            var changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            foreach (RXTag tag in tags.Values)
                vm.NewTag(tag);
            // The cell figures follow from the 16 cell voltages: max 3661 minus min 3300 gives a
            // delta of 361, and the average 3629.0625 is a sum of 58065 divided by 16.
            Assert.Equal(120.5, (double)vm.Iout.Value);
            Assert.Equal(3661, vm.UcellMax);
            Assert.Equal(3300, vm.UcellMin);
            Assert.Equal(361, vm.UcellDelta);
            Assert.Equal(3629.0625, vm.UcellAvg);
            Assert.Equal(3650, vm.UcellValues[1]);
            Assert.Equal(16, vm.UcellValues.Count);
            Assert.Equal("GMT 14.12.2026 10:15:30 (valid)", vm.RTCTimeString);
            Assert.Equal(new[] { "4075 010 203040 506", "42,0510,0001", "AccuPocket 150/400", "1.4.2" }, vm.DatamatrixPowersource);
            Assert.Equal("1234567890123", vm.SerialNbBMZ);
            Assert.Equal("official", vm.FirmwareVersionText);
            Assert.Contains("FirmwareVersionText", changed);
            vm.NewTag(DeviceTags.Make(TagEnum.FirmwareVersion, new Version(1, 5, 0, 0)));
            Assert.Equal("internal", vm.FirmwareVersionText);

            // A FanState tag reporting Off leaves the property at Auto.
            vm.NewTag(DeviceTags.Make(TagEnum.FanState, TagDbEntry.AutoOnOff.Off));
            Assert.Equal(TagDbEntry.AutoOnOff.Auto, vm.FanState.Value);
            // A null RTC value gives "RTC not set!", and a null DatamatrixUI gives the single
            // entry "0".
            vm.NewTag(DeviceTags.Make(TagEnum.RTCTime, null));
            Assert.Equal("RTC not set!", vm.RTCTimeString);
            vm.NewTag(DeviceTags.Make(TagEnum.DatamatrixUI, null));
            Assert.Equal(new[] { "0" }, vm.DatamatrixUI);
        }

        [Fact]
        public void ActiveErrorsGetTextsUpToTheirCount()
        {
            var vm = new ErrorViewModel();
            vm.NewTag(tags[TagEnum.ActiveErrors]);
            vm.NewTag(tags[TagEnum.AccuErrorcounters]);
            // The four slots are filled up to the count of active errors, here two, and the rest
            // stay null.
            Assert.Equal(new[] { "17 - battery is empty", "25 - dummy error, this is not a real error it's just for testing an can be set and cleared manually", null, null }, vm.ActiveErrors);
            Assert.Equal(2, ((object[])vm.AccuErrorcounters.Value)[4]);
        }

        [Fact]
        public void LogViewModelAddsBlocksInOrderAndAsksForTheNext()
        {
            var vm = new LogViewModel();
            var asked = new List<int>();
            // GetBlock only records which block numbers the view model asks for.
            vm.GetBlock = asked.Add;
            vm.Refresh();
            byte[] record = { 1, 0, 0, 0, 3, 0, 2, 0 };
            vm.LogBookReceived(new RXLogBook(0, 0, record, RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO));
            vm.LogBookReceived(new RXLogBook(0, 0, record, RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO));
            vm.LogBookReceived(new RXLogBook(0, 1, new byte[0], RXLogBook.LogBookStatus.LOGBOOK_ERROR_BUSY));
            vm.LogBookReceived(new RXLogBook(0, 92, record, RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO));
            // Trace: Refresh asks for 0; block 0 asks for 1; the repeated block 0 is not added and
            // asks for nothing; busy on block 1 asks for 1 again; block 92 is the last and asks
            // for nothing. This leaves one entry from each of blocks 0 and 92.
            Assert.Equal(new[] { 0, 1, 1 }, asked.ToArray());
            Assert.Equal(2, vm.LogBookEntries.Count);
            Assert.Null(vm.LogBookStatus);
            vm.LogBookReceived(new RXLogBook(0, 93, new byte[0], RXLogBook.LogBookStatus.LOGBOOK_ERROR_BLOCKNUMBER));
            // A block-number error sets the status to the error's name.
            Assert.Equal("LOGBOOK_ERROR_BLOCKNUMBER", vm.LogBookStatus);
        }

        [Fact]
        public void ExportWritesTagsWithContainersTorchDeviceAndDatamatrix()
        {
            var main = new MainViewModel();
            // The export object is static, so it is replaced before the test and set back to null
            // after it.
            MainViewModel.AccuPocket = new ServiceToolAccuPocket.Export.AccuPocket();
            foreach (RXTag tag in tags.Values)
                main.LogTag(tag);
            // A null DatamatrixUI is exported as "0", as the assert on its Name attribute shows.
            main.LogTag(DeviceTags.Make(TagEnum.DatamatrixUI, null));
            string file = Path.GetTempFileName();
            MainViewModel.AccuPocket.Export(file);
            XElement xml = XElement.Load(file);
            File.Delete(file);
            MainViewModel.AccuPocket = null;

            Func<int, XElement> info = n => xml.Elements("Information").Single(e => (string)e.Attribute("Tag") == n.ToString());
            Assert.Equal("120.5", (string)info(2).Attribute("TagValue"));
            // A container tag is exported as ContainerInformation elements in the form "Name:
            // value".
            Assert.Equal(new[] { "MachineSerialNumberFromAccu: 28123456", "MachineSerialNumberFromUI: 28123456", "MachineSerialNumberFromPowerSource: 28123457" },
                info(153).Element("Values").Elements("ContainerInformation").Select(e => e.Value));
            Assert.Contains("Hardware: 1.2.10", info(185).Element("Values").Elements().Select(e => e.Value));
            // The four datamatrix parts are joined with '|', and the spaces the view model shows
            // in the first part are gone.
            Assert.Equal("4075010203040506|42,0510,0001|AccuPocket 150/400|1.4.2", (string)info(149).Attribute("TagValue"));
            Assert.Equal("0", (string)xml.Elements("Information").Single(e => (string)e.Attribute("Name") == "DatamatrixUI").Attribute("TagValue"));
            // Tag 119 produces no Information element.
            Assert.Empty(xml.Elements("Information").Where(e => (string)e.Attribute("Tag") == "119"));
        }

        [Fact]
        public void LanguagesOfferEnglish()
        {
            var vm = new LanguageViewModel();
            // The key is the language's display name and the value its code; English is also the
            // one selected.
            Assert.Equal("en", vm.Languages.Single(l => l.Key == "English").Value);
            Assert.Equal("en", vm.SelectedLanguage);
        }
    }
}
