/*
 * Decodes a 19-byte buffer into a device type, a node-type range, hardware, software and
 * bootloader versions and a 32-bit signature. The constructor does all parsing, and the properties
 * only return the stored fields. Information(RXTag) reads every property when it splits a
 * TBusDevice tag into named export strings, calling ToString on each Version.
 */
using System;
using AccuPocketCom;

namespace ServiceToolAccuPocket
{
    /// <summary>
    /// TBusDeviceType.cs: implementation file
    /// </summary>
    public class TBusDeviceType
    {
        private int dt;

        private int nt_min;

        private int nt_max;

        private Version hardware;

        private Version software;

        private Version bootloader;

        private UInt32 signature;

        /// <summary>
        /// Any length other than 19 leaves every field at its default: the ints and Signature read
        /// 0 and the versions are null.
        /// </summary>
        public TBusDeviceType(byte[] data)
        {
            if (data.Length == 19)
            {
                this.dt = data[0];
                this.nt_min = data[1];
                this.nt_max = data[2];

                // Bytes 3 to 5 are not read; the hardware version uses bytes 6 to 9.
                int major = data[6];
                int minor = data[7];
                // ToUInt16 uses the machine's byte order, so on little-endian hardware bytes 0x0A,
                // 0x01 at 8 and 9 give build 266.
                int build = BitConverter.ToUInt16(data, 8);
                this.hardware = new Version(major, minor, build);

                major = data[10];
                minor = data[11];
                build = BitConverter.ToUInt16(data, 12);
                this.software = new Version(major, minor, build);

                // Only the major part is read, so the bootloader always reads as N.0.0.
                major = data[14];
                this.bootloader = new Version(major, 0, 0);

                // The last four bytes, 15 to 18, form the signature.
                this.signature = BitConverter.ToUInt32(data, 15);
            }
        }

        public Version Hardware
        {
            get
            {
                return this.hardware;
            }
        }

        public Version Software
        {
            get
            {
                return this.software;
            }
        }

        public Version Bootloader
        {
            get
            {
                return this.bootloader;
            }
        }

        public int LocalNetDeviceType
        {
            get
            {
                return dt;
            }
        }

        public int LocalNetNodeTypeMin
        {
            get
            {
                return nt_min;
            }
        }

        public int LocalNetNodeTypeMax
        {
            get
            {
                return this.nt_max;
            }
        }

        public UInt32 Signature
        {
            get
            {
                return this.signature;
            }
        }
    }
}
