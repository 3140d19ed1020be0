/*
 * Serializes one chosen block of the tuning data held in Ajuste into a ByteArray, picked by a
 * RamParameterType value. GetBuffer is one dispatch switch: whole blocks go to dedicated
 * ...GetBuffer helpers, the 32 outputs and 20 inputs go to OutSensorGetBuffer and
 * InSensorGetBuffer with a member and a label, the three fast-adjust values are scaled inline into
 * 16-bit integers, and every table goes to EcuTableGetBuffer with a label and three ValueTypeEnum
 * arguments. Each call builds a fresh buffer from what Ajuste holds at that moment. Unlisted
 * parameter types return null, and any exception is rethrown wrapped with the parameter name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
public partial class Converter_162: IConverter
	{
		/// <summary>
		/// Returns the bytes for exactly one RAM parameter per call; to send several blocks, the
		/// caller calls this once per RamParameterType value. The result is null, not empty, when
		/// the value has no case below. The method only reads Ajuste and its IOSensors, InjTables,
		/// IgnTables and FuncTables sub-objects here. If any of these is null, the member access
		/// throws NullReferenceException, and the catch below turns that into the wrapped exception
		/// rather than a null result.
		/// </summary>
		public ByteArray GetBuffer(RamParameterType ramParameter)
		{
			// The buffer is created before the try so every case can append to the same instance.
			// A case that makes several Add calls, such as OutputConfig, builds its result by
			// appending in call order, so the order of those calls is the layout of the returned
			// bytes. The default branch replaces this instance with null, so callers cannot tell
			// an unknown parameter from a block by the buffer's length.
			ByteArray byteArray = new ByteArray();
			// Everything that can fail, including the helper calls, the Int16 conversions and the
			// member accesses on Ajuste, sits inside this try. The catch replaces the original
			// exception type with a plain Exception whose message names the parameter; the
			// original is kept only as InnerException, so callers that need to tell an
			// OverflowException from a NullReferenceException must look there. Because the enum is
			// printed with ToString, a value with no defined name prints as its number.
			try
			{
				// Each case appends the data for one parameter and breaks, so no two cases run in
				// one call. Adding a new RamParameterType value without a case here makes
				// GetBuffer return null for it instead of throwing, which a caller may only notice
				// later when the buffer is used.
				switch (ramParameter)
				{
					// Two separate enum values exist for the engine configuration, each with its
					// own helper. Which layout is sent depends only on which value the caller
					// passes; nothing here picks between them.
					case RamParameterType.EngineConfig:
						byteArray.Add(ConfigGetBuffer());
						break;
					// Uses Config_V2_GetBuffer, not ConfigGetBuffer, so changes to one
					// engine-configuration layout do not reach the other; both must be kept in
					// step by hand if a shared field changes.
					case RamParameterType.EngineConfig_v2:
						byteArray.Add(Config_V2_GetBuffer());
						break;
					// The output block is the only case that appends many pieces in one call: 32
					// OutSensorGetBuffer results, one per output. Their order is A1 to A8, then B1
					// to B8, then C1 to C4, then A9 to A16, then C5 to C8. The returned buffer is
					// the concatenation in that order, so sorting or regrouping these lines
					// changes which bytes belong to which output.
					case RamParameterType.OutputConfig:
						// Each output call passes both the IOSensors member and a string equal to
						// that member's name. When an output is added or renamed, the member and
						// the string need to change together, since nothing here checks that they
						// match.
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
						// C1 to C4 come right after B8 and before A9, not after A16. This split of
						// the C group around the second A group is part of the layout; the
						// remaining C outputs follow at C5.
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
						// Second run of A outputs, A9 to A16, placed after C4. Counting from A1,
						// this is the 21st output appended, so its data starts after the data of
						// 20 earlier outputs.
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
						// C5 to C8 close the block. With A1 to A16, B1 to B8 and C1 to C8, the
						// total is 32 appended outputs.
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
						byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
						// The single break after all 32 calls means a failure in any one output
						// aborts the whole block; the exception is wrapped and the partly filled
						// buffer is never returned.
						break;
					// Unlike outputs, each input has its own enum value and returns one
					// InSensorGetBuffer result. SensorNConfig maps to Config_In_N with the same N,
					// and the label string is the member name, for N from 1 to 20.
					case RamParameterType.Sensor1Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
						break;
					case RamParameterType.Sensor2Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
						break;
					case RamParameterType.Sensor3Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
						break;
					case RamParameterType.Sensor4Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
						break;
					case RamParameterType.Sensor5Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
						break;
					case RamParameterType.Sensor6Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
						break;
					case RamParameterType.Sensor7Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
						break;
					case RamParameterType.Sensor8Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
						break;
					case RamParameterType.Sensor9Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
						break;
					case RamParameterType.Sensor10Config:
						// Numbering stays aligned in the two-digit range as well: Sensor10Config
						// reads Config_In_10. A new input would follow the same pattern with its
						// own case.
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
						break;
					case RamParameterType.Sensor11Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
						break;
					case RamParameterType.Sensor12Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
						break;
					case RamParameterType.Sensor13Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
						break;
					case RamParameterType.Sensor14Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
						break;
					case RamParameterType.Sensor15Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
						break;
					case RamParameterType.Sensor16Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
						break;
					case RamParameterType.Sensor17Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
						break;
					case RamParameterType.Sensor18Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
						break;
					case RamParameterType.Sensor19Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
						break;
					case RamParameterType.Sensor20Config:
						// Sensor20Config is the last input case; a Sensor21Config value, if one
						// existed in the enum, would reach the default branch and return null.
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
						break;
					// Whole-block helpers like this one take no arguments, so what they serialize
					// is decided inside the helper from shared state, not by this switch.
					case RamParameterType.InterfaceConfig:
						byteArray.Add(InterfaceGetBuffer());
						break;
					// The three secondary dashboards each have their own enum value and helper, so
					// one call returns one dashboard, never all three.
					case RamParameterType.Dashboard_Secondary_1:
						byteArray.Add(DashSecondary_1_GetBuffer());
						break;
					case RamParameterType.Dashboard_Secondary_2:
						byteArray.Add(DashSecondary_2_GetBuffer());
						break;
					case RamParameterType.Dashboard_Secondary_3:
						byteArray.Add(DashSecondary_3_GetBuffer());
						break;
					// CAN and sensor settings are separate enum values with separate helpers;
					// neither case appends anything else.
					case RamParameterType.CanSettings:
						byteArray.Add(CanSettingsGetBuffer());
						break;
					case RamParameterType.SensorsSettings:
						byteArray.Add(SensorsSettingsGetBuffer());
						break;
					// LogConfig goes to DataloggerGetBuffer. A different enum value,
					// FTManager_DataloggerSettings near the end of the switch, goes to a different
					// helper, so the two are not interchangeable.
					case RamParameterType.LogConfig:
						byteArray.Add(DataloggerGetBuffer());
						break;
					// The fast-adjust value is divided by 0.1 and the result is converted with
					// Convert.ToInt16, which rounds to the nearest integer, with ties to even. For
					// example 12.3 becomes about 123, and any tiny floating-point error from
					// dividing by 0.1 is absorbed by the rounding, giving 123; -4.7 gives -47.
					// Values above about 3276.7 or below about -3276.8, or NaN, make
					// Convert.ToInt16 throw OverflowException, which the catch wraps. These cases
					// pass a 16-bit integer to Add instead of a helper result.
					case RamParameterType.InjFastAdjustA:
						byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
						break;
					// Same scaling as bank A, applied to Inj_FastAdjust_B; for example 0.5 gives
					// 5. Both banks share the same limits on the Int16 range.
					case RamParameterType.InjFastAdjustB:
						byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
						break;
					// The ignition fast adjust uses the same divide-by-0.1 and Int16 rounding as
					// the injection ones; for example -2.0 becomes -20.
					case RamParameterType.IgnFastAdjust:
						byteArray.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
						break;
					// From here on, each table case calls EcuTableGetBuffer with the table, a
					// label string and three ValueTypeEnum values. The A and B legacy MAP tables
					// pass the same triple, M_1, M_1000, M_1000, which matches the newer main MAP
					// tables further down, so a change to one bank's arguments normally needs the
					// same change on its twin.
					case RamParameterType.Inj_Main_MAP_TableA_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_MAP_TableB_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The TPS-based main tables differ from the MAP-based ones only in the second
					// ValueTypeEnum argument, M_10 instead of M_1000. Across this switch, most
					// tables whose names mention MAP pass M_1000 in one of the two leading
					// positions, and most TPS tables pass M_10 there.
					case RamParameterType.Inj_Main_TPS_TableA_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableB_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The legacy auxiliary RPM table passes M_1, M_1, M_10. Most RPM-indexed
					// tables below also pass M_1 in the second position.
					case RamParameterType.Inj_Aux_RPM_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The non-legacy main MAP tables repeat the legacy triple exactly; legacy and
					// new tables have separate enum values, so the caller, not this method,
					// decides which generation is serialized.
					case RamParameterType.Inj_Main_MAP_TableA:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_MAP_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableA:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The TPS idle table passes M_1 as its second argument rather than the M_10
					// used by the main TPS tables.
					case RamParameterType.Inj_TPSIdle_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The auxiliary injection tables all pass M_10 as the last argument, where the
					// main tables pass M_1000.
					case RamParameterType.Inj_Aux_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Aux_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Aux_EngineTemp_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Aux_AirTemp_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The table member and its label are both spelled Inj_FirtPulse_Table; any
					// search for this table has to use that exact spelling. Its triple ends in
					// M_1.
					case RamParameterType.Inj_FirstPulse_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Inj_EngineStart_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Enrich_PostStart_Table:
						// Post-start enrichment is one of the few injection tables that puts M_10
						// first, where most put M_1.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_CylinderTrim_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_CylinderTrim_MAP_Table:
						// This cylinder trim table puts M_1000 first and M_1 second, the reverse
						// placement of the RPM cylinder trim table just above, which passes M_1,
						// M_1, M_10.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FastInjectPulse_Table:
						// Fast and decay pulse tables share the triple M_10, M_1, M_1000.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_DecayInjectPulse_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_DeadTime_TableA:
						// Dead time tables pass M_100 in the second position; the A and B tables
						// have identical arguments.
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_DeadTime_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// Inj_Fase is passed under its own name as the label and uses M_1, M_1, M_10.
					case RamParameterType.Inj_Fase:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The MAP and TPS lambda tables follow the same split as the main fuel tables:
					// M_1000 versus M_10 in the second position, M_1000 last.
					case RamParameterType.Inj_Map_Lambda_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Tps_Lambda_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The closed-loop tables end in M_10, not M_1000; A and B tables share their
					// arguments.
					case RamParameterType.Inj_ClosedLoop_MAP_TableA:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ClosedLoop_MAP_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ClosedLoop_TPS_TableA:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ClosedLoop_TPS_TableB:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_LambdaLimitsMap_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_LambdaLimitsTps_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The lambda time and stage tables are the ones in the injection group that
					// use M_100, either in the second position or, for the time-stage table, in
					// the first.
					case RamParameterType.Inj_Lambda_Time_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The flex-fuel fuel tables shift M_1000 or M_10 into the first position,
					// unlike the main tables, which keep M_1 first.
					case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_StartPrime_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_Fast_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The automatic gearbox tables live under FuncTables, not InjTables or
					// IgnTables, even though they sit among injection cases in this switch; the
					// case order has no effect on the result.
					case RamParameterType.AutoGBox_GearChange_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.AutoGBox_LnPres_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.AutoGBox_Accumulator_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// Unlike most cases, the label passed here, "AutoGearbox_Lockup_Table", is not
					// the member's own name, Lockup_Table. The member and label must be changed
					// separately if either is renamed.
					case RamParameterType.Lockup_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					// The ProN cases mix sources: two injection tables from InjTables, one
					// ignition table from IgnTables, and the stage and cut-off tables from
					// FuncTables.
					case RamParameterType.Inj_ProN_TableA:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_ProN_Press_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ProN_Cylinder_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_ProN_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The ProN stage time, injection-off and ignition-off tables end in M_100; the
					// stage RPM table passes M_1 for all three arguments.
					case RamParameterType.ProN_Stages_Time_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.ProN_Stages_RPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.ProNitro_Inj_Off_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.ProNitro_Ign_Off_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					// The legacy ignition tables use separate enum values from the newer ignition
					// tables that follow; both sets remain reachable.
					case RamParameterType.Ign_Main_RPM_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_MAP_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_TPS_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The main ignition MAP and TPS tables end in M_10, where the main injection
					// tables end in M_1000.
					case RamParameterType.Ign_Main_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Main_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_EngineTemp_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_AirTemp_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_CylinderTrim_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The dwell table takes M_100 in the second position and M_1000 last.
					case RamParameterType.Ign_Dwell_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// This dwell table is one of the few that starts with M_1000; the RPM-based
					// dwell table below starts with M_1 and otherwise matches it.
					case RamParameterType.Ign_Dwell_Map_Volt_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The energy table passes M_1000 in the middle and M_1 last.
					case RamParameterType.Ign_Energy_Rpm_Map_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Ign_Startup_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The ignition flex-fuel tables pass the same triples as the injection
					// flex-fuel main tables.
					case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_MechFuel_Stages_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The time-based function tables below pass M_100 in the second position; the
					// last argument varies, M_1 for the rev limiter and M_10 for retard and
					// enrichment.
					case RamParameterType.Time_Based_RevLimiter_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Time_TimingRetard_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Time_Enrichment_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The nitro control tables split by RPM, time and speed: the time table passes
					// M_100 second, the RPM and speed tables pass M_1.
					case RamParameterType.Nitro_RPM_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Time_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Speed_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The boost control tables repeat the nitro pattern, including the same
					// triples for the RPM, time and speed versions.
					case RamParameterType.Boost_RPM_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Time_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Speed_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The two-step spool table uses M_1000 in the second position although its
					// name does not mention MAP.
					case RamParameterType.Two_Step_Spool_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_TimingRetard_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Enrichment_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Enrichment_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// Both ETC tables pass M_1, M_10, M_10.
					case RamParameterType.ETC_Slew_Control_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Ref_Control_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The idle position tables end in M_10; the target RPM table ends in M_1 and
					// the post-start RPM table passes M_1 throughout.
					case RamParameterType.Idle_Target_Pos_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_Target_Pos_ETC_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_PostStart_Pos_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_Target_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Idle_PostStart_RPMTable:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					// Several enum values map to members with a NEW suffix, such as
					// Func_GearRetard_NEW_Table; the label repeats the suffix.
					case RamParameterType.Gear_Retard_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// Crankshaft retard tables pass M_100 second; the value table ends in M_10 and
					// the RPM table in M_1.
					case RamParameterType.CrkShf_TmrRetValue_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.CrkShf_TmrRetRPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					// The driveshaft tables come in Sup and Inf pairs with identical arguments
					// inside each pair; the value tables end in M_10, the RPM and speed tables in
					// M_1.
					case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					// Gear_Enrich_Table sits between the driveshaft cases; its place in the switch
					// has no effect on the result.
					case RamParameterType.Gear_Enrich_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Gear_Change_Enrichment_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_PWMBased_Enrich_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_PWMBased_Retard_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The cut tables for crankshaft rev limit and driveshaft rev and speed limit
					// all pass M_1, M_100, M_1.
					case RamParameterType.CrkShf_Time_RevLim_Cut:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_Time_RevLim_Cut:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_Time_SpdLim_Cut:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					// The three wastegate cases here pass labels with a Func_ prefix that the
					// FuncTables member names lack. The dead time table is the one case in the
					// switch whose triple is M_100, M_1000, M_100.
					case RamParameterType.Wstgt_Target_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Wstgt_DeadTime_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.Wstgt_Target_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The generic PWM output table uses M_1000 second, like other MAP-indexed
					// tables.
					case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// Ten per-gear wastegate time tables follow, gears 1 to 10, each with the same
					// triple M_1, M_100, M_1000. Each enum value reads the gear member with the
					// same number.
					case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The wheelie tables start with M_10 and pass M_100 second; the retard
					// versions end in M_10, the cut versions in M_1.
					case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					// Ten per-gear wastegate RPM tables, gears 1 to 10, all with M_1, M_1, M_1000;
					// they differ from the time tables above only in the second argument.
					case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The hard cut table passes M_10 second and M_1 last.
					case RamParameterType.HardCut_RPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					// The auxiliary pump table is one of the few that ends in M_100.
					case RamParameterType.AuxPump_Pulse_Time_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
						break;
					case RamParameterType.LineLock_PWM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.MaxThrottlePos_Limit_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// Gear change retard reads Gear_Change_Retard_NEW_Table, a member without the
					// Func_ prefix used by the other gear tables.
					case RamParameterType.Gear_Change_Retard_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// Six traction control TPS-over-time tables, numbered 1 to 6, each with M_10,
					// M_100, M_10.
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// Six traction control TPS-over-RPM tables with M_10, M_1, M_10; the speed
					// tables that follow use the same triple.
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The speed-based traction tables read the TractionCtrl_Tps_Spd_N members,
					// with Spd in the member and label, while the enum value spells Speed.
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The flex-fuel wastegate table and the flex-fuel pressure alert table both
					// end in M_1000; the flex-fuel generic PWM table ends in M_10.
					case RamParameterType.FlexFuel_WsgtControl_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					case RamParameterType.FlexFuel_GenPWM_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Alerts_FlexFuel_MaxP_Table:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The second nitro set, Nitro2, repeats the triples of the first nitro
					// control, retard, enrichment and PWM-based tables.
					case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Time_Ctrl_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_TimingRetard_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_PWMBased_Enrichment:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_PWMBased_Retard:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The VVTI tables put their M_1000 or M_10 first and M_1 second, the reverse
					// of the main fuel tables.
					case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
						break;
					// The wastegate speed table matches the per-gear RPM tables: M_1, M_1, M_1000.
					case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
						break;
					// The LED configuration block goes to its own helper, while the two LED bar
					// tables below go through EcuTableGetBuffer.
					case RamParameterType.LedsConfig:
						byteArray.Add(LedsConfigGetBuffer());
						break;
					// Both LED bar tables pass M_1 for all three arguments.
					case RamParameterType.LedBar_Color_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					case RamParameterType.LedBar_RPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
						break;
					// The security block goes to its own no-argument helper like the other
					// whole-block cases.
					case RamParameterType.SecurityConfig:
						byteArray.Add(SecurityConfigGetBuffer());
						break;
					// Separate from LogConfig above: this value reads the FTManager datalogger
					// settings through DataloggerFTManagerSettingsGetBuffer.
					case RamParameterType.FTManager_DataloggerSettings:
						byteArray.Add(DataloggerFTManagerSettingsGetBuffer());
						break;
					// Any RamParameterType value without a case ends here and returns null rather
					// than an empty buffer or an exception, so callers need a null check before
					// using the result.
					default:
						byteArray = null;
						break;
				}
			}
			catch (Exception e)
			{
				// Adianta o erro para quem esta  chamando, acrescendo uma msg a mais
				throw new Exception("GetBuffer error in " + ramParameter.ToString(), e);
			}
			// Reached only when no exception was thrown. It returns either the filled buffer or
			// null from the default branch.
			return byteArray;
		}
	}
}
