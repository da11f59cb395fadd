/*
 * Decodes one logbook block from the device into LogBookEntry objects. Both constructors store the
 * block number and status, then call readEntrys. readEntrys splits the payload into 8-byte records
 * and looks each record's index up in LogBookDb for a name, description and formatted value. It
 * builds the timestamp according to the version. A payload whose length is not a multiple of 8
 * yields no entries and replaces the given status with LOGBOOK_ERROR_DATA.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AccuPocketCom
{
    public class RXLogBook
    {
        public enum LogBookStatus
        {
            LOGBOOK_ERROR_NO            = 0,
            LOGBOOK_ERROR_BLOCKNUMBER   = 1,
            LOGBOOK_ERROR_UNKNOWNCOMMAND = 2,
            LOGBOOK_ERROR_BUSY          = 3,
            LOGBOOK_ERROR_DATA          = 4,
        }
        /// <summary>
        /// Rebuilt by readEntrys; Entrys returns a new array each time, so callers cannot change
        /// this list.
        /// </summary>
        List<LogBookEntry> entrylist = new List<LogBookEntry>();

        int blocknumber;
        LogBookStatus status;
        int version;

        /// <summary>
        /// Leaves version at 0, so each entry keeps the raw assembled timestamp number.
        /// </summary>
        public RXLogBook(int blocknumber, byte[] value, LogBookStatus status)
        {
            this.blocknumber = blocknumber;
            this.status = status;

            readEntrys(value, 0);
        }

        public RXLogBook(int version, int blocknumber, byte[] value, LogBookStatus status)
        {
            this.version = version;
            this.blocknumber = blocknumber;
            this.status = status;

            readEntrys(value, version);
        }

        public int BlockNumber
        {
            get { return blocknumber; }
        }
        public LogBookStatus Status
        {
            get { return status; }
        }
        public LogBookEntry[] Entrys
        {
            get { return entrylist.ToArray(); }
        }

        private void readEntrys(byte[] data, int version)
        {
            entrylist.Clear();

            //8 Bytes per Entry
            if ((data.Length % 8) != 0)
            {
                // The status passed to the constructor is overwritten and the list stays empty.
                status = LogBookStatus.LOGBOOK_ERROR_DATA;
                return;
            }

            // Record layout: bytes 0-3 timestamp, 4-5 entry index, 6-7 value, each multi-byte
            // field with its low byte first.
            for (int i = 0; i < data.Length; i += 8)
            {
                int idx = (data[i + 5] << 8) + data[i + 4];

                if (idx != 65535 && idx != 0) // 65535 = 0xffff (default value), 0 = Invalid entry
                {
                    string name;
                    string description;
                    string value;


                    // Indexes beyond the database still produce an entry, with a placeholder name
                    // and the raw 16-bit value.
                    if (LogBookDb.entry.Count > idx)
                    {
                        name = LogBookDb.entry[idx].Name;
                        description = LogBookDb.entry[idx].Description;
           
                        switch (LogBookDb.entry[idx].BitFormat)
                        {
                            case LogBookDbEntry.BitformatEnum.None:
                                value = "";
                                break;

                            case LogBookDbEntry.BitformatEnum.Fract:
                                // Divides the raw 16-bit value by 2^FractCommaPos; for example,
                                // raw 384 with FractCommaPos 8 gives 1.5.
                                float value_fl = (float)((data[i + 7] << 8) + data[i + 6]) / (float)(Math.Pow(2, LogBookDb.entry[idx].FractCommaPos));
                                value = value_fl.ToString(LogBookDb.entry[idx].ToStringformat);
                                break;

                            case LogBookDbEntry.BitformatEnum.Bool8Bit:
                                // Only byte 6 is read; any nonzero value gives True.
                                bool value_bool = Convert.ToBoolean(data[i + 6]);
                                value = value_bool.ToString();
                                break;

                            case LogBookDbEntry.BitformatEnum.Error:
                                value = ErrorDb.GetErrorText((data[i + 7] << 8) + data[i + 6]);
                                // Puts the error number into the name; for example, raw value 12
                                // turns "Error" into "Error (E12) ".
                                name = LogBookDb.entry[idx].Name.Replace("Error", "Error (E" + ((data[i + 7] << 8) + data[i + 6]).ToString() + ") ");
                                break;

                            default:
                                int value_uint = ((data[i + 7] << 8) + data[i + 6]);
                                value = value_uint.ToString();
                                break;
                        }
                    }
                    else
                    {
                        name = "unknown entry " + idx.ToString();
                        description = "entry number " + idx.ToString() + "not found in logbook database (may be there is a newer version of your softwaretool available)";
                        value = ((data[i + 7] << 8) + data[i + 6]).ToString();
                    }
                    
                    // A version other than 0 or 1 decodes the fields but adds no entry.
                    if (version == 0)
                    {
                        entrylist.Add(new LogBookEntry(assembleTimestamp(data[i],     data[i + 1], data[i + 2], data[i + 3]),
                                                        idx, value, name, description));
                    }
                    else if (version == 1)
                    {
                        ulong tmp = assembleTimestamp(data[i], data[i + 1], data[i + 2], data[i + 3]);
                        // Packed from high bit to low: a 6-bit year offset, then 4-bit month,
                        // 5-bit day, 5-bit hour, 6-bit minute and 6-bit second; year bits of 10
                        // give 2024.
                        int year    = (int)((tmp >> 26) & 0x3f) + 2014; // 6 bit, add to reference year
                        int month   = (int)((tmp >> 22) & 0x0f);        // 4 bit
                        int day     = (int)((tmp >> 17) & 0x1f);        // 5 bit
                        int hour    = (int)((tmp >> 12) & 0x1f);        // 5 bit
                        int minute  = (int)((tmp >> 6)  & 0x3f);        // 6 bit
                        int second  = (int)( tmp & 0x3f);               // 6 bit
                        DateTime logentryDateTime;
                        // The check refuses days that do not exist in the month, such as 31 in a
                        // 30-day month, on which the DateTime constructor would throw.
                        if (datetimeCheck(year, month, day, hour, minute, second))
                        {
                            logentryDateTime = new DateTime(year, month, day, hour, minute, second);
                        }
                        else
                        {
                            // The fallback date lies before 2014, the lowest year the 6-bit field
                            // can encode.
                            logentryDateTime = new DateTime(2013, 1, 1);
                        }

                        entrylist.Add(new LogBookEntry(version, logentryDateTime, idx, value, name, description));
                    }
                }
            }
        }

        /// <summary>
        /// Little-endian: b1 is least significant, so bytes 0x01, 0x02, 0x03, 0x04 give 0x04030201.
        /// </summary>
        private ulong assembleTimestamp(byte b1, byte b2, byte b3, byte b4)
        {
            ulong retval = (ulong)b4 << 24;
            retval += (ulong)b3 << 16;
            retval += (ulong)b2 << 8;
            retval += b1;
            return retval;
        }
        /// <summary>
        /// The month test must run first, because the || stops before DaysInMonth, which throws for
        /// a month outside 1-12. Masked fields are never negative, so only upper bounds are tested.
        /// </summary>
        bool datetimeCheck(int year, int month, int day, int hour, int minute, int second)
        {
            if (month < 1 || month > 12 ||
                day < 1 || day > DateTime.DaysInMonth(year, month) ||
                hour > 23 || minute > 59 || second > 59
                )
            {
                return false;
            }
            return true;
        }
    }
}
