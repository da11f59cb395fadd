/*
 * Describes one log book event kind with display texts and the data format of its value. All
 * values are set once in the constructor and can only be read afterwards.
 */
using System;

namespace AccuPocketCom
{
    public class LogBookDbEntry
    {
        /* Enumerates the different datatypes to which the tag values are made of. */
        public enum BitformatEnum
        {
            Fract,
            UInt16,
            Int16,
            UByte,
            Byte,
            FirmwareVersion,
            DateTime,
            Bool8Bit,
            Time10ms,
            Error,
            None
        };

        private string name;
        private string unit;
        private string description;
        /// <summary>
        /// Unused by the members of this class; every entry in LogBookDb sets it to 0.
        /// </summary>
        private int fractCommaPos;
        private BitformatEnum bitFormat;
        private string toStringformat;

        /// <summary>
        /// Stores each argument as given, with no checks, so null texts stay null.
        /// </summary>
        public LogBookDbEntry(string name, string unit, string description, BitformatEnum bitFormat, int fractCommaPos, string toStringformat)
        {
            this.name = name;
            this.unit = unit;
            this.description = description;
            this.bitFormat = bitFormat;
            this.fractCommaPos = fractCommaPos;
            this.toStringformat = toStringformat;
        }

        public string Name
        {
            get { return name; }
        }
        public string Unit
        {
            get { return unit; }
        }
        public string Description
        {
            get { return description; }
        }
        public BitformatEnum BitFormat
        {
            get { return bitFormat; }
        }

        public int FractCommaPos
        {
            get { return fractCommaPos; }
        }
        public string ToStringformat
        {
            get { return toStringformat; }
        }


        /// <summary>
        /// Provides the name of the tag.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // String conversion of an entry therefore shows its name, and a null name gives null.
            return Name;
        }
    }
}
