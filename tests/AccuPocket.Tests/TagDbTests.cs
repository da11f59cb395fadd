/*
 * Checks TagDb's static table: the layout and row count of toCSV, and the lookups of tag numbers
 * by module and by entry.
 */
using System;
using System.Linq;
using AccuPocketCom;
using Xunit;

namespace AccuPocket.Tests
{
    public class TagDbTests
    {
        [Fact]
        public void CsvHasHeaderAndOneRowPerTagOrSubEntry()
        {
            string[] rows = TagDb.toCSV().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("Count;TagNb.;Name;Description;Unit;Permission;Group;BitFormat", rows[0]);
            // Null entries in the dictionary are skipped, as toCSV skips them.
            var tags = TagDb.entry.Values.Where(e => e != null).ToList();
            int containers = tags.Count(e => e.Container != null);
            int counted = tags.Sum(e => e.Container == null ? 1 : e.Container.Length);
            // One header row, one row for each container tag itself, and one row for each plain
            // tag or container sub-entry. For example, container 135 gives a row with an empty
            // Count and the type Container, then a counted row for each sub-entry such as Valid.
            Assert.Equal(1 + containers + counted, rows.Length);
            Assert.Equal("1;1;Systemtime;Ontime in [ms];ms;Read;Info;Time10ms;", rows[1]);
            Assert.Equal(";135;BMS_DateTime;BMS current date and time;;ReadWrite;AccuPack;Container;", rows.Single(r => r.StartsWith(";135;")));
            Assert.Matches("^[0-9]+;135;Valid;if not valid, time may be incorrect;;Read;AccuPack;Bool8Bit;$", rows.Single(r => r.Contains(";135;Valid;")));
        }

        [Fact]
        public void NumbersAreFoundByGroupAndByEntry()
        {
            int[] accuPack = TagDb.getTagNumbersByModul(TagDbEntry.ModulEnum.AccuPack);
            Assert.Contains(112, accuPack);
            Assert.DoesNotContain(2, accuPack);
            Assert.Equal(accuPack.OrderBy(n => n), accuPack);
            // Tag 12 appears twice in total across the Emode_system and Emode_process lists.
            Assert.Equal(2, TagDb.getTagNumbersByModul(TagDbEntry.ModulEnum.Emode_system).Count(n => n == 12) + TagDb.getTagNumbersByModul(TagDbEntry.ModulEnum.Emode_process).Count(n => n == 12));
            Assert.DoesNotContain(168, TagDb.getTagNumbersByModul(TagDbEntry.ModulEnum.Emode_process));
            Assert.Equal(9, TagDb.getTagNumber(TagDb.entry[9]));
            // A container's sub-entry has no tag number of its own, so the lookup gives -1.
            Assert.Equal(-1, TagDb.getTagNumber(TagDb.entry[112].Container[0]));
        }
    }
}
