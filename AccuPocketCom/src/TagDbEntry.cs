/*
 * Holds the fixed description of one tag: its name, unit, text, wire format, fraction position,
 * access permission, module list and display format, plus optional child entries. Every value is
 * set once by one of two internal constructors and then only read through getters. A static table
 * maps each wire format to its byte length, and getDataByteSize reads that table, giving 0 for
 * formats that have no fixed length.
 */
using System;
using System.Collections.Generic;

namespace AccuPocketCom
{
    public class TagDbEntry
    {
        /// <summary>
        /// Each member is a separate single-bit value, from 0x01 up to 0x2000, with None as 0, so
        /// members could be combined as bits. An entry, however, keeps its modules as an array
        /// rather than one combined value.
        /// </summary>
        public enum ModulEnum {None = 0x00, Emode_system = 0x01, Emode_process = 0x02, Error = 0x04, Info = 0x08, Machine = 0x10, vout12v = 0x20,RMenue=0x40,RealValues = 0x80, Tig_system = 0x100,Tig_process = 0x200,EmodeCEL_process = 0x400,AccuPack =0x800,Ri_Cal=0x1000, EDTest=0x2000 };
        /// <summary>
        /// Selects how a tag's raw bytes are laid out; the byte length of each member comes from
        /// dataByteSize.
        /// </summary>
        public enum BitformatEnum { Fract, Fract32, FractSigned, FractTime10ms, UInt16, Int16, UByte, UByteArray, ULong32, FirmwareVersion, DateTime, Bool8Bit, Time10ms, MenueList, UInt16_0_01, Int16_0_01, AccuVersionInfo, AccuProductionDate,Container,Bool1Bit,Int16_0_1,AutoOnOff,UInt64,MachineType,Version32Bit,DeviceList,TBusDeviceType,Off2t4t};
        public enum PermissionEnum { Read, Write, ReadWrite, ReadTestmode, WriteTestmode, ReadWriteTestmode };
        public enum PowerSourceState { Boot,Ready,ShutDown,Charger ,UI_Test};
        public enum AutoOnOff { Auto,On,Off};
        public enum Off2t4t { Off,_2t,_4t};
       
        private string name;
        private string unit;
        private string description;
        private int fractCommaPos;

        private BitformatEnum bitFormat;
        private PermissionEnum permission;
        ModulEnum[] modul;
        private string toStringformat;

        /// <summary>
        /// Null for entries made with the shorter constructor; set only by the constructor that
        /// takes a container argument.
        /// </summary>
        TagDbEntry[] container;

        public string Name
        {
            get
            {
                return name;
            }
        }
        public string Unit
        {
            get
            {
                return unit;
            }
        }
        public string Description
        {
            get
            {
                return description;
            }
        }
        public BitformatEnum BitFormat
        {
            get
            {
                return bitFormat;
            }
        }
        public int FractCommaPos
        {
            get
            {
                return fractCommaPos;
            }
        }
        public PermissionEnum Permission
        {
            get
            {
                return permission;
            }
        }
        public ModulEnum[] Modul
        {
            get
            {
                return modul;
            }
        }
        public string ToStringformat
        {
            get
            {
                return toStringformat;
            }
        }
        /// <summary>
        /// Callers must check for null, since entries built without a container return null here.
        /// </summary>
        public TagDbEntry[] Container
        {
            get
            {
                return container;
            }
        }

        /// <summary>
        /// Returns only the name, so lists and debug views show the tag by its name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Has one entry for each of the 28 BitformatEnum members. A value of 0 marks formats with
        /// no fixed length, for example UByteArray, MenueList, Container, Bool1Bit, DeviceList and
        /// TBusDeviceType. Such a value does not mean the tag takes no bytes.
        /// </summary>
        static Dictionary<BitformatEnum, int> dataByteSize = new Dictionary<BitformatEnum, int>() { { BitformatEnum.Fract, 2 }, { BitformatEnum.Fract32, 4 },  { BitformatEnum.FractSigned, 2 },  { BitformatEnum.FractTime10ms, 2 },  { BitformatEnum.UInt16, 2 },  { BitformatEnum.Int16, 2 },  { BitformatEnum.UByte, 1 },  { BitformatEnum.UByteArray, 0 },  {BitformatEnum.ULong32, 4 },  {BitformatEnum.FirmwareVersion,8},  {BitformatEnum.DateTime,8},{BitformatEnum.Bool8Bit,1},{BitformatEnum.Time10ms,4},{BitformatEnum.MenueList,0},{BitformatEnum.UInt16_0_01,2},{BitformatEnum.Int16_0_01,2},{BitformatEnum.AccuVersionInfo,2},{BitformatEnum.AccuProductionDate,6},{BitformatEnum.Container,0},{BitformatEnum.Bool1Bit,0},{BitformatEnum.Int16_0_1,2},{BitformatEnum.AutoOnOff,1},{BitformatEnum.UInt64,8},{BitformatEnum.MachineType,2},{BitformatEnum.Version32Bit,4},{BitformatEnum.DeviceList,0},{BitformatEnum.TBusDeviceType,0},{BitformatEnum.Off2t4t,1}};

        /// <summary>
        /// Looks up the format in dataByteSize, for example UInt64 gives 8 and AccuProductionDate
        /// gives 6. Since every named member is in the table, the 0 fallback is reached only for a
        /// value cast from an integer outside the enum.
        /// </summary>
        internal static int getDataByteSize(BitformatEnum format)
        {
            if (dataByteSize.ContainsKey(format))
                return dataByteSize[format];
            else
                return 0;
        }

        /// <summary>
        /// Stores each argument as given without checking it, and leaves container null.
        /// </summary>
        internal TagDbEntry(string name,string unit,string description,BitformatEnum bitFormat,int fractCommaPos,PermissionEnum permission,ModulEnum[] modul,string toStringformat)
        {
            this.name=name;
            this.unit=unit;
            this.description=description;
            this.bitFormat=bitFormat;
            this.fractCommaPos=fractCommaPos;
            this.permission=permission;
            this.modul=modul;
            this.toStringformat=toStringformat;
            this.container = null;
        }

        /// <summary>
        /// Same as the constructor above, but also stores the child entries. The array is stored as
        /// given, and null is accepted.
        /// </summary>
        internal TagDbEntry(string name, string unit, string description, BitformatEnum bitFormat, int fractCommaPos, PermissionEnum permission, ModulEnum[] modul, string toStringformat, TagDbEntry[] container)
        {
            this.name = name;
            this.unit = unit;
            this.description = description;
            this.bitFormat = bitFormat;
            this.fractCommaPos = fractCommaPos;
            this.permission = permission;
            this.modul = modul;
            this.toStringformat = toStringformat;
            this.container = container;
        }
    }
}
