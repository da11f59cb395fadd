/*
 * Holds a device's firmware and hardware versions, each built from a major and minor number, and
 * formats them as short version text.
 */
using System;

namespace AccuPocketCom
{
    public class AccuVersionInfo
    {
        Version firmware;
        Version hardware;

        public AccuVersionInfo(int fw_major, int fw_minor, int hw_major, int hw_minor)
        {
            firmware = new Version(fw_major, fw_minor);
            hardware = new Version(hw_major, hw_minor);
        }

        public Version Firmware
        {
            get { return firmware; }
        }

        public Version Hardware
        {
            get { return hardware; }
        }

        public override string ToString()
        {
            // Prints only Major and Minor, e.g. "FW:v1.4 HW:v2.0"; a Version built from two parts
            // has no build or revision to print anyway.
            return "FW:v" + firmware.Major + "." + firmware.Minor + " HW:v" + hardware.Major + "." + hardware.Minor;
        }

        public string ToStringFirmware()
        {
            return "v" + firmware.Major + "." + firmware.Minor;
        }

        public string ToStringHardware()
        {
            return "v" + hardware.Major + "." + hardware.Minor;
        }
    }
}
