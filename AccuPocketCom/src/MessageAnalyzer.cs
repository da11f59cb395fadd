/*
 * Turns one received frame into a typed object: byte 0 picks the kind, and tag, BMS updater and
 * log book frames are each split into a header, a payload and a trailing CRC byte before a result
 * object is built. Tag payloads are decoded by getValueFromData according to the TagDb entry for
 * the tag number, and container entries recurse into it for each field. For tag and log book
 * frames, byte 2 holds the frame length up to and including the CRC, so any bytes after it are
 * ignored. Frames that are too short, of an unhandled kind, or whose header lengths do not fit
 * give null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace AccuPocketCom
{
    static class MessageAnalyzer
    {
        /// <summary>
        /// Needs at least four bytes. Kind 3 gives null, the same as an unknown kind, so callers
        /// cannot tell the two apart by the result.
        /// </summary>
        public static object AnalyzeMessage(byte[] data)
        {
            if ((data == null) || (data.Length <= 3)) return null;
            switch (data[0])
            {
                case 2://tag
                    return getTagFromMessage(data);
                case 3://event
                    return null;
                case 4://BMS update
                    return getBMSUpdaterMessage(data);
                case 5://logbook
                    return getLogBookDataFromMessage(data);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates an Tag object from the Messagedata
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static RXTag getTagFromMessage(byte[] data)
        {
            // Byte 2 must not exceed the buffer length and must be at least 7, which is six header
            // bytes plus the CRC. Together these checks keep the reads of bytes 4 and 5 inside the
            // array.
            if (data[2] > data.Length)
                return null;

            if (data[2] <= 6)
                return null;

            int tagNumber = data[4];
            RXTag.TagStatus tagStatus = RXTag.TagStatus.TAG_ERROR_UNKNOWN;
            try
            {
                // An enum cast does not check its range, so an undefined status byte is kept as
                // its number; RXTag.GetStatusText reports such values through its default branch.
                tagStatus = (RXTag.TagStatus)data[5];
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            int dataoffset = 6;
            // Example: with byte 2 at 9, datalength is 2, so the payload is bytes 6 and 7, and
            // byte 8 is the CRC.
            int datalength = data[2] - dataoffset - 1; // -1 for CRC
            int endindex = (dataoffset + datalength);
            
            // Tag numbers missing from TagDb, or standing there with a null entry, give null, so
            // the worker never sees an answer for them and the request times out.
            if ((TagDb.entry.ContainsKey(tagNumber)==true) && (TagDb.entry[tagNumber] != null))
            {
                
                
                // When byte 2 is exactly 7, the payload is empty. No format accepts an empty
                // array, so the RXTag is still created, but its Value is null.
                List<byte> databytes = new List<byte>();
                for (int i = dataoffset; i < endindex; i++)
                {
                    databytes.Add(data[i]);
                }
                object tagValue = getValueFromData(databytes.ToArray(), TagDb.entry[tagNumber]);
                // Name, unit and description come from the TagDb entry, not from the frame.
                return new RXTag(tagNumber, tagValue, TagDb.entry[tagNumber].Name, TagDb.entry[tagNumber].Unit, TagDb.entry[tagNumber].Description, tagStatus);
            }
            return null;
        }

        /// <summary>
        /// Builds an RXLogBook from a log book frame. The header is removed, bytes after the length
        /// in byte 2 are dropped, and the final CRC byte is removed, which leaves the raw entry
        /// bytes.
        /// </summary>
        private static RXLogBook getLogBookDataFromMessage(byte[] data)
        {
            List<byte> lbdata = new List<byte>(data);
            int logBookNumber;
            RXLogBook.LogBookStatus status = RXLogBook.LogBookStatus.LOGBOOK_ERROR_DATA;
            // Same length rules as for tags. They guarantee at least seven bytes, so the header
            // reads and the RemoveRange calls below stay in range.
            if (data[2] > data.Length)
                return null;

            if (data[2] <= 6)
                return null;

            // AnalyzeMessage only calls this for kind 5, so this branch runs on that path. The
            // header here is seven bytes: byte 4 is the start index, byte 5 the log book number
            // and byte 6 the status.
            if(data[0]==5)
            {
                int logBookSIndex  = data[4];
                logBookNumber = data[5];
                try
                {
                    status = (RXLogBook.LogBookStatus)data[6];
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                // Example: with byte 2 at 10 and a 12-byte buffer, the last 2 bytes are cut off,
                // the 7 header bytes are removed, and then the CRC is removed, which leaves 2
                // entry bytes.
                if (data.Length > data[2])
                {
                    lbdata.RemoveRange(data[2], lbdata.Count - data[2]);
                }
                //removes command header
                lbdata.RemoveRange(0, 7);
                // The guard matters when byte 2 is exactly 7, because only the CRC remains and the
                // result is an empty array.
                if (lbdata.Count > 0)
                {
                    lbdata.RemoveAt(lbdata.Count - 1);//remove CRC
                }
                return new RXLogBook(logBookSIndex, logBookNumber, lbdata.ToArray(), status);
                
            }
            // For other kinds the header is six bytes, with the log book number in byte 4 and the
            // status in byte 5, and no start index is passed on.
            logBookNumber = data[4];
            try
            {
                status = (RXLogBook.LogBookStatus)data[5];
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (data.Length > data[2])
            {
                lbdata.RemoveRange(data[2], lbdata.Count - data[2]);
            }
            //removes command header
            lbdata.RemoveRange(0, 6);
            if (lbdata.Count > 0)
            {
                lbdata.RemoveAt(lbdata.Count - 1);//remove CRC
            }
            return new RXLogBook(logBookNumber, lbdata.ToArray(), status);

        }

        /// <summary>
        /// Creates an BMS updater package from an message data.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static RXBMSUpdaterMsg getBMSUpdaterMessage(byte[] data)
        {
            // Uses the buffer length rather than byte 2. Byte 4 is the command, byte 5 the status,
            // bytes 6 up to the next-to-last byte are the payload, and the last byte is the CRC.
            // Example: a 9-byte frame carries the payload in bytes 6 and 7.
            if (data.Length < 7)
                return null;

            // Both casts keep undefined values as numbers.
            BMSUpdater.Commands cmd = (BMSUpdater.Commands)data[4];
            BMSUpdater.Status status = (BMSUpdater.Status)data[5];
            if (data.Length > 5)
            {
                List<byte> datalist = new List<byte>();// cmd + CRC
                for (int i = 6; i < (data.Length - 1); i++)
                {
                    datalist.Add(data[i]);
                }
                return new RXBMSUpdaterMsg(cmd, status, datalist.ToArray());
            }
            return new RXBMSUpdaterMsg(cmd, status, null);
        }

        /// <summary>
        /// If possible an value will be extracted from a byte array by the information from an TagEntry.
        /// If not possible the functions returns null.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        private static object getValueFromData(byte[] data, TagDbEntry entry)
        {
            // Each fixed-size format needs the array length to equal TagDbEntry.getDataByteSize
            // for that format. Any other length, like any unhandled format, breaks out of the
            // switch and gives null.
            if ((data == null) || (entry == null))
                return null;
            //Values
            switch (entry.BitFormat)
            {
                case TagDbEntry.BitformatEnum.Fract://byte array to double value with just 16 bit data without sign bit
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Little-endian unsigned 16-bit value divided by 2 to the power
                        // FractCommaPos. Example: bytes 0x00, 0x01 give 256, and with
                        // FractCommaPos 8 that becomes 1.0.
                        int fr = data[0] + (data[1] << 8);
                        double retval = fr / Math.Pow(2, entry.FractCommaPos);
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.Fract32://byte array to double value with 32 bit data without sign bit
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Same scaling on an unsigned 32-bit value, so results are never negative.
                        uint fr = BitConverter.ToUInt32(data, 0);
                        double retval = fr / Math.Pow(2, entry.FractCommaPos);
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.FractSigned://byte array to double value with 16 bit data with sign bit
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Signed variant. Example: bytes 0x00, 0xFF give -256, and with
                        // FractCommaPos 8 that becomes -1.0.
                        short fr = BitConverter.ToInt16(data, 0);
                        double retval = fr / Math.Pow(2, entry.FractCommaPos);
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.FractTime10ms://byte array to double value with 16 bit data and calculates seconds from 10 ms steps (0..65535s)
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        int fr = data[0] + (data[1] << 8);
                        double retval = fr / Math.Pow(2, entry.FractCommaPos);
                        // The extra division turns 10 ms steps into seconds. Example: a raw 1500
                        // with FractCommaPos 0 gives 15.0.
                        retval = retval / 100;
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.UInt16://byte array to 16 bit uint
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // The value is boxed as int, not ushort, so callers must unbox it as int.
                        int retval = BitConverter.ToUInt16(data, 0);
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.Int16://byte array to 16 bit int
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // The value is also boxed as int after sign extension, so 0xFFFF gives -1.
                        int retval = BitConverter.ToInt16(data, 0);
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.AutoOnOff://converts 8 bits to AutoOnOff Type
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Casts one byte to the enum without a range check, and the same holds for
                        // Off2t4t below.
                        TagDbEntry.AutoOnOff retval = (TagDbEntry.AutoOnOff)data[0];
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.Off2t4t://converts 8 bits to Off2t4t Type
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        TagDbEntry.Off2t4t retval = (TagDbEntry.Off2t4t)data[0];
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.UByte:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        byte retval = data[0];
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.UByteArray:
                    // Accepts any non-empty length and returns a copy of the bytes.
                    if (data.Length > 0)
                    {
                        List<byte> ret = new List<byte>();
                        for (int i = 0; i < data.Length; i++)
                        {
                            ret.Add(data[i]);
                        }
                        return ret.ToArray();
                    }
                    break;
                case TagDbEntry.BitformatEnum.ULong32:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Read unsigned and widened to long, so values above int.MaxValue stay
                        // positive.
                        long retval = BitConverter.ToUInt32(data, 0);
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.FirmwareVersion:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Four little-endian 16-bit words become major, minor, build and revision.
                        // Example: bytes 1,0,2,0,3,0,4,0 give 1.2.3.4.
                        Version retval = new Version(data[0] + (data[1] << 8), data[2] + (data[3] << 8), data[4] + (data[5] << 8), data[6] + (data[7] << 8));
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.DateTime:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Bytes 0 to 3 hold the day and bytes 4 to 7 the time, both unsigned
                        // little-endian, and JulianDate converts the pair.
                        uint day = BitConverter.ToUInt32(data, 0);
                        uint time = BitConverter.ToUInt32(data, 4);

                        DateTime retvalue = JulianDate.JulianDateToDateTime(day, time);
                        return retvalue;
                    }
                    break;
                case TagDbEntry.BitformatEnum.UInt64:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        ulong retval = BitConverter.ToUInt64(data, 0);
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.Bool8Bit:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Any non-zero byte counts as true.
                        if (data[0] > 0)
                        {
                            return true;
                        }
                        return false;
                    }
                    break;
                case TagDbEntry.BitformatEnum.Time10ms:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        Int32 val = BitConverter.ToInt32(data, 0);
                        // One TimeSpan tick is 100 ns, so each unit of 100000 ticks is 10 ms.
                        // Example: 250 gives 2.5 seconds, and negative values give negative spans.
                        TimeSpan retval = new TimeSpan((long)val * 100000);
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.MenueList:
                    if (data.Length > 1)
                    {
                        // Byte 0 is the first key, followed by characters up to a NUL. After each
                        // NUL the next byte is the next key. Example: 1,'A','B',0,2,'C',0 gives
                        // {1:"AB", 2:"C"}.
                        string s = "";
                        int key = 0;
                        Dictionary<int, string> menuelst = new Dictionary<int, string>();
                        key = data[0];
                        for (int ix = 1; ix < data.Length; ix++)
                        {
                            if (data[ix] != '\0')
                                s += (char)data[ix];
                            else
                            {
                                // A later duplicate key overwrites the earlier text. Text after
                                // the last NUL is never stored, because a string is only saved
                                // when its NUL is reached.
                                menuelst[key] = s;
                                s = "";
                                if ((ix + 1) < data.Length)
                                    ix++;
                                key = data[ix];
                            }
                        }
                        // Returns null when no NUL was found, since no entry was stored.
                        if (menuelst.Count > 0)
                        {
                            return new RMenueList(menuelst);
                        }
                    }
                    break;
                case TagDbEntry.BitformatEnum.DeviceList:
                    if (data.Length > 1)
                    {
                        List<string> ret = new List<string>();
                        UInt16 singleDeviceType = BitConverter.ToUInt16(data, 0);
                        // Each little-endian 16-bit word at an even offset is turned into a device
                        // name. Example: 1,0,5,0 gives "AccuPocket TIG" and "unknown device nb 5".
                        for (int i = 0; i < data.Length; i = i + 2)
                        {
                            ret.Add(DeviceTypeDb.GetDeviceTypeName(BitConverter.ToUInt16(data, i)));
                        }

                        return ret.ToArray();
                    }
                    break;
                case TagDbEntry.BitformatEnum.TBusDeviceType:
                    // Length is fixed at 19 here rather than taken from getDataByteSize.
                    if (data.Length == 19)
                    {
                        return new TBusDeviceType(data);
                    }
                    break;
                case TagDbEntry.BitformatEnum.UInt16_0_01:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // The value is in hundredths. Example: 1234 gives 12.34, and the Int16
                        // variant below also allows negative values.
                        double retval = (double)BitConverter.ToUInt16(data, 0) / 100;
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.Int16_0_01:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        double retval = (double)BitConverter.ToInt16(data, 0) / 100;
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.AccuVersionInfo:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Major and minor come from one byte each.
                        Version retval = new Version(data[0], data[1]);
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.Version32Bit:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Two little-endian 16-bit words give major and minor. Example: 1,0,2,0
                        // gives 1.2.
                        Version retval = new Version(BitConverter.ToUInt16(data, 0), BitConverter.ToUInt16(data, 2));
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.AccuProductionDate:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // Year sits in byte 1, month in byte 3 and day in byte 5; years below 100
                        // count from 2000, others from 1900. Invalid month or day, such as 31
                        // April, gives DateTime ticks 0.
                        if ((data[3] > 0) && (data[3] < 13) && (data[5] > 0) && (data[5] <= DateTime.DaysInMonth(data[1] < 100 ? 2000 + data[1] : 1900 + data[1], data[3])))
                        {
                            if (data[1] < 100)
                            {
                                DateTime retval = new DateTime(2000 + data[1], data[3], data[5]);
                                return retval;
                            }
                            else
                            {
                                DateTime retval = new DateTime(1900 + data[1], data[3], data[5]);
                                return retval;
                            }
                        }
                        else
                        {
                            DateTime retval = new DateTime(0);
                            return retval;
                        }
                    }
                    break;
                case TagDbEntry.BitformatEnum.Container:
                    // Fields are consumed in declaration order from the front of the buffer; the
                    // buffer must hold at least the summed field sizes, two bytes for each 16-bit
                    // word of Bool1Bit fields.
                    if ((entry.Container != null) && (data.Length >= getContainerByteSize(entry.Container)))
                    {
                        List<object> v = new List<object>();
                        List<byte> dat = new List<byte>(data);
                        foreach (TagDbEntry e in entry.Container)
                        {
                            // Fixed-size fields take their bytes from the front of the rest, are
                            // decoded by a recursive call, and then those bytes are removed, so
                            // the next field starts right after them.
                            if ((TagDbEntry.getDataByteSize(e.BitFormat) != 0) && (e.BitFormat != TagDbEntry.BitformatEnum.Bool1Bit))
                            {
                                byte[] c = new byte[TagDbEntry.getDataByteSize(e.BitFormat)];
                                dat.CopyTo(0, c, 0, TagDbEntry.getDataByteSize(e.BitFormat));

                                // A field that fails to decode adds null in its slot, so slot
                                // positions still match the field order.
                                v.Add(getValueFromData(c, e));
                                dat.RemoveRange(0, TagDbEntry.getDataByteSize(e.BitFormat));
                            }
                            else if (e.BitFormat == TagDbEntry.BitformatEnum.Bool1Bit)
                            {
                                // Single bits are read from the whole buffer at their bit
                                // position, which counts from the container's first byte; after
                                // bit 15 of a word its two bytes are dropped from the rest.
                                v.Add(getValueFromData(data, e));
                                if ((e.FractCommaPos + 1) % 16 == 0)//next value after 16 bits
                                    dat.RemoveRange(0, 2);
                            }
                            else throw new Exception(e.BitFormat.ToString() + " is not allowed in a container!");

                        }
                        // The object array is what makes RXTag set IsContainer.
                        return v.ToArray();
                    }
                    break;
                case TagDbEntry.BitformatEnum.Bool1Bit:
                    // FractCommaPos is the bit index. Example: 10 selects byte 1 with mask 0x04.
                    int byteNb = entry.FractCommaPos / 8;
                    byte bitPos = (byte)(entry.FractCommaPos % 8);
                    bitPos = (byte)(1 << bitPos);
                    // Returns null when the addressed byte lies past the end of the array.
                    if (data.Length >= (byteNb + 1))
                    {
                        if ((data[byteNb] & bitPos) > 0)
                            return true;
                        return false;

                    }
                    break;
                case TagDbEntry.BitformatEnum.Int16_0_1:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        // The value is in tenths. Example: -25 gives -2.5.
                        double retval = (double)BitConverter.ToInt16(data, 0) / 10;
                        return retval;
                    }
                    break;
                case TagDbEntry.BitformatEnum.MachineType:
                    if (data.Length == TagDbEntry.getDataByteSize(entry.BitFormat))
                    {
                        UInt16 devtype = BitConverter.ToUInt16(data, 0);
                        // Unknown codes give the "unknown device nb" text, not null.
                        return DeviceTypeDb.GetDeviceTypeName(devtype);
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// Calculates the byte size of the container.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        private static int getContainerByteSize(TagDbEntry[] container)
        {
            // Adds up the field sizes, plus 2 extra bytes for each Bool1Bit field that ends a
            // 16-bit word. Example: a Bool1Bit at FractCommaPos 15 adds 2, while one at 14 adds
            // nothing extra. This matches the 2 bytes the container decoder removes after bit 15.
            if (container == null)
                return 0;
            int ret = 0;
            foreach (TagDbEntry e in container)
            {
                ret += TagDbEntry.getDataByteSize(e.BitFormat);
                if ((e.BitFormat == TagDbEntry.BitformatEnum.Bool1Bit) && ((e.FractCommaPos + 1) % 16 == 0))
                    ret += 2;
            }
            return ret;
        }
    }
}
