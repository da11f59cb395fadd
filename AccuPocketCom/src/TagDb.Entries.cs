/*
 * Builds the static table that maps each numeric tag id to a TagDbEntry describing one device
 * value. Each entry gives its name, unit, description text, bit format, a number whose meaning
 * depends on that format, access permission, module groups, display pattern and, for composite
 * tags, an array of sub-entries. The static constructor fills the dictionary in one pass with keys
 * 0 through 196 and no gaps, 197 keys in all; ids 0 and 170 hold null instead of an entry. Because
 * the runtime finishes a static constructor before any static member of the class is used, readers
 * of TagDb.entry always see the whole table. Several names repeat under different ids, so the
 * integer key, not the name, identifies a tag.
 */
using System;
using System.Collections.Generic;

namespace AccuPocketCom
{
	public partial class TagDb
	{
		/// <summary>
		/// The runtime runs this constructor once, on first use of TagDb, and makes other threads
		/// wait until it finishes. If any statement throws, the type is left unusable and every
		/// later access to TagDb throws TypeInitializationException. Add with a key that is already
		/// present is one such statement, since it raises ArgumentException. A new tag therefore
		/// needs a key not yet used here. To put an entry at id 170, change that existing null line
		/// instead of adding a second Add with the same key.
		/// </summary>
		static TagDb()
		{
			// A plain Dictionary with the default integer comparer and no preset capacity, so it
			// grows as the entries below go in. The Dictionary contract does not promise that
			// enumeration follows insertion order. Code that lists tags in id order should
			// therefore sort the keys rather than rely on the order of the Add calls.
			TagDb.entry = new Dictionary<int, TagDbEntry>();
			// Id 0 is a real key whose value is null. ContainsKey(0) is true and the indexer
			// returns null rather than throwing, so a lookup result must be checked for null
			// before use; the same holds for id 170. Ids outside 0 to 196 are not keys at all. For
			// those the indexer throws KeyNotFoundException and TryGetValue returns false.
			TagDb.entry.Add(0, null);
			// Each entry passes, in order: the name, the unit text, the description, the bit
			// format, a number whose use depends on the format, the permission, the module groups
			// and the display pattern. Container entries also take a trailing array of
			// sub-entries. Here the system time is read-only, uses Time10ms with 0, reports "ms"
			// as its unit and sits in the Info group. The other top-level Time10ms tags at ids 141
			// to 143 and 186 follow the same pattern.
			TagDb.entry.Add(1, new TagDbEntry("Systemtime", "ms", "Ontime in [ms]", TagDbEntry.BitformatEnum.Time10ms, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			// Fract with 8 is the pairing used by most measured currents and voltages in the
			// RealValues group; the description of id 182 calls that pairing the 8Q8 format. The
			// last argument "0.0" is the display pattern. Read as a .NET custom numeric format, it
			// shows a value such as 12.347 as 12.3, with one decimal place. Id 70 holds a
			// filtered, offset-corrected variant of this output current.
			TagDb.entry.Add(2, new TagDbEntry("Iout", "A", "Outputcurrent", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			// Ids 3 to 7 repeat the read-only Fract/8 pattern for the booster voltage, booster
			// inductor current, output voltage, 15 V supply and accu voltage, all in RealValues.
			// Only the display pattern varies among them. That changes how many decimals are
			// shown, not which format the value is read with.
			TagDb.entry.Add(3, new TagDbEntry("Uzwk", "V", "Boostervoltage", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			TagDb.entry.Add(4, new TagDbEntry("Iboost", "A", "Boosterinductorcurrent", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			TagDb.entry.Add(5, new TagDbEntry("Uout", "V", "Outputvoltage", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			// The supply voltage is shown with "0.00", two decimals, where its neighbours use
			// "0.0". With that pattern 14.987 is shown as 14.99, while "0.0" would show 15.0. The
			// format and the number passed are the same as for the other voltages.
			TagDb.entry.Add(6, new TagDbEntry("Usupply", "V", "15V-Supplyvoltage", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.00"));
			TagDb.entry.Add(7, new TagDbEntry("Uin", "V", "Accuvoltage", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			// Temperatures use FractSigned with 7 rather than Fract with 8. Every FractSigned
			// entry in this table passes 7, including the fan current at id 44 and all the fan and
			// power-source temperature thresholds. Temp1 here and Temp2 at id 45 are the buck and
			// boost heat sink readings that those thresholds refer to.
			TagDb.entry.Add(8, new TagDbEntry("Temp1", "°C", "heat sink temperature buck", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			// The first writable tag: ReadWrite in the Emode_process group, with display "0", so a
			// set current of 120.4 is shown as 120. The stick-mode process settings at ids 23 to
			// 38 share this group. TIG, CEL and EDTest have their own set-current tags at ids 88,
			// 103 and 166.
			TagDb.entry.Add(9, new TagDbEntry("IsetEMode", "A", "setcurrent for electrode mode", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			// Firmware, bootloader and user-interface identity come in pairs: a FirmwareVersion
			// tag and a DateTime tag, each passing 8, at ids 10 and 11, 46 and 47, and 48 and 49.
			// All six are read-only Info tags without a display pattern. Their text form therefore
			// depends on the format member alone.
			TagDb.entry.Add(10, new TagDbEntry("FirmwareVersion", "", "shows the firmwareversion of current connected machine", TagDbEntry.BitformatEnum.FirmwareVersion, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			TagDb.entry.Add(11, new TagDbEntry("FirmwareDate", "", "shows the build date of firmware", TagDbEntry.BitformatEnum.DateTime, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			// This is the only entry in the table listed under two module groups, Emode_process
			// and Emode_system. Because modules are passed as an array, a tag can belong to any
			// number of groups. Code that filters by group must test membership in the whole array
			// rather than read its first element, or this tag would be missed in Emode_system.
			TagDb.entry.Add(12, new TagDbEntry("UsetEMode", "V", "setvalue of idle voltage", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process,
				TagDbEntry.ModulEnum.Emode_system
			}, "0"));
			TagDb.entry.Add(13, new TagDbEntry("IboostMaxEMode", "A", "setvalue of max current for booster inductor", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0"));
			// Ids 14 to 19 are the controller gains: KP, KI and KD for the buck current
			// controller, then the same three for the boost voltage controller. They are the only
			// Fract32 tags, and each passes 16. They are ReadWrite in the Machine group and shown
			// with three decimals, so a gain of 0.12345 is displayed as 0.123.
			TagDb.entry.Add(14, new TagDbEntry("I_Ctrl_KP", "", "Current (buck) Controller parameter KP", TagDbEntry.BitformatEnum.Fract32, 16, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.000"));
			TagDb.entry.Add(15, new TagDbEntry("I_Ctrl_KI", "", "Current (buck) Controller parameter KI", TagDbEntry.BitformatEnum.Fract32, 16, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.000"));
			TagDb.entry.Add(16, new TagDbEntry("I_Ctrl_KD", "", "Current (buck) Controller parameter KD", TagDbEntry.BitformatEnum.Fract32, 16, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.000"));
			TagDb.entry.Add(17, new TagDbEntry("U_Ctrl_KP", "", "Voltage (boost) Controller parameter KP", TagDbEntry.BitformatEnum.Fract32, 16, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.000"));
			TagDb.entry.Add(18, new TagDbEntry("U_Ctrl_KI", "", "Voltage (boost) Controller parameter KI", TagDbEntry.BitformatEnum.Fract32, 16, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.000"));
			TagDb.entry.Add(19, new TagDbEntry("U_Ctrl_KD", "", "Voltage (boost) Controller parameter KD", TagDbEntry.BitformatEnum.Fract32, 16, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.000"));
			// For Bool8Bit switches the unit argument carries a word such as "enable" rather than
			// a physical unit. Other Bool8Bit tags put "disable", "start", "run", "turn off" or
			// "enabled" in the same slot. Every Bool8Bit tag passes 0 as its number. Ids 20 and 21
			// enable the boost and buck converters in stick mode, and ids 164 and 165 reuse both
			// names for the EDTest group.
			TagDb.entry.Add(20, new TagDbEntry("BoostEnableEmode", "enable", "enables the boostconverter in stick mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, ""));
			TagDb.entry.Add(21, new TagDbEntry("BuckEnableEmode", "enable", "enables the buckconverter in stick mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, ""));
			// The same name, unit, description and format return at id 90. That entry differs only
			// in belonging to Tig_system instead of Emode_system. A lookup by name alone would
			// find two tags here, and only the key or the module group tells them apart.
			TagDb.entry.Add(22, new TagDbEntry("I_Buck_Limit_Offset", "A", "set offset value of max current for buckconverter", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0"));
			// Per its description, this percentage scales the set current during the hotstart
			// time: 0 to 100 means softstart and 100 to 200 means hotstart. For example, with
			// IsetEMode at 100 A and HotStart at 150, the description gives 150 A until the time
			// in HotStartTimeStick at id 24 runs out. A value of 60 would instead start at 60 A.
			// The CEL counterpart is id 104, with its time at id 147.
			TagDb.entry.Add(23, new TagDbEntry("HotStart", "%", "percent by current value that will be set within the hotstart time (0 to 100% = Softstart, 100 to 200% = Hotstart)", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			// Setting times in seconds use FractTime10ms with 0 and unit "s", while the top-level
			// Time10ms tags report "ms". The two formats are distinct members and are not swapped
			// freely. Ids 24, 26, 28, 36, 65, 83, 97, 144, 145, 147 and 174 all take the
			// FractTime10ms form, and all but id 145 show one decimal, so half a second shows as
			// 0.5.
			TagDb.entry.Add(24, new TagDbEntry("HotStartTimeStick", "s", "is the time while current value will be set hotstart value", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0.0"));
			// A unitless ReadWrite Fract/8 setting shown as a whole number. The stick and CEL
			// modes keep separate values, here and at id 105.
			TagDb.entry.Add(25, new TagDbEntry("Dynamic", "", "Dynamicvalue", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			// Stick antistick behaviour is spread over several ids: this delay, the start level at
			// 34, its hysteresis at 35, the pause time at 36 and the switch at 37. CEL has only
			// its own switch, at id 148.
			TagDb.entry.Add(26, new TagDbEntry("AntistickTime", "s", "delay time before antistick get active", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0.0"));
			// Unlike the time limit beside it at id 28, this maximum is marked Read, so by its
			// permission it can be read but not written. The EDTest tag with the same name at id
			// 167 is Read as well.
			TagDb.entry.Add(27, new TagDbEntry("CurrentMaxDynamic", "A", "maximum dynamical outputcurrent for a limited specific time", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0"));
			TagDb.entry.Add(28, new TagDbEntry("CurrentMaxDynamicTime", "s", "time limit for maximum dynamical outputcurrent", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0.0"));
			// The name returns at id 91 for Tig_process, where the description speaks of a
			// short-circuit start condition instead of welding start. Both are ReadWrite Fract/8
			// values shown in whole volts.
			TagDb.entry.Add(29, new TagDbEntry("UoutIgnitionLevel", "V", "Uout ignition voltage level to detect welding start", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			// Stick and TIG each keep their own current-flow level, here and at id 93, with
			// identical name, format and one-decimal display; only the module group differs.
			TagDb.entry.Add(30, new TagDbEntry("CurrentFlowLevel", "A", "Iout current level to detect current flow", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0.0"));
			// End-of-weld voltage levels carry mode-specific names: Stick here, TIG at id 94 and
			// CEL at id 146. All three are Fract/8 values in whole volts.
			TagDb.entry.Add(31, new TagDbEntry("WeldOffVoltageLevelStick", "V", "voltage level to detect welding end", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			TagDb.entry.Add(32, new TagDbEntry("DynamicLevel", "V", "Uout voltage level to detect dynamic start", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			// The description gives the end level as DynamicLevel plus this hysteresis. With
			// DynamicLevel at 18 V and DynamicOffUHysteresis at 4 V, dynamic starts at the 18 V
			// level and ends at 22 V. Both values display in whole volts.
			TagDb.entry.Add(33, new TagDbEntry("DynamicOffUHysteresis", "V", "DynamicLevel + DynamicOffUHysteresis = voltage level to detect dynamic end", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			TagDb.entry.Add(34, new TagDbEntry("AntistickLevel", "V", "Uout voltage level to detect antistick start", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			// The end level again adds the hysteresis to the start level. With AntistickLevel at
			// 10 V and a hysteresis of 3 V, antistick ends at 13 V. With display "0", a stored 2.6
			// V is shown as 3, so the shown sum can differ from the stored one by up to a volt.
			TagDb.entry.Add(35, new TagDbEntry("AntistickOffUHysteresis", "V", "AntistickLevel + AntistickOffUHysteresis = voltage level to detect antistick end", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			TagDb.entry.Add(36, new TagDbEntry("AntistickPauseTime", "s", "Time to avoid reignition", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0.0"));
			TagDb.entry.Add(37, new TagDbEntry("AntistickEnable", "enable", "enables Antistickfunctionality", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, ""));
			// The unit states the step per 22 microseconds. A value of 0.25 A per 22 µs is about
			// 45.45 steps per millisecond, so 0.25 × 45.45 ≈ 11.4 A per millisecond. Two decimals
			// are shown.
			TagDb.entry.Add(38, new TagDbEntry("DynamicSlope", "A/22us", "defines the current slope per 22us", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0.00"));
			// Ids 39 to 41 form the whole vout12v group: current limit, output voltage and buck
			// current limiter, all Fract/8 and ReadWrite with one decimal. The names CurrentLimit
			// and Voltage are generic, so the group is what ties them to the 12 V output.
			TagDb.entry.Add(39, new TagDbEntry("CurrentLimit", "A", "defines the current limit for 12V out", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.vout12v
			}, "0.0"));
			TagDb.entry.Add(40, new TagDbEntry("Voltage", "V", "defines the output voltage for 12V out", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.vout12v
			}, "0.0"));
			TagDb.entry.Add(41, new TagDbEntry("BuckIlimit", "A", "defines the output buck current limiter for 12V out", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.vout12v
			}, "0.0"));
			// The RMenue group holds only ids 42 and 43: a writable index in UByte form and a
			// read-only list in the MenueList format.
			TagDb.entry.Add(42, new TagDbEntry("OpMenueIndex", "", "get/set OperatingModeMenueIndex", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RMenue
			}, "0"));
			TagDb.entry.Add(43, new TagDbEntry("OpMenueList", "", "get OperatingModeMenueList", TagDbEntry.BitformatEnum.MenueList, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RMenue
			}, ""));
			// Although its unit is amperes, the fan current uses the same FractSigned/7 pairing as
			// the temperatures, and it shows two decimals.
			TagDb.entry.Add(44, new TagDbEntry("Ifan", "A", "current of fan", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.00"));
			TagDb.entry.Add(45, new TagDbEntry("Temp2", "°C", "heat sink temperature boost", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			TagDb.entry.Add(46, new TagDbEntry("BootloaderVersion", "", "shows the bootloader firmwareversion of current connected machine", TagDbEntry.BitformatEnum.FirmwareVersion, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			TagDb.entry.Add(47, new TagDbEntry("BootloaderDate", "", "shows the build date of bootloader firmware", TagDbEntry.BitformatEnum.DateTime, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			TagDb.entry.Add(48, new TagDbEntry("UIVersion", "", "shows the userinterface firmwareversion of current connected machine", TagDbEntry.BitformatEnum.FirmwareVersion, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			TagDb.entry.Add(49, new TagDbEntry("UIDate", "", "shows the build date of userinterface firmware", TagDbEntry.BitformatEnum.DateTime, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			// Per the description, the fan-off temperature is Temp1FanOn minus this hysteresis.
			// With Temp1FanOn at 60.0 and Temp1FanOffHys at 5.0, the fan turns on at 60.0 and off
			// at 55.0. Temp2 uses ids 51 and 53 the same way, and the accu temperature uses ids
			// 123 and 124.
			TagDb.entry.Add(50, new TagDbEntry("Temp1FanOffHys", "°C", "defines the temperatur1 hysteresis to turn fan off (Temp1FanON-Temp1FanOffHys = fan off temperatur1)", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			TagDb.entry.Add(51, new TagDbEntry("Temp2FanOffHys", "°C", "defines the temperatur2 hysteresis to turn fan off (Temp2FanON-Temp2FanOffHys = fan off temperatur2)", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			TagDb.entry.Add(52, new TagDbEntry("Temp1FanOn", "°C", "defines the fan turn on temperatur1", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			TagDb.entry.Add(53, new TagDbEntry("Temp2FanOn", "°C", "defines the fan turn on temperatur2", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			// Per the description, the power source turns off at Temp1PwrSourceOff and back on at
			// that level minus this hysteresis. With 85.0 and 10.0 it turns off at 85.0 and back
			// on at 75.0. Temp2 pairs ids 55 and 57, and the accu pairs ids 125 and 126.
			TagDb.entry.Add(54, new TagDbEntry("Temp1PwrSourceOnHys", "°C", "defines the temperatur1 hysteresis to turn powersource on (Temp1PwrSourceOff-Temp1PwrSourceOnHys = powersource on temperatur1)", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			TagDb.entry.Add(55, new TagDbEntry("Temp2PwrSourceOnHys", "°C", "defines the temperatur2 hysteresis to turn powersource on (Temp2PwrSourceOff-Temp2PwrSourceOnHys = powersource on temperatur2)", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			TagDb.entry.Add(56, new TagDbEntry("Temp1PwrSourceOff", "°C", "defines the temperatur1 level to turn off powersource", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			TagDb.entry.Add(57, new TagDbEntry("Temp2PwrSourceOff", "°C", "defines the temperatur2 level to turn off powersource", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			// new ModulEnum[1] is a one-element array holding the enum's default value, zero, not
			// an empty array. A module filter will therefore treat this tag as a member of
			// whatever group has value zero. The same form appears at ids 58, 63, 73 to 81, 120,
			// 151 and 155. The description says this byte array carries the first ten active
			// errors.
			TagDb.entry.Add(58, new TagDbEntry("AktivErrors", "", "shows the first 10 aktiv errors", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			// The undervoltage threshold for the 15 V supply whose reading is id 6. Its permission
			// makes it writable, in the Machine group, with one decimal.
			TagDb.entry.Add(59, new TagDbEntry("Supply15VuV", "V", "defines the 15V Supply undervoltage level to turn off powersource", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			// The stick power limit is set by this switch, the limit at id 61 and the delay at id
			// 83. TIG repeats the trio at ids 95 to 97, and EDTest has switch and limit at ids 171
			// and 172.
			TagDb.entry.Add(60, new TagDbEntry("PowerLimitEnable", "enable", "enables Powerlimitfunctionality in STICK mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, ""));
			// Here Fract passes 0 instead of 8. The number is chosen per tag, not per format:
			// Fract also passes 0 at ids 69, 87, 96, 101, 172 and 187. A copied Fract line must
			// get the number right for the new tag, not just the format.
			TagDb.entry.Add(61, new TagDbEntry("PowerLimit", "W", "defines maximum Outputpower in STICK mode", TagDbEntry.BitformatEnum.Fract, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0"));
			// The accu undervoltage level in volts. The separate capacity threshold at id 136 is a
			// percentage and uses another format.
			TagDb.entry.Add(62, new TagDbEntry("BatUnderVolt", "V", "defines undervoltagelevel", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			// A read-only Bool8Bit status carrying a one-element default module array and no unit.
			// The richer power-source state is the UByte at id 120.
			TagDb.entry.Add(63, new TagDbEntry("StatusPowerSource", "", "Status of the Powersource", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			// The booster time limit is set by this switch, the delay at id 65 and the current at
			// id 66, all in Emode_system. EDTest repeats the same three names at ids 173 to 175.
			TagDb.entry.Add(64, new TagDbEntry("BoosterTimeLimitEnable", "enable", "enables Bostertimelimit functionality", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, ""));
			TagDb.entry.Add(65, new TagDbEntry("BoosterTimeLimitTime", "s", "delay time before BosterTimeLimit get active", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0.0"));
			TagDb.entry.Add(66, new TagDbEntry("BoosterTimeLimitCurrent", "A", "current level for BoosterTimeLimit", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0.0"));
			// Unlike most Machine switches this one is marked Read. The delay that goes with it,
			// id 68, is Read as well.
			TagDb.entry.Add(67, new TagDbEntry("AutoShutDownEnable", "enable", "enables AutoShutdown functionality", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, ""));
			// UInt16 with 0 is used for plain 16-bit counts and times shown as integers.
			TagDb.entry.Add(68, new TagDbEntry("AutoShutDownTime", "s", "delay time before machine shutdown", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0"));
			// Output power, read-only in whole watts. It uses Fract with 0, like the power limit
			// settings at ids 61 and 96.
			TagDb.entry.Add(69, new TagDbEntry("Pout", "W", "Outputpower", TagDbEntry.BitformatEnum.Fract, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0"));
			TagDb.entry.Add(70, new TagDbEntry("Iout_filtered", "A", "Outputcurrent filtered and whith Offsetcorrection", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			// The filtered output voltage shows two decimals while the raw one at id 5 shows one.
			// A reading of 24.567 appears as 24.57 here and 24.6 there.
			TagDb.entry.Add(71, new TagDbEntry("Uout_filtered", "V", "Outputvoltage filtered", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.00"));
			// Per its description this is the final current set value after dynamic, hotstart and
			// similar adjustments, so it can differ from the user setting at id 9. It is shown in
			// whole amperes.
			TagDb.entry.Add(72, new TagDbEntry("Iout_set_final", "A", "Outputcurrent final setvalue (include i.e. dynamic, hotstart,...)", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0"));
			// Scope settings are written here as a byte array, and the permission allows no read.
			// The data comes back in eight read-only parts at ids 74 to 81. The part number is in
			// the name, and key = 74 + part, so part 5 is id 79. All nine tags carry the
			// one-element default module array.
			TagDb.entry.Add(73, new TagDbEntry("set_Scope", "", "set scope settings (channel, trigger,...)", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Write, new TagDbEntry.ModulEnum[1], ""));
			TagDb.entry.Add(74, new TagDbEntry("get_Scope_Data_Part0", "", "get scope data part 0", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			TagDb.entry.Add(75, new TagDbEntry("get_Scope_Data_Part1", "", "get scope data part 0", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			TagDb.entry.Add(76, new TagDbEntry("get_Scope_Data_Part2", "", "get scope data part 0", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			TagDb.entry.Add(77, new TagDbEntry("get_Scope_Data_Part3", "", "get scope data part 0", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			TagDb.entry.Add(78, new TagDbEntry("get_Scope_Data_Part4", "", "get scope data part 0", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			TagDb.entry.Add(79, new TagDbEntry("get_Scope_Data_Part5", "", "get scope data part 0", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			TagDb.entry.Add(80, new TagDbEntry("get_Scope_Data_Part6", "", "get scope data part 0", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			TagDb.entry.Add(81, new TagDbEntry("get_Scope_Data_Part7", "", "get scope data part 0", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			// A calculated input current, read-only Fract/8 with one decimal, next to the measured
			// values in RealValues.
			TagDb.entry.Add(82, new TagDbEntry("Iin", "A", "calculated Inputcurrent", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			// The delay before the stick power limit takes effect, in seconds with one decimal.
			TagDb.entry.Add(83, new TagDbEntry("PowerLimitDelayTime", "s", "time delay before PowerLimit get active in STICK mode", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0.0"));
			// Of the stick pulse tags at ids 84 to 87, only the frequency at id 86 is ReadWrite;
			// the switch, current and duty cycle are marked Read. The TIG set at ids 98 to 101
			// repeats the same names and the same permission split.
			TagDb.entry.Add(84, new TagDbEntry("PulsEnable", "enable", "enables puls functionality in STICK mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, ""));
			TagDb.entry.Add(85, new TagDbEntry("PulsCurrent", "A", "defines the puls current", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			// Shown with two decimals, so 1.256 Hz appears as 1.26.
			TagDb.entry.Add(86, new TagDbEntry("PulsFrequency", "Hz", "defines the puls frequency", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0.00"));
			TagDb.entry.Add(87, new TagDbEntry("PulsDutyCycle", "%", "defines the puls duty cycle", TagDbEntry.BitformatEnum.Fract, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_process
			}, "0"));
			// The TIG set current. TIG tags are not one contiguous id range (ids 88 to 101, 130,
			// 131, 144, 145 and 187 to 196), so group membership comes from the module array, not
			// from the id.
			TagDb.entry.Add(88, new TagDbEntry("IsetTIG", "A", "setcurrent for TIG mode", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
			// Per the description, the voltage that must be reached for TIG to be ready. It sits
			// in Tig_system with ids 90 and 95 to 97.
			TagDb.entry.Add(89, new TagDbEntry("Uready", "V", "voltage level that must be reached to be ready", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_system
			}, "0"));
			TagDb.entry.Add(90, new TagDbEntry("I_Buck_Limit_Offset", "A", "set offset value of max current for buckconverter", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_system
			}, "0"));
			TagDb.entry.Add(91, new TagDbEntry("UoutIgnitionLevel", "V", "Uout ignition voltage level to detect short circuit start condition", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
			// Per the description, when the set current is below this level an ignition pulse of
			// 80 ms is generated. With the level at 20 A, a set current of 15 A gives the pulse
			// and 25 A does not.
			TagDb.entry.Add(92, new TagDbEntry("IgnitionCurrentPuls", "A", "if Iset is smaller then this level a igintion puls will be generated for 80ms", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
			TagDb.entry.Add(93, new TagDbEntry("CurrentFlowLevel", "A", "Iout current level to detect current flow", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0.0"));
			TagDb.entry.Add(94, new TagDbEntry("WeldOffVoltageLevelTIG", "V", "voltage level to detect welding end", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
			// The TIG power limit switch, limit and delay at ids 95 to 97 mirror the stick trio at
			// ids 60, 61 and 83, but with TIG in their names.
			TagDb.entry.Add(95, new TagDbEntry("PowerLimitEnableTIG", "enable", "enables Powerlimitfunctionality in TIG mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_system
			}, ""));
			TagDb.entry.Add(96, new TagDbEntry("PowerLimitTIG", "W", "defines maximum Outputpower in TIG mode", TagDbEntry.BitformatEnum.Fract, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_system
			}, "0"));
			TagDb.entry.Add(97, new TagDbEntry("PowerLimitDelayTimeTIG", "s", "time delay before PowerLimit get active in TIG mode", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_system
			}, "0.0"));
			TagDb.entry.Add(98, new TagDbEntry("PulsEnable", "enable", "enables puls functionality", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, ""));
			TagDb.entry.Add(99, new TagDbEntry("PulsCurrent", "A", "defines the puls current", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
			// The TIG pulse frequency uses Int16_0_01 with 0, while the stick pulse frequency at id 86
			// uses Fract with 8. Both show "0.00", so the same display format hides two different
			// raw encodings.
			TagDb.entry.Add(100, new TagDbEntry("PulsFrequency", "Hz", "defines the puls frequency", TagDbEntry.BitformatEnum.Int16_0_01, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0.00"));
			TagDb.entry.Add(101, new TagDbEntry("PulsDutyCycle", "%", "defines the puls duty cycle", TagDbEntry.BitformatEnum.Fract, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
			// The description says this temperature is no longer used. Because every key here is
			// written out, removing or keeping this line does not shift the ids of any other tag.
			TagDb.entry.Add(102, new TagDbEntry("Tempkk3", "°C", "not used anymore (second heat sink temperature)", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0"));
			// The CEL process group holds ids 103 to 105 and 146 to 148: set current, hotstart,
			// dynamic, weld-off voltage, hotstart time and antistick switch.
			TagDb.entry.Add(103, new TagDbEntry("IsetEModeCEL", "A", "setcurrent for CEL electrode mode", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EmodeCEL_process
			}, "0"));
			TagDb.entry.Add(104, new TagDbEntry("HotStartCEL", "%", "percent by CEL current value that will be set within the hotstart time (0 to 100% = Softstart, 100 to 200% = Hotstart)", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EmodeCEL_process
			}, "0"));
			TagDb.entry.Add(105, new TagDbEntry("DynamicCEL", "", "CEL Dynamicvalue", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EmodeCEL_process
			}, "0"));
			// Composite tag: Container with an array of sub-entries. Each Bool1Bit sub-entry's
			// number is its bit index in the combined value, counted from 0.
			TagDb.entry.Add(106, new TagDbEntry("AccuStatus", "", "shows accu status flags", TagDbEntry.BitformatEnum.Container, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("standby", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("laden", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("entladen", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 2, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("hybrid", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("LadeFETs ein", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 4, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Akku voll", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 5, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Akku lernen", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 6, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Akku fastleer", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 7, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Akku leer", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Ladestromberenzung aktiv", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 9, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 10, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 11, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 12, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 13, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 14, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 15, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Übertemperatur Pack", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 16, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Untertemperatur Pack", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 17, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Entladefehler Unterspannung Pack", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 18, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Ladefehler Überspannung Pack", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 19, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Entladefehler Unterspannung Zellen", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 20, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Ladefehler Überspannung Zellen", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 21, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Übertemperatur LadeFETs", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 22, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("dU - Zellen zu hoch", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 23, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Laden Überstrom", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 24, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Fatal BMS Error", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 25, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 26, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 27, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 28, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 29, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 30, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "CAN AKKU Error Register", TagDbEntry.BitformatEnum.Bool1Bit, 31, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("BMS Wakeup 3V3", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 32, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Charge Enable 12V", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 33, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("CAN aktiv", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 34, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("CHG_EN", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 35, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("CHG_EN_0C", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 36, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 37, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 38, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 39, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 40, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 41, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 42, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 43, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 44, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 45, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 46, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Projekt Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 47, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 1", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 48, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 2", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 49, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 3", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 50, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 4", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 51, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 5", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 52, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 6", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 53, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 7", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 54, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 8", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 55, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 9", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 56, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 10", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 57, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 11", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 58, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 12", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 59, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 13", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 60, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 14", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 61, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 15", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 62, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Zelle 16", "", "Balancer Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 63, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("U Zellen done", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 64, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 65, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 66, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Ri Calibration active", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 67, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Ri Cell 1A successfully done", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 68, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Ri Cell 20A successfully done", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 69, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Ri Cell faulty", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 70, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Ri Cell Calibration successfully finished", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 71, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Temp Fet", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 72, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("Temp Cell", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 73, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 74, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 75, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 76, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 77, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 78, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("res", "", "Calibration Status Register", TagDbEntry.BitformatEnum.Bool1Bit, 79, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "")
			}));
			// The AccuStatus container just above lays out eighty flags in five runs of sixteen:
			// status bits 0 to 15, error bits 16 to 31, project status 32 to 47, balancer 48 to 63
			// and calibration 64 to 79. In the balancer run, Zelle n sits at bit 47 + n, so Zelle
			// 5 is bit 52. In this Currents container the sub-entries choose their own groups:
			// Icharge and Iout are in RealValues, while the two lifetime means are in AccuPack.
			TagDb.entry.Add(107, new TagDbEntry("Currents", "A", "accupack currents", TagDbEntry.BitformatEnum.Container, 2, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.00", new TagDbEntry[]
			{
				new TagDbEntry("Icharge", "A", "accupack charge current", TagDbEntry.BitformatEnum.Int16_0_01, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0.00"),
				new TagDbEntry("Iout", "A", "accupack output current", TagDbEntry.BitformatEnum.Int16_0_01, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0.00"),
				new TagDbEntry("MeanIdischarge", "A", "lifetime averange battery discharge current", TagDbEntry.BitformatEnum.Int16_0_01, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("MeanIcharge", "A", "lifetime averange battery charge current", TagDbEntry.BitformatEnum.Int16_0_01, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00")
			}));
			// UInt16_0_01 with 0 and a two-decimal display: the raw value counts hundredths of a volt.
			TagDb.entry.Add(108, new TagDbEntry("Upack", "V", "accupack voltage", TagDbEntry.BitformatEnum.UInt16_0_01, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.00"));
			// The parent is in RealValues while its three children are in AccuPack. The children
			// come in the order FET, cell 1, cell 2, and the minimum and maximum containers at ids
			// 116 and 117 use the same order. Child index i therefore names the same sensor in all
			// three.
			TagDb.entry.Add(109, new TagDbEntry("TempAccu", "°C", "accupack temperatures", TagDbEntry.BitformatEnum.Container, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.0", new TagDbEntry[]
			{
				new TagDbEntry("TempFET", "°C", "temperatur of charging FET's", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.0"),
				new TagDbEntry("TempCell1", "°C", "temperatur 1 of cells", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.0"),
				new TagDbEntry("TempCell2", "°C", "temperatur 2 of cells", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.0")
			}));
			// The three capacities are UInt16 values in mAh shown as whole numbers. Their names
			// return as separate ReadWrite top-level tags at ids 139, 138 and 137, in reverse
			// order, so the writable copies are those tags, not these children.
			TagDb.entry.Add(110, new TagDbEntry("Capacities", "mAh", "accupack capacities", TagDbEntry.BitformatEnum.Container, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("Qremaining", "mAh", "remaining capacity", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("Qfullcharge", "mAh", "full charge capacity", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("Qdesign", "mAh", "design capacity", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0")
			}));
			// The number passed to a Container is not its child count: this one passes 0 with four
			// children, id 107 passes 2 with four, and id 133 passes 4 with two. Code that needs
			// the number of children must use the sub-entry array length.
			TagDb.entry.Add(111, new TagDbEntry("Cyclecounts", "", "accupack cyclecounts", TagDbEntry.BitformatEnum.Container, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("CntDischarge", "", "discharge cycle count", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntAfterLearn", "", "cycles after learn", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntLearn", "", "learning cycle count", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntFullCharged", "", "full charge count", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0")
			}));
			// AccuVersionInfo sub-entries decode their two bytes as a major.minor version.
			TagDb.entry.Add(112, new TagDbEntry("AccuVersion", "", "accupack version information", TagDbEntry.BitformatEnum.Container, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "", new TagDbEntry[]
			{
				new TagDbEntry("AccuHardware", "", "accu hardware version", TagDbEntry.BitformatEnum.AccuVersionInfo, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, ""),
				new TagDbEntry("AccuFirmware", "", "accu firmware version", TagDbEntry.BitformatEnum.AccuVersionInfo, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "")
			}));
			// Both accupack serial numbers use UInt64 with display "0". As a .NET custom format,
			// "0" prints every digit of an integer without grouping, so 1234567890123 stays
			// 1234567890123.
			TagDb.entry.Add(113, new TagDbEntry("SerialNbBMZ", "", "accupack BMZ-serialnumber", TagDbEntry.BitformatEnum.UInt64, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0"));
			TagDb.entry.Add(114, new TagDbEntry("SerialNbFSM", "", "accupack FSM-serialnumber", TagDbEntry.BitformatEnum.UInt64, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0"));
			// The production date has a dedicated format member of the same name and no display
			// pattern, so its text form depends on that member alone.
			TagDb.entry.Add(115, new TagDbEntry("AccuProductionDate", "", "accupack production date", TagDbEntry.BitformatEnum.AccuProductionDate, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, ""));
			// The minimum container passes 3 for its three Int16 children, while the current
			// temperatures at id 109 pass 0 for the same three-child layout.
			TagDb.entry.Add(116, new TagDbEntry("TempAccuMin", "°C", "accupack minimum temperatures", TagDbEntry.BitformatEnum.Container, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0.0", new TagDbEntry[]
			{
				new TagDbEntry("TempMinFET", "°C", "minimum temperatur of charging FET's", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.0"),
				new TagDbEntry("TempMinCell1", "°C", "minimum temperatur 1 of cells", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.0"),
				new TagDbEntry("TempMinCell2", "°C", "minimum temperatur 2 of cells", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.0")
			}));
			TagDb.entry.Add(117, new TagDbEntry("TempAccuMax", "°C", "accupack maximum temperatures", TagDbEntry.BitformatEnum.Container, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0.0", new TagDbEntry[]
			{
				new TagDbEntry("TempMaxFET", "°C", "maximum temperatur of charging FET's", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.0"),
				new TagDbEntry("TempMaxCell1", "°C", "maximum temperatur 1 of cells", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.0"),
				new TagDbEntry("TempMaxCell2", "°C", "maximum temperatur 2 of cells", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.0")
			}));
			// Ten UInt16 counters with whole-number display. A UInt16 counter tops out at 65535.
			// This is one of the few containers whose number, 10, equals its child count.
			TagDb.entry.Add(118, new TagDbEntry("AccuErrorcounters", "", "accupack error counters", TagDbEntry.BitformatEnum.Container, 10, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("CntOTCellCharge", "", "count of cell over temperature while charging", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntUTCellCharge", "", "count of cell under temperature while charging", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntOVoltagePack", "", "count of pack over voltage", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntOVoltageCell", "", "count of cell over voltage", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntOTFET", "", "count of FET over temperature", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntUVoltagePack", "", "count of pack under voltage", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntUVoltageCell", "", "count of cell under voltage", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntOCurrentCharge", "", "count of over current while charging", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntCellDisbalance", "", "count of Udelta cell voltage errors", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("CntDischargeUtemp", "", "under temperature discharge cycle count", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0")
			}));
			// Every cell voltage sub-entry uses UInt16 with 1, unlike the other UInt16 children,
			// which use 0.
			TagDb.entry.Add(119, new TagDbEntry("Ucells", "mV", "accu cell voltages", TagDbEntry.BitformatEnum.Container, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("Ucell1", "mV", "accu cell 1 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell2", "mV", "accu cell 2 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell3", "mV", "accu cell 3 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell4", "mV", "accu cell 4 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell5", "mV", "accu cell 5 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell6", "mV", "accu cell 6 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell7", "mV", "accu cell 7 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell8", "mV", "accu cell 8 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell9", "mV", "accu cell 9 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell10", "mV", "accu cell 10 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell11", "mV", "accu cell 11 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell12", "mV", "accu cell 12 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell13", "mV", "accu cell 13 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell14", "mV", "accu cell 14 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell15", "mV", "accu cell 15 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0"),
				new TagDbEntry("Ucell16", "mV", "accu cell 16 voltage", TagDbEntry.BitformatEnum.UInt16, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.RealValues
				}, "0")
			}));
			// A UByte state with the one-element default module array. It differs from the
			// Bool8Bit status at id 63 under a similar name.
			TagDb.entry.Add(120, new TagDbEntry("PowerSourceState", "", "State of the Powersource", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[1], ""));
			// Charge level in percent as a UByte, shown as a whole number.
			TagDb.entry.Add(121, new TagDbEntry("Capacity", "%", "battery capacity in percent", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0"));
			// Per its description, this percentage relates the design capacity to the full charge
			// capacity. Those two also exist as raw mAh values at ids 137 and 138.
			TagDb.entry.Add(122, new TagDbEntry("Health", "%", "proportion of battery design capacity to full charge capacity in percent", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0"));
			// The accu fan thresholds follow the Temp1 and Temp2 scheme. With TempAccuFanOn at
			// 40.0 and this hysteresis at 3.0, the fan turns on at 40.0 and off at 37.0.
			TagDb.entry.Add(123, new TagDbEntry("TempAccuFanOffHys", "°C", "defines the accutemperatur hysteresis to turn fan off (TempAccuFanON-TempAccuFanOffHys = fan off accutemperatur)", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			TagDb.entry.Add(124, new TagDbEntry("TempAccuFanOn", "°C", "defines the fan turn on accu temperatur", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			// With TempAccuPwrSourceOff at 55.0 and this hysteresis at 5.0, the description gives
			// power-source off at 55.0 and back on at 50.0.
			TagDb.entry.Add(125, new TagDbEntry("TempAccuPwrSourceOnHys", "°C", "defines the accu temperatur hysteresis to turn powersource on (TempAccuPwrSourceOff-TempAccuPwrSourceOnHys = powersource on accu temperatur)", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			TagDb.entry.Add(126, new TagDbEntry("TempAccuPwrSourceOff", "°C", "defines the accu temperatur level to turn off powersource", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0.0"));
			// A ReadWrite container whose four children are all ReadWrite: one resistance in
			// Int16_0_01 with two decimals and three voltage levels in UInt16 mV. Its name has a
			// space, as do the names of ids 133, 134 and 159 and many children, so names cannot
			// serve as identifiers without escaping.
			TagDb.entry.Add(127, new TagDbEntry("GGPro Parameter", "", "accupack GGPro parameter", TagDbEntry.BitformatEnum.Container, 4, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("InternalR", "mΩ", "internal cell resistance", TagDbEntry.BitformatEnum.Int16_0_01, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("EDV1", "mV", "nearly discharged voltage level", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("EDV0", "mV", "fully discharged voltage level", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("EDVCutOff", "mV", "U_zelle_dsg_off ???", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0")
			}));
			// The two debug values are plain UInt16 readings in RealValues, while Debug2 and
			// Debug3 at ids 182 and 183 use Fract/8.
			TagDb.entry.Add(128, new TagDbEntry("DebugValue0", "", "debug value is used for debuging", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0"));
			TagDb.entry.Add(129, new TagDbEntry("DebugValue1", "", "debug value is used for debuging", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0"));
			// The TIG short-circuit current, a ReadWrite Fract/8 in whole amperes.
			TagDb.entry.Add(130, new TagDbEntry("IShortCircuitTIG", "A", "short circuit current for TIG mode", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
			// The unit gives the step per 100 microseconds, unlike the 22 µs of id 38. A value of
			// 0.25 here is 2.5 A per millisecond, about a fifth of the 11.4 A per millisecond that
			// 0.25 means at id 38.
			TagDb.entry.Add(131, new TagDbEntry("ContactCurrentSlopeTIG", "A/100us", "contact current slope for TIG contact ignition", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0.0"));
			// The name contains a hyphen. UITestStatus at id 160 reports the button and encoder
			// states.
			TagDb.entry.Add(132, new TagDbEntry("UI-TestEnable", "enable", "enables/disables UI test mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, ""));
			// This container passes 4 for two children, the maximum and minimum cell difference in
			// mV, both ReadWrite.
			TagDb.entry.Add(133, new TagDbEntry("CellDiff Parameter", "", "cell difference parameter", TagDbEntry.BitformatEnum.Container, 4, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("dUz_max", "mV", "cell difference max", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("dUz_min", "mV", "cell difference min", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0")
			}));
			// These Int16 children display with "0", whole degrees, where the current temperatures
			// at id 109 use "0.0". A stored 59.6 would therefore show as 60 here.
			TagDb.entry.Add(134, new TagDbEntry("Temp. Boundary Values", "", "temperature boundary parameters", TagDbEntry.BitformatEnum.Container, 4, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("OTempPack", "°C", "pack over temperature value", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("UTempPack", "°C", "pack under temperature value", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("OTempIreduce", "°C", "over temperatur value to reduce current", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("UTempIreduce", "°C", "under temperatur value to reduce current", TagDbEntry.BitformatEnum.Int16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0")
			}));
			// Per the children's descriptions, seconds and minutes run 0 to 59, hours 0 to 23, the
			// day 0 to 31, the weekday 0 to 6 with 0 as Sunday, the month 1 to 12 and the year 0
			// to 99. So Wednesday 14:05:30 gives Seconds 30, Minutes 5, Hours 14 and WeekDay 3.
			// Only Valid is marked Read inside this ReadWrite container.
			TagDb.entry.Add(135, new TagDbEntry("BMS_DateTime", "", "BMS current date and time", TagDbEntry.BitformatEnum.Container, 4, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("Seconds", "s", "current time seconds 0-59", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("Minutes", "m", "current time minutes 0-59", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("Hours", "h", "current time hours 0-23", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("Day", "", "current date day 0-31", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("WeekDay", "", "current date weekday 0-6, 0=Sunday", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("Month", "", "current date month 1-12", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("Year", "", "current date year 0-99", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0"),
				new TagDbEntry("Valid", "", "if not valid, time may be incorrect", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0")
			}));
			// Per its description, the capacity percentage that clears the low-battery error. It
			// is compared in meaning with Capacity at id 121, but it is stored as a UInt16, not a
			// UByte.
			TagDb.entry.Add(136, new TagDbEntry("BatNotLow", "%", "capacity to clear low bat error", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, "0"));
			// These standalone capacity tags are ReadWrite, unlike the same-named read-only
			// children of id 110.
			TagDb.entry.Add(137, new TagDbEntry("Qdesign", "mAh", "design capacity", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0"));
			TagDb.entry.Add(138, new TagDbEntry("Qfullcharge", "mAh", "full charge capacity", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0"));
			TagDb.entry.Add(139, new TagDbEntry("Qremaining", "mAh", "remaining capacity", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0"));
			// AutoOnOff is used for the three-way state tags (process or machine controlled, ON, OFF)
			// at ids 140 and 152.
			TagDb.entry.Add(140, new TagDbEntry("ValveState", "", "valve is conrolled by process or set to ON or set to OFF", TagDbEntry.BitformatEnum.AutoOnOff, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, ""));
			// Weld times per mode (TIG, stick, CEL and hybrid at id 186) share Time10ms, unit
			// "ms", Read and Info.
			TagDb.entry.Add(141, new TagDbEntry("TigWeldTime", "ms", "TIG welding time", TagDbEntry.BitformatEnum.Time10ms, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			TagDb.entry.Add(142, new TagDbEntry("StickWeldTime", "ms", "stick welding time", TagDbEntry.BitformatEnum.Time10ms, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			TagDb.entry.Add(143, new TagDbEntry("CELWeldTime", "ms", "CEL welding time", TagDbEntry.BitformatEnum.Time10ms, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			// The TIG gas post-flow time, ReadWrite in seconds with one decimal.
			TagDb.entry.Add(144, new TagDbEntry("GasPostFlow", "s", "gas post flow time", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0.0"));
			// This is the only FractTime10ms tag with two decimals, so 0.27 s shows as 0.27 here
			// but would show as 0.3 with "0.0".
			TagDb.entry.Add(145, new TagDbEntry("WeldOffDelayTime", "s", "time after ignition weld off level is disabled", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0.00"));
			// The CEL weld-off level, distinct from the stick and TIG levels at ids 31 and 94.
			TagDb.entry.Add(146, new TagDbEntry("WeldOffVoltageCEL", "V", "CEL voltage level to detect welding end", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EmodeCEL_process
			}, "0"));
			TagDb.entry.Add(147, new TagDbEntry("HotStartTimeCEL", "s", "is the time while current value will be set hotstart value", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EmodeCEL_process
			}, "0.0"));
			TagDb.entry.Add(148, new TagDbEntry("AntistickEnableCEL", "enable", "enables CEL Antistickfunctionality", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EmodeCEL_process
			}, ""));
			// The two production-code tags are byte arrays in Info. The other UByteArray tags
			// carry the one-element default module array instead of a named group.
			TagDb.entry.Add(149, new TagDbEntry("Datamatrix_powersource", "", "return productioncode of powersource PCB", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			TagDb.entry.Add(150, new TagDbEntry("Datamatrix_ui", "", "return productioncode of ui PCB", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			// Write-only. Per the description, writing 0 resets only the current process and
			// writing 1 resets everything. It carries the default module array.
			TagDb.entry.Add(151, new TagDbEntry("FactoryDefault", "", "set factory default (0) current process only, (1) set all to default", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.Write, new TagDbEntry.ModulEnum[1], ""));
			TagDb.entry.Add(152, new TagDbEntry("FanState", "", "fan is conrolled by machine or set to ON or set to OFF", TagDbEntry.BitformatEnum.AutoOnOff, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, ""));
			// Each serial-number child is a ULong32, an unsigned 32-bit number.
			TagDb.entry.Add(153, new TagDbEntry("MachineSerialNumber", "", "get all possible machine serial numbers", TagDbEntry.BitformatEnum.Container, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("MachineSerialNumberFromAccu", "", "machineserialnumber from accu", TagDbEntry.BitformatEnum.ULong32, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "0"),
				new TagDbEntry("MachineSerialNumberFromUI", "", "machineserialnumber from UI", TagDbEntry.BitformatEnum.ULong32, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "0"),
				new TagDbEntry("MachineSerialNumberFromPowerSource", "", "machineserialnumber from powersource", TagDbEntry.BitformatEnum.ULong32, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "0")
			}));
			// The parent is in AccuPack while the three children are in Info. Per its description,
			// AccuUdeltamax bounds the spread between the highest and lowest cell: cells at 3650
			// and 3610 mV differ by 40 mV.
			TagDb.entry.Add(154, new TagDbEntry("AccuMaxRatings", "", "absolute maximum accu ratings", TagDbEntry.BitformatEnum.Container, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("AccuUdeltamax", "mV", "maximum difference between highes and lowest cell voltage", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "0"),
				new TagDbEntry("AccuUmax", "mV", "maximum cell voltage", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "0"),
				new TagDbEntry("AccuUmin", "mV", "minimal cell voltage", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "0")
			}));
			// Write-only byte array for the machine serial number. The remaining number of
			// rewrites is read at id 156, and the stored serial numbers at id 153.
			TagDb.entry.Add(155, new TagDbEntry("WriteMachineSerialNumber", "", "set machine serial number", TagDbEntry.BitformatEnum.UByteArray, 0, TagDbEntry.PermissionEnum.Write, new TagDbEntry.ModulEnum[1], ""));
			// Per the description, the number of serial-number rewrites still possible, as a UByte
			// in Info.
			TagDb.entry.Add(156, new TagDbEntry("SerialNumberWriteLeft", "", "get the number of how many serialnumber rewrites are possible", TagDbEntry.BitformatEnum.UByte, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			// Uses a dedicated MachineType format, read-only in Info.
			TagDb.entry.Add(157, new TagDbEntry("MachineType", "", "get machinetype", TagDbEntry.BitformatEnum.MachineType, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			// The resistance children use UInt16_0_01 with 1 and are all ReadWrite, matching the parent.
			TagDb.entry.Add(158, new TagDbEntry("Ri", "mΩ", "accu internal cell resistors", TagDbEntry.BitformatEnum.Container, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, "0.00", new TagDbEntry[]
			{
				new TagDbEntry("Ri1", "mΩ", "accu internal cell 1 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri2", "mΩ", "accu internal cell 2 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri3", "mΩ", "accu internal cell 3 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri4", "mΩ", "accu internal cell 4 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri5", "mΩ", "accu internal cell 5 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri6", "mΩ", "accu internal cell 6 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri7", "mΩ", "accu internal cell 7 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri8", "mΩ", "accu internal cell 8 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri9", "mΩ", "accu internal cell 9 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri10", "mΩ", "accu internal cell 10 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri11", "mΩ", "accu internal cell 11 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri12", "mΩ", "accu internal cell 12 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri13", "mΩ", "accu internal cell 13 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri14", "mΩ", "accu internal cell 14 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri15", "mΩ", "accu internal cell 15 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00"),
				new TagDbEntry("Ri16", "mΩ", "accu internal cell 16 resistor", TagDbEntry.BitformatEnum.UInt16_0_01, 1, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.AccuPack
				}, "0.00")
			}));
			// Write-only Bool8Bit with unit "start". The Ri calibration flags at bits 67 to 71 of
			// AccuStatus and the resistances at id 158 are the readable side. The automatic runs
			// are at ids 161 and 162.
			TagDb.entry.Add(159, new TagDbEntry("Ri Calibration manual mode", "start", "start manual Ri Calibration mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.Write, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.AccuPack
			}, ""));
			// Bit 32 of this composite is a UInt16 value (RotEncValue), not a flag. For a
			// non-Bool1Bit child the number is a starting offset.
			TagDb.entry.Add(160, new TagDbEntry("UITestStatus", "", "UI test status register", TagDbEntry.BitformatEnum.Container, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, "", new TagDbEntry[]
			{
				new TagDbEntry("Button1_down_ok", "", "button1 down test okay", TagDbEntry.BitformatEnum.Bool1Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button1_up_ok", "", "button1 up test okay", TagDbEntry.BitformatEnum.Bool1Bit, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button2_down_ok", "", "button2 down test okay", TagDbEntry.BitformatEnum.Bool1Bit, 2, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button2_up_ok", "", "button2 up test okay", TagDbEntry.BitformatEnum.Bool1Bit, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button3_down_ok", "", "button3 down test okay", TagDbEntry.BitformatEnum.Bool1Bit, 4, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button3_up_ok", "", "button3 up test okay", TagDbEntry.BitformatEnum.Bool1Bit, 5, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button4_down_ok", "", "button4 down test okay", TagDbEntry.BitformatEnum.Bool1Bit, 6, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button4_up_ok", "", "button4 up test okay", TagDbEntry.BitformatEnum.Bool1Bit, 7, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("RotEnc_down_ok", "", "rotary encoder down test okay", TagDbEntry.BitformatEnum.Bool1Bit, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("RotEnc_up_ok", "", "rotary encoder up test okay", TagDbEntry.BitformatEnum.Bool1Bit, 9, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 10, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 11, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 12, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 13, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 14, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 15, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button1_down", "", "current button1 state", TagDbEntry.BitformatEnum.Bool1Bit, 16, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button2_down", "", "current button2 state", TagDbEntry.BitformatEnum.Bool1Bit, 17, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button3_down", "", "current button3 state", TagDbEntry.BitformatEnum.Bool1Bit, 18, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Button4_down", "", "current button4 state", TagDbEntry.BitformatEnum.Bool1Bit, 19, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 20, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 21, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 22, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 23, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 24, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 25, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 26, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 27, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 28, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 29, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 30, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "reserved", TagDbEntry.BitformatEnum.Bool1Bit, 31, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("RotEncValue", "", "current rotary encoder value", TagDbEntry.BitformatEnum.UInt16, 32, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "")
			}));
			// Ids 161 and 162 make up the whole Ri_Cal group. Both are ReadWrite Bool8Bit switches
			// with unit "run".
			TagDb.entry.Add(161, new TagDbEntry("SingleRiCal", "run", "start automatic single Ri Calibration", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Ri_Cal
			}, ""));
			TagDb.entry.Add(162, new TagDbEntry("TempCurveRiCal", "run", "start automatic Ri Calibration tempcurve", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Ri_Cal
			}, ""));
			// A ReadWrite Machine switch whose unit word is "disable".
			TagDb.entry.Add(163, new TagDbEntry("PowerSourceDisable", "disable", "disable Powersource", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, ""));
			// Ids 164 to 175 form the EDTest group and reuse stick-mode names such as
			// BoostEnableEmode, CurrentMaxDynamic, PowerLimit and the BoosterTimeLimit trio. Only
			// the key and the group tell them apart from ids 20, 21, 27, 60, 61 and 64 to 66.
			TagDb.entry.Add(164, new TagDbEntry("BoostEnableEmode", "enable", "enables the boostconverter in edtest mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, ""));
			TagDb.entry.Add(165, new TagDbEntry("BuckEnableEmode", "enable", "enables the buckconverter in edtest mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, ""));
			TagDb.entry.Add(166, new TagDbEntry("IsetEDTestMode", "A", "setcurrent for edtest mode", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, "0"));
			TagDb.entry.Add(167, new TagDbEntry("CurrentMaxDynamic", "A", "maximum dynamical outputcurrent for a limited specific time in edtest mode", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, "0"));
			// Id 168 repeats the name UsetEMode from id 12, but belongs to the EDTest group only,
			// like the other edtest mode settings.
			TagDb.entry.Add(168, new TagDbEntry("UsetEMode", "V", "setvalue of idle voltage  in edtest mode", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, "0"));
			TagDb.entry.Add(169, new TagDbEntry("IboostMaxEDTestMode", "A", "setvalue of max current for booster inductor in edtest mode", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, "0"));
			// Id 170 is a key with a null value, like id 0. Enumerating the dictionary values
			// yields two nulls, and a lookup of 170 returns null without throwing.
			TagDb.entry.Add(170, null);
			TagDb.entry.Add(171, new TagDbEntry("PowerLimitEnable", "enable", "enables Powerlimitfunctionality in edtest mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, ""));
			TagDb.entry.Add(172, new TagDbEntry("PowerLimit", "W", "defines maximum Outputpower in edtest mode", TagDbEntry.BitformatEnum.Fract, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, "0"));
			TagDb.entry.Add(173, new TagDbEntry("BoosterTimeLimitEnable", "enable", "enables Bostertimelimit functionality in edtest mode", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, ""));
			TagDb.entry.Add(174, new TagDbEntry("BoosterTimeLimitTime", "s", "delay time before BosterTimeLimit get active in edtest mode", TagDbEntry.BitformatEnum.FractTime10ms, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, "0.0"));
			TagDb.entry.Add(175, new TagDbEntry("BoosterTimeLimitCurrent", "A", "current level for BoosterTimeLimit in edtest mode", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.EDTest
			}, "0.0"));
			// The charge voltage and the uncorrected voltage share UInt16_0_01, unit and
			// two-decimal display with Upack at id 108.
			TagDb.entry.Add(176, new TagDbEntry("UpackCharge", "V", "accupack charge voltage", TagDbEntry.BitformatEnum.UInt16_0_01, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.00"));
			TagDb.entry.Add(177, new TagDbEntry("UpackUncorrected", "V", "uncorrected accupack voltage", TagDbEntry.BitformatEnum.UInt16_0_01, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.00"));
			// Per the descriptions of ids 178 and 179, below ColdLevel the stick output current is
			// limited to this value. With ColdLevel at -10.0 °C and CurrentMaxCold at 80 A, the
			// limit is 80 A once the temperature falls below -10.0.
			TagDb.entry.Add(178, new TagDbEntry("CurrentMaxCold", "A", "maximum dynamical outputcurrent below ColdLevel in stick mode (currentlimit at very low temperatures)", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0"));
			TagDb.entry.Add(179, new TagDbEntry("ColdLevel", "°C", "below this temperature level maximum output current is limited to CurrentMaxCold value in stick mode", TagDbEntry.BitformatEnum.FractSigned, 7, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Emode_system
			}, "0.0"));
			// This container passes 3 for two Version32Bit children, one limit for each direction
			// between bootloader and firmware.
			TagDb.entry.Add(180, new TagDbEntry("supportedVersions", "", "get all supported versions of bootloader and firmware", TagDbEntry.BitformatEnum.Container, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("BL_FW_Version_min", "", "bootloader accepts at least given firmware version or higher", TagDbEntry.BitformatEnum.Version32Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("FW_BL_Version_min", "", "firmware accepts at least given bootloader version or higher", TagDbEntry.BitformatEnum.Version32Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "")
			}));
			// Uses a dedicated DeviceList format, read-only in Info.
			TagDb.entry.Add(181, new TagDbEntry("DeviceList", "", "get supported device types by firmware", TagDbEntry.BitformatEnum.DeviceList, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			// Debug2 and Debug3 use Fract/8 with two decimals, unlike the UInt16 debug values at
			// ids 128 and 129.
			TagDb.entry.Add(182, new TagDbEntry("Debug2", "", "debugvalue2 8Q8 format", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.00"));
			TagDb.entry.Add(183, new TagDbEntry("Debug3", "", "debugvalue2 8Q8 format", TagDbEntry.BitformatEnum.Fract, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.RealValues
			}, "0.00"));
			// A ReadWrite Bool8Bit in Machine whose unit word is "enabled".
			TagDb.entry.Add(184, new TagDbEntry("DummyError", "enabled", "set or clear a dummy error for testing only", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, ""));
			// TBusDeviceType with 19 is specific to this single tag. What the 19 means depends on how
			// that format is handled.
			TagDb.entry.Add(185, new TagDbEntry("TBusDevice", "", "torch device information", TagDbEntry.BitformatEnum.TBusDeviceType, 19, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			TagDb.entry.Add(186, new TagDbEntry("HybridWeldTime", "ms", "hybrid welding time", TagDbEntry.BitformatEnum.Time10ms, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			TagDb.entry.Add(187, new TagDbEntry("PulsHub", "%", "tig puls hub value", TagDbEntry.BitformatEnum.Fract, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, ""));
			// A read-only Bool8Bit in Info reporting the VRD option.
			TagDb.entry.Add(188, new TagDbEntry("VRD-option", "enable", "shows if voltage reduced device (VRD) option is enabled/disabled", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, ""));
			// These Time10ms children have no unit text, unlike the top-level Time10ms tags, which
			// report "ms". The container passes 3 for its three children.
			TagDb.entry.Add(189, new TagDbEntry("TempOperatingHours", "", "get temperature depend opertaing hours", TagDbEntry.BitformatEnum.Container, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("ColdOperatingHours", "", "operating hours with cold battery (summary over all operating modes)", TagDbEntry.BitformatEnum.Time10ms, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("HotOperatingHours", "", "operating hours with hot battery (summary over all operating modes)", TagDbEntry.BitformatEnum.Time10ms, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("NormalOperatingHours", "", "operating hours with normal tempered battery (summary over all operating modes)", TagDbEntry.BitformatEnum.Time10ms, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "")
			}));
			// A read-only UInt16 counter in Info.
			TagDb.entry.Add(190, new TagDbEntry("ColdErrorCnt", "", "number of counted cold errors", TagDbEntry.BitformatEnum.UInt16, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, "0"));
			// Sixteen Bool1Bit flags at bits 0 to 15: torch bus buttons at 0 to 5, two reserved at
			// 6 and 7, the analog trigger at 8, torch IO buttons at 9 to 12 and reserved at 13 to
			// 15. A combined value of 514 is 2 + 512, so bits 1 and 9 are set: GunTrigger_tbus and
			// GunTrigger_IO.
			TagDb.entry.Add(191, new TagDbEntry("TorchButtons", "", "shows torch button states", TagDbEntry.BitformatEnum.Container, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Info
			}, "0", new TagDbEntry[]
			{
				new TagDbEntry("Down_tbus", "", "torch bus down button state", TagDbEntry.BitformatEnum.Bool1Bit, 0, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("GunTrigger_tbus", "", "torch bus gun trigger button state", TagDbEntry.BitformatEnum.Bool1Bit, 1, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Up_tbus", "", "torch bus up button state", TagDbEntry.BitformatEnum.Bool1Bit, 2, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("GunTrigger2", "", "torch bus gun trigger2 button state", TagDbEntry.BitformatEnum.Bool1Bit, 3, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Left_tbus", "", "torch bus left button state", TagDbEntry.BitformatEnum.Bool1Bit, 4, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Right_tbus", "", "torch bus right button state", TagDbEntry.BitformatEnum.Bool1Bit, 5, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res_tbus", "", "torch bus reserved button state", TagDbEntry.BitformatEnum.Bool1Bit, 6, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res_tbus", "", "torch bus reserved button state", TagDbEntry.BitformatEnum.Bool1Bit, 7, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("GunTrigger_Analog", "", "torch bus gun trigger analog button state", TagDbEntry.BitformatEnum.Bool1Bit, 8, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("GunTrigger_IO", "", "torch IO gun trigger button state", TagDbEntry.BitformatEnum.Bool1Bit, 9, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("CraterFill_IO", "", "torch IO crater fill button state", TagDbEntry.BitformatEnum.Bool1Bit, 10, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Up_IO", "", "torch IO up button state", TagDbEntry.BitformatEnum.Bool1Bit, 11, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("Down_IO", "", "torch IO down button state", TagDbEntry.BitformatEnum.Bool1Bit, 12, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "torch button status", TagDbEntry.BitformatEnum.Bool1Bit, 13, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "torch button status", TagDbEntry.BitformatEnum.Bool1Bit, 14, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, ""),
				new TagDbEntry("res", "", "torch button status", TagDbEntry.BitformatEnum.Bool1Bit, 15, TagDbEntry.PermissionEnum.Read, new TagDbEntry.ModulEnum[]
				{
					TagDbEntry.ModulEnum.Info
				}, "")
			}));
			// Off2t4t is its own format. The description lists Off, 2t and 4t as the
			// allowed settings.
			TagDb.entry.Add(192, new TagDbEntry("TriggerMode", "", "Off = no guntrigger in use, 2t = two-stroke-trigger, 4t = four-stroke-trigger", TagDbEntry.BitformatEnum.Off2t4t, 0, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, ""));
			// Write-only Bool8Bit with unit "turn off". Per the description, true turns the
			// machine off.
			TagDb.entry.Add(193, new TagDbEntry("MachineTurnOff", "turn off", "set to true to turn off machine", TagDbEntry.BitformatEnum.Bool8Bit, 0, TagDbEntry.PermissionEnum.Write, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Machine
			}, ""));
			// UInt16 with 8 is unusual: ids 194-196 are the only UInt16 entries with a non-zero
			// number. The current percentage is stored with that number applied.
			TagDb.entry.Add(194, new TagDbEntry("I_start", "%", "percent by current value that will be set within the start currend step", TagDbEntry.BitformatEnum.UInt16, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
			// Per the descriptions, I_start, I_end and I_reduced are percentages of the set
			// current for their step. With IsetTIG at 100 A and I_end at 30, the end step uses 30
			// A.
			TagDb.entry.Add(195, new TagDbEntry("I_end", "%", "percent by current value that will be set within the end currend step", TagDbEntry.BitformatEnum.UInt16, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
			TagDb.entry.Add(196, new TagDbEntry("I_reduced", "%", "percent by current value that will be set within the reduced current step", TagDbEntry.BitformatEnum.UInt16, 8, TagDbEntry.PermissionEnum.ReadWrite, new TagDbEntry.ModulEnum[]
			{
				TagDbEntry.ModulEnum.Tig_process
			}, "0"));
		}
	}
}
