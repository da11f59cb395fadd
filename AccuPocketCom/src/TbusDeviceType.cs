/*
 * Parses a 19-byte device-type reply into local-net type numbers, hardware, software and
 * bootloader versions and a signature; any other length leaves every field at 0 or null.
 */
using System;

namespace AccuPocketCom
{
    public class TBusDeviceType
    {
        int dt;
        int nt_min;
        int nt_max;
        Version hardware;
        Version software;
        Version bootloader;
        UInt32 signature;
        
        public TBusDeviceType(byte[] data)
        {
            // Bytes 3 to 5 are skipped, and only byte 14 feeds the bootloader version, as its
            // major number. The 16-bit and 32-bit fields use BitConverter and so the machine's
            // byte order, e.g. bytes 8 and 9 of 0x34, 0x12 give build 0x1234 on little-endian
            // machines.
            if (data.Length == 19)
            {
                dt = data[0];
                nt_min = data[1];
                nt_max = data[2];
                int x = data[6];
                int y = data[7];
                int z = BitConverter.ToUInt16(data, 8);
                hardware = new Version(x,y,z);
                x = data[10];
                y = data[11];
                z= BitConverter.ToUInt16(data, 12);
                software = new Version(x, y, z);
                x = data[14];
                bootloader = new Version(x,0,0);
                signature = BitConverter.ToUInt32(data, 15);
            }
        }

        public Version Hardware
        {
            get { return hardware; }
        }

        public Version Software
        {
            get { return software; }
        }

        public Version Bootloader
        {
            get { return bootloader; }
        }

        public int LocalNetDeviceType
        {
            get { return dt; }
        }

        public int LocalNetNodeTypeMin
        {
            get { return nt_min; }
        }

        public int LocalNetNodeTypeMax
        {
            get { return nt_max; }
        }

        public UInt32 Signature
        {
            get { return signature; }
        }
    }
}
