/*
 * Maps numeric device type codes to display names, and gives a generated text instead of failing
 * for codes that are not in the table.
 */
using System.Collections.Generic;

namespace AccuPocketCom
{
    public class DeviceTypeDb
    {
        internal static readonly Dictionary<int, string> DeviceTypeNames = new Dictionary<int, string>()
        {
			{ 0,"AccuPocket"},
			{ 1,"AccuPocket TIG"},
			{ 2,"ASG 150"}
        };

        /// <summary>
        /// Returns the table name when the code is a key, otherwise text built from the code; for
        /// example 2 gives "ASG 150" and 7 gives "unknown device nb 7".
        /// </summary>
        public static string GetDeviceTypeName(int index)
        {
            
            if(DeviceTypeNames.ContainsKey(index))
                return DeviceTypeNames[index];
            return "unknown device nb " + index.ToString();
        }

        public static Dictionary<int, string> get_full_devic_typelist()
        {
            // Hands out the shared static instance itself, so any change a caller makes also
            // changes what GetDeviceTypeName returns.
            return DeviceTypeNames;
        }

    }
}
