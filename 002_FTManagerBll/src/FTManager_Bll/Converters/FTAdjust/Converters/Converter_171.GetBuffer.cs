/*
 * Builds the byte buffer for one requested RAM parameter kind from the current values held in
 * Ajuste. A single switch maps each supported RamParameterType to one of three paths: a dedicated
 * builder of this partial class (engine, output, sensor, interface, dashboard, CAN, datalogger,
 * LED and security settings), a scaled 16-bit number for the three fast adjust values, or
 * EcuTableGetBuffer with a table object, a label and three ValueTypeEnum settings. The buffer
 * starts empty, one case fills it, and it is returned; kinds with no case give null instead of an
 * empty buffer. Any exception on the way is rethrown wrapped with the kind's name, so a caller
 * never receives a partly filled buffer.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_171:IConverter
	{
		/// <summary>
		/// Returns a new ByteArray holding the encoded form of ramParameter, or null when the kind
		/// has no case below. Nothing is cached: every call reads Ajuste again, so two calls for
		/// the same kind can return different bytes if the values in Ajuste changed in between.
		/// Failures inside any builder come back to the caller as one wrapping Exception, not as
		/// the builder's own exception type.
		/// </summary>
		public FTManager_Bll.Util.ByteArray GetBuffer(FTManager_Bll.FTAdjust.Adjust.RamParameterType ramParameter)
		{
			// A fresh ByteArray is made on every call, so buffers from earlier calls are never
			// reused or appended to here. The caller owns the returned object. The default case
			// replaces this reference with null, which is why callers must test for null and not
			// for an empty buffer.
			ByteArray bufferData = new ByteArray();
			// The try wraps the whole switch, so an exception from reading Ajuste, from any
			// builder, or from the Int16 conversions is caught at one place below. The partly
			// filled buffer is then dropped, because the method exits by throwing and never
			// reaches the return.
			try
			{
				// Each RamParameterType value may appear in only one case label, since C# rejects
				// duplicate labels, so every supported kind leads to exactly one branch. The order
				// of the cases has no effect on which one runs; the grouping and the separator
				// comments only help reading. A new kind must get its own case or it falls through
				// to default and yields null.
				switch (ramParameter)
				{
					// EngineConfig and EngineConfig_v2 are separate kinds with separate builders,
					// neither calling the other. The caller's choice of kind alone decides which
					// layout is built; both stay available side by side.
					case RamParameterType.EngineConfig:
						bufferData.Add(ConfigGetBuffer());
						break;
					case RamParameterType.EngineConfig_v2:
						bufferData.Add(Config_V2_GetBuffer());
						break;
					// OutputConfig is the one kind that joins many parts into one buffer: 32
					// OutSensorGetBuffer calls, each given an IOSensors entry and a label that
					// repeats that entry's property name. The parts go into bufferData in call
					// order, so this order fixes where each output lands. If any single call
					// throws, the whole request fails and none of the earlier parts reach the
					// caller.
					case RamParameterType.OutputConfig:
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
						// The B group follows A1 to A8 directly and runs B1 to B8 before the first
						// four C entries. Moving any line here shifts the place of every part that
						// comes after it.
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
						// A9 to A16 come after C4 rather than after A8, so the buffer is not in
						// plain letter-and-number order. Keep this sequence when adding or moving
						// lines, since the position of C5 to C8 depends on all lines above it.
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
						// C5 to C8 close the sequence: eight A, eight B, four C, eight more A,
						// then these four C entries, 32 parts in all.
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
						bufferData.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
						break;
					// Unlike OutputConfig, each input sensor has its own kind and one
					// InSensorGetBuffer call, so a request returns the buffer for a single sensor.
					// SensorNConfig maps one to one onto Config_In_N for N from 1 to 20, and the
					// label string is again the property name.
					case RamParameterType.Sensor1Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
						break;
					case RamParameterType.Sensor2Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
						break;
					case RamParameterType.Sensor3Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
						break;
					case RamParameterType.Sensor4Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
						break;
					case RamParameterType.Sensor5Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
						break;
					case RamParameterType.Sensor6Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
						break;
					case RamParameterType.Sensor7Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
						break;
					case RamParameterType.Sensor8Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
						break;
					case RamParameterType.Sensor9Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
						break;
					case RamParameterType.Sensor10Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
						break;
					case RamParameterType.Sensor11Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
						break;
					case RamParameterType.Sensor12Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
						break;
					case RamParameterType.Sensor13Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
						break;
					case RamParameterType.Sensor14Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
						break;
					case RamParameterType.Sensor15Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
						break;
					case RamParameterType.Sensor16Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
						break;
					case RamParameterType.Sensor17Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
						break;
					case RamParameterType.Sensor18Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
						break;
					case RamParameterType.Sensor19Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
						break;
					case RamParameterType.Sensor20Config:
						bufferData.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
						break;
					// InterfaceConfig and the builders that follow take no arguments, so what they
					// produce depends only on the state this converter reads, not on anything
					// passed to GetBuffer besides the kind that selects them.
					case RamParameterType.InterfaceConfig:
						bufferData.Add(InterfaceGetBuffer());
						break;
					// The three secondary dashboard kinds each call their own numbered builder;
					// there is no shared builder taking an index, so a fourth screen would need
					// both a new kind and a new builder.
					case RamParameterType.Dashboard_Secondary_1:
						bufferData.Add(DashSecondary_1_GetBuffer());
						break;
					case RamParameterType.Dashboard_Secondary_2:
						bufferData.Add(DashSecondary_2_GetBuffer());
						break;
					case RamParameterType.Dashboard_Secondary_3:
						bufferData.Add(DashSecondary_3_GetBuffer());
						break;
					// CanSettings and SensorsSettings each map to one argument-free builder whose
					// result is added as the only part of the buffer.
					case RamParameterType.CanSettings:
						bufferData.Add(CanSettingsGetBuffer());
						break;
					case RamParameterType.SensorsSettings:
						bufferData.Add(SensorsSettingsGetBuffer());
						break;
					// LogConfig uses DataloggerGetBuffer, which is a different builder from
					// DataloggerFTManagerSettingsGetBuffer used by the
					// FTManager_DataloggerSettings kind near the end of the switch; the two kinds
					// do not share output.
					case RamParameterType.LogConfig:
						bufferData.Add(DataloggerGetBuffer());
						break;
					// The fast adjust values are sent as one Int16 in tenths: the value is divided
					// by 0.1 and Convert.ToInt16 rounds to the nearest whole number, with halves
					// going to the even neighbour. For example 1.26 gives 12.6 and then 13, and
					// -1.3 gives -13. Rounding instead of casting keeps tiny floating errors from
					// the division from dropping a step. A value above 3276.7 or below -3276.8
					// leaves the Int16 range and Convert.ToInt16 throws an OverflowException,
					// which the catch below wraps.
					case RamParameterType.InjFastAdjustA:
						bufferData.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
						break;
					// Fast adjust B uses the same tenths scaling and the same Int16 range as A, so
					// both give one two-byte value with identical rounding.
					case RamParameterType.InjFastAdjustB:
						bufferData.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
						break;
					// The ignition fast adjust is scaled the same way as the two injection ones;
					// none of these three kinds goes through a table builder, each adds a single
					// number.
					case RamParameterType.IgnFastAdjust:
						bufferData.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
						break;
					//------------------------------------------------------
					case RamParameterType.Inj_Main_MAP_TableA_Legacy:
						// Every table kind from here on calls EcuTableGetBuffer with four things:
						// the table object read from Ajuste, a label string, and three
						// ValueTypeEnum values. The three values are the only per-table settings
						// passed, so this one line fully defines how the table is requested;
						// changing an argument changes the encoding of that one kind only. In most
						// cases the label equals the property name, but not in every case.
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_MAP_TableB_Legacy:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
						break;
					// The TPS tables differ from the MAP tables above only in the second
					// ValueTypeEnum, M_10 here against M_1000 there. The same MAP/TPS split in the
					// second slot shows up again for the new main tables, the lambda tables, the
					// closed loop tables and the ignition main and auxiliary tables.
					case RamParameterType.Inj_Main_TPS_TableA_Legacy:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableB_Legacy:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
						break;
					// The auxiliary RPM table uses M_1, M_1, M_10, the same triple as Inj_Fase,
					// the injection and ignition cylinder trim tables, the legacy ignition RPM
					// table and several RPM-based function tables further down.
					case RamParameterType.Inj_Aux_RPM_Table_Legacy:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The non-legacy main MAP and TPS tables are separate kinds reading separate
					// properties, yet they use exactly the same triples as their legacy
					// counterparts, so both generations are requested with identical settings.
					case RamParameterType.Inj_Main_MAP_TableA:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_MAP_TableB:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableA:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Main_TPS_TableB:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
						break;
					// The idle TPS table is one of the few injection tables with M_1 in both of
					// the first two slots while keeping M_1000 in the third, the same triple as
					// Inj_LambdaRpmStage_Table and Inj_ProNitroA_Table.
					case RamParameterType.Inj_TPSIdle_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					// The auxiliary MAP and TPS tables end in M_10, while the main MAP and TPS
					// tables end in M_1000; the first two slots follow the same MAP/TPS pattern as
					// the main tables.
					case RamParameterType.Inj_Aux_MAP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Aux_TPS_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The engine and air temperature injection tables use M_1, M_10, M_10, exactly
					// as the ignition temperature tables further down do, and as the engine start
					// table just below.
					case RamParameterType.Inj_Aux_EngineTemp_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_Aux_AirTemp_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// Among the injection tables this is the only one whose third ValueTypeEnum is
					// M_1. The label keeps the property's own spelling, Inj_FirtPulse_Table,
					// letter for letter.
					case RamParameterType.Inj_FirstPulse_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
						break;
					case RamParameterType.Inj_EngineStart_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The post-start enrichment table is the first here with a value other than
					// M_1 in the first slot (M_10), so the first slot is not fixed at M_1 and must
					// be copied with care when adding similar tables.
					case RamParameterType.Inj_Enrich_PostStart_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_CylinderTrim_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The MAP cylinder trim table puts M_1000 in the first slot, whereas the main
					// MAP tables carry M_1000 in the second slot. The three slots are therefore
					// not interchangeable: the same value in a different position is a different
					// request.
					case RamParameterType.Inj_CylinderTrim_MAP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The time-based cylinder trim table uses M_100, M_1, M_10, the same triple as
					// Ign_CylinderTrim_Time_Table, so injection and ignition time trims are
					// requested alike.
					case RamParameterType.Inj_CylinderTrim_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, "Inj_CylinderTrim_Time_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The fast and decay pulse tables share M_10, M_1, M_1000; only the source
					// table and the label differ between them.
					case RamParameterType.Inj_FastInjectPulse_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_DecayInjectPulse_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					// Dead time A and B use M_1, M_100, M_1000, the same triple as
					// Inj_LambdaTime_Table, Ign_Dwell_Table and the wastegate and electronic gate
					// time tables later on.
					case RamParameterType.Inj_DeadTime_TableA:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_DeadTime_TableB:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Fase:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The MAP and TPS lambda tables end in M_1000 like the main fuel tables and
					// split M_1000 against M_10 in the second slot like them.
					case RamParameterType.Inj_Map_Lambda_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Tps_Lambda_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
						break;
					// The closed loop A and B tables end in M_10 instead of M_1000; A and B of
					// each axis are identical in their settings and differ only in source and
					// label.
					case RamParameterType.Inj_ClosedLoop_MAP_TableA:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ClosedLoop_MAP_TableB:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ClosedLoop_TPS_TableA:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ClosedLoop_TPS_TableB:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The lambda limit tables repeat the closed loop triples exactly: M_1, M_1000,
					// M_10 for MAP and M_1, M_10, M_10 for TPS.
					case RamParameterType.Inj_LambdaLimitsMap_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_LambdaLimitsTps_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The time-based lambda table uses M_100 in the second slot, while the time
					// stage table below moves M_100 into the first slot, again showing that the
					// position of a value within the triple matters.
					case RamParameterType.Inj_Lambda_Time_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					// The RPM stage table has M_1, M_1, M_1000, and the time limits table after
					// the stage tables ends in M_10 instead of M_1000.
					case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					// The flex fuel main MAP and TPS tables put the MAP/TPS distinction in the
					// first slot (M_1000 against M_10) and use M_10 in the second, the same
					// triples as Ign_FlexFuel_MainMap_Table and Ign_FlexFuel_MainTPS_Table.
					case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The start prime and fast flex fuel tables share M_1, M_10, M_10 with no
					// MAP/TPS split.
					case RamParameterType.Inj_FlexFuel_StartPrime_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_FlexFuel_Fast_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The flex fuel lambda tables keep the first-slot split of the flex fuel main
					// tables but end in M_1000 instead of M_10, like the other lambda tables.
					case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
						break;
					// The gearbox tables read from Ajuste.FuncTables rather than InjTables or
					// IgnTables. The gear change table ends in M_1, as the lockup table does,
					// while the line pressure, trim and accumulator tables end in M_10.
					case RamParameterType.AutoGBox_GearChange_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
						break;
					case RamParameterType.AutoGBox_LnPres_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.AutoGBox_Accumulator_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The lockup kind reads Lockup_Table but sends the label
					// AutoGearbox_Lockup_Table, so here the label is not the property name and
					// cannot be derived from it.
					case RamParameterType.Lockup_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
						break;

					// Inicio --------------- ProNitro
					case RamParameterType.Inj_ProN_TableA:
						// The ProNitro section gathers tables from three sources, InjTables,
						// IgnTables and FuncTables, under one heading; the heading groups them by
						// feature and has no effect on dispatch.
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Inj_ProN_Press_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Inj_ProN_Cylinder_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_ProN_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The stage time table and the injection and ignition off tables share M_1,
					// M_1, M_100, while the stage RPM table uses M_1 in all three slots.
					case RamParameterType.ProN_Stages_Time_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
						break;
					case RamParameterType.ProN_Stages_RPM_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
						break;
					case RamParameterType.ProNitro_Inj_Off_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
						break;
					case RamParameterType.ProNitro_Ign_Off_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
						break;
					// Fim --------------- ProNitro


					case RamParameterType.Ign_Main_RPM_Table_Legacy:
						// The legacy ignition tables keep the triples of the current ignition
						// tables: M_1, M_1000, M_10 for MAP, M_1, M_10, M_10 for TPS, and M_1,
						// M_1, M_10 for the RPM table.
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_MAP_Table_Legacy:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_TPS_Table_Legacy:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// Ignition main MAP and TPS tables end in M_10 where the injection main tables
					// end in M_1000; the second slot keeps the same M_1000 against M_10 split.
					case RamParameterType.Ign_Main_MAP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Main_TPS_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_MAP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_TPS_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_EngineTemp_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Aux_AirTemp_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_CylinderTrim_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_CylinderTrim_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, "Ign_CylinderTrim_Time_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The dwell table uses M_1, M_100, M_1000, and the voltage-based dwell tables
					// below keep M_100 and M_1000 in the last two slots.
					case RamParameterType.Ign_Dwell_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					// The rotary split tables use the plain MAP and TPS ignition triples with no
					// special value of their own.
					case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The MAP voltage dwell table differs from the RPM voltage one only in the
					// first slot, M_1000 against M_1.
					case RamParameterType.Ign_Dwell_Map_Volt_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					// The energy table is the one ignition table ending in M_1 while carrying
					// M_1000 in the second slot.
					case RamParameterType.Ign_Energy_Rpm_Map_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1));
						break;
					// The Ign_Startup_Table kind reads Ign_Startup_Temp_Table; the kind name and
					// the property name differ, while the label follows the property.
					case RamParameterType.Ign_Startup_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The ignition flex fuel tables reuse the injection flex fuel main triples, so
					// both flex fuel families are requested the same way.
					case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Ign_MechFuel_Stages_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The time-based function tables all carry M_100 in the second slot; the rev
					// limiter ends in M_1 while the timing retard and enrichment tables end in
					// M_10.
					case RamParameterType.Time_Based_RevLimiter_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					case RamParameterType.Time_TimingRetard_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Time_Enrichment_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					// The RPM and speed nitro control tables share M_1, M_1, M_10, and the time
					// one uses M_100 in the second slot. The boost control tables below and the
					// Nitro2 control tables later follow the same three triples.
					case RamParameterType.Nitro_RPM_Ctrl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Time_Ctrl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Speed_Ctrl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_RPM_Ctrl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Time_Ctrl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Speed_Ctrl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The two-step spool table uses M_1, M_1000, M_10, the same triple as the
					// MAP-based nitro enrichment table and GenPwmOut_Map_Ctrl_Table.
					case RamParameterType.Two_Step_Spool_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					// The nitro timing retard and enrichment tables reappear as Nitro2 tables
					// later with identical triples, so each pair is requested in the same way.
					case RamParameterType.Nitro_TimingRetard_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Enrichment_MAP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_Enrichment_TPS_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The electronic throttle slew and reference tables and the two idle target
					// position tables all share M_1, M_10, M_10.
					case RamParameterType.ETC_Slew_Control_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Ref_Control_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_Target_Pos_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_Target_Pos_ETC_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The post-start position table has M_1 in the first two slots, whereas the
					// target RPM table ends in M_1 and the post-start RPM table uses M_1
					// everywhere.
					case RamParameterType.Idle_PostStart_Pos_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Idle_Target_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
						break;
					case RamParameterType.Idle_PostStart_RPMTable:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
						break;
					// The gear retard table reads Func_GearRetard_NEW_Table and uses M_1, M_1,
					// M_10, the same as Gear_Enrich_Table further down.
					case RamParameterType.Gear_Retard_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The crankshaft and driveshaft time tables all carry M_100 in the second
					// slot. The value tables end in M_10, and the RPM, speed and rev limiter
					// tables end in M_1; the Sup and Inf pairs use identical settings.
					case RamParameterType.CrkShf_TmrRetValue_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.CrkShf_TmrRetRPM_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					// The gear enrichment case sits between driveshaft cases; since the case order
					// is irrelevant to dispatch, this placement changes nothing.
					case RamParameterType.Gear_Enrich_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					// The gear change enrichment table uses M_1, M_100, M_10, the same triple as
					// Gear_Change_Retard_NEW_Table further down.
					case RamParameterType.Gear_Change_Enrichment_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					// The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10, as
					// do the matching Nitro2 PWM tables.
					case RamParameterType.Nitro_PWMBased_Enrich_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro_PWMBased_Retard_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The crankshaft and driveshaft cut tables share M_1, M_100, M_1 with the
					// driveshaft RPM and speed tables above.
					case RamParameterType.CrkShf_Time_RevLim_Cut:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_Time_RevLim_Cut:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					case RamParameterType.DrvShf_Time_SpdLim_Cut:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					// The wastegate target time and RPM tables end in M_1000. The labels here gain
					// a Func_ prefix that the property names lack.
					case RamParameterType.Wstgt_Target_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					// The dead time table is set apart from the other wastegate tables: M_100 in
					// the first slot, M_1000 in the second, M_100 in the third.
					// Wstgt2_DeadTime_Table uses the same triple.
					case RamParameterType.Wstgt_DeadTime_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
						break;
					case RamParameterType.Wstgt_Target_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					// The ten per-gear time tables share M_1, M_100, M_1000 with the general
					// wastegate time table; only the gear number in the source and in the label
					// changes from case to case.
					case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					// The wheelie tables all start with M_10 and M_100; the retard tables end in
					// M_10 and the cut tables end in M_1, the same split as the time value and cut
					// tables above.
					case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
						break;
					// The ten per-gear RPM tables share M_1, M_1, M_1000 with the general
					// wastegate RPM table.
					case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					// The hard cut RPM table ends in M_1 like the cut tables, but has M_10 in the
					// second slot where they carry M_100.
					case RamParameterType.HardCut_RPM_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
						break;
					// The auxiliary pump pulse table is the only one in this part ending in M_100
					// after M_10.
					case RamParameterType.AuxPump_Pulse_Time_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_100));
						break;
					// The line lock table uses M_1, M_10, M_10; the throttle limit and gear change
					// retard tables use M_1, M_100, M_10.
					case RamParameterType.LineLock_PWM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.MaxThrottlePos_Limit_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Gear_Change_Retard_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					// The Eletro1 duty table uses M_1, M_10, M_10 and keeps the Eletro1 spelling
					// in kind, property and label alike.
					case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:						
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					// The 18 traction control tables come in three sets of six. Every set starts
					// with M_10 and ends with M_10; the time set has M_100 in the middle, while
					// the RPM and speed sets have M_1.
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;


					// The traction control RPM tables use M_10, M_1, M_10; the number 1 to 6 maps
					// directly to the table with the same number.
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;

					// The speed tables read properties spelled Spd while the kinds spell Speed;
					// the labels follow the property names.
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;

					// The flex fuel wastegate table and the flex fuel pressure alert table share
					// M_1, M_10, M_1000, while the flex fuel general PWM table ends in M_10.
					case RamParameterType.FlexFuel_WsgtControl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
						break;
					
					case RamParameterType.FlexFuel_GenPWM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;

					case RamParameterType.Alerts_FlexFuel_MaxP_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
						break;

					// The Nitro2 tables use the same triples as the matching first nitro tables
					// above: RPM and speed control M_1, M_1, M_10, time control M_1, M_100, M_10,
					// and the retard, enrichment and PWM-based tables each match their
					// counterparts.
					case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Time_Ctrl_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_TimingRetard_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_PWMBased_Enrichment:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_PWMBased_Retard:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;


					// The VVTI target tables carry the MAP/TPS split in the first slot (M_1000
					// against M_10) with M_1 in the second; intake and exhaust use identical
					// settings.
					case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The wastegate speed table uses M_1, M_1, M_1000, the same as the RPM tables.
					// The second wastegate family that follows reuses every first-family triple;
					// only some of its labels add a Func_ prefix.
					case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_DeadTime_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					// The ALS opening table uses M_1, M_1, M_10, and the gear hard cut table that
					// follows uses M_1 in all three slots.
					case RamParameterType.ALS_Opening_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.HardCut_Gear_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
						break;
					// The minimum oil pressure kind reads Alerts_MinOilPress_RPM_Table but sends
					// the label Alert_MinOilPress_RPM_Table, singular, so the label cannot be
					// derived from the property name.
					case RamParameterType.Alerts_MinOilPress_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					// The electronic gate target tables reuse the wastegate triples: M_1, M_1,
					// M_1000 for RPM and speed, M_1, M_100, M_1000 for time, and the same per
					// gear. Their labels are spelled Func_EGate and do not copy the property
					// names.
					case RamParameterType.Egate_Tar_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_Speed_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G1_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G2_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G3_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G4_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G5_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G6_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G7_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G8_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G9_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G10_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G1_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G2_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G3_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G4_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G5_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G6_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G7_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G8_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G9_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					case RamParameterType.Egate_Tar_G10_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
						break;
					// The target position table ends in M_100, and the two flow tables use M_1,
					// M_100, M_100; gates 1 and 2 differ only in source and label.
					case RamParameterType.EGateCtrl_Target_Position_RPM:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
						break;
					case RamParameterType.EGate1Ctrl_Flow_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100));
						break;
					case RamParameterType.EGate2Ctrl_Flow_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100));
						break;
					// Eleven throttle opening tables, GN then G1 to G10, share M_1, M_10, M_10;
					// the label matches the property in each case.
					case RamParameterType.ETC_Open_GN_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G1_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G2_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G3_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G4_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G5_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G6_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G7_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G8_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G9_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.ETC_Open_G10_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
						break;
					case RamParameterType.EGate_PosInit_Tar_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
						break;
					case RamParameterType.EGate_P_Var_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl", ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
						break;
					case RamParameterType.EGate_I_Var_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table, "EGate_I_Var_Tbl", ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
						break;
					case RamParameterType.EGate_D_Var_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl", ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
						break;

					// Both nitro MAP control tables use M_1, M_1000, M_10, the same as the
					// MAP-based nitro enrichment tables.
					case RamParameterType.Nitro2_MAP_Ctrl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, "Nitro2_MAP_Ctrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_MAP_Ctrl_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, "Nitro1_MAP_Ctrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
						break;

					// The ten boost gear time tables share M_1, M_100, M_10, and the boost gear
					// RPM tables below use M_1, M_1, M_10; the nitro per-gear tables later reuse
					// both triples.
					case RamParameterType.Boost_Gear1_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, "Boost_Gear1_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear2_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, "Boost_Gear2_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear3_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, "Boost_Gear3_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear4_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, "Boost_Gear4_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear5_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, "Boost_Gear5_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear6_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, "Boost_Gear6_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear7_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, "Boost_Gear7_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear8_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, "Boost_Gear8_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear9_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, "Boost_Gear9_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear10_Time_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, "Boost_Gear10_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear1_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, "Boost_Gear1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear2_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, "Boost_Gear2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear3_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, "Boost_Gear3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear4_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, "Boost_Gear4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear5_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, "Boost_Gear5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear6_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, "Boost_Gear6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear7_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, "Boost_Gear7_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear8_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, "Boost_Gear8_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear9_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, "Boost_Gear9_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Boost_Gear10_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, "Boost_Gear10_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The first nitro per-gear RPM tables match the boost gear RPM triple, M_1,
					// M_1, M_10, for every gear from 1 to 10.
					case RamParameterType.Nitro1_Gear1_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear2_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, "Nitro1_Gear2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear3_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, "Nitro1_Gear3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear4_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, "Nitro1_Gear4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear5_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, "Nitro1_Gear5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear6_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, "Nitro1_Gear6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear7_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, "Nitro1_Gear7_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear8_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, "Nitro1_Gear8_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear9_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, "Nitro1_Gear9_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear10_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, "Nitro1_Gear10_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The second nitro per-gear RPM tables use the same M_1, M_1, M_10 triple;
					// each case reads the Nitro2 property of its gear.
					case RamParameterType.Nitro2_Gear1_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear2_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, "Nitro2_Gear2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear3_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, "Nitro2_Gear3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear4_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, "Nitro2_Gear4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear5_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, "Nitro2_Gear5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear6_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, "Nitro2_Gear6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear7_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, "Nitro2_Gear7_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear8_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, "Nitro2_Gear8_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear9_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, "Nitro2_Gear9_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear10_RPM_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, "Nitro2_Gear10_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
						break;
					// The first nitro per-gear time tables share M_1, M_100, M_10 with the boost
					// gear time tables.
					case RamParameterType.Nitro1_Gear1_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, "Nitro1_Gear1_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear2_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, "Nitro1_Gear2_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear3_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, "Nitro1_Gear3_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear4_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, "Nitro1_Gear4_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear5_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, "Nitro1_Gear5_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear6_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, "Nitro1_Gear6_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear7_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, "Nitro1_Gear7_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear8_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, "Nitro1_Gear8_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear9_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, "Nitro1_Gear9_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro1_Gear10_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, "Nitro1_Gear10_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					// The second nitro per-gear time tables use the same triple as the first nitro
					// set, gear for gear.
					case RamParameterType.Nitro2_Gear1_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, "Nitro2_Gear1_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear2_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, "Nitro2_Gear2_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear3_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, "Nitro2_Gear3_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear4_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, "Nitro2_Gear4_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear5_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, "Nitro2_Gear5_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear6_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, "Nitro2_Gear6_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear7_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, "Nitro2_Gear7_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear8_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, "Nitro2_Gear8_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear9_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, "Nitro2_Gear9_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					case RamParameterType.Nitro2_Gear10_TIME_Table:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, "Nitro2_Gear10_TIME_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
						break;
					// LedsConfig has its own builder, while the two LED bar tables go through
					// EcuTableGetBuffer with M_1 in all three slots.
					case RamParameterType.LedsConfig:
						bufferData.Add(LedsConfigGetBuffer());
						break;
					case RamParameterType.LedBar_Color_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
						break;
					case RamParameterType.LedBar_RPM_Tbl:
						bufferData.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
						break;
					// SecurityConfig and the FTManager datalogger settings are the last dedicated
					// builders; like the others they take no arguments and add a single part.
					case RamParameterType.SecurityConfig:
						bufferData.Add(SecurityConfigGetBuffer());
						break;
					case RamParameterType.FTManager_DataloggerSettings:
						bufferData.Add(DataloggerFTManagerSettingsGetBuffer());
						break;


					// Any kind without a case, including kinds added to the enum later, replaces
					// the buffer with null. No exception is raised here, so callers must handle a
					// null result.
					default:
						bufferData = null;
						break;
				}
			}
			catch (Exception ex)
			{
				// The new exception's message names the kind through the enum's ToString, for
				// example "GetBuffer error in Sensor3Config". The original exception is kept as
				// InnerException, so its type and stack trace are still there for the caller.
				Exception exception = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
				throw exception;
			}
			// Reached only when no exception occurred: the result is the filled buffer from the
			// matching case, or null from default.
			return bufferData;
		}
	}
}
