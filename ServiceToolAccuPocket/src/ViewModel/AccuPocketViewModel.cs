/*
 * Keeps the latest value of each device tag for a view to bind to, with NewTag as the single entry
 * point: it switches on the tag number, stores the tag in the matching property and raises a
 * change notification for each property it changed. Most tags are stored as received, but a few
 * are first turned into display data: the firmware version becomes a revision label, the cell
 * voltages become minimum, maximum, delta, average and a numbered dictionary, the data matrix
 * bytes become '|'-separated fields, and the RTC value array becomes a formatted time string.
 * Acknowledgement tags are kept only while their property is null, so resetting them is left to
 * whoever holds this object. The property setters raise nothing themselves, so a value assigned
 * from outside NewTag reaches bindings only when NewTag later raises that name.
 */
using AccuPocketCom;
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.Linq;
using System;

namespace ServiceToolAccuPocket.ViewModel
{
    /// <summary>
    /// Holds the latest tag received for each device value and derives display text from some of
    /// them; every property change is raised by name, so the strings must match the property names.
    /// </summary>
    public class AccuPocketViewModel : ViewModelBase
    {
        /// <summary>
        /// Maps each AutoOnOff name to its integer value, for example for a selection list; a new
        /// enum member appears here without further changes.
        /// </summary>
        public Dictionary<string, int> AutoOnOffEnums => Enum.GetValues(typeof(AccuPocketCom.TagDbEntry.AutoOnOff)).Cast<int>().ToDictionary(value => Enum.GetName(typeof(AccuPocketCom.TagDbEntry.AutoOnOff), value));

        /// <summary>
        /// Always returns the constant 1; NewTag never touches it.
        /// </summary>
        public ulong Test => 1;

        /// <summary>
        /// A new three-element array is built on every read, so a change to one of its elements is
        /// not kept.
        /// </summary>
        public ulong[] TestList { get { return new ulong[] { 1, 1, 3 }; } }

        /// <summary>
        /// Set only in the FirmwareVersion case, and always to one of three labels, never to the
        /// raw version string.
        /// </summary>
        public string FirmwareVersionText { get; set; }

        /// <summary>
        /// Each RXTag property holds the whole received tag and stays null until the first tag of
        /// its number arrives.
        /// </summary>
        public RXTag FirmwareVersion { get; set; }

        public RXTag BootloaderVersion { get; set; }

        public RXTag UIVersion { get; set; }

        public RXTag AccuVersion { get; set; }

        public RXTag DeviceType { get; set; }

        public RXTag TBusDevice { get; set; }


        public RXTag TorchButtons { get; set; }

        #region Data Update View

        public RXTag ColdErrorCounter { get; set; }

        public RXTag OperatingHours { get; set; }

        public RXTag Iout { get; set; }

        public RXTag Iin { get; set; }

        public RXTag Uout { get; set; }

        public RXTag Uin { get; set; }

        public RXTag Temp1 { get; set; }

        public RXTag Temp2 { get; set; }

        public RXTag Pout { get; set; }

        public RXTag Temp1FanOn { get; set; }

        public RXTag Temp2FanOn { get; set; }

        public RXTag Ucells { get; set; }

        /// <summary>
        /// UcellMax, UcellMin, UcellDelta and UcellAvg are set only together in the Ucells case
        /// from the same array, so they always describe one reading.
        /// </summary>
        public int UcellMax { get; set; }

        public int UcellMin { get; set; }

        public int UcellDelta { get; set; }

        public double UcellAvg { get; set; }

        /// <summary>
        /// Replaced by a new dictionary for each Ucells tag rather than changed in place, so a
        /// binding sees the new cells only through the raised notification.
        /// </summary>
        public Dictionary<int, int> UcellValues { get; set; }

        public RXTag Health { get; set; }

        public RXTag Capacity { get; set; }

        public RXTag CycleCounts { get; set; }

        public RXTag RealCapacity { get; set; }

        public RXTag TempAccu { get; set; }

        /// <summary>
        /// Unlike its neighbours, this holds only the string form of the tag value, not the tag.
        /// </summary>
        public string SerialNbBMZ { get; set; }
        public RXTag AccuProductionDate { get; set; }

        public RXTag AccuMaxRatings { get; set; }

        public RXTag Icharge { get; set; }

        public RXTag TempAccuFanOn { get; set; }

