using System;
using System.IO;
using System.Linq;
using AccuPocketCom;
using Xunit;

namespace AccuPocket.Tests
{
    /// <summary>
    /// Tags read and written through AccuPTalk against the device stand-in.
    /// </summary>
    public class DeviceTagTests : IDisposable
    {
        readonly DeviceStandIn device = new DeviceStandIn();
        readonly AccuPTalk talk;

        public DeviceTagTests()
        {
            talk = new AccuPTalk(device.Port);
        }

        public void Dispose()
        {
            talk.Dispose();
            device.Dispose();
        }

        [Fact]
        public void TagsOfDifferentFormatsReadBackDecoded()
        {
            // The reply to an earlier plain request, queued first, ends no wait for another tag.
            talk.RequestTag(8);
            RXTag iout = talk.RequestTagAsync(2);
            Assert.Equal(120.5, (double)iout.Value);
            Assert.Equal("120.5", iout.ToValueString());
            Assert.Equal("no error", iout.GetStatusText());
            Assert.Equal("v1.4.2 official", talk.RequestTagAsync(10).ToValueString());
            // The same check in the other order: a queued request for tag 2 does not answer the
            // wait for tag 8.
            talk.RequestTag(2);
            Assert.Equal(35.5, (double)talk.RequestTagAsync(8).Value);
            // Tag 153 decodes to three 64-bit integers, boxed in an object array.
            Assert.Equal(new object[] { 28123456L, 28123456L, 28123457L }, (object[])talk.RequestTagAsync(153).Value);
            Assert.Equal(new DateTime(2024, 5, 14), talk.RequestTagAsync(115).Value);
            Assert.Equal(new[] { "AccuPocket", "AccuPocket TIG", "ASG 150" }, (string[])talk.RequestTagAsync(181).Value);
            // Tag 185 decodes to a TBusDeviceType holding a hardware version and a 32-bit
            // signature.
            var torch = (TBusDeviceType)talk.RequestTagAsync(185).Value;
            Assert.Equal(new Version(1, 2, 10), torch.Hardware);
            Assert.Equal(0x12345678u, torch.Signature);
            Assert.Equal(TimeSpan.FromHours(1), talk.RequestTagAsync(141).Value);
        }

        [Fact]
        public void UnknownTagIsReportedWithItsStatus()
        {
            RXTag tag = talk.RequestTagAsync(3);
            // An unknown tag still comes back as an RXTag, not null, carrying its status and no
            // value.
            Assert.Equal(RXTag.TagStatus.TAG_ERROR_UNKNOWNTAG, tag.Status);
            Assert.Null(tag.Value);
        }

        [Fact]
        public void FractSettingIsWrittenAndReadBackScaled()
        {
            // The text "42.5" is parsed and sent. The reply to the write already holds the decoded
            // value, and the fresh read shows it was stored.
            Assert.Equal(42.5, (double)talk.SendTagAsync(9, "42.5").Value);
            Assert.Equal(42.5, (double)talk.RequestTagAsync(9).Value);
        }

        [Fact]
        public void EncodingsReadBackFromTheDevice()
        {
            // A write takes an enum either by its text, as with "Off" and "4t", or as an enum
            // value, and each reply decodes back to the enum.
            Assert.Equal(TagDbEntry.AutoOnOff.Off, talk.SendTagAsync(152, "Off").Value);
            Assert.Equal(TagDbEntry.Off2t4t._4t, talk.SendTagAsync(192, "4t").Value);
            Assert.Equal(TagDbEntry.AutoOnOff.On, talk.SendTagAsync(140, TagDbEntry.AutoOnOff.On).Value);
            talk.SetBMSDateTime(new DateTime(2027, 1, 3, 4, 5, 6));
            // SetBMSDateTime gives nothing to wait on, so 300 ms of pumping comes before tag 135
            // is read.
            DeviceStandIn.Pump(() => false, 300);
            // 6, 5, 4 and 3 are the seconds, minutes, hours and day of 04:05:06 on 3 January 2027,
            // and 1 and 27 are its month and two-digit year.
            Assert.Equal(new object[] { (byte)6, (byte)5, (byte)4, (byte)3, (byte)0, (byte)1, (byte)27, true }, (object[])talk.RequestTagAsync(135).Value);
            // 42.6640625 A is 0x2AAA in 8Q8, so the low byte is the frame marker and travels escaped.
            Assert.Equal(42.6640625, (double)talk.SendTagAsync(9, 42.6640625).Value);
            // The read-back shows that the escaped byte was stored as a single 0xAA, giving the
            // same 42.6640625.
            Assert.Equal(42.6640625, (double)talk.RequestTagAsync(9).Value);
        }

