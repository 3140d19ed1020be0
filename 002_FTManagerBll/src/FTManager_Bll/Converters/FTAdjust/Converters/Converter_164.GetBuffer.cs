/*
 * Serializes one selected block of the tuning data into a byte buffer, keyed by a RamParameterType
 * value. A single switch maps each parameter type to the matching item read from Ajuste, either a
 * sensor or output config, a scaled fast-adjust number, or an EcuTable. That item is handed to a
 * helper (OutSensorGetBuffer, InSensorGetBuffer, EcuTableGetBuffer, or a parameterless
 * ...GetBuffer method), whose bytes are appended to one ByteArray. Types with no case give null
 * instead of a buffer. Any exception raised while building is rethrown wrapped, with the parameter
 * type's name in the message.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using Tables = FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_164 : IConverter
	{
		/// <summary>
		/// Returns the bytes for one parameter type. It does this by appending the output of one or
		/// more helper calls to a fresh ByteArray. A handled type yields the buffer even when only
		/// one segment was added. An unhandled type yields null, so callers must test for null
		/// rather than expect an empty buffer. Failures surface as a wrapping Exception, never as a
		/// partly filled return value.
		/// </summary>
		public ByteArray GetBuffer(RamParameterType ramParameter)
		{
			// Allocated before the switch so every case can append into the same instance. The
			// default branch is the only path that discards it.
			ByteArray byteArray = new ByteArray();
			// Everything inside the switch, including helper calls and numeric conversions, runs
			// under this try. Any failure, whatever its type, comes back out as the single wrapped
			// exception built in the catch below.
			try
			{
				// Exactly one case runs per call; case order inside the switch has no effect on
				// which one is chosen. Most cases append a single segment. OutputConfig is the
				// exception and appends thirty-two in a fixed sequence.
				switch (ramParameter)
				{
					// The two engine config parameter types go to two separate helpers. A call for
					// one of them never includes the other's bytes, so each layout is requested on
					// its own.
					case RamParameterType.EngineConfig:
						byteArray.Add(ConfigGetBuffer());
						break;
					// Config_V2_GetBuffer takes no arguments, like ConfigGetBuffer. Whatever it
					// serializes comes from state it reads itself, not from anything passed in
					// here.
					case RamParameterType.EngineConfig_v2:
						byteArray.Add(Config_V2_GetBuffer());
						break;
					// The output config buffer is the concatenation of thirty-two per-output
					// segments. Their position in the buffer is fixed by the order of the calls
					// below, so inserting, removing or reordering a line shifts every later
					// segment.
					case RamParameterType.OutputConfig:
						// Each call passes the config object together with its identifier as text.
						// nameof yields only the last name, so the label here is "Config_A1", not
						// the full member path.
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));
						// The B series follows directly after A1 to A8, so B1 is the ninth segment
						// in the buffer.
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));
						// C1 to C4 come next, as segments seventeen to twenty, ahead of the higher
						// A numbers.
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));
						// A9 to A16 are placed after C4 rather than after A8. The byte order
						// therefore does not follow the numeric order of the names: A9 is segment
						// twenty-one.
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16)));
						// C5 to C8 close the sequence as segments twenty-nine to thirty-two.
						// Counting 8 A, 8 B, 4 C, 8 A and 4 C gives the thirty-two segments in
						// total.
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7)));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8)));
						break;
					// Each input sensor has its own parameter type and produces a single segment.
					// SensorNConfig is paired with Config_In_N for N from 1 to 20, and the label
					// passed is that member's short name.
					case RamParameterType.Sensor1Config:
						// The label produced by nameof here is "Config_In_1"; every sensor case
						// below follows the same pairing of object and label.
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1)));
						break;
					case RamParameterType.Sensor2Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2)));
						break;
					case RamParameterType.Sensor3Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3)));
						break;
					case RamParameterType.Sensor4Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4)));
						break;
					// The sensor cases differ only in the index. When adding another input, keep
					// the enum member, the Config_In member and the nameof argument on the same
					// number, or the wrong sensor's bytes are sent under the requested type.
					case RamParameterType.Sensor5Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5)));
						break;
					case RamParameterType.Sensor6Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6)));
						break;
					case RamParameterType.Sensor7Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7)));
						break;
					case RamParameterType.Sensor8Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8)));
						break;
					case RamParameterType.Sensor9Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9)));
						break;
					case RamParameterType.Sensor10Config:
						// Sensor numbering continues past nine without padding, so the label for
						// this case is "Config_In_10".
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10)));
						break;
					case RamParameterType.Sensor11Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11)));
						break;
					case RamParameterType.Sensor12Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12)));
						break;
					case RamParameterType.Sensor13Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13)));
						break;
					case RamParameterType.Sensor14Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14)));
						break;
					case RamParameterType.Sensor15Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15)));
						break;
					case RamParameterType.Sensor16Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16)));
						break;
					case RamParameterType.Sensor17Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17)));
						break;
					case RamParameterType.Sensor18Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18)));
						break;
					case RamParameterType.Sensor19Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19)));
						break;
					case RamParameterType.Sensor20Config:
						// Sensor20Config is the last input case; there is no case for sensor
						// numbers above twenty, and such a type would fall to default and return
						// null.
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20)));
						break;
					// InterfaceGetBuffer and the other parameterless helpers below take no data
					// from this method. The switch only picks which of them runs.
					case RamParameterType.InterfaceConfig:
						byteArray.Add(InterfaceGetBuffer());
						break;
					// The three secondary dashboard pages each have their own parameter type and
					// helper. One call returns only one page, never all three.
					case RamParameterType.Dashboard_Secondary_1:
						byteArray.Add(DashSecondary_1_GetBuffer());
						break;
					case RamParameterType.Dashboard_Secondary_2:
						byteArray.Add(DashSecondary_2_GetBuffer());
						break;
					case RamParameterType.Dashboard_Secondary_3:
						byteArray.Add(DashSecondary_3_GetBuffer());
						break;
					// CanSettingsGetBuffer and SensorsSettingsGetBuffer are selected the same way,
					// by parameter type alone, and each contributes its whole result as one
					// segment.
					case RamParameterType.CanSettings:
						byteArray.Add(CanSettingsGetBuffer());
						break;
					case RamParameterType.SensorsSettings:
						byteArray.Add(SensorsSettingsGetBuffer());
						break;
					// The LogConfig parameter type maps to DataloggerGetBuffer. The enum name and
					// the helper name differ, so search for both when tracing this path.
					case RamParameterType.LogConfig:
						byteArray.Add(DataloggerGetBuffer());
						break;
					// The fast-adjust values are sent as a 16-bit integer in tenths instead of
					// going through a helper. The stored number is divided by 0.1 and passed to
					// Convert.ToInt16, which rounds to the nearest integer, with halfway cases
					// going to the even neighbour.
					case RamParameterType.InjFastAdjustA:
						// Rounding matters because the division is inexact in binary. For example
						// 0.3 / 0.1 evaluates to 2.9999999999999996, which Convert.ToInt16 turns
						// into 3, where truncation would give 2. A stored 12.3 becomes 123, and -5
						// becomes -50.
						byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
						break;
					case RamParameterType.InjFastAdjustB:
						// The B fast adjust uses the same scaling. Values whose quotient falls
						// outside -32768 to 32767, such as 4000 giving 40000, make Convert.ToInt16
						// throw OverflowException. That surfaces as "GetBuffer error in
						// InjFastAdjustB", with the overflow as the inner exception.
						byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
						break;
					case RamParameterType.IgnFastAdjust:
						// The ignition fast adjust shares the tenths scaling and the same range
						// limit of about plus or minus 3276.7 before the conversion overflows.
						byteArray.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
						break;
					// Every table case calls EcuTableGetBuffer with five things: the table object,
					// a text label, and three ValueTypeEnum selectors. The selectors vary from
					// table to table, so the triple must be kept with its own table when cases are
					// copied or moved.
					case RamParameterType.Inj_Main_MAP_TableA_Legacy:
						// The legacy MAP tables A and B use the selector triple M_1, M_1000,
						// M_1000. Their non-legacy counterparts further down use the same triple.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_MAP_TableB_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableA_Legacy:
						// The legacy TPS tables differ from the MAP ones only in the second
						// selector, M_10 instead of M_1000; the first and third stay M_1 and
						// M_1000.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableB_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Aux_RPM_Table_Legacy:
						// This legacy auxiliary table ends in M_10 rather than M_1000, with M_1 in
						// both of the first two positions.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The current main MAP tables A and B repeat the legacy selectors (M_1,
					// M_1000, M_1000) but read the newer Inj_MainMap_A_Table and
					// Inj_MainMap_B_Table members.
					case RamParameterType.Inj_Main_MAP_TableA:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_MAP_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableA:
						// The current main TPS tables carry M_1, M_10, M_1000, the same triple as
						// their legacy TPS counterparts.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_TPSIdle_Table:
						// The idle TPS table keeps M_1000 in the third position but has M_1 in the
						// second, unlike the main TPS tables, which use M_10 there.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Aux_MAP_Table:
						// The auxiliary MAP table keeps M_1000 in the second position like the
						// main MAP tables, but drops to M_10 in the third.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Aux_TPS_Table:
						// The auxiliary TPS, engine temperature and air temperature injection
						// tables all use M_1, M_10, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Aux_EngineTemp_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Aux_AirTemp_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FirstPulse_Table:
						// The property passed here is spelled Inj_FirtPulse_Table, and the label
						// matches that spelling. This table ends in M_1, unlike the temperature
						// tables around it.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Inj_EngineStart_Table:
						// The engine start table shares the M_1, M_10, M_10 triple with the
						// auxiliary temperature tables.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Enrich_PostStart_Table:
						// The post-start enrichment table is one of the few with M_10 in the first
						// position; its triple is M_10, M_1, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_CylinderTrim_RPM_Table:
						// The cylinder trim tables split by axis. The RPM one uses M_1, M_1, M_10,
						// while the MAP one below moves M_1000 into the first position.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_CylinderTrim_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FastInjectPulse_Table:
						// The fast and decay pulse tables share M_10, M_1, M_1000. The first
						// position is M_10 here, as in the post-start table.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_DecayInjectPulse_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_DeadTime_TableA:
						// The two dead time tables use M_100 in the second position, one of the
						// few injection tables to do so, and M_1000 in the third.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_DeadTime_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Fase:
						// Inj_Fase uses M_1, M_1, M_10. The label is the bare property name,
						// without the _Table suffix most other labels carry.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Map_Lambda_Table:
						// The lambda target tables follow the main-table pattern. The MAP one has
						// M_1000 in both the second and third positions; the TPS one below has
						// M_10 then M_1000.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Tps_Lambda_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_ClosedLoop_MAP_TableA:
						// The closed-loop tables end in M_10 instead of M_1000. MAP variants put
						// M_1000 second and TPS variants put M_10 second; A and B of each kind
						// share one triple.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ClosedLoop_MAP_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ClosedLoop_TPS_TableA:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ClosedLoop_TPS_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_LambdaLimitsMap_Table:
						// The lambda limit tables match the closed-loop triples: MAP with M_1,
						// M_1000, M_10 and TPS with M_1, M_10, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_LambdaLimitsTps_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Lambda_Time_Tbl:
						// The lambda time tables mix M_100 into different positions. Time uses
						// M_1, M_100, M_1000, while time stage below uses M_100, M_1, M_1000.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
						// The RPM stage table keeps M_1 in both of the first two positions and
						// M_1000 in the third.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
						// The lambda time limits table ends in M_10 instead of M_1000, with M_100
						// in the second position.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
						// Among the flex fuel injection tables, the main MAP table has M_1000
						// first and the main TPS table has M_10 first. Both end in M_10, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_StartPrime_Table:
						// The flex fuel start prime and fast tables share M_1, M_10, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_Fast_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
						// The flex fuel lambda tables end in M_1000, with M_1000 first for the MAP
						// variant and M_10 first for the TPS variant.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.AutoGBox_GearChange_Tbl:
						// The automatic gearbox tables are read from FuncTables rather than
						// InjTables. The gear change table ends in M_1, while the line pressure,
						// trim and accumulator tables below end in M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.AutoGBox_LnPres_Tbl:
						// Line pressure, its two trim tables and the accumulator table share M_1,
						// M_10, M_10. Only the property and label change between these cases.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.AutoGBox_Accumulator_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Lockup_Tbl:
						// The label passed here, "AutoGearbox_Lockup_Table", is not the property's
						// own name, Lockup_Table. Code that matches on the label must use the text
						// given here.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Inj_ProN_TableA:
						// The ProNitro injection tables use varied triples: table A ends in
						// M_1000, the pressure table in M_10 with M_10 second, and the cylinder
						// table in M_10 with M_1 second.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_ProN_Press_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ProN_Cylinder_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_ProN_Tbl:
						// The ProNitro ignition table is read from IgnTables and uses M_1, M_1,
						// M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.ProN_Stages_Time_Tbl:
						// Of the ProNitro stage and cut-off tables, the stages time, injection off
						// and ignition off tables end in M_100. The stages RPM table between them
						// is M_1 in all three positions.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.ProN_Stages_RPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.ProNitro_Inj_Off_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.ProNitro_Ign_Off_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.Ign_Main_RPM_Table_Legacy:
						// The legacy ignition tables use M_10 as the third selector. The second
						// selector marks the variant: M_1 for RPM, M_1000 for MAP and M_10 for
						// TPS.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_MAP_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_TPS_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Main_MAP_Table:
						// The current ignition main and auxiliary tables repeat that pattern: MAP
						// variants take M_1, M_1000, M_10 and TPS variants take M_1, M_10, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Main_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_EngineTemp_Table:
						// The ignition engine and air temperature tables use M_1, M_10, M_10, the
						// same as the injection temperature tables.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_AirTemp_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_CylinderTrim_Table:
						// The ignition cylinder trim table uses M_1, M_1, M_10, while the dwell
						// table below uses M_1, M_100, M_1000.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Dwell_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
						// The rotary split tables follow the MAP and TPS pattern of the other
						// ignition tables: M_1000 or M_10 second, with M_10 third.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Dwell_Map_Volt_Table:
						// The dwell voltage tables end in M_1000 with M_100 second. The MAP
						// version has M_1000 first and the RPM version has M_1 first.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Ign_Energy_Rpm_Map_Table:
						// The energy table uses M_1, M_1000, M_1, one of the few ignition tables
						// whose third selector is M_1.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Ign_Startup_Table:
						// The Ign_Startup_Table parameter type maps to the Ign_Startup_Temp_Table
						// property; the enum name leaves out the Temp part.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
						// The ignition flex fuel tables repeat the injection flex fuel main
						// triples: M_1000, M_10, M_10 for MAP and M_10, M_10, M_10 for TPS.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_MechFuel_Stages_Table:
						// The mechanical fuel stages table uses M_1, M_1, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Time_Based_RevLimiter_Table:
						// The time-based tables use M_100 in the second position. The rev limiter
						// ends in M_1, while timing retard and enrichment end in M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Time_TimingRetard_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Time_Enrichment_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_RPM_Ctrl_Table:
						// The RPM, time and speed nitro control tables all end in M_10. Only the
						// time variant has M_100 in the second position; the others have M_1.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Time_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Speed_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_RPM_Ctrl_Table:
						// The boost control tables mirror the nitro control triples exactly, with
						// M_100 second only for the time variant.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Time_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Speed_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Two_Step_Spool_Table:
						// The two-step spool table uses M_1, M_1000, M_10, the same triple as the
						// MAP-keyed nitro enrichment table below.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_TimingRetard_Table:
						// The nitro timing retard table uses M_1, M_1, M_10. The MAP and TPS nitro
						// enrichment tables follow with M_1000 and M_10 second respectively.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Enrichment_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Enrichment_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Slew_Control_Table:
						// The ETC slew and reference control tables, and both idle target position
						// tables below, share M_1, M_10, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Ref_Control_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_Target_Pos_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_Target_Pos_ETC_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_PostStart_Pos_Table:
						// The idle post-start position table uses M_1 second, unlike the target
						// position tables, and keeps M_10 third.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_Target_RPM_Table:
						// The idle target RPM table is M_1, M_10, M_1. The post-start RPM table
						// below is M_1 in all three positions.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Idle_PostStart_RPMTable:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Gear_Retard_Table:
						// The Gear_Retard_Table parameter type maps to the
						// Func_GearRetard_NEW_Table property, which uses M_1, M_1, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.CrkShf_TmrRetValue_Tbl:
						// The crankshaft and driveshaft time retard tables all use M_100 second.
						// Value tables end in M_10 and RPM or speed tables end in M_1.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.CrkShf_TmrRetRPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
						// The Sup and Inf driveshaft variants are separate parameter types with
						// separate properties, but each pair shares one selector triple.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
						// The driveshaft rev limiter RPM table follows the RPM-table pattern, with
						// M_1, M_100, M_1.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Gear_Enrich_Table:
						// This gear enrichment case sits among the driveshaft cases. Its position
						// in the switch does not matter, since dispatch is by value; it uses M_1,
						// M_1, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
						// The driveshaft speed tables, both Sup and Inf, and the speed rev limiter
						// share M_1, M_100, M_1.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Gear_Change_Enrichment_Table:
						// The gear change enrichment table maps to a property ending in _NEW_Table
						// and uses M_1, M_100, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_PWMBased_Enrich_Table:
						// The nitro PWM-based enrichment and retard tables share M_1, M_10, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_PWMBased_Retard_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.CrkShf_Time_RevLim_Cut:
						// The three time-based cut tables, for crankshaft rev limit, driveshaft
						// rev limit and driveshaft speed limit, share M_1, M_100, M_1.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_Time_RevLim_Cut:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_Time_SpdLim_Cut:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Wstgt_Target_Time_Table:
						// The wastegate labels passed here carry a "Func_" prefix that the
						// property names do not. The target time table uses M_1, M_100, M_1000.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Wstgt_DeadTime_Table:
						// The wastegate dead time table is M_100, M_1000, M_100, the only triple
						// in this group starting with M_100.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.Wstgt_Target_RPM_Table:
						// The wastegate target RPM table ends in M_1000 with M_1 in both of the
						// first two positions.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
						// The generic PWM output MAP control table uses the common MAP triple M_1,
						// M_1000, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
						// The per-gear wastegate target time tables run from gear 1 to gear 10,
						// each with its own parameter type and property, and all with M_1, M_100,
						// M_1000. Labels here have no "Func_" prefix.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
						// Gear 10 is the last per-gear time case; the gear number appears unpadded
						// in the enum member, the property and the label.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
						// The wheelie tables have M_10 first and M_100 second. The retard variants
						// end in M_10 and the cut variants end in M_1.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
						// The per-gear wastegate target RPM tables, gears 1 to 10, all use M_1,
						// M_1, M_1000, matching the non-gear wastegate target RPM table.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.HardCut_RPM_Tbl:
						// The hard cut RPM table uses M_1, M_10, M_1, while the auxiliary pump
						// pulse time table below ends in M_100.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.AuxPump_Pulse_Time_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.LineLock_PWM_Table:
						// The line lock PWM table uses M_1, M_10, M_10. The max throttle limit
						// table below has M_100 second and M_10 third.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.MaxThrottlePos_Limit_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Gear_Change_Retard_Table:
						// The gear change retard table maps to a _NEW_Table property and uses M_1,
						// M_100, M_10. The electro PWM duty table below uses M_1, M_10, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
						// The traction control TPS-by-time tables, numbered 1 to 6, all use M_10,
						// M_100, M_10. The Tbl_ prefix on the enum member is dropped in the
						// property and label.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
						// The traction control TPS-by-RPM tables, numbered 1 to 6, use M_10, M_1,
						// M_10, differing from the time tables only in the second selector.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
						// The traction control TPS-by-speed tables reuse the RPM triple M_10, M_1,
						// M_10. Their properties and labels abbreviate speed to Spd.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.FlexFuel_WsgtControl_Table:
						// Among the flex fuel function tables, the wastegate one ends in M_1000
						// and the generic PWM one ends in M_10; both have M_10 second.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.FlexFuel_GenPWM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Alerts_FlexFuel_MaxP_Table:
						// The flex fuel max pressure alert table uses M_1, M_10, M_1000.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
						// The second nitro stage tables mirror the first stage's selector triples:
						// RPM and speed use M_1, M_1, M_10, and time uses M_1, M_100, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Time_Ctrl_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_TimingRetard_Tbl:
						// The property passed here is named Nitro2_Timingretard_Table, with a
						// lower-case "r", and the label matches that spelling.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
						// The second-stage enrichment tables repeat the MAP and TPS pattern:
						// M_1000 second for MAP and M_10 second for TPS, both ending in M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_PWMBased_Enrichment:
						// The second-stage PWM-based enrichment and retard tables share M_1, M_10,
						// M_10 and have labels without a _Table suffix.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_PWMBased_Retard:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
						// The VVTI target tables move the load axis selector into the first
						// position. MAP variants use M_1000, M_1, M_10 and TPS variants use M_10,
						// M_1, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
						// The wastegate target speed table ends in M_1000 with M_1 in the first
						// two positions, like the target RPM tables.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
						// The second wastegate controller's RPM, time and dead time labels carry
						// the "Func_" prefix, matching the first controller's labels.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
						// This label, "Wstgt2_Target_Speed_Table", has no "Func_" prefix, unlike
						// the neighbouring second-controller labels.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_DeadTime_Table:
						// The second controller's dead time table copies the first controller's
						// unusual triple, M_100, M_1000, M_100.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
						// The second controller's per-gear time tables, gears 1 to 10, use M_1,
						// M_100, M_1000, the same as the first controller's.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
						// The second controller's per-gear RPM tables, gears 1 to 10, use M_1,
						// M_1, M_1000, again matching the first controller.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.ALS_Opening_Table:
						// The ALS opening table uses M_1, M_1, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.HardCut_Gear_Table:
						// The hard cut gear table uses M_1 in all three positions.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Alerts_MinOilPress_RPM_Table:
						// The label here is "Alert_MinOilPress_RPM_Table", without the "s" that
						// the property name Alerts_MinOilPress_RPM_Table has.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.LedsConfig:
						// LedsConfigGetBuffer is another parameterless helper; the two LED bar
						// tables that follow go through EcuTableGetBuffer instead.
						byteArray.Add(LedsConfigGetBuffer());
						break;
					case RamParameterType.LedBar_Color_Tbl:
						// Both LED bar tables use M_1 in all three positions. The RPM one reads
						// the LedBar_RPM_NEW_Table property.
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.LedBar_RPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.SecurityConfig:
						// SecurityConfig and the datalogger settings type are also served by
						// parameterless helpers, each appending its whole result as one segment.
						byteArray.Add(SecurityConfigGetBuffer());
						break;
					case RamParameterType.FTManager_DataloggerSettings:
						byteArray.Add(DataloggerFTManagerSettingsGetBuffer());
						break;
					// Any parameter type not listed above, including an integer cast to
					// RamParameterType that names no member, reaches this branch. The result is
					// null, not an exception.
					default:
						// The buffer allocated at the top is replaced, so callers cannot tell an
						// unknown type from a failed build except by checking for null.
						byteArray = null;
						break;
				}
			}
			catch (Exception originalException)
			{
				// The message is the fixed text followed by the enum's name, for example
				// "GetBuffer error in CanSettings". The caught exception is kept as
				// InnerException, so its type and stack remain available.
				Exception ex = new Exception(string.Concat("GetBuffer error in ", ramParameter), originalException);
				// The thrown object is always a plain Exception, whatever was caught. Callers that
				// need to react to a specific failure, such as OverflowException from the
				// fast-adjust conversion, must inspect InnerException.
				throw ex;
			}
			// Reached with the filled buffer for every handled type, or with null from the default
			// branch.
			return byteArray;
		}
	}
}