        #endregion

        /// <summary>
        /// These acknowledgement properties also raise nothing when set from outside, so setting
        /// one back to null does not clear a bound view until the next tag of that number arrives.
        /// </summary>
        public RXTag ValveState { get; set; }

        public RXTag UITest { get; set; }

        public RXTag FanState { get; set; }

        public RXTag SetDummyError { get; set; }

        public RXTag SetFactoryDefault { get; set; }

        /// <summary>
        /// Each tag replaces the whole array; only its first element is ever reformatted.
        /// </summary>
        public string[] DatamatrixPowersource { get; set; }

        public string[] DatamatrixUI { get; set; }

        #region Miscellaneous
        public RXTag TigWeldTime { get; set; }

        public RXTag StickWeldTime { get; set; }

        public RXTag CELWeldTime { get; set; }

        public RXTag Systemtime { get; set; }

        public RXTag HybridWeldTime { get; set; }

        public RXTag RTCTime { get; set; }

        /// <summary>
        /// Keys are 1-based positions in the received array and values are the elements' string
        /// forms, with keys 1, 2 and 7 padded to two characters.
        /// </summary>
        public Dictionary<int, string> RTCTimeValues { get; set; }

        /// <summary>
        /// Holds either the formatted time with a validity suffix or "RTC not set!" when the tag
        /// value was null.
        /// </summary>
        public string RTCTimeString { get; set; }

        public RXTag MachineSerialNumber { get; set; }

        #endregion

        #region New Tag

