/*
 * Keeps a fixed table of firmware log book event kinds, keyed by event number. Each event number
 * maps to a LogBookDbEntry with its name, unit, description and data format. A reverse lookup
 * finds the number of a given entry object by scanning the table.
 */
using System;
using System.Collections.Generic;

namespace AccuPocketCom
{
    class LogBookDb
    {
        /// <summary>
        /// Keys run without gaps from 0 to 19, and getLogBookNumber depends on that because it
        /// indexes from 0 to Count - 1. A gap in the keys would make its lookup throw
        /// KeyNotFoundException, and a key at or above Count would never be found. Entries 4 and 8
        /// use the Error format, and the rest use Int16 or None.
        /// </summary>
        public static readonly Dictionary<int, LogBookDbEntry> entry = new Dictionary<int, LogBookDbEntry>()
        {
			//Name, Unit, Description, DataType, FractCommaPosition, StringFormat
			{0, new LogBookDbEntry("Dummy", "", "empty entry", LogBookDbEntry.BitformatEnum.None, 0, "")},
			{1, new LogBookDbEntry("UART RXBuffer full", "", "UART RX-Buffer for PC (external) communication is full message data may be lost", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{2, new LogBookDbEntry("Debug", "", "for logging debug values (just for testing)", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{3, new LogBookDbEntry("UART_UI Timeout", "", "Communication to user interface timed out", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{4, new LogBookDbEntry("Error was set", "", "an error occurred", LogBookDbEntry.BitformatEnum.Error, 0, "")},
			{5, new LogBookDbEntry("EEPROM address error", "", "write or read to invalid eeprom address", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{6, new LogBookDbEntry("LogBook eeprom addr. error", "", "invalid eeprom address", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{7, new LogBookDbEntry("LogBook eeprom pageaddr. error", "", "logbook eeprom address does not match pageboundary", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{8, new LogBookDbEntry("Error was cleared", "", "an error dissolved", LogBookDbEntry.BitformatEnum.Error, 0, "")},
			{9, new LogBookDbEntry("Iin calculation overflow", "", "to high power or to less inputvoltage values", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{10, new LogBookDbEntry("Wrong AccuPack addr.", "", "AccuPack couldn't be reached by default address", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{11, new LogBookDbEntry("UART tx bufferoverflow", "", "uart tx bufferoverflow value = messagetype", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{12, new LogBookDbEntry("ui datamatrix read error", "", "ui datamatrix data couldn't be read by powersource", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{13, new LogBookDbEntry("ui serialnumber write error", "", "ui serialnumber couldn't be written by powersource", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{14, new LogBookDbEntry("ui serialnumber erase error", "", "ui serialnumber couldn't be erased by powersource", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{15, new LogBookDbEntry("serialnumber error", "", "machine serialnumber from UI is not valid", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{16, new LogBookDbEntry("BMS update timeout at state", "", "an BMS update timout occurred", LogBookDbEntry.BitformatEnum.Int16, 0, "")},

			{17, new LogBookDbEntry("BMS update started", "", "an BMS update was started", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
            {18, new LogBookDbEntry("BMS update finished", "", "an BMS update was finished", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
			{19, new LogBookDbEntry("TorchBus messagelength error", "", "TorchBus messagelength error occurred", LogBookDbEntry.BitformatEnum.Int16, 0, "")},
        };

        /// <summary>
        /// Tries to get the number of an logbookentry
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static int getLogBookNumber(LogBookDbEntry item)
        {
            // Matches by reference, because LogBookDbEntry has no equality operator of its own. A
            // new entry with the same texts as a table entry therefore gives -1.
            for (int i = 0; i < entry.Count; i++)
            {
                if ((entry[i] != null) && (entry[i] == item))
                {
                    return i;
                }
            }
            // Reached when nothing in the table is the same object, which includes a null item,
            // since every table entry is non-null.
            return -1;
        }
    }
}
