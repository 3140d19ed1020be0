/*
 * Routes a ByteArray buffer tagged with one RamParameterType into the matching part of the Ajuste
 * model, as Converter_180's IConverter implementation. SetData is a single dispatch switch.
 * Block-style parameters (engine, output, sensor, interface, dashboard, CAN, logging, LED and
 * security configs) go to dedicated helper methods of the class. The three fast-adjust values are
 * decoded inline. Every other case hands a specific table object from Ajuste.InjTables,
 * Ajuste.IgnTables or Ajuste.FuncTables to EcuTableSetData, together with the parameter type and a
 * per-table triple of ValueTypeEnum values. Any exception raised along the way is rewrapped with
 * the parameter's name, so callers learn which parameter failed.
 */
using FTManager_Bll;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_180 : IConverter
	{
		/// <summary>
		/// Decodes one parameter's buffer into Ajuste; the caller chooses the parameter, and the
		/// buffer must hold that parameter's bytes. Nothing is returned, so the only visible
		/// outcome is the changed Ajuste state or an exception. A ramParameter with no matching
		/// case falls through the switch and SetData returns without changing anything.
		/// </summary>
		public void SetData(RamParameterType ramParameter, ByteArray buffer)
		{
			// The try spans the whole dispatch, so a failure inside any helper or inline
			// conversion surfaces through the single catch below, not in its raw form.
			try
			{
				// Each case handles exactly one RamParameterType and ends in break, so one call
				// updates one parameter. Adding a parameter type means adding a case here, or the
				// new value falls through silently.
				switch (ramParameter)
				{
					// Three engine-config versions each have their own helper, so a buffer must be
					// tagged with the version it was produced for; passing a v2 buffer under
					// EngineConfig runs the wrong decoder.
					case RamParameterType.EngineConfig:
						ConfigSetData(buffer);
						break;
					// Config_V2_SetData gets the whole buffer, as the v1 handler does; the switch
					// does no slicing or length check for config blocks.
					case RamParameterType.EngineConfig_v2:
						Config_V2_SetData(buffer);
						break;
					// The v3 layout goes through Config_V3_SetData; the case label alone picks the
					// decoder, with nothing in the buffer itself consulted.
					case RamParameterType.EngineConfig_v3:
						Config_V3_SetData(buffer);
						break;
					// The output block is one buffer holding many fixed-size output records back
					// to back. It is cut into slices of InOutSensors.SENSOR_OUT_SIZE bytes, which
					// are handed one by one to OutSensorSetData. The order of the calls below
					// therefore is the byte layout, and reordering them would assign records to
					// the wrong outputs.
					case RamParameterType.OutputConfig:
					{
						// Shared read cursor for the slicing below. It starts at the first byte
						// and is passed by ref, so each SubArrayFromRefIdx call can move it past
						// the slice it takes. The next call then reads the following record.
						int idx = 0;
						// Each call pairs an output object from Ajuste.IOSensors with a string
						// that spells that property's name, plus its slice. Keep the string and
						// the property in step when adding or renaming an output.
						OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// After the eight A outputs come the eight B outputs. If the cursor
						// advances by SENSOR_OUT_SIZE per call, Config_B1 starts at offset 8 ×
						// SENSOR_OUT_SIZE.
						OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Only C1 to C4 sit here in the layout; C5 to C8 come after A16 further
						// down, so the lettering does not follow byte order.
						OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// A9 resumes the A series after C4, as the 21st record. Under one
						// SENSOR_OUT_SIZE step per call its slice starts at 20 × SENSOR_OUT_SIZE;
						// with a size of 10 that is byte 200.
						OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// C5 is the 29th record, after A9 to A16, so it starts at 28 ×
						// SENSOR_OUT_SIZE when each call advances the cursor by one record.
						OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Thirty-two slices are taken in all, so a full buffer spans 32 ×
						// SENSOR_OUT_SIZE bytes. The calls run in sequence, so if one throws, the
						// outputs before it have already been handed their data and stay that way.
						break;
					}
					// EV settings are decoded by their own helper, which receives the whole
					// buffer.
					case RamParameterType.EVConfig:
						Config_EV_SetData(buffer);
						break;
					// Unlike OutputConfig, each input sensor arrives as its own parameter with its
					// own buffer. That buffer goes unsliced to InSensorSetData, along with the
					// matching Config_In object and its property name string.
					case RamParameterType.Sensor1Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
						break;
					case RamParameterType.Sensor2Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
						break;
					case RamParameterType.Sensor3Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
						break;
					case RamParameterType.Sensor4Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
						break;
					case RamParameterType.Sensor5Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
						break;
					case RamParameterType.Sensor6Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
						break;
					case RamParameterType.Sensor7Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
						break;
					case RamParameterType.Sensor8Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
						break;
					case RamParameterType.Sensor9Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
						break;
					// Sensor numbers map one to one onto Config_In_N properties, so Sensor10Config
					// updates only Config_In_10.
					case RamParameterType.Sensor10Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
						break;
					case RamParameterType.Sensor11Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
						break;
					case RamParameterType.Sensor12Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
						break;
					case RamParameterType.Sensor13Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
						break;
					case RamParameterType.Sensor14Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
						break;
					case RamParameterType.Sensor15Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
						break;
					case RamParameterType.Sensor16Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
						break;
					case RamParameterType.Sensor17Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
						break;
					case RamParameterType.Sensor18Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
						break;
					case RamParameterType.Sensor19Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
						break;
					// Sensor20Config is the highest input handled here; a higher-numbered sensor
					// type would need both an Ajuste property and a new case.
					case RamParameterType.Sensor20Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
						break;
					// The interface block has a helper of its own, which receives the whole
					// buffer.
					case RamParameterType.InterfaceConfig:
						InterfaceSetData(buffer);
						break;
					// The three secondary dashboards are separate parameter types, each with its
					// own helper, so one call updates only one dashboard page.
					case RamParameterType.Dashboard_Secondary_1:
						DashSecondary_1_SetData(buffer);
						break;
					case RamParameterType.Dashboard_Secondary_2:
						DashSecondary_2_SetData(buffer);
						break;
					case RamParameterType.Dashboard_Secondary_3:
						DashSecondary_3_SetData(buffer);
						break;
					// CAN settings are decoded by CanSettingsSetData from the whole buffer.
					case RamParameterType.CanSettings:
						CanSettingsSetData(buffer);
						break;
					// SensorsSettings is a separate parameter from the per-sensor SensorNConfig
					// types above, and it has a helper of its own.
					case RamParameterType.SensorsSettings:
						SensorsSettingsSetData(buffer);
						break;
					case RamParameterType.LogConfig:
						// LogConfig and FTManager_DataloggerSettings are different parameter types
						// with different handlers, although both concern logging.
						DataloggerSetData(buffer);
						break;

					//INJ
					case RamParameterType.InjFastAdjustA:
						Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
						break;
					// Same decoding as bank A, written to Inj_FastAdjust_B; a raw 120 is stored as
					// 12.0.
					case RamParameterType.InjFastAdjustB:
						Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
						break;

					// Legacy main tables write into their own _Legacy properties, separate from
					// the newer Inj_MainMap tables below. Loading one kind leaves the other kind
					// untouched. The MAP variants pass M_1, M_1000, M_1000.
					case RamParameterType.Inj_Main_MAP_TableA_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, RamParameterType.Inj_Main_MAP_TableA_Legacy, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Main_MAP_TableB_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, RamParameterType.Inj_Main_MAP_TableB_Legacy, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
						break;
					// The legacy TPS tables differ from the legacy MAP tables only in the second
					// ValueTypeEnum, M_10 instead of M_1000. That is the slot where the two axis
					// kinds differ throughout the injection block.
					case RamParameterType.Inj_Main_TPS_TableA_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, RamParameterType.Inj_Main_TPS_TableA_Legacy, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Main_TPS_TableB_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, RamParameterType.Inj_Main_TPS_TableB_Legacy, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
						break;
					// The legacy auxiliary RPM table is the only legacy injection table with M_1
					// in both of the first two slots and M_10 in the third.
					case RamParameterType.Inj_Aux_RPM_Table_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, RamParameterType.Inj_Aux_RPM_Table_Legacy, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The current main MAP tables use the same ValueTypeEnum triple as their
					// legacy counterparts but target Inj_MainMap_A_Table and Inj_MainMap_B_Table.
					// When copying a case, change the table object and the second argument
					// together, since the second argument repeats the case label.
					case RamParameterType.Inj_Main_MAP_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, RamParameterType.Inj_Main_MAP_TableA, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Main_MAP_TableB:
						EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, RamParameterType.Inj_Main_MAP_TableB, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
						break;
					// The current main TPS tables mirror the legacy TPS triple, M_1, M_10, M_1000.
					case RamParameterType.Inj_Main_TPS_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, RamParameterType.Inj_Main_TPS_TableA, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Main_TPS_TableB:
						EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, RamParameterType.Inj_Main_TPS_TableB, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
						break;
					// The idle TPS table pairs M_1 in the second slot with M_1000 in the third, a
					// combination shared here with the Lambda RPM stage table and the ProNitro A
					// table.
					case RamParameterType.Inj_TPSIdle_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, RamParameterType.Inj_TPSIdle_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// The auxiliary MAP table keeps M_1000 in the second slot, as the main MAP
					// tables do, but uses M_10 in the third rather than M_1000.
					case RamParameterType.Inj_Aux_MAP_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, RamParameterType.Inj_Aux_MAP_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					// The auxiliary TPS and both auxiliary temperature tables share the triple
					// M_1, M_10, M_10.
					case RamParameterType.Inj_Aux_TPS_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, RamParameterType.Inj_Aux_TPS_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_Aux_EngineTemp_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, RamParameterType.Inj_Aux_EngineTemp_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_Aux_AirTemp_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, RamParameterType.Inj_Aux_AirTemp_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The case label says FirstPulse while the property is spelled
					// Inj_FirtPulse_Table; the mapping is by this line, not by name. Its triple
					// ends in M_1, unlike the auxiliary tables.
					case RamParameterType.Inj_FirstPulse_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, RamParameterType.Inj_FirstPulse_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
						break;
					// The engine-start table shares the auxiliary tables' triple, M_1, M_10, M_10.
					case RamParameterType.Inj_EngineStart_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, RamParameterType.Inj_EngineStart_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The post-start enrichment table is one of the few injection tables whose
					// first ValueTypeEnum is not M_1; it passes M_10 first.
					case RamParameterType.Inj_Enrich_PostStart_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, RamParameterType.Inj_Enrich_PostStart_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The cylinder-trim tables vary only in the first slot, with M_1 for RPM,
					// M_1000 for MAP and M_100 for time; the second and third stay M_1 and M_10.
					case RamParameterType.Inj_CylinderTrim_RPM_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, RamParameterType.Inj_CylinderTrim_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;

					case RamParameterType.Inj_CylinderTrim_MAP_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, RamParameterType.Inj_CylinderTrim_MAP_Table, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_CylinderTrim_Time_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, RamParameterType.Inj_CylinderTrim_Time_Table, buffer, ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;

					// The fast and decay pulse tables share the triple M_10, M_1, M_1000, so a
					// change to one usually needs checking against the other.
					case RamParameterType.Inj_FastInjectPulse_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, RamParameterType.Inj_FastInjectPulse_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_DecayInjectPulse_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, RamParameterType.Inj_DecayInjectPulse_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// Dead-time tables use M_100 in the second slot, the pattern used here for
					// several time-related tables, and M_1000 in the third. A and B are loaded by
					// separate parameter types.
					case RamParameterType.Inj_DeadTime_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, RamParameterType.Inj_DeadTime_TableA, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_DeadTime_TableB:
						EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, RamParameterType.Inj_DeadTime_TableB, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;

					// The Inj_Fase table is stored under InjTables with the triple M_1, M_1, M_10.
					case RamParameterType.Inj_Fase:
						EcuTableSetData(Ajuste.InjTables.Inj_Fase, RamParameterType.Inj_Fase, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;

					// The lambda target tables follow the main fuel tables' pattern: MAP with
					// M_1000 and TPS with M_10 in the second slot, both with M_1000 in the third.
					case RamParameterType.Inj_Map_Lambda_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, RamParameterType.Inj_Map_Lambda_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Tps_Lambda_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, RamParameterType.Inj_Tps_Lambda_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
						break;
					// Closed-loop MAP and TPS tables keep the same second-slot split as the lambda
					// targets but end in M_10 rather than M_1000. Banks A and B have separate
					// parameters.
					case RamParameterType.Inj_ClosedLoop_MAP_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, RamParameterType.Inj_ClosedLoop_MAP_TableA, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_ClosedLoop_MAP_TableB:
						EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, RamParameterType.Inj_ClosedLoop_MAP_TableB, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_ClosedLoop_TPS_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, RamParameterType.Inj_ClosedLoop_TPS_TableA, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_ClosedLoop_TPS_TableB:
						EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, RamParameterType.Inj_ClosedLoop_TPS_TableB, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;


					// The lambda limit tables share their triples with the closed-loop tables,
					// M_1, M_1000, M_10 for MAP and M_1, M_10, M_10 for TPS.
					case RamParameterType.Inj_LambdaLimitsMap_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, RamParameterType.Inj_LambdaLimitsMap_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_LambdaLimitsTps_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, RamParameterType.Inj_LambdaLimitsTps_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// Among the lambda time and stage tables, the M_100 marker moves between
					// slots: second for Lambda_Time and Time_Limits, first for Time_Stage, and
					// absent for RPM_Stage.
					case RamParameterType.Inj_Lambda_Time_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, RamParameterType.Inj_Lambda_Time_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, RamParameterType.Inj_Lambda_RPM_Stage_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, RamParameterType.Inj_Lambda_Time_Stage_Tbl, buffer, ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// Time limits reuse the M_100 second slot of Lambda_Time but end in M_10
					// rather than M_1000.
					case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, RamParameterType.Inj_Lambda_Time_Limits_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// The flex-fuel main tables put their axis marker in the first slot, M_1000
					// for MAP and M_10 for TPS, unlike the main fuel tables, which use the second
					// slot.
					case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, RamParameterType.Inj_FlexFuel_Main_MAP_Table, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, RamParameterType.Inj_FlexFuel_Main_TPS_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// Flex-fuel start-prime and fast tables share M_1, M_10, M_10 and have no MAP
					// or TPS marker in the first slot.
					case RamParameterType.Inj_FlexFuel_StartPrime_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, RamParameterType.Inj_FlexFuel_StartPrime_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_FlexFuel_Fast_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, RamParameterType.Inj_FlexFuel_Fast_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The flex-fuel lambda tables keep the first-slot axis marker of the flex-fuel
					// main tables and end in M_1000 like the non-flex lambda tables.
					case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, RamParameterType.Inj_FlexFuel_Lambda_MAP_Table, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, RamParameterType.Inj_FlexFuel_Lambda_TPS_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
						break;

					//FUNC
					case RamParameterType.AutoGBox_GearChange_Tbl:
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, RamParameterType.AutoGBox_GearChange_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
						break;
					case RamParameterType.AutoGBox_LnPres_Tbl:
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, RamParameterType.AutoGBox_LnPres_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The temperature-trim and change-trim line-pressure tables are separate
					// parameters with the same triple as the base line-pressure table.
					case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, RamParameterType.AutoGBox_LnPres_TTrim_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, RamParameterType.AutoGBox_LnPres_CTrim_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.AutoGBox_Accumulator_Tbl:
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, RamParameterType.AutoGBox_Accumulator_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Lockup_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Lockup_Table, RamParameterType.Lockup_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
						break;

					//PRO-NITRO
					case RamParameterType.Inj_ProN_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, RamParameterType.Inj_ProN_TableA, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_ProN_Press_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, RamParameterType.Inj_ProN_Press_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_ProN_Cylinder_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, RamParameterType.Inj_ProN_Cylinder_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// Though grouped under ProNitro, this table is written into Ajuste.IgnTables,
					// so it belongs with the ignition tables when tracing where data lands.
					case RamParameterType.Ign_ProN_Tbl:
						EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, RamParameterType.Ign_ProN_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The stage tables differ only in the third slot, M_100 for time and M_1 for
					// RPM.
					case RamParameterType.ProN_Stages_Time_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, RamParameterType.ProN_Stages_Time_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100);
						break;
					case RamParameterType.ProN_Stages_RPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, RamParameterType.ProN_Stages_RPM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
						break;
					// The injection and ignition off tables share M_1, M_1, M_100 and both land in
					// FuncTables.
					case RamParameterType.ProNitro_Inj_Off_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, RamParameterType.ProNitro_Inj_Off_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100);
						break;
					case RamParameterType.ProNitro_Ign_Off_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, RamParameterType.ProNitro_Ign_Off_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100);
						break;

					//IGN
					case RamParameterType.IgnFastAdjust:
						Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
						break;
					// The legacy ignition tables go to separate _Legacy properties; the main
					// legacy table here is RPM-based with M_1 in the second slot, while the
					// auxiliary MAP and TPS tables use M_1000 and M_10.
					case RamParameterType.Ign_Main_RPM_Table_Legacy:
						EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, RamParameterType.Ign_Main_RPM_Table_Legacy, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_MAP_Table_Legacy:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, RamParameterType.Ign_Aux_MAP_Table_Legacy, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_TPS_Table_Legacy:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, RamParameterType.Ign_Aux_TPS_Table_Legacy, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The current ignition main and auxiliary MAP and TPS tables all end in M_10,
					// unlike the injection main tables, which end in M_1000.
					case RamParameterType.Ign_Main_MAP_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, RamParameterType.Ign_Main_MAP_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Main_TPS_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, RamParameterType.Ign_Main_TPS_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_MAP_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, RamParameterType.Ign_Aux_MAP_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_TPS_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, RamParameterType.Ign_Aux_TPS_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// Both ignition temperature corrections use the triple M_1, M_10, M_10,
					// matching their injection counterparts.
					case RamParameterType.Ign_Aux_EngineTemp_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, RamParameterType.Ign_Aux_EngineTemp_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_AirTemp_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, RamParameterType.Ign_Aux_AirTemp_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The ignition cylinder trim has a single table with the triple M_1, M_1,
					// M_10, where injection has separate RPM, MAP and time variants.
					case RamParameterType.Ign_CylinderTrim_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, RamParameterType.Ign_CylinderTrim_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The dwell tables put M_100 in the second slot and M_1000 in the third; the
					// voltage variant keyed on MAP also uses M_1000 in the first slot.
					case RamParameterType.Ign_Dwell_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, RamParameterType.Ign_Dwell_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					// The rotary split tables follow the usual MAP and TPS second-slot split and
					// end in M_10.
					case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, RamParameterType.Ign_Rotary_Time_Split_MAP_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, RamParameterType.Ign_Rotary_Time_Split_TPS_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Dwell_Map_Volt_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, RamParameterType.Ign_Dwell_Map_Volt_Table, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, RamParameterType.Ign_Dwell_Rpm_Volt_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					// The energy table ends in M_1 and carries M_1000 in the middle slot, a
					// combination no other ignition case here uses.
					case RamParameterType.Ign_Energy_Rpm_Map_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, RamParameterType.Ign_Energy_Rpm_Map_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1);
						break;
					// The enum value is Ign_Startup_Table but the target property is
					// Ign_Startup_Temp_Table; the mapping lives only in this case.
					case RamParameterType.Ign_Startup_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, RamParameterType.Ign_Startup_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The ignition flex-fuel tables reuse the injection flex-fuel first-slot
					// markers, M_1000 for MAP and M_10 for TPS, with M_10 in both later slots.
					case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, RamParameterType.Ign_FlexFuel_Main_MAP_Table, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, RamParameterType.Ign_FlexFuel_Main_TPS_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The mechanical-fuel stages table uses M_1, M_1, M_10 and is stored under
					// IgnTables.
					case RamParameterType.Ign_MechFuel_Stages_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, RamParameterType.Ign_MechFuel_Stages_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The ignition time-based cylinder trim mirrors the injection one, with M_100
					// first.
					case RamParameterType.Ign_CylinderTrim_Time_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, RamParameterType.Ign_CylinderTrim_Time_Table, buffer, ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// From here on, under the ignition heading, the targets switch to FuncTables.
					// The heading does not say where data is stored; the first argument does.
					case RamParameterType.Time_Based_RevLimiter_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, RamParameterType.Time_Based_RevLimiter_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					case RamParameterType.Time_TimingRetard_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, RamParameterType.Time_TimingRetard_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Time_Enrichment_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, RamParameterType.Time_Enrichment_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// Nitro control tables follow a pattern: RPM and speed use M_1, M_1, M_10, and
					// time swaps in M_100 for the second slot.
					case RamParameterType.Nitro_RPM_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, RamParameterType.Nitro_RPM_Ctrl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_Speed_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, RamParameterType.Nitro_Speed_Ctrl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_Time_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, RamParameterType.Nitro_Time_Ctrl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// Boost control tables repeat the nitro control triples for RPM, speed and
					// time, so the two families can be checked against each other.
					case RamParameterType.Boost_RPM_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, RamParameterType.Boost_RPM_Ctrl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Speed_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, RamParameterType.Boost_Speed_Ctrl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Time_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, RamParameterType.Boost_Time_Ctrl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// The two-step spool table uses the MAP pattern, M_1000 in the second slot.
					case RamParameterType.Two_Step_Spool_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, RamParameterType.Two_Step_Spool_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					// Nitro timing retard and MAP or TPS enrichment follow the usual axis triples;
					// the MAP enrichment carries M_1000 in the second slot.
					case RamParameterType.Nitro_TimingRetard_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, RamParameterType.Nitro_TimingRetard_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_Enrichment_MAP_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, RamParameterType.Nitro_Enrichment_MAP_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_Enrichment_TPS_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, RamParameterType.Nitro_Enrichment_TPS_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The ETC slew and reference tables and the idle target position tables all
					// share M_1, M_10, M_10.
					case RamParameterType.ETC_Slew_Control_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, RamParameterType.ETC_Slew_Control_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Ref_Control_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, RamParameterType.ETC_Ref_Control_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Idle_Target_Pos_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, RamParameterType.Idle_Target_Pos_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Idle_Target_Pos_ETC_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, RamParameterType.Idle_Target_Pos_ETC_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The idle post-start position uses M_1 in the middle slot, unlike the idle
					// target position tables above.
					case RamParameterType.Idle_PostStart_Pos_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, RamParameterType.Idle_PostStart_Pos_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The idle target RPM table ends in M_1 rather than M_10, and the post-start
					// RPM table uses M_1 in all three slots.
					case RamParameterType.Idle_Target_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, RamParameterType.Idle_Target_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
						break;
					case RamParameterType.Idle_PostStart_RPMTable:
						EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, RamParameterType.Idle_PostStart_RPMTable, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
						break;
					// The case label has no NEW suffix, but it writes into
					// Func_GearRetard_NEW_Table; the same holds for the gear enrich, gear-change
					// enrichment and gear-change retard cases below.
					case RamParameterType.Gear_Retard_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, RamParameterType.Gear_Retard_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The crankshaft retard value table ends in M_10 while the RPM table ends in
					// M_1; both have M_100 in the second slot.
					case RamParameterType.CrkShf_TmrRetValue_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, RamParameterType.CrkShf_TmrRetValue_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.CrkShf_TmrRetRPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, RamParameterType.CrkShf_TmrRetRPM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					// The driveshaft tables come in Sup and Inf pairs that are separate parameters
					// and separate FuncTables properties. Value tables end in M_10; RPM, speed and
					// limiter tables end in M_1.
					case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, RamParameterType.DrvShf_TmrRetValue_Sup_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;

					case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, RamParameterType.DrvShf_TmrRetValue_Inf_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, RamParameterType.DrvShf_RevLimiterRPM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					// Gear enrichment writes into Func_GearEnrich_NEW_Table with the same triple
					// as gear retard.
					case RamParameterType.Gear_Enrich_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, RamParameterType.Gear_Enrich_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, RamParameterType.DrvShf_RevLimiterSpeed_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					// Gear-change enrichment uses M_100 in the second slot, unlike the per-gear
					// retard and enrich tables, which use M_1.
					case RamParameterType.Gear_Change_Enrichment_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, RamParameterType.Gear_Change_Enrichment_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// The PWM-based nitro tables share M_1, M_10, M_10 for both enrichment and
					// retard.
					case RamParameterType.Nitro_PWMBased_Enrich_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, RamParameterType.Nitro_PWMBased_Enrich_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_PWMBased_Retard_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, RamParameterType.Nitro_PWMBased_Retard_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The three time-based cut tables, crankshaft rev, driveshaft rev and
					// driveshaft speed, all use M_1, M_100, M_1.
					case RamParameterType.CrkShf_Time_RevLim_Cut:
						EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, RamParameterType.CrkShf_Time_RevLim_Cut, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_Time_RevLim_Cut:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, RamParameterType.DrvShf_Time_RevLim_Cut, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_Time_SpdLim_Cut:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, RamParameterType.DrvShf_Time_SpdLim_Cut, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					// The wastegate target tables are split by axis: time uses M_100 in the second
					// slot, RPM uses M_1, and both end in M_1000.
					case RamParameterType.Wstgt_Target_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, RamParameterType.Wstgt_Target_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					// The wastegate dead-time table is the only triple in the wastegate set with
					// M_100 first and M_1000 in the middle; WstgtCtrl2's dead-time table matches
					// it.
					case RamParameterType.Wstgt_DeadTime_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, RamParameterType.Wstgt_DeadTime_Table, buffer, ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100);
						break;
					case RamParameterType.Wstgt_Target_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, RamParameterType.Wstgt_Target_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// The generic PWM output table keyed on MAP uses the MAP pattern, M_1000 in
					// the second slot, ending in M_10.
					case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, RamParameterType.GenPWMOut_MAP_Ctrl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					// Ten per-gear wastegate time tables follow, G1 to G10, each a separate
					// parameter and property with an identical triple; the gear number in the
					// label selects the property.
					case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, RamParameterType.WstgtCtrl_Tar_G1_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, RamParameterType.WstgtCtrl_Tar_G2_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, RamParameterType.WstgtCtrl_Tar_G3_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, RamParameterType.WstgtCtrl_Tar_G4_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, RamParameterType.WstgtCtrl_Tar_G5_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, RamParameterType.WstgtCtrl_Tar_G6_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, RamParameterType.WstgtCtrl_Tar_G7_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, RamParameterType.WstgtCtrl_Tar_G8_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, RamParameterType.WstgtCtrl_Tar_G9_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, RamParameterType.WstgtCtrl_Tar_G10_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					// The wheelie tables use M_10 first and M_100 in the middle; retard tables end
					// in M_10 and cut tables end in M_1.
					case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
						EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, RamParameterType.Wheelie_Height_Tmr_Ret_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
						EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, RamParameterType.Wheelie_YawRate_Tmr_Ret_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
						EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, RamParameterType.Wheelie_Height_Tmr_Cut_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
						EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, RamParameterType.Wheelie_YawRate_Tmr_Cut_Table, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
						break;
					// The per-gear wastegate RPM tables mirror the time set but with M_1 in the
					// second slot.
					case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, RamParameterType.WstgtCtrl_Tar_G1_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, RamParameterType.WstgtCtrl_Tar_G2_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, RamParameterType.WstgtCtrl_Tar_G3_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, RamParameterType.WstgtCtrl_Tar_G4_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, RamParameterType.WstgtCtrl_Tar_G5_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, RamParameterType.WstgtCtrl_Tar_G6_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, RamParameterType.WstgtCtrl_Tar_G7_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, RamParameterType.WstgtCtrl_Tar_G8_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, RamParameterType.WstgtCtrl_Tar_G9_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, RamParameterType.WstgtCtrl_Tar_G10_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// The hard-cut RPM table ends in M_1 with M_10 in the middle, like the lockup
					// and gear-change tables.
					case RamParameterType.HardCut_RPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, RamParameterType.HardCut_RPM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
						break;
					// The auxiliary pump pulse table is the only case here ending in M_100 with
					// M_10 in the middle.
					case RamParameterType.AuxPump_Pulse_Time_Tbl:
						EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, RamParameterType.AuxPump_Pulse_Time_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_100);
						break;
					case RamParameterType.LineLock_PWM_Table:
						EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, RamParameterType.LineLock_PWM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The maximum throttle limit table uses the time-style second slot, M_100, and
					// ends in M_10.
					case RamParameterType.MaxThrottlePos_Limit_Table:
						EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, RamParameterType.MaxThrottlePos_Limit_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// Gear-change retard is written into Gear_Change_Retard_NEW_Table with the
					// same triple as gear-change enrichment.
					case RamParameterType.Gear_Change_Retard_Table:
						EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, RamParameterType.Gear_Change_Retard_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// The electro PWM duty table keyed on engine temperature uses the temperature
					// triple M_1, M_10, M_10.
					case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
						EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, RamParameterType.Eletro1_PWM_Duty_EngTemp_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The six traction-control time tables use M_10, M_100, M_10, so they carry
					// M_10 in the first slot, unlike most FuncTables.
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, RamParameterType.Tbl_TractionCtrl_TPS_Time_1, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, RamParameterType.Tbl_TractionCtrl_TPS_Time_2, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, RamParameterType.Tbl_TractionCtrl_TPS_Time_3, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, RamParameterType.Tbl_TractionCtrl_TPS_Time_4, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, RamParameterType.Tbl_TractionCtrl_TPS_Time_5, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, RamParameterType.Tbl_TractionCtrl_TPS_Time_6, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// The traction-control RPM tables use M_10, M_1, M_10; the speed tables below
					// use the same triple, though the properties are named Spd rather than Speed.
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, RamParameterType.Tbl_TractionCtrl_TPS_RPM_1, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, RamParameterType.Tbl_TractionCtrl_TPS_RPM_2, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, RamParameterType.Tbl_TractionCtrl_TPS_RPM_3, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, RamParameterType.Tbl_TractionCtrl_TPS_RPM_4, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, RamParameterType.Tbl_TractionCtrl_TPS_RPM_5, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, RamParameterType.Tbl_TractionCtrl_TPS_RPM_6, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, RamParameterType.Tbl_TractionCtrl_TPS_Speed_1, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, RamParameterType.Tbl_TractionCtrl_TPS_Speed_2, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, RamParameterType.Tbl_TractionCtrl_TPS_Speed_3, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, RamParameterType.Tbl_TractionCtrl_TPS_Speed_4, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, RamParameterType.Tbl_TractionCtrl_TPS_Speed_5, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, RamParameterType.Tbl_TractionCtrl_TPS_Speed_6, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The flex-fuel wastegate and maximum-pressure alert tables end in M_1000,
					// while the generic PWM flex table ends in M_10.
					case RamParameterType.FlexFuel_WsgtControl_Table:
						EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, RamParameterType.FlexFuel_WsgtControl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
						break;

					case RamParameterType.FlexFuel_GenPWM_Table:
						EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, RamParameterType.FlexFuel_GenPWM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Alerts_FlexFuel_MaxP_Table:
						EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, RamParameterType.Alerts_FlexFuel_MaxP_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
						break;
					// Nitro stage 2 control tables repeat the stage 1 triples, so changing one
					// family's layout usually means checking the other.
					case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, RamParameterType.Nitro2_RPM_Ctrl_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, RamParameterType.Nitro2_Speed_Ctrl_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Time_Ctrl_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, RamParameterType.Nitro2_Time_Ctrl_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// The property is spelled Nitro2_Timingretard_Table with a lowercase r; the
					// case is what links it to Nitro2_TimingRetard_Tbl.
					case RamParameterType.Nitro2_TimingRetard_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, RamParameterType.Nitro2_TimingRetard_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, RamParameterType.Nitro2_Enrichment_MAP_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, RamParameterType.Nitro2_Enrichment_TPS_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_PWMBased_Enrichment:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, RamParameterType.Nitro2_PWMBased_Enrichment, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_PWMBased_Retard:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, RamParameterType.Nitro2_PWMBased_Retard, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The VVTI target tables put the axis marker first, M_1000 for MAP and M_10
					// for TPS, with M_1 in the middle. Intake and exhaust are separate parameters.
					case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
						EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, RamParameterType.VVTI_Intake_Target_MAP_Tbl, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
						EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, RamParameterType.VVTI_Intake_Target_TPS_Tbl, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
						EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, RamParameterType.VVTI_Exaust_Target_MAP_Tbl, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
						EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, RamParameterType.VVTI_Exaust_Target_TPS_Tbl, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The wastegate speed table matches the wastegate RPM triple, M_1, M_1,
					// M_1000.
					case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, RamParameterType.WstgtCtrl_Tar_Speed_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// WstgtCtrl2 tables go into Wstgt2_ properties and mirror the first
					// wastegate's triples, so the two controllers stay independent but share
					// layouts.
					case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, RamParameterType.WstgtCtrl2_Tar_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, RamParameterType.WstgtCtrl2_Tar_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, RamParameterType.WstgtCtrl2_Tar_Speed_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// The second dead-time table uses the same M_100, M_1000, M_100 triple as the
					// first.
					case RamParameterType.WstgtCtrl2_DeadTime_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, RamParameterType.WstgtCtrl2_DeadTime_Table, buffer, ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100);
						break;
					// Ten per-gear time tables for the second wastegate, identical in triple to
					// the first wastegate's set.
					case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, RamParameterType.WstgtCtrl2_Tar_G1_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, RamParameterType.WstgtCtrl2_Tar_G2_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, RamParameterType.WstgtCtrl2_Tar_G3_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, RamParameterType.WstgtCtrl2_Tar_G4_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, RamParameterType.WstgtCtrl2_Tar_G5_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, RamParameterType.WstgtCtrl2_Tar_G6_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, RamParameterType.WstgtCtrl2_Tar_G7_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, RamParameterType.WstgtCtrl2_Tar_G8_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, RamParameterType.WstgtCtrl2_Tar_G9_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, RamParameterType.WstgtCtrl2_Tar_G10_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					// Ten per-gear RPM tables for the second wastegate, again M_1, M_1, M_1000.
					case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// The ALS opening table uses M_1, M_1, M_10.
					case RamParameterType.ALS_Opening_Table:
						EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, RamParameterType.ALS_Opening_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The hard-cut gear table, like the LED bar tables, passes M_1 in all three
					// slots.
					case RamParameterType.HardCut_Gear_Table:
						EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, RamParameterType.HardCut_Gear_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
						break;
					// The minimum oil-pressure alert by RPM ends in M_1000, like the wastegate and
					// egate RPM targets.
					case RamParameterType.Alerts_MinOilPress_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, RamParameterType.Alerts_MinOilPress_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// Egate targets by RPM, time and speed reuse the wastegate triples; the TPS
					// correction table uses M_1, M_10, M_10.
					case RamParameterType.Egate_Tar_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, RamParameterType.Egate_Tar_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, RamParameterType.Egate_Tar_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_Speed_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, RamParameterType.Egate_Tar_Speed_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Corr_TPS_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Egate_Correction_TPS_Table, RamParameterType.Egate_Corr_TPS_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// Ten per-gear egate time tables follow with the same triple as the wastegate
					// gear time tables.
					case RamParameterType.Egate_Tar_G1_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, RamParameterType.Egate_Tar_G1_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G2_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, RamParameterType.Egate_Tar_G2_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G3_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, RamParameterType.Egate_Tar_G3_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G4_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, RamParameterType.Egate_Tar_G4_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G5_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, RamParameterType.Egate_Tar_G5_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G6_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, RamParameterType.Egate_Tar_G6_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G7_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, RamParameterType.Egate_Tar_G7_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G8_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, RamParameterType.Egate_Tar_G8_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G9_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, RamParameterType.Egate_Tar_G9_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G10_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, RamParameterType.Egate_Tar_G10_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
						break;
					// Ten per-gear egate RPM tables follow with M_1, M_1, M_1000.
					case RamParameterType.Egate_Tar_G1_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, RamParameterType.Egate_Tar_G1_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G2_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, RamParameterType.Egate_Tar_G2_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G3_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, RamParameterType.Egate_Tar_G3_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G4_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, RamParameterType.Egate_Tar_G4_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G5_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, RamParameterType.Egate_Tar_G5_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G6_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, RamParameterType.Egate_Tar_G6_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G7_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, RamParameterType.Egate_Tar_G7_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G8_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, RamParameterType.Egate_Tar_G8_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G9_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, RamParameterType.Egate_Tar_G9_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Egate_Tar_G10_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, RamParameterType.Egate_Tar_G10_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
						break;
					// The egate target-position table ends in M_100, and the flow tables for gates
					// 1 and 2 use M_100 in both later slots.
					case RamParameterType.EGateCtrl_Target_Position_RPM:
						EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, RamParameterType.EGateCtrl_Target_Position_RPM, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100);
						break;
					case RamParameterType.EGate1Ctrl_Flow_Table:
						EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, RamParameterType.EGate1Ctrl_Flow_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100);
						break;

					case RamParameterType.EGate2Ctrl_Flow_Table:
						EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, RamParameterType.EGate2Ctrl_Flow_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100);
						break;

					// Eleven ETC opening tables share M_1, M_10, M_10: a GN table plus one per
					// gear from G1 to G10.
					case RamParameterType.ETC_Open_GN_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, RamParameterType.ETC_Open_GN_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G1_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, RamParameterType.ETC_Open_G1_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G2_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, RamParameterType.ETC_Open_G2_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G3_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, RamParameterType.ETC_Open_G3_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G4_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, RamParameterType.ETC_Open_G4_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G5_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, RamParameterType.ETC_Open_G5_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G6_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, RamParameterType.ETC_Open_G6_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G7_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, RamParameterType.ETC_Open_G7_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G8_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, RamParameterType.ETC_Open_G8_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G9_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, RamParameterType.ETC_Open_G9_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Open_G10_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, RamParameterType.ETC_Open_G10_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;

					// The egate initial position table uses M_1000 in the middle slot and ends in
					// M_100.
					case RamParameterType.EGate_PosInit_Tar_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EGate_PosInit_Target_Table, RamParameterType.EGate_PosInit_Tar_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_100);
						break;
					case RamParameterType.EGate_P_Var_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EGate_P_Var_Table, RamParameterType.EGate_P_Var_Tbl, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
						break;
					case RamParameterType.EGate_I_Var_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EGate_I_Var_Table, RamParameterType.EGate_I_Var_Tbl, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
						break;
					case RamParameterType.EGate_D_Var_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EGate_D_Var_Table, RamParameterType.EGate_D_Var_Tbl, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_100);
						break;
					// The nitro MAP control tables for stages 2 and 1 use the MAP triple M_1,
					// M_1000, M_10.
					case RamParameterType.Nitro2_MAP_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, RamParameterType.Nitro2_MAP_Ctrl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_MAP_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, RamParameterType.Nitro1_MAP_Ctrl_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;

					// Ten per-gear boost time tables use M_1, M_100, M_10.
					case RamParameterType.Boost_Gear1_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_Time_Table, RamParameterType.Boost_Gear1_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear2_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_Time_Table, RamParameterType.Boost_Gear2_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear3_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_Time_Table, RamParameterType.Boost_Gear3_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear4_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_Time_Table, RamParameterType.Boost_Gear4_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear5_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_Time_Table, RamParameterType.Boost_Gear5_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear6_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_Time_Table, RamParameterType.Boost_Gear6_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear7_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_Time_Table, RamParameterType.Boost_Gear7_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear8_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_Time_Table, RamParameterType.Boost_Gear8_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear9_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_Time_Table, RamParameterType.Boost_Gear9_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear10_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_Time_Table, RamParameterType.Boost_Gear10_Time_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;

					// Ten per-gear boost RPM tables use M_1, M_1, M_10.
					case RamParameterType.Boost_Gear1_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_RPM_Table, RamParameterType.Boost_Gear1_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear2_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_RPM_Table, RamParameterType.Boost_Gear2_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear3_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_RPM_Table, RamParameterType.Boost_Gear3_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear4_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_RPM_Table, RamParameterType.Boost_Gear4_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear5_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_RPM_Table, RamParameterType.Boost_Gear5_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear6_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_RPM_Table, RamParameterType.Boost_Gear6_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear7_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_RPM_Table, RamParameterType.Boost_Gear7_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear8_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_RPM_Table, RamParameterType.Boost_Gear8_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear9_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_RPM_Table, RamParameterType.Boost_Gear9_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Gear10_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_RPM_Table, RamParameterType.Boost_Gear10_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The per-gear nitro stage 1 RPM tables repeat the boost RPM triple for G1 to
					// G10.
					case RamParameterType.Nitro1_Gear1_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, RamParameterType.Nitro1_Gear1_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear2_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, RamParameterType.Nitro1_Gear2_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear3_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, RamParameterType.Nitro1_Gear3_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear4_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, RamParameterType.Nitro1_Gear4_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear5_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, RamParameterType.Nitro1_Gear5_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear6_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, RamParameterType.Nitro1_Gear6_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear7_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, RamParameterType.Nitro1_Gear7_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear8_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, RamParameterType.Nitro1_Gear8_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear9_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, RamParameterType.Nitro1_Gear9_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear10_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, RamParameterType.Nitro1_Gear10_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The per-gear nitro stage 2 RPM tables match stage 1's, each writing its own
					// Nitro2_ property.
					case RamParameterType.Nitro2_Gear1_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, RamParameterType.Nitro2_Gear1_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear2_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, RamParameterType.Nitro2_Gear2_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear3_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, RamParameterType.Nitro2_Gear3_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear4_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, RamParameterType.Nitro2_Gear4_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear5_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, RamParameterType.Nitro2_Gear5_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear6_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, RamParameterType.Nitro2_Gear6_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear7_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, RamParameterType.Nitro2_Gear7_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear8_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, RamParameterType.Nitro2_Gear8_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear9_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, RamParameterType.Nitro2_Gear9_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear10_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, RamParameterType.Nitro2_Gear10_RPM_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;

					// Per-gear nitro time tables for stages 1 and 2 use M_1, M_100, M_10, matching
					// the boost time set.
					case RamParameterType.Nitro1_Gear1_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, RamParameterType.Nitro1_Gear1_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear2_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, RamParameterType.Nitro1_Gear2_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear3_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, RamParameterType.Nitro1_Gear3_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear4_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, RamParameterType.Nitro1_Gear4_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear5_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, RamParameterType.Nitro1_Gear5_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear6_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, RamParameterType.Nitro1_Gear6_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear7_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, RamParameterType.Nitro1_Gear7_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear8_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, RamParameterType.Nitro1_Gear8_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear9_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, RamParameterType.Nitro1_Gear9_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro1_Gear10_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, RamParameterType.Nitro1_Gear10_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear1_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, RamParameterType.Nitro2_Gear1_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear2_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, RamParameterType.Nitro2_Gear2_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear3_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, RamParameterType.Nitro2_Gear3_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear4_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, RamParameterType.Nitro2_Gear4_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear5_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, RamParameterType.Nitro2_Gear5_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear6_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, RamParameterType.Nitro2_Gear6_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear7_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, RamParameterType.Nitro2_Gear7_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear8_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, RamParameterType.Nitro2_Gear8_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear9_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, RamParameterType.Nitro2_Gear9_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro2_Gear10_TIME_Table:
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, RamParameterType.Nitro2_Gear10_TIME_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;

					// The EV torque limits are split by input. Pedal position, battery voltage,
					// state of charge and the three temperatures use M_1, M_10, M_10, while RPM,
					// speed and cell voltage use M_1, M_1, M_10.
					case RamParameterType.EV_Torque_PedalPos_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_PedalPos_Table, RamParameterType.EV_Torque_PedalPos_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Torque_RPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_RPM_Table, RamParameterType.EV_Torque_RPM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Torque_Speed_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_Speed_Table, RamParameterType.EV_Torque_Speed_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Torque_BatterySOC_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, RamParameterType.EV_Torque_BatterySOC_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, RamParameterType.EV_Torque_OpenCellVoltage_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Torque_TempBattery_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempBattery_Table, RamParameterType.EV_Torque_TempBattery_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Torque_TempInv_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempInv_Table, RamParameterType.EV_Torque_TempInv_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Torque_TempMotor_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempMotor_Table, RamParameterType.EV_Torque_TempMotor_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The regen tables mirror the torque set one for one, with the same triple per
					// input.
					case RamParameterType.EV_Regen_PedalPos_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_PedalPos_Table, RamParameterType.EV_Regen_PedalPos_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Regen_RPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_RPM_Table, RamParameterType.EV_Regen_RPM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Regen_Speed_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_Speed_Table, RamParameterType.EV_Regen_Speed_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Regen_BatterySOC_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, RamParameterType.EV_Regen_BatterySOC_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, RamParameterType.EV_Regen_OpenCellVoltage_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Regen_TempBattery_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempBattery_Table, RamParameterType.EV_Regen_TempBattery_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Regen_TempInv_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempInv_Table, RamParameterType.EV_Regen_TempInv_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.EV_Regen_TempMotor_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempMotor_Table, RamParameterType.EV_Regen_TempMotor_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// Brake pressure exists only as a regen input, using M_1, M_10, M_10.
					case RamParameterType.EV_Regen_BrakePress_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_BrakePres_Table, RamParameterType.EV_Regen_BrakePress_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The EV torque PWM output table uses M_1, M_10, M_10.
					case RamParameterType.EV_TorquePWMOut_Table:
						EcuTableSetData(Ajuste.FuncTables.EV_TorquePWMOut_Table, RamParameterType.EV_TorquePWMOut_Table, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// The MAF limit tables follow the usual axis split: RPM with M_1, TPS with
					// M_10 and MAP with M_1000 in the second slot.
					case RamParameterType.MAF_Lim_RPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.MAF_Lim_RPM_Table, RamParameterType.MAF_Lim_RPM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.MAF_Lim_TPS_Tbl:
						EcuTableSetData(Ajuste.FuncTables.MAF_Lim_TPS_Table, RamParameterType.MAF_Lim_TPS_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.MAF_Lim_MAP_Tbl:
						EcuTableSetData(Ajuste.FuncTables.MAF_Lim_MAP_Table, RamParameterType.MAF_Lim_MAP_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					// The ETC slew-rate opening and closing tables are separate parameters sharing
					// M_1, M_10, M_10.
					case RamParameterType.ETC_SlewRate_Open_Tbl:
						EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Open_Table, RamParameterType.ETC_SlewRate_Open_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_SlewRate_Close_Tbl:
						EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Close_Table, RamParameterType.ETC_SlewRate_Close_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;

					// The WMI tables: MAP-based ones use M_1000 in the second slot, TPS, PWM and
					// temperature ones M_10, RPM M_1, and time M_100.
					case RamParameterType.WMI_Enrichement_MAP_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_Map_Table, RamParameterType.WMI_Enrichement_MAP_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_Enrichement_TPS_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_TPS_Table, RamParameterType.WMI_Enrichement_TPS_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_Enrichement_PWM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_PWM_Table, RamParameterType.WMI_Enrichement_PWM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_Retard_PWM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_Retard_PWM_Table, RamParameterType.WMI_Retard_PWM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_Retard_RPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_Retard_RPM_Table, RamParameterType.WMI_Retard_RPM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_MAP_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_Map_Table, RamParameterType.WMI_MAP_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_Time_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_Time_Table, RamParameterType.WMI_Time_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_AirTemp_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_AirTemp_Table, RamParameterType.WMI_AirTemp_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_EgtTemp_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_EgtTemp_Table, RamParameterType.WMI_EgtTemp_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_Pwm_EngineTemp_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table, RamParameterType.WMI_Pwm_EngineTemp_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.WMI_Pwm_AirTemp_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table, RamParameterType.WMI_Pwm_AirTemp_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					// This compensation table passes M_1 in the middle slot, while the
					// compensation tables for engine and air temperature, and WMI_EgtTemp_Tbl
					// above, pass M_10.
					case RamParameterType.WMI_Pwm_EgtTemp_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table, RamParameterType.WMI_Pwm_EgtTemp_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
						break;
					// The lambda-target compensation uses M_100 in the middle slot.
					case RamParameterType.WMI_Pwm_LambdaTarget_Tbl:
						EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table, RamParameterType.WMI_Pwm_LambdaTarget_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
						break;
					// The TCU torque tables use the TPS and MAP triples ending in M_10.
					case RamParameterType.TCU_Torque_TPS_Tbl:
						EcuTableSetData(Ajuste.FuncTables.TCU_Torque_TPS_Table, RamParameterType.TCU_Torque_TPS_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
						break;
					case RamParameterType.TCU_Torque_MAP_Tbl:
						EcuTableSetData(Ajuste.FuncTables.TCU_Torque_MAP_Table, RamParameterType.TCU_Torque_MAP_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
						break;

					// The LED configuration block has a helper of its own, separate from the two
					// LED bar tables that follow.
					case RamParameterType.LedsConfig:
						LedsConfigSetData(buffer);
						break;
					// Both LED bar tables pass M_1 in every slot; the RPM one writes into
					// LedBar_RPM_NEW_Table.
					case RamParameterType.LedBar_Color_Tbl:
						EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, RamParameterType.LedBar_Color_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
						break;

					case RamParameterType.LedBar_RPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, RamParameterType.LedBar_RPM_Tbl, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
						break;
					// The security configuration is decoded by its own helper, from the whole
					// buffer.
					case RamParameterType.SecurityConfig:
						SecurityConfigSetData(buffer);
						break;
					// These datalogger settings have a handler of their own, separate from
					// DataloggerSetData.
					case RamParameterType.FTManager_DataloggerSettings:
						DataloggerFTManagerSettingsSetData(buffer);
						break;
				}
			}
			catch (Exception ex)
			{
				// Wraps the failure with the enum name, for example "SetData error in
				// Ign_Dwell_Table". The original exception is kept as InnerException, so its type,
				// message and stack trace remain available. An undefined enum value prints as its
				// number.
				Exception ex2 = new Exception("SetData error in " + ramParameter.ToString(), ex);
				// Throwing the new exception gives the caller one exception type per failure,
				// whatever the helper threw. Writes done before the failure are not undone.
				throw ex2;
			}
		}
	}
}
