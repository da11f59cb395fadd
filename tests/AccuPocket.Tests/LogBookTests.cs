using System;
using System.Collections.Generic;
using System.Linq;
using AccuPocketCom;
using Xunit;

namespace AccuPocket.Tests
{
    public class LogBookTests
    {
        [Fact]
        public void LogBookIsReadWithItsEntriesAndEndsAt100Percent()
        {
            using (var device = new DeviceStandIn())
            {
                AccuPTalk talk = new AccuPTalk(device.Port);
                var progress = new List<double>();
                LogBookEntry[] entries = null;
                int reads = 0;
                talk.LogBookReceivedStatus += (s, running, percent) => progress.Add(percent);
                talk.LogBookReceived += (s, data) => { entries = data; reads++; };
                Assert.True(talk.RequestLogBook());
                // Pump ends once LogBookReceived has delivered the entries, or after 20 s.
                Assert.True(DeviceStandIn.Pump(() => entries != null, 20000));
                // A late second reply for the last block, version 1, status 0, ends no second read.
                device.SendAsDevice(5, 1, 92, 0);
                DeviceStandIn.Pump(() => reads > 1, 1000);
                talk.Dispose();

                Assert.Equal(1, reads);

                Assert.Equal(100.0, progress.Last());
                Assert.Equal(new[] { "BMS update started", "BMS update finished", "Error (E17)  was set", "Error (E17)  was cleared", "UART_UI Timeout" }, entries.Select(e => e.Name));
                Assert.Equal(new DateTime(2026, 6, 20, 14, 5, 9), entries[2].LogDateTime);
                Assert.Equal("battery is empty", entries[2].Value);
            }
        }

        static byte[] Record(uint stamp, int number, int value)
        {
            // A record is 4 bytes of stamp, 2 of entry number and 2 of value, in BitConverter's
            // byte order, which is little-endian on the usual platforms.
            return BitConverter.GetBytes(stamp).Concat(BitConverter.GetBytes((ushort)number)).Concat(BitConverter.GetBytes((ushort)value)).ToArray();
        }

        [Fact]
        public void RecordsDecodeByVersion()
        {
            // The fields, from the top bits down, are year 12, month 2, day 28, hour 23, minute 59
            // and second 58; the expected date shows that year 12 is read as 2026.
            uint packed = (12u << 26) | (2u << 22) | (28u << 17) | (23u << 12) | (59u << 6) | 58u;
            LogBookEntry v1 = new RXLogBook(1, 0, Record(packed, 3, 7), RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO).Entrys.Single();
            Assert.Equal(new DateTime(2026, 2, 28, 23, 59, 58), v1.LogDateTime);
            Assert.Equal("7", v1.Value);
            // One more in the day field gives 29 February 2026, which does not exist, so the entry
            // falls back to 1 January 2013.
            uint noSuchDay = packed + (1u << 17);
            Assert.Equal(new DateTime(2013, 1, 1), new RXLogBook(1, 0, Record(noSuchDay, 3, 7), RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO).Entrys.Single().LogDateTime);

            // Through the three-argument constructor, a stamp of 25 reads as 2500 ms of on-time,
            // 100 ms per count.
            LogBookEntry v0 = new RXLogBook(4, Record(25, 5, 1), RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO).Entrys.Single();
            Assert.Equal(2500ul, v0.OnTime_ms);

            // Entry number 8 with value 16 names error E16 as cleared, and its value becomes that
            // error's text.
            LogBookEntry error = new RXLogBook(1, 0, Record(packed, 8, 16), RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO).Entrys.Single();
            Assert.Equal("Error (E16)  was cleared", error.Name);
            Assert.Equal("no response from BMS", error.Value);

            Assert.Equal("unknown entry 99", new RXLogBook(1, 0, Record(packed, 99, 1), RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO).Entrys.Single().Name);
            // Entry numbers 0 and 0xFFFF give no entries, so a block made only of them decodes to
            // an empty list.
            Assert.Empty(new RXLogBook(1, 0, Record(packed, 0, 1).Concat(Record(packed, 0xFFFF, 1)).ToArray(), RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO).Entrys);
        }

        [Fact]
        public void BlockNotMadeOfWholeRecordsIsADataError()
        {
            // 12 bytes are one and a half 8-byte records, so the block gets LOGBOOK_ERROR_DATA and
            // no entries.
            var block = new RXLogBook(1, 3, new byte[12], RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO);
            Assert.Equal(RXLogBook.LogBookStatus.LOGBOOK_ERROR_DATA, block.Status);
            Assert.Empty(block.Entrys);
        }
    }
}