        [Fact]
        public void MenueListFindsNamesAndKeys()
        {
            // Tag 43 decodes to an RMenueList of three names.
            var menu = (RMenueList)talk.RequestTagAsync(43).Value;
            Assert.Equal(3, menu.Count);
            Assert.Equal("TIG", menu.get_name_by_index(1));
            Assert.Equal(2, menu.get_index_by_name("CEL"));
            // A name not in the list gives -1, and an index past the end gives an empty string
            // rather than an exception.
            Assert.Equal(-1, menu.get_index_by_name("MIG"));
            Assert.Equal("", menu.get_name_by_index(9));
        }

        [Fact]
        public void ResetBringsBackTheValueFromBeforeAWrite()
        {
            talk.SendTagAsync(9, 12.0);
            // After the reset, tag 9 reads back as 80.0 in place of the 12.0 written above; the
            // 300 ms pump lets the reset take effect first.
            Assert.True(talk.ResetDevice());
            DeviceStandIn.Pump(() => false, 300);
            Assert.Equal(80.0, (double)talk.RequestTagAsync(9).Value);
        }

        [Fact]
        public void PausedPortSendsNothingUntilResumed()
        {
            // GetCurrentCOMPort gives back the port path passed to the constructor.
            Assert.Equal(device.Port, talk.GetCurrentCOMPort());
            talk.PauseComPort();
            // While paused, a request gets no reply and RequestTagAsync returns null.
            Assert.Null(talk.RequestTagAsync(2));
            talk.ResumeComPort();
            Assert.Equal(120.5, (double)talk.RequestTagAsync(2).Value);
        }
    }

    /// <summary>
    /// Replies that the decoder cannot make a value of, against a stand-in that lacks TorchButtons
    /// and holds a production date that does not exist.
    /// </summary>
    public class DeviceErrorReplyTests
    {
        [Fact]
        public void ErrorReplyOfABitContainerAndAReservedTagLeaveLaterRepliesThrough()
        {
            // GetTempFileName creates the file, WriteAllLines overwrites it with the edited copy,
            // and it is deleted at the end.
            string registers = Path.GetTempFileName();
            File.WriteAllLines(registers, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registers.txt"))
                .Where(line => !line.StartsWith("191 ")).Concat(new[] { "115 00 18 00 04 00 1F  # production date 31 April 2024" }));
            using (var device = new DeviceStandIn(registers: registers))
            {
                var talk = new AccuPTalk(device.Port);
                RXTag torch = talk.RequestTagAsync(191);
                Assert.Equal(RXTag.TagStatus.TAG_ERROR_UNKNOWNTAG, torch.Status);
                Assert.Null(torch.Value);
                Assert.Equal(120.5, (double)talk.RequestTagAsync(2).Value);
                // Tag 170 yields no RXTag at all, yet the next request for tag 2 still gets its
                // answer.
                Assert.Null(talk.RequestTagAsync(170));
                Assert.Equal(120.5, (double)talk.RequestTagAsync(2).Value);
                // The production date that does not exist decodes to a DateTime of 0 ticks instead
                // of throwing.
                Assert.Equal(new DateTime(0), talk.RequestTagAsync(115).Value);
                Assert.Equal(120.5, (double)talk.RequestTagAsync(2).Value);
                talk.Dispose();
            }
            File.Delete(registers);
        }
    }
}
