/*
 * Decodes a fixed 19-byte buffer into a device-type number, a node-type range, hardware, software
 * and bootloader versions and a 32-bit signature. All parsing happens once in the constructor, and
 * the properties only return the stored fields. The byte layout is the same as the one
 * TBusDeviceType decodes.
 */
namespace ServiceToolAccuPocket
{
    using System;
    using AccuPocketCom;

    class CTempOperatingHours
    {
        private int dt;

        private int nt_min;

        private int nt_max;

        private Version hardware;

        private Version software;

        private Version bootloader;

        private UInt32 signature;

        public CTempOperatingHours(byte[] data)
        {
            // Any other length leaves every field at its default: the ints and Signature read 0
            // and the three versions are null.
            if (data.Length == 19)
            {
                this.dt = data[0];
                this.nt_min = data[1];
                this.nt_max = data[2];

                // Bytes 3 to 5 are skipped; the hardware version takes bytes 6 to 9.
                int major = data[6];
                int minor = data[7];
                // BitConverter uses the machine's byte order, so on little-endian hardware bytes
                // 0x0A, 0x01 give build 266.
                int build = BitConverter.ToUInt16(data, 8);
                this.hardware = new Version(major, minor, build);

                major = data[10];
                minor = data[11];
                build = BitConverter.ToUInt16(data, 12);
                this.software = new Version(major, minor, build);

                major = data[14];
                // Only the major part comes from the buffer, so the bootloader always shows as
                // N.0.0.
                this.bootloader = new Version(major, 0, 0);

                // The signature takes the final four bytes, 15 to 18.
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