        /// <summary>
        /// Routes one received tag to its property by casting the tag number to TagEnum; numbers
        /// with no case are ignored.
        /// </summary>
        public void NewTag(RXTag tag)
        {
            // Each case assigns the property before raising its name, so a handler reading the
            // property during the notification already sees the new tag.
            switch ((TagEnum)tag.Number)
            {
                case TagEnum.FirmwareVersion:
                    {
                        this.FirmwareVersion = tag;
                        // The text is derived only from the ending of the version value's string
                        // form, the revision: ".0" shows "internal", ".1" shows "official"
                        // (AccuPocketFirmwareType), anything else "ndef.".
                        this.FirmwareVersionText = this.FirmwareVersion.Value.ToString();
                        // ".0" is checked before ".1" on the full string, so "1.2.0" gives
                        // "internal", while "1.2.10" and "1.2.11" give "ndef." because their last
                        // two characters are "10" and "11".
                        if (FirmwareVersionText.EndsWith(".0"))
                        {
                            this.FirmwareVersionText = "internal";
                        }
                        else if (FirmwareVersionText.EndsWith(".1"))
                        {
                            this.FirmwareVersionText = "official";
                        }
                        else
                        {
                            this.FirmwareVersionText = "ndef.";
                        }
                        // Both names are raised because both properties changed in this case.
                        RaisePropertyChanged("FirmwareVersion");
                        RaisePropertyChanged("FirmwareVersionText");
                    }
                    break;

                case TagEnum.BootloaderVersion:
                    {
                        this.BootloaderVersion = tag;
                        RaisePropertyChanged("BootloaderVersion");
                    }
                    break;

                case TagEnum.UIVersion:
                    {
                        this.UIVersion = tag;
                        RaisePropertyChanged("UIVersion");
                    }
                    break;

                case TagEnum.AccuVersion:
                    {
                        this.AccuVersion = tag;
                        RaisePropertyChanged("AccuVersion");
                    }
                    break;

                #region Data Update View
                // Measurement tags are stored on every arrival, each replacing the last, unlike
                // the acknowledgement tags further down.
                case TagEnum.Iout:
                    {
                        this.Iout = tag;
                        RaisePropertyChanged("Iout");
                    }
                    break;

                case TagEnum.Iin:
                    {
                        this.Iin = tag;
                        RaisePropertyChanged("Iin");
                    }
                    break;

                case TagEnum.Uout:
                    {
                        this.Uout = tag;
                        RaisePropertyChanged("Uout");
                    }
                    break;

                case TagEnum.Uin:
                    {
                        this.Uin = tag;
                        RaisePropertyChanged("Uin");
                    }
                    break;

                case TagEnum.Temp1:
                    {
                        this.Temp1 = tag;
                        RaisePropertyChanged("Temp1");
                    }
                    break;

                case TagEnum.Temp2:
                    {
                        this.Temp2 = tag;
                        RaisePropertyChanged("Temp2");
                    }
                    break;

                case TagEnum.Pout:
                    {
                        this.Pout = tag;
                        RaisePropertyChanged("Pout");
                    }
                    break;

                case TagEnum.Temp1FanOn:
                    {
                        this.Temp1FanOn = tag;
                        RaisePropertyChanged("Temp1FanOn");
                    }
                    break;

                case TagEnum.Temp2FanOn:
                    {
                        this.Temp2FanOn = tag;
                        RaisePropertyChanged("Temp2FanOn");
                    }
                    break;

                // The tag value must be an object array of boxed ints; an empty array makes Min,
                // Max and Average throw, and a non-int element fails the cast.
                case TagEnum.Ucells:
                    {
                        // The Select cast unboxes, so an element boxed as another numeric type
                        // such as short or long throws InvalidCastException instead of converting.
                        this.UcellMin = ((object[])tag.Value).Select(v => (int)v).Min();
                        this.UcellMax = ((object[])tag.Value).Select(v => (int)v).Max();
                        // Example: cells at 3600, 3650 and 3700 give Min 3600, Max 3700, Delta 100
                        // and Avg 3650.
                        this.UcellDelta = this.UcellMax - this.UcellMin;
                        // Average over ints returns a double, so cells at 3600 and 3601 give
                        // 3600.5, while Min, Max and Delta stay whole numbers.
                        this.UcellAvg = ((object[])tag.Value).Select(v => (int)v).Average();
                        // The counter makes the dictionary keys 1-based cell numbers in array
                        // order, so the first cell is key 1.
                        int cnt = 0;
                        // The lambda runs once per element in array order and each call gets a
                        // fresh counter value, so equal voltages never collide as keys.
                        this.UcellValues = ((object[])tag.Value).ToDictionary(k => ++cnt, v => (int)v);
                        // The derived values are set before the Ucells change is raised, so
                        // bindings see matching values.
                        this.Ucells = tag;
                        // If any of the queries above threw, none of these notifications is raised
                        // and UcellMin and UcellMax may already hold the new values.
                        RaisePropertyChanged("UcellMin");
                        RaisePropertyChanged("UcellMax");
                        RaisePropertyChanged("UcellAvg");
                        RaisePropertyChanged("UcellDelta");
                        RaisePropertyChanged("Ucells");
                        RaisePropertyChanged("UcellValues");
                    }
                    break;

                case TagEnum.Health:
                    {
                        this.Health = tag;
                        RaisePropertyChanged("Health");
                    }
                    break;

                case TagEnum.Capacity:
                    {
                        this.Capacity = tag;
                        RaisePropertyChanged("Capacity");
                    }
                    break;

                case TagEnum.CycleCounts:
                    {
                        this.CycleCounts = tag;
                        RaisePropertyChanged("CycleCounts");
                    }
                    break;

                case TagEnum.RealCapacity:
                    {
                        this.RealCapacity = tag;
                        RaisePropertyChanged("RealCapacity");
                    }
                    break;

                case TagEnum.TempAccu:
                    {
                        this.TempAccu = tag;
                        RaisePropertyChanged("TempAccu");
                    }
                    break;

                case TagEnum.SerialNbBMZ:
                    {
                        // Stored as text rather than as the tag, so a null value throws here.
                        this.SerialNbBMZ = tag.Value.ToString();
                        RaisePropertyChanged("SerialNbBMZ");
                    }
                    break;

                case TagEnum.AccuProductionDate:
                    {
                        this.AccuProductionDate = tag;
                        RaisePropertyChanged("AccuProductionDate");
                    }
                    break;

                case TagEnum.AccuMaxRatings:
                    {
                        this.AccuMaxRatings = tag;
                        RaisePropertyChanged("AccuMaxRatings");
                    }
                    break;

                case TagEnum.Icharge:
                    {
                        this.Icharge = tag;
                        RaisePropertyChanged("Icharge");
                    }
                    break;

                case TagEnum.TempAccuFanOn:
                    {
                        this.TempAccuFanOn = tag;
                        RaisePropertyChanged("TempAccuFanOn");
                    }
                    break;
                #endregion

                // Stored as received; the RTCTime case, not this one, builds the formatted time
                // string.
                case TagEnum.Systemtime:
                    {
                        this.Systemtime = tag;
                        RaisePropertyChanged("Systemtime");
                    }
                    break;

                case TagEnum.DeviceType:
                    {
                        this.DeviceType = tag;
                        RaisePropertyChanged("DeviceType");
                    }
                    break;

                case TagEnum.TBusDevice:
                    {
                        this.TBusDevice = tag;
                        RaisePropertyChanged("TBusDevice");
                    }
                    break;
                // Stored as received with no check of its value.
                case TagEnum.TorchButtons:
                    {
                        this.TorchButtons = tag;
                        RaisePropertyChanged("TorchButtons");
                    }
                    break;

                case TagEnum.OperatingHours:
                    {
                        this.OperatingHours = tag;
                        RaisePropertyChanged("OperatingHours");
                    }
                    break;

                case TagEnum.ColdErrorCounter:
                    {
                        this.ColdErrorCounter = tag;
                        RaisePropertyChanged("ColdErrorCounter");
                    }
                    break;

                #region Data Ack

                case TagEnum.ValveState:
                    {
                        // These acknowledgement tags are kept only the first time; later tags of
                        // the same number are dropped until the property is reset to null.
                        if (this.ValveState != null) break;
                        // Only the first tag after a reset is stored and raised.
                        this.ValveState = tag;
                        RaisePropertyChanged("ValveState");
                    }
                    break;

                case TagEnum.UITest:
                    {
                        // The early break leaves the switch without a notification, so a dropped
                        // tag is not seen by the view at all.
                        if (this.UITest != null) break;
                        this.UITest = tag;
                        RaisePropertyChanged("UITest");
                    }
                    break;

                case TagEnum.FanState:
                    {
                        if (this.FanState != null) break;
                        this.FanState = tag;
                        RaisePropertyChanged("FanState");
                    }
                    break;

                case TagEnum.SetDummyError:
                    {
                        if (this.SetDummyError != null) break;
                        this.SetDummyError = tag;
                        RaisePropertyChanged("SetDummyError");
                    }
                    break;

                case TagEnum.SetFactoryDefault:
                    {
                        if (this.SetFactoryDefault != null) break;
                        this.SetFactoryDefault = tag;
                        RaisePropertyChanged("SetFactoryDefault");
                    }
                    break;
                #endregion

                // The value is cast to a byte array when not null, and each byte maps to the char
                // with the same code, so bytes 128 to 255 become Latin-1 characters rather than
                // decoded multi-byte text.
                case TagEnum.DatamatrixPowersource:
                    {
                        if (tag.Value != null)
                        {
                            // Each byte becomes one char, and the fields are separated by '|'.
                            DatamatrixPowersource = new string(((byte[])tag.Value).Select(v => (char)v).ToArray()).Split('|');
                            // A first field longer than 15 chars gets spaces inserted; each Insert
                            // counts the spaces already added, so "ABCDEFGHIJKLMNOP" becomes "ABCD
                            // EFG HIJKLM NOP".
                            if (DatamatrixPowersource[0].Length > 15)
                            {
                                // Only a first field longer than 15 characters is spaced; a field
                                // of 15 or fewer characters and all later fields are kept as they
                                // are.
                                DatamatrixPowersource[0] = DatamatrixPowersource[0].Insert(4, " ").Insert(8, " ").Insert(15, " ");
                            }
                            else if (DatamatrixPowersource[0] == "\0")
                            {
                                // A first field that is a single NUL character, as from a lone
                                // zero byte, is shown as "0".
                                DatamatrixPowersource[0] = "0";
                            }
                        }
                        else
                        {
                            // A null value is handled like a single zero byte, so the result is
                            // always one field "0".
                            byte[] dummy = new byte[] { 0 };
                            // The one-character string holds no '|', so Split returns exactly one
                            // element and the check below always matches.
                            DatamatrixPowersource = new string(dummy.Select(v => (char)v).ToArray()).Split('|');
                            if (DatamatrixPowersource[0] == "\0")
                            {
                                DatamatrixPowersource[0] = "0";
                            }
                        }
                        RaisePropertyChanged("DatamatrixPowersource");
                    }
                    break;

                case TagEnum.DatamatrixUI:
                    {
                        // A null value is handled like a single zero byte, as in the power source
                        // case, so the result is one field "0".
                        DatamatrixUI = new string(((byte[])tag.Value ?? new byte[] { 0 }).Select(v => (char)v).ToArray()).Split('|');
                        // The same spacing rule as for the power source applies here, to the first
                        // field only.
                        if (DatamatrixUI[0].Length > 15)
                        {
                            DatamatrixUI[0] = DatamatrixUI[0].Insert(4, " ").Insert(8, " ").Insert(15, " ");
                        }
                        else if (DatamatrixUI[0] == "\0")
                        {
                            // This branch is reached both for a null value and for a real single
                            // zero byte, and both show "0".
                            DatamatrixUI[0] = "0";
                        }
                        RaisePropertyChanged("DatamatrixUI");
                    }
                    break;

                #region Miscellaneous
                // Weld times are stored as received, with no unit conversion.
                case TagEnum.TigWeldTime:
                    {
                        this.TigWeldTime = tag;
                        RaisePropertyChanged("TigWeldTime");
                    }
                    break;

                case TagEnum.StickWeldTime:
                    {
                        this.StickWeldTime = tag;
                        RaisePropertyChanged("StickWeldTime");
                    }
                    break;

                case TagEnum.CELWeldTime:
                    {
                        this.CELWeldTime = tag;
                        RaisePropertyChanged("CELWeldTime");
                    }
                    break;

                case TagEnum.HybridWeldTime:
                    {
                        this.HybridWeldTime = tag;
                        RaisePropertyChanged("HybridWeldTime");
                    }
                    break;

                case TagEnum.RTCTime:
                    {
                        // Each case body is its own braced block, which lets this counter reuse
                        // the name of the one in the Ucells case.
                        int cnt = 0;
                        // A non-null value must be an object array; any other type fails the cast.
                        if (tag.Value != null)
                        {
                            // Keys are 1-based positions in the value array; this code reads keys
                            // 1 to 8, so fewer than eight elements throw.
                            this.RTCTimeValues = ((object[])tag.Value).ToDictionary(k => ++cnt, v => v.ToString());
                            // Example: elements 5, 7, 14, 3, x, 9, 24, True give keys 1 to 8,
                            // padding turns key 1 into "05", key 2 into "07" and leaves key 7 as
                            // "24", and the string becomes "GMT 3.9.2024 14:07:05 (valid)"; key 5
                            // is never read. If a lookup below throws, RTCTime and RTCTimeValues
                            // already hold the new data but nothing has been raised.
                            this.RTCTime = tag;
                            while (RTCTimeValues[7].Length < 2) RTCTimeValues[7] = "0" + RTCTimeValues[7];
                            while (RTCTimeValues[2].Length < 2) RTCTimeValues[2] = "0" + RTCTimeValues[2];
                            while (RTCTimeValues[1].Length < 2) RTCTimeValues[1] = "0" + RTCTimeValues[1];
                            // Built as key 4 "." key 6 ".20" key 7, then key 3 ":" key 2 ":" key
                            // 1; the year is always given the prefix "20", and keys 3, 4 and 6 are
                            // not padded.
                            RTCTimeString = "GMT " + RTCTimeValues[4] + "." + RTCTimeValues[6] + ".20" + RTCTimeValues[7] + " " + RTCTimeValues[3] + ":" + RTCTimeValues[2] + ":" + RTCTimeValues[1];
                            // Key 8 is compared without case to "true", so a boolean element's
                            // ToString output "True" counts as valid.
                            if (RTCTimeValues[8].ToLower() == "true") RTCTimeString += " (valid)";
                            else RTCTimeString += " (not valid)";
                        }
                        else
                        {
                            // RTCTime and RTCTimeValues keep their previous values in this branch.
                            RTCTimeString = "RTC not set!";
                        }
                        // Only the string and the dictionary are raised here; RTCTime is assigned
                        // in this case but its name is not raised.
                        RaisePropertyChanged("RTCTimeString");
                        RaisePropertyChanged("RTCTimeValues");
                    }
                    break;

                // Stored as received; the serial number is not turned into text here, unlike
                // SerialNbBMZ.
                case TagEnum.MachineSerialNumber:
                    {
                        this.MachineSerialNumber = tag;
                        RaisePropertyChanged("MachineSerialNumber");
                    }
                    break;
                #endregion

                // Any number with no case, including one that is not a defined TagEnum member,
                // changes no property and raises nothing.
                default: break;
            }
        }

        #endregion

    }
}
