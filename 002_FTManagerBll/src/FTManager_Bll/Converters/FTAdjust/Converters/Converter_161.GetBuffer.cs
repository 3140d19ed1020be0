/*
 * Builds the byte buffer for one RAM parameter type from the adjustment data reached through
 * Ajuste. GetBuffer switches on the requested Adjust.RamParameterType and hands the matching part
 * of Ajuste to a helper of this partial class. Whole configuration blocks go to their own
 * parameterless helpers, input and output sensors go to InSensorGetBuffer or OutSensorGetBuffer,
 * and most map tables go to EcuTableGetBuffer with three ValueTypeEnum arguments. The three
 * fast-adjust scalars are scaled and rounded here instead. A type with no case produces null, and
 * any exception from a helper or conversion is rethrown wrapped with the parameter's name.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_161 : IConverter
	{
		/// <summary>
		/// Returns the buffer for exactly one parameter type. Every case except OutputConfig makes
		/// a single Add call, so the result holds only that one helper's output. For example,
		/// GetBuffer(Sensor3Config) adds only InSensorGetBuffer(Config_In_3, "Config_In_3").
		/// OutputConfig makes 32 Add calls, and their order sets the layout. Callers must handle a
		/// null result, which is how the method reports a type it does not cover, and must expect
		/// the wrapped exception described at the catch.
		/// </summary>
		public ByteArray GetBuffer(Adjust.RamParameterType ramParameter)
		{
			// The buffer is created before the try so that every case can add to it, the default
			// branch can replace it with null, and the single return after the catch sees
			// whichever of the two the switch left.
			ByteArray byteArray = new ByteArray();
			// The try covers every helper call and every Convert.ToInt16 below. Any failure in
			// them, such as an OverflowException from a fast-adjust value out of range, leaves
			// this method only through the catch, never as the bare original exception.
			try
			{
				// Each case ends in break, so no case falls into the next, and the order of the
				// cases has no effect on the result. A RamParameterType value with no case here
				// reaches the default branch and yields null rather than an error. Adding a new
				// parameter type therefore needs a new case, or callers silently get null for it.
				switch (ramParameter)
				{
				// EngineConfig and EngineConfig_v2 are separate requests served by separate
				// helpers, ConfigGetBuffer and Config_V2_GetBuffer. The caller's choice of
				// parameter type alone decides which of the two builds the buffer, and nothing
				// here falls back from one to the other.
				case Adjust.RamParameterType.EngineConfig:
					byteArray.Add(this.ConfigGetBuffer());
					break;
				// Same kind of request as EngineConfig but answered by a different helper. If both
				// have to change, edit them separately.
				case Adjust.RamParameterType.EngineConfig_v2:
					byteArray.Add(this.Config_V2_GetBuffer());
					break;
				// The only case that fills the buffer from many calls: 32 outputs, each passed
				// with a label string equal to its property name. The order is A1–A8, B1–B8,
				// C1–C4, A9–A16, C5–C8, which is not alphabetical or numeric. Because the outputs
				// are added in this order, inserting, removing or swapping one line shifts the
				// position of every later output's bytes.
				case Adjust.RamParameterType.OutputConfig:
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
					// The B group follows directly after A8. The count so far is 8, so B1 is the
					// ninth output added.
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
					// C1–C4 come after B8 as outputs 17 to 20. C5–C8 are not here; they close the
					// block after A16.
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
					// A9 continues the A group only after C4, as output 21. Keep this split when
					// adding outputs, because the order of these calls is the order of the result.
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
					// C5–C8 are the last four of the 32 outputs, following A16. Any new output
					// appended after C8 lands at the end of the block.
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
					break;
				// Each SensorNConfig request builds one input sensor, pairing the number N with
				// Config_In_N and the label "Config_In_N". Unlike OutputConfig, each input sensor
				// is requested on its own, so each buffer here holds a single sensor.
				case Adjust.RamParameterType.Sensor1Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
					break;
				case Adjust.RamParameterType.Sensor2Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
					break;
				case Adjust.RamParameterType.Sensor3Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
					break;
				case Adjust.RamParameterType.Sensor4Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
					break;
				case Adjust.RamParameterType.Sensor5Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
					break;
				case Adjust.RamParameterType.Sensor6Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
					break;
				case Adjust.RamParameterType.Sensor7Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
					break;
				case Adjust.RamParameterType.Sensor8Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
					break;
				case Adjust.RamParameterType.Sensor9Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
					break;
				// The pairing continues unchanged up to Sensor20Config. Each case differs from its
				// neighbours only in the number, so a copy-paste edit must update all three
				// places: the case, the property and the label.
				case Adjust.RamParameterType.Sensor10Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
					break;
				case Adjust.RamParameterType.Sensor11Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
					break;
				case Adjust.RamParameterType.Sensor12Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
					break;
				case Adjust.RamParameterType.Sensor13Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
					break;
				case Adjust.RamParameterType.Sensor14Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
					break;
				case Adjust.RamParameterType.Sensor15Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
					break;
				case Adjust.RamParameterType.Sensor16Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
					break;
				case Adjust.RamParameterType.Sensor17Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
					break;
				case Adjust.RamParameterType.Sensor18Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
					break;
				case Adjust.RamParameterType.Sensor19Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
					break;
				case Adjust.RamParameterType.Sensor20Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
					break;
				// InterfaceConfig and the cases that follow up to LogConfig each call one
				// parameterless helper that builds its whole block. This method only dispatches to
				// them and adds their result.
				case Adjust.RamParameterType.InterfaceConfig:
					byteArray.Add(this.InterfaceGetBuffer());
					break;
				// Three dashboard requests, each served by its own helper, so one secondary
				// dashboard can be sent without the other two.
				case Adjust.RamParameterType.Dashboard_Secondary_1:
					byteArray.Add(this.DashSecondary_1_GetBuffer());
					break;
				case Adjust.RamParameterType.Dashboard_Secondary_2:
					byteArray.Add(this.DashSecondary_2_GetBuffer());
					break;
				case Adjust.RamParameterType.Dashboard_Secondary_3:
					byteArray.Add(this.DashSecondary_3_GetBuffer());
					break;
				// CAN settings and sensor settings are single blocks, as is InterfaceConfig above.
				case Adjust.RamParameterType.CanSettings:
					byteArray.Add(this.CanSettingsGetBuffer());
					break;
				case Adjust.RamParameterType.SensorsSettings:
					byteArray.Add(this.SensorsSettingsGetBuffer());
					break;
				// LogConfig is served by DataloggerGetBuffer. The separate
				// FTManager_DataloggerSettings type near the end calls a different helper,
				// DataloggerFTManagerSettingsGetBuffer, so the two requests give different
				// buffers.
				case Adjust.RamParameterType.LogConfig:
					byteArray.Add(this.DataloggerGetBuffer());
					break;
				// The fast-adjust value is divided by 0.1 and converted with Convert.ToInt16,
				// which rounds to the nearest integer instead of truncating. So 1.5 gives 15 and
				// -3.7 gives -37, even when the floating-point quotient lands a hair below or
				// above the whole number. Halfway quotients go to the even integer. A value of
				// 3276.8 or more gives 32768, beyond Int16, and Convert.ToInt16 throws
				// OverflowException, which the catch wraps with "InjFastAdjustA".
				case Adjust.RamParameterType.InjFastAdjustA:
					byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
					break;
				// Same scaling and range as bank A, taken from Inj_FastAdjust_B. The two banks are
				// separate requests and never share a buffer.
				case Adjust.RamParameterType.InjFastAdjustB:
					byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
					break;
				// The ignition fast adjust uses the same divide-by-0.1-and-round conversion and
				// the same Int16 limit, but it reads IgnTables instead of InjTables.
				case Adjust.RamParameterType.IgnFastAdjust:
					byteArray.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
					break;
				// From here on, most cases pass a table, a label string equal to its property
				// name, and three ValueTypeEnum values to EcuTableGetBuffer. The triple is chosen
				// per table, not per group. This legacy main MAP table uses M_1, M_1000, M_1000,
				// the same triple as the current Inj_Main_MAP_TableA below. Legacy and current
				// tables are separate parameter types and separate properties.
				case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				// Bank B repeats bank A's triple exactly. The A/B pairs throughout this switch
				// keep identical triples, so a change to one bank's triple would normally be
				// mirrored in its twin.
				case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The TPS tables differ from the MAP tables only in the second argument, M_10
				// instead of M_1000. The other two stay as in the MAP case.
				case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The legacy auxiliary RPM table uses M_1, M_1, M_10. This same triple recurs for
				// the cylinder-trim, Inj_Fase and several nitro and boost tables below.
				case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The current main MAP tables. They carry the same triples as their legacy
				// counterparts above but read the newer properties Inj_MainMap_A_Table and
				// Inj_MainMap_B_Table.
				case Adjust.RamParameterType.Inj_Main_MAP_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_Main_MAP_TableB:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The current main TPS tables mirror the legacy TPS triple M_1, M_10, M_1000 for
				// both banks.
				case Adjust.RamParameterType.Inj_Main_TPS_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_Main_TPS_TableB:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The idle TPS table keeps M_1000 as its third argument, like the main tables, but
				// uses M_1 in the second slot where the main TPS tables use M_10.
				case Adjust.RamParameterType.Inj_TPSIdle_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The auxiliary MAP table shares the main MAP table's second argument M_1000 but
				// ends in M_10 instead of M_1000. Triples are not inherited by similar names, so
				// copy them from the matching table, not from the nearest case.
				case Adjust.RamParameterType.Inj_Aux_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_Aux_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// Engine and air temperature auxiliaries share M_1, M_10, M_10, as the ignition
				// temperature tables do further down.
				case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The property and its label are both spelled Inj_FirtPulse_Table. The label
				// tracks the property name, so keep the two spelled alike if either is touched.
				// The third argument here is M_1.
				case Adjust.RamParameterType.Inj_FirstPulse_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.Inj_EngineStart_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The post-start enrichment table is one of the few whose first argument is not
				// M_1. Its triple is M_10, M_1, M_10, so the first slot varies too and must not be
				// assumed fixed.
				case Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// Cylinder trim by RPM uses M_1, M_1, M_10, while the MAP variant on the next case
				// moves M_1000 into the first slot. The two share nothing but the last argument.
				case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// Fast and decay pulse tables share the triple M_10, M_1, M_1000. They form one
				// more pair whose arguments must be kept matched.
				case Adjust.RamParameterType.Inj_FastInjectPulse_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				// Dead-time banks A and B share M_1, M_100, M_1000. The Inj_Lambda_Time_Tbl case
				// below uses the same triple.
				case Adjust.RamParameterType.Inj_DeadTime_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_DeadTime_TableB:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				// Inj_Fase is passed with its own property name as label and the common M_1, M_1,
				// M_10 triple.
				case Adjust.RamParameterType.Inj_Fase:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The MAP and TPS lambda tables follow the same pattern as the main fuel tables:
				// M_1000 or M_10 in the second slot for MAP or TPS, with M_1000 last.
				case Adjust.RamParameterType.Inj_Map_Lambda_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_Tps_Lambda_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The closed-loop MAP and TPS tables come in A/B pairs. MAP uses M_1, M_1000, M_10
				// and TPS uses M_1, M_10, M_10, identical within each pair.
				case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The lambda limit tables reuse the closed-loop MAP and TPS triples, not those of
				// the lambda target tables above.
				case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
					// The time-stage lambda table puts M_100 first, unlike its RPM-stage
					// neighbour, which starts with M_1. Both end in M_1000.
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The time-limits table is the only lambda table here ending in M_10 with M_100 in
				// the middle.
				case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				// The flex-fuel injection tables break the usual pattern. The MAP variants start
				// with M_1000 and the TPS variants with M_10, instead of carrying the axis
				// difference in the second slot. Prime and fast tables use M_1, M_10, M_10.
				case Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_FlexFuel_Fast_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The flex-fuel lambda tables end in M_1000, like the other lambda tables, but
				// keep the flex-fuel rule for the first slot: M_1000 for MAP and M_10 for TPS.
				case Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				// From here on, many tables come from Ajuste.FuncTables rather than InjTables or
				// IgnTables. The gear-change and lockup tables end in M_1, while the line-pressure
				// and accumulator tables end in M_10.
				case Adjust.RamParameterType.AutoGBox_GearChange_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.AutoGBox_LnPres_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.AutoGBox_Accumulator_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The label passed here, "AutoGearbox_Lockup_Table", is not the property's own
				// name, Lockup_Table. EcuTableGetBuffer receives it as written, so leave it
				// unchanged when renaming either side.
				case Adjust.RamParameterType.Lockup_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
					break;
				// The tables in this group come from three sources: InjTables for injection,
				// IgnTables for ignition, and FuncTables for stage timing and cut-offs. The first
				// argument is M_1 throughout.
				case Adjust.RamParameterType.Inj_ProN_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Inj_ProN_Press_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_ProN_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.ProN_Stages_Time_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
					break;
				// The RPM stages table is the only one in this group with M_1 in all three slots.
				// The time and cut-off tables end in M_100.
				case Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
					break;
				case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
					break;
				// The legacy ignition tables keep their own properties and parameter types
				// alongside the current ones below, with matching triples: RPM M_1, M_1, M_10; MAP
				// M_1, M_1000, M_10; TPS M_1, M_10, M_10.
				case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The current ignition main and auxiliary tables. Each MAP table ends M_1000, M_10
				// and each TPS table M_10, M_10.
				case Adjust.RamParameterType.Ign_Main_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_Main_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_Aux_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_Aux_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_CylinderTrim_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The dwell table uses M_1, M_100, M_1000, the triple of the injector dead-time
				// tables, unlike the other ignition tables, which end in M_10.
				case Adjust.RamParameterType.Ign_Dwell_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The voltage-based dwell by MAP starts with M_1000, while dwell by RPM starts
				// with M_1. Both continue M_100, M_1000.
				case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The energy table ends in M_1, unlike its ignition neighbours.
				case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
					break;
				// The Ign_Startup_Table request reads Ign_Startup_Temp_Table and passes that
				// property's name as label.
				case Adjust.RamParameterType.Ign_Startup_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The flex-fuel ignition tables copy the flex-fuel injection pattern: M_1000 first
				// for MAP, M_10 first for TPS, then M_10, M_10.
				case Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Ign_MechFuel_Stages_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The time-based function tables mostly carry M_100 in the second slot. The rev
				// limiter ends in M_1 while retard and enrichment end in M_10.
				case Adjust.RamParameterType.Time_Based_RevLimiter_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.Time_TimingRetard_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Time_Enrichment_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				// The nitro and boost control tables share one pattern: RPM and speed use M_1,
				// M_1, M_10, and time uses M_1, M_100, M_10.
				case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Boost_Time_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The two-step spool table uses the MAP-style triple M_1, M_1000, M_10.
				case Adjust.RamParameterType.Two_Step_Spool_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro_TimingRetard_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The ETC and idle position tables share M_1, M_10, M_10, except the post-start
				// position table, which uses M_1, M_1, M_10.
				case Adjust.RamParameterType.ETC_Slew_Control_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.ETC_Ref_Control_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Idle_Target_Pos_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Idle_PostStart_Pos_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The idle target RPM tables end in M_1. The post-start RPM table uses M_1 in all
				// three slots.
				case Adjust.RamParameterType.Idle_Target_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.Idle_PostStart_RPMTable:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
					break;
				// The Gear_Retard_Table request reads the property Func_GearRetard_NEW_Table, and
				// the label matches that property, not the request name.
				case Adjust.RamParameterType.Gear_Retard_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// Crank-shaft retard value and RPM tables share the first two arguments, M_1 and
				// M_100, but end in M_10 and M_1 respectively.
				case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				// Drive-shaft tables come in Sup/Inf pairs. Each pair's two cases carry the same
				// triple: value tables end in M_10, while RPM and speed tables end in M_1.
				case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				// The gear enrichment request sits between drive-shaft cases. Case order has no
				// effect in a switch, so its position here does not matter.
				case Adjust.RamParameterType.Gear_Enrich_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.Gear_Change_Enrichment_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The rev-limit and speed-limit cut tables all use M_1, M_100, M_1, for crank
				// shaft and drive shaft alike.
				case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				// The three wastegate target and dead-time labels carry a "Func_" prefix that the
				// property names lack. EcuTableGetBuffer gets the prefixed string, so renaming the
				// property does not change the label.
				case Adjust.RamParameterType.Wstgt_Target_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The wastegate dead-time table is the only one with the triple M_100, M_1000,
				// M_100. None of its slots is M_1.
				case Adjust.RamParameterType.Wstgt_DeadTime_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
					break;
				case Adjust.RamParameterType.Wstgt_Target_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				// The ten per-gear wastegate time tables, gears 1 to 10, all pass M_1, M_100,
				// M_1000 with labels equal to their property names. A change to one gear's triple
				// would break this uniformity.
				case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The wheelie tables start with M_10 and use M_100 in the middle. Retard variants
				// end in M_10 and cut variants in M_1.
				case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				// The ten per-gear wastegate RPM tables all pass M_1, M_1, M_1000. The speed
				// target table further down uses the same triple.
				case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The hard-cut, auxiliary-pump, line-lock, throttle-limit and gear-change-retard
				// tables each have their own triple, with M_1 as the only slot they share, in
				// first position.
				case Adjust.RamParameterType.HardCut_RPM_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
					break;
				case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
					break;
				case Adjust.RamParameterType.LineLock_PWM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Gear_Change_Retard_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The traction-control TPS-by-time tables 1 to 6 all use M_10, M_100, M_10, the
				// same triple as the wheelie retard tables.
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				// The RPM-based traction tables 1 to 6 and the speed-based ones that follow share
				// M_10, M_1, M_10, differing from the time tables only in the middle slot.
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The flex-fuel wastegate and pressure-alert tables end in M_1000, while the
				// generic PWM table ends in M_10.
				case Adjust.RamParameterType.FlexFuel_WsgtControl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				case Adjust.RamParameterType.FlexFuel_GenPWM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The second nitro set repeats the first nitro set's triples table for table: RPM
				// and speed M_1, M_1, M_10; time M_1, M_100, M_10; MAP enrichment M_1, M_1000,
				// M_10; TPS and PWM M_1, M_10, M_10.
				case Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro2_TimingRetard_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro2_PWMBased_Enrichment:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.Nitro2_PWMBased_Retard:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The VVTI target tables follow the flex-fuel rule, with M_1000 first for MAP and
				// M_10 first for TPS, then M_1, M_10, for both intake and exhaust.
				case Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The LED configuration is a whole block from its own helper. The LED bar colour
				// and RPM tables below use M_1 in every slot.
				case Adjust.RamParameterType.LedsConfig:
					byteArray.Add(this.LedsConfigGetBuffer());
					break;
				case Adjust.RamParameterType.LedBar_Color_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
					break;
				// The LedBar_RPM_Tbl request reads LedBar_RPM_NEW_Table and passes that property's
				// name as label.
				case Adjust.RamParameterType.LedBar_RPM_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
					break;
				// Security configuration and the FTManager datalogger settings are whole blocks
				// from parameterless helpers, like the configuration cases at the top.
				case Adjust.RamParameterType.SecurityConfig:
					byteArray.Add(this.SecurityConfigGetBuffer());
					break;
				case Adjust.RamParameterType.FTManager_DataloggerSettings:
					byteArray.Add(this.DataloggerFTManagerSettingsGetBuffer());
					break;
				// Any RamParameterType without a case reaches here. The method then returns null
				// instead of an empty buffer or an exception, so callers can tell an unsupported
				// type from a supported one.
				default:
					byteArray = null;
					break;
				}
			}
			catch (Exception e)
			{
				// The exception message names the parameter, for example "GetBuffer error in
				// Sensor3Config" or "GetBuffer error in InjFastAdjustA" for a fast-adjust
				// overflow. The original exception is kept as InnerException, so its type and
				// stack trace stay available even though the thrown object is a plain Exception.
				Exception ex = new Exception("GetBuffer error in " + ramParameter.ToString(), e);
				throw ex;
			}
			// The result is the buffer filled by the matched case, or null from the default
			// branch. Exceptions never reach this line, because the catch always throws.
			return byteArray;
		}
	}
}
