/*
 * Holds one logbook record, either in the older form based on an on-time counter with version 0,
 * or in the newer form with a DateTime and an explicit version.
 */
using System;

namespace AccuPocketCom
{
    public class LogBookEntry
    {
        private ulong on_time_ms=0;
        private DateTime logDateTime=new DateTime(0);
        private int number=0;
        private string value="";
        private string name="";
        private string description="";
        private int version=0;

        public LogBookEntry(ulong timestamp, int number, string value, string name, string description)
        {
            // Stores timestamp × 100, e.g. 25 gives 2500; LogDateTime stays at tick 0 for these
            // entries.
            this.on_time_ms = timestamp * 100;//old version
            this.number = number;
            this.value = value;
            this.name = name;
            this.description = description;
            this.version = 0;
        }

        public LogBookEntry(int version,DateTime logDateTime, int number, string value, string name, string description)
        {
            this.logDateTime = logDateTime;
            // OnTime_ms stays 0 in this form, the mirror image of the older constructor.
            this.on_time_ms = 0;
            this.number = number;
            this.value = value;
            this.name = name;
            this.description = description;
            this.version = version;
        }

        public DateTime LogDateTime { get { return logDateTime; } }

        public int Version { get { return version; } }
        public ulong OnTime_ms { get { return on_time_ms; } }
        public string Value { get { return value; } }
        public int Number { get { return number; } }
        public string Name { get { return name; } }
        public string Description { get { return description; } }
    }
}
