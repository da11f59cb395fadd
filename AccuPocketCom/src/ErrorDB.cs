/*
 * Maps numeric device error codes 1 to 28 to English descriptions for display.
 */
using System.Collections.Generic;

namespace AccuPocketCom
{
    public class ErrorDb
    {
        /// <summary>
        /// Filled once when the class is first used; readonly stops the dictionary from being
        /// replaced, but not its entries from being changed.
        /// </summary>
        internal static readonly  Dictionary<int, string> errorText = new Dictionary<int, string>() 
        {
               {1,"probe1 heat sink over temperature (buck)"},
               {2,"probe1 heat sink probe open (buck)"},
               {3,"probe1 heat sink probe short circuit (buck)"},
               {4,"probe2 heat sink over temperature (boost)"},
               {5,"probe2 heat sink open (boost)"},
               {6,"probe2 heat sink short circuit (boost)"},
               {7,"15V supply undervoltage"},
               {8,"battery undervoltage"},
               {9,"overload (high resistance load)"},
               {10,"overload (power limit reached)"},
               {11,"no response from user interface"},
               {12,"storage config error"},
               {13,"config error"},
               {14,"Iout overcurrent"},
               {15,"battery over temperature"},
               {16,"no response from BMS"},
               {17,"battery is empty"},
               {18,"unknown machine type"},
               {19,"cell under voltage"},
               {20,"battery to cold for welding"},
               {21,"batterycharging under temperature"},
               {22,"cell over voltage"},
               {23,"output over voltage"},
               {24,"output voltage maesurement error"},
               {25,"dummy error, this is not a real error it's just for testing an can be set and cleared manually"},
               {26,"VRD (Voltage Reduced Device) config error"},
               {27,"battery cell under temperature"},
               {28,"unexpected output voltage"},
        };
        /// <summary>
        /// Any code not in the table, including 0, negatives and numbers above 28, gives "unknown"
        /// instead of throwing.
        /// </summary>
        public static string GetErrorText(int index)
        {
            if (errorText.ContainsKey(index))
            { return errorText[index]; }
            return "unknown";
        }

        /// <summary>
        /// Returns the same instance GetErrorText reads, so entries changed through it affect later
        /// lookups.
        /// </summary>
        public static Dictionary<int, string> get_full_errorlist()
        {
            return errorText;
        }
    }
}
