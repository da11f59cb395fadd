using System;
using System.Collections.Generic;
using System.IO;

namespace AccuPocketCom
{
    public static class HexFileReader
    {
        /// <summary>
        /// Reades an intel-hex file and retuns an Array containing the Data.
        /// If the file can not be read, null will be returned.
        /// </summary>
        /// <param name="filename">full path of intel hexfile</param>
        /// <param name="ProgMemSizeInByte">size of the device's program memory in bytes</param>
        public static byte[] ReadHexFile(string filename, uint ProgMemSizeInByte)
        {
            // The opened reader is closed also when parsing throws.
            if (File.Exists(filename))
            {
                using (StreamReader re = File.OpenText(filename))
                {
                    return ReadHexStream(re, ProgMemSizeInByte);
                }
            }
            return null;
        }

        /// <summary>
        /// reads intel-hex data in a StreamReader Object and retruns an Array containing the Data.
        /// </summary>
        /// <param name="re">StreamReader containing intel-hex data</param>
        /// <param name="ProgMemSizeInByte">size of the device's program memory in bytes</param>
        /// <returns></returns>
        public static byte[] ReadHexStream(StreamReader re, uint ProgMemSizeInByte)
        {
            // Bytes never written by a data record stay zero in the returned image.
            byte[] PROMem = new byte[ProgMemSizeInByte];

            string input = null;
            int LineNumber = 0;
            ushort upperAdd = 0;
            bool endRecordFound = false;

            Dictionary<uint, byte> mem = new Dictionary<uint, byte>();

            while ((input = re.ReadLine()) != null)
            {
                LineNumber++;
                if (input.StartsWith(":"))
                {
                    input = input.Remove(0, 1);
                    byte[] record = hexConvert.FromHexString(input);
                    // A record holds byte count, two address bytes, type, data and checksum, so
                    // its length must be the count plus 5.
                    if (record.Length == record[0] + 5)
                    {
                        if (ChecksumOkay(record))
                        {
                            switch (record[3])  //record type bits
                            {
                                case 0x00:                          //data record
                                    if (endRecordFound)
                                    {
                                        throw new Exception("Error Records after End of File found");
                                    }

                                    readData(record, upperAdd, ref mem, ref PROMem);
                                    break;
                                case 0x01:                          //EOF
                                    endRecordFound = true;
                                    break;
                                case 0x02: throw new NotImplementedException("Extended Segment Address Record is not implemented!");
                                case 0x03: throw new NotImplementedException("Start Segment Address Record is not implemented!");
                                case 0x04:                          //ELAR
                                    if (endRecordFound)
                                    {
                                        throw new Exception("Error Records after End of File found");
                                    }
                                    // Extended linear address record: its two data bytes,
                                    // big-endian, become the upper 16 bits of all following data
                                    // addresses.
                                    upperAdd = (ushort)((record[4] << 8) + record[5]);
                                    break;
                                case 0x05: throw new NotImplementedException("Start Linear Address Record is not implemented!");
                            }
                        }
                        else
                        {
                            throw new Exception("Checksum Error at Line " + LineNumber);
                        }
                    }
                    else
                    {
                        throw new Exception("Bytecount Error at Line " + LineNumber);
                    }
                }
                else
                {
                    throw new Exception("Syntax Error, missing ':' at Line " + LineNumber); //Receipt starts not with ':'
                }
            }
            re.Close();
            // A file that contained no data records yields null rather than an all-zero image.
            if (mem.Count > 0)
            {
                return PROMem;
            }
            return null;
        }

        /// <summary>
        /// Calculates the checksum of a byte array.
        /// If the checksum of the hex-line is OK, then all returns OK.
        /// </summary>
        private static bool ChecksumOkay(byte[] data)
        {
            byte b = 0;

            for (int i = 0; i < data.Length; i++)
            {
                b += data[i];
            }

            if (b == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// read the hex line record to the memory dictionary
        /// </summary>
        /// <param name="data">hex line data</param>
        /// <param name="upperadd">upper address set by the ELAR</param>
        /// <param name="mem">memory dictionary</param>
        private static void readData(byte[] data, ushort upperadd, ref Dictionary<uint, byte> mem, ref byte[] promem)
        {
            // Full address is the upper address shifted left 16 plus the big-endian record offset,
            // e.g. upper 0x0001 and offset 0x0200 give 0x10200.
            uint address = (uint)upperadd << 16;
            address += ((uint)data[1] << 8) + data[2];

            for (int i = 4; i < data[0] + 4; i++)
            {
                mem[address] = data[i];
                // Data beyond the program memory size is kept in the dictionary but left out of
                // the image.
                if (address < promem.Length)
                {
                    promem[address] = data[i];
                }
                address++;
            }
        }

        public static int GetIndexFromAddress(uint add)
        {
            return 0;
        }

        private static Dictionary<uint, byte> sortDict(Dictionary<uint, byte> dict)
        {
            Dictionary<uint, byte> retDict = new Dictionary<uint, byte>();
            List<uint> tmp = new List<uint>(dict.Keys);
            tmp.Sort();
            foreach (uint key in tmp)
            {
                retDict.Add(key, dict[key]);
            }
            return retDict;
        }
    }
}
