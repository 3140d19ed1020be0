/*
 * Decodes the byte buffer received for one RAM parameter into the matching setting of Ajuste,
 * reached through the static import of Adjust, by a switch on the parameter kind. Most kinds go to
 * EcuTableSetData with the target table, the parameter itself and a per-table triple of
 * ValueTypeEnum values. Input and output sensors go to InSensorSetData and OutSensorSetData,
 * configuration blocks go to their own SetData helpers, and the three fast-adjust values are
 * decoded inline. The output block is cut into 32 consecutive slices through one shared offset.
 * Any exception is rethrown wrapped, with the parameter kind in its message.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
	public partial class Converter_145 : IConverter
	{
		/// <summary>
		/// Writes into Ajuste rather than returning a value, so callers see the result only through
		/// that shared state. The buffer must already hold the bytes for the given ramParameter.
		/// This method does not check its length and leaves the reading to the slicing calls and
		/// the helpers it calls. A parameter kind with no case here leaves every setting unchanged
		/// and returns normally, because the switch has no default branch.
		/// </summary>
		public void SetData(RamParameterType ramParameter, ByteArray buffer)
		{
			// The try covers the whole dispatch, so a failure in any helper, table decoder or
			// slicing call is reported with the parameter kind attached, as the catch below shows.
			try
			{
				// Each case handles exactly one RamParameterType. The case label decides the
				// destination in Ajuste and, for tables, the ValueTypeEnum triple. A new parameter
				// kind needs its own case here, or its data never reaches Ajuste.
				switch (ramParameter)
				{
					case RamParameterType.EngineConfig:
						// ConfigSetData gets the full buffer. Unlike OutputConfig, this method
						// keeps no offset for it and slices nothing.
						ConfigSetData(buffer);
						break;
					// The output block holds one fixed-size record per output, back to back, and
					// this case cuts it into 32 records of InOutSensors.SENSOR_OUT_SIZE bytes
					// each.
					case RamParameterType.OutputConfig:
						{
							// Offset starts at the beginning of the buffer and is shared by all 32
							// calls. It is passed by ref so SubArrayFromRefIdx can move it on
							// after each slice, which lets the same expression pick a different
							// record each time.
							int offset = 0;
							// The order of these calls, not the names, decides which record goes
							// to which output: A1 to A8 first, then B1 to B8, C1 to C4, A9 to A16
							// and C5 to C8. If the offset moves by SENSOR_OUT_SIZE per call,
							// Config_A1 reads from 0, Config_B1 from 8 * SENSOR_OUT_SIZE and
							// Config_C4 from 19 * SENSOR_OUT_SIZE. nameof passes the member's name
							// as a string with the object, so renaming a member changes that text
							// too.
							OutSensorSetData(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							// Config_B1 is the ninth record. Moving any line in this block shifts
							// every record after it onto a different output.
							OutSensorSetData(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							// Config_C1 to Config_C4 come before Config_A9, so the C group is
							// split in the buffer: C1 to C4 are records 17 to 20 and C5 to C8 sit
							// at the end.
							OutSensorSetData(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							// Config_A9 is the 21st record. With the offset moving by
							// SENSOR_OUT_SIZE per call, it starts at 20 * SENSOR_OUT_SIZE.
							OutSensorSetData(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							// Config_C5 to Config_C8 are records 29 to 32, the last four of the
							// block.
							OutSensorSetData(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							// If taking or applying a later slice throws, the outputs set by
							// earlier calls keep their new values, because nothing here undoes
							// them. The exception then goes to the catch below.
							OutSensorSetData(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8), buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
							// The braces around this case only limit the scope of offset to it, so
							// other cases could declare their own offset without a clash.
							break;
						}
					// Input sensors 1 to 20 each arrive as a separate parameter kind. Each case
					// passes the whole buffer, unsliced, to InSensorSetData with the matching
					// Config_In_ member and its name.
					case RamParameterType.Sensor1Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1), buffer);
						break;

					// The number in the case label and the number in the Config_In_ member must
					// match, since nothing else ties them together.
					case RamParameterType.Sensor2Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2), buffer);
						break;

					case RamParameterType.Sensor3Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3), buffer);
						break;

					case RamParameterType.Sensor4Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4), buffer);
						break;

					case RamParameterType.Sensor5Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5), buffer);
						break;

					case RamParameterType.Sensor6Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6), buffer);
						break;

					case RamParameterType.Sensor7Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7), buffer);
						break;

					case RamParameterType.Sensor8Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8), buffer);
						break;

					case RamParameterType.Sensor9Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9), buffer);
						break;

					case RamParameterType.Sensor10Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10), buffer);
						break;

					case RamParameterType.Sensor11Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11), buffer);
						break;

					case RamParameterType.Sensor12Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12), buffer);
						break;

					case RamParameterType.Sensor13Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13), buffer);
						break;

					case RamParameterType.Sensor14Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14), buffer);
						break;

					case RamParameterType.Sensor15Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15), buffer);
						break;

					case RamParameterType.Sensor16Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16), buffer);
						break;

					case RamParameterType.Sensor17Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17), buffer);
						break;

					case RamParameterType.Sensor18Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18), buffer);
						break;

					case RamParameterType.Sensor19Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19), buffer);
						break;

					// Sensor20Config is the last input case. Sensor1Config to Sensor20Config map
					// one to one onto Config_In_1 to Config_In_20.
					case RamParameterType.Sensor20Config:
						InSensorSetData(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20), buffer);
						break;

					// Interface, the three secondary dashboards, CAN settings, sensor settings and
					// the log configuration are each decoded by their own helper from the full
					// buffer.
					case RamParameterType.InterfaceConfig:
						InterfaceSetData(buffer);
						break;
					// The three secondary dashboards are separate parameter kinds with separate
					// helpers, so each call gets only the buffer sent for that one dashboard.
					case RamParameterType.Dashboard_Secondary_1:
						DashSecondary_1_SetData(buffer);
						break;
					case RamParameterType.Dashboard_Secondary_2:
						DashSecondary_2_SetData(buffer);
						break;
					case RamParameterType.Dashboard_Secondary_3:
						DashSecondary_3_SetData(buffer);
						break;
					case RamParameterType.CanSettings:
						CanSettingsSetData(buffer);
						break;
					case RamParameterType.SensorsSettings:
						SensorsSettingsSetData(buffer);
						break;
					// LogConfig goes to DataloggerSetData, while FTManager_DataloggerSettings at
					// the end goes to DataloggerFTManagerSettingsSetData. The two kinds use
					// different helpers.
					case RamParameterType.LogConfig:
						DataloggerSetData(buffer);
						break;
					// The fast-adjust values are single numbers decoded inline. The value from
					// ToShort is converted to double and scaled by 0.1, so a raw 125 becomes 12.5
					// and a raw -30 becomes -3.0. Because 0.1 has no exact binary form, some
					// results carry a tiny rounding error: a raw 3 gives 0.30000000000000004.
					case RamParameterType.InjFastAdjustA:
						Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
						break;
					// InjFastAdjustB uses the same decoding and scale as InjFastAdjustA. The two
					// differ only in the field they write.
					case RamParameterType.InjFastAdjustB:
						Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
						break;
					// Each table case passes the destination table, the parameter kind and three
					// ValueTypeEnum values to EcuTableSetData. The triple is positional and chosen
					// per table. The Legacy MAP tables use M_1, M_1000, M_1000, the same triple as
					// the current MAP tables further down.
					case RamParameterType.Inj_Main_MAP_TableA_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;
					// Paired tables, A and B, get identical triples throughout this switch.
					// Changing the triple on one side of a pair and not the other makes the two
					// decode the buffer differently.
					case RamParameterType.Inj_Main_MAP_TableB_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;
					// The TPS tables differ from the MAP tables only in the second value of the
					// triple: M_10 instead of M_1000.
					case RamParameterType.Inj_Main_TPS_TableA_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Main_TPS_TableB_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;
					// M_1, M_1, M_10 also appears for cylinder trim, injection phase and several
					// nitro and gear tables. Many tables share a triple, so the triple alone does
					// not identify a table.
					case RamParameterType.Inj_Aux_RPM_Table_Legacy:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					// The current main injection tables mirror the Legacy cases above with the
					// same triples, and only the destination in Ajuste.InjTables differs. A buffer
					// sent under a Legacy kind and one sent under the current kind are decoded
					// alike but land in different tables.
					case RamParameterType.Inj_Main_MAP_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Main_MAP_TableB:
						EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Main_TPS_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Main_TPS_TableB:
						EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;
					// Inj_TPSIdle_Table has M_1 in the second position, unlike the other TPS
					// injection tables, which use M_10.
					case RamParameterType.Inj_TPSIdle_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Aux_MAP_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_Aux_TPS_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_Aux_EngineTemp_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_Aux_AirTemp_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					// The destination member is spelled Inj_FirtPulse_Table, so the case label and
					// the member name differ and a search for one does not find the other.
					case RamParameterType.Inj_FirstPulse_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.Inj_EngineStart_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					// The post-start enrichment, fast pulse and decay pulse tables put M_10 in the
					// first position, where most tables here use M_1.
					case RamParameterType.Inj_Enrich_PostStart_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_CylinderTrim_RPM_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_CylinderTrim_MAP_Table:
						// Cylinder trim by MAP starts its triple with M_1000, while cylinder trim
						// by RPM starts with M_1. The two trim tables are not a matched pair like
						// A and B.
						EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_FastInjectPulse_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_DecayInjectPulse_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;
					// Dead time A and B share M_1, M_100, M_1000, the same triple as the lambda
					// time table and the ignition dwell table.
					case RamParameterType.Inj_DeadTime_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_DeadTime_TableB:
						EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Fase:
						EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					// The MAP and TPS lambda tables keep the same second values as the main MAP
					// and TPS tables, M_1000 and M_10.
					case RamParameterType.Inj_Map_Lambda_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Tps_Lambda_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;
					// The lambda limit tables end with M_10, where the lambda target tables end
					// with M_1000.
					case RamParameterType.Inj_LambdaLimitsMap_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_LambdaLimitsTps_Table:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_Lambda_Time_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;
					// The pro-nitro cases write into InjTables, IgnTables and FuncTables, so one
					// group of parameter kinds updates three separate groups of Ajuste.
					case RamParameterType.Inj_ProN_TableA:
						EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Inj_ProN_Press_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Inj_ProN_Cylinder_Tbl:
						EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_ProN_Tbl:
						EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					// ProN_Stages_Time_Tbl and the two ProNitro off tables end with M_100. The RPM
					// stages table uses M_1 in every position.
					case RamParameterType.ProN_Stages_Time_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
						break;
					case RamParameterType.ProN_Stages_RPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.ProNitro_Inj_Off_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
						break;
					case RamParameterType.ProNitro_Ign_Off_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
						break;
					// Ign_FastAdjust uses the same ToShort-times-0.1 decoding as the two injection
					// fast adjusts, so a raw -45 gives -4.5.
					case RamParameterType.IgnFastAdjust:
						Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
						break;
					// The ignition Legacy tables are written to their own members, next to the
					// current tables below. The Legacy MAP and TPS triples match those of
					// Ign_AuxMap_Table and Ign_AuxTps_Table.
					case RamParameterType.Ign_Main_RPM_Table_Legacy:
						EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_MAP_Table_Legacy:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_TPS_Table_Legacy:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Main_MAP_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Main_TPS_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_MAP_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_TPS_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_EngineTemp_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Aux_AirTemp_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_CylinderTrim_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					// The dwell tables use M_100 in the second position. Ign_Dwell_Map_Volt_Table
					// starts with M_1000, while the RPM-voltage variant starts with M_1.
					case RamParameterType.Ign_Dwell_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Ign_Dwell_Map_Volt_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;
					case RamParameterType.Ign_Energy_Rpm_Map_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.Ign_Startup_Table:
						EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					// From here on, most cases write into Ajuste.FuncTables. The time-based tables
					// in this run use M_100 in the second position.
					case RamParameterType.Time_Based_RevLimiter_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.Time_TimingRetard_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Time_Enrichment_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;
					// The nitro and boost control tables by RPM and by speed share M_1, M_1, M_10.
					// The by-time variants put M_100 in the second position instead.
					case RamParameterType.Nitro_RPM_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_Speed_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_Time_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_RPM_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Speed_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Boost_Time_Ctrl_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;
					// Two_Step_Spool_Table uses M_1000 in the second position, like the MAP-based
					// tables.
					case RamParameterType.Two_Step_Spool_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_TimingRetard_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_Enrichment_MAP_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_Enrichment_TPS_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					// The ETC slew, ETC reference and idle target position tables all use M_1,
					// M_10, M_10.
					case RamParameterType.ETC_Slew_Control_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.ETC_Ref_Control_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Idle_Target_Pos_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					// The idle post-start tables use M_1 in the second position, where the idle
					// target tables use M_10.
					case RamParameterType.Idle_PostStart_Pos_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Idle_Target_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.Idle_PostStart_RPMTable:
						EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.Gear_Retard_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					// Every crankshaft and driveshaft table uses M_1, M_100 in the first two
					// positions. The value tables end with M_10, and the RPM, speed, limiter and
					// cut tables end with M_1.
					case RamParameterType.CrkShf_TmrRetValue_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.CrkShf_TmrRetRPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					// The Sup and Inf variants are separate parameter kinds that write separate
					// tables with the same triple.
					case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					// Case order in a switch does not change which case runs, so Gear_Enrich_Table
					// sitting among the driveshaft cases has no effect. Each label is matched on
					// its own.
					case RamParameterType.Gear_Enrich_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					// Gear_Change_Enrichment_Table and Gear_Change_Retard_Table further down share
					// M_1, M_100, M_10.
					case RamParameterType.Gear_Change_Enrichment_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;
					// The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
					case RamParameterType.Nitro_PWMBased_Enrich_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.Nitro_PWMBased_Retard_Table:
						EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;
					case RamParameterType.CrkShf_Time_RevLim_Cut:
						EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_Time_RevLim_Cut:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					case RamParameterType.DrvShf_Time_SpdLim_Cut:
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;
					// The Wstgt target tables by time and by RPM end with M_1000, and the per-gear
					// variants below keep those same triples.
					case RamParameterType.Wstgt_Target_Time_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;
					// Wstgt_DeadTime_Table is the only case here with M_100 in both the first and
					// third positions. Its middle value is M_1000.
					case RamParameterType.Wstgt_DeadTime_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
						break;
					case RamParameterType.Wstgt_Target_RPM_Table:
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;
					// In this and the following cases, the braces around a single call only form a
					// block and do not change how the case runs.
					case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						}
						break;
					// Each of the six per-gear Wstgt time tables has its own parameter kind and
					// destination. All share M_1, M_100, M_1000, matching Wstgt_Target_Time_Table.
					case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					// The four Wheelie tables start their triple with M_10 and use M_100 second.
					// The retard tables end with M_10 and the cut tables with M_1.
					case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						}
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						}
						break;
					case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						}
						break;
					case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						}
						break;
					// The per-gear Wstgt RPM tables use M_1, M_1, M_1000, matching
					// Wstgt_Target_RPM_Table.
					case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						}
						break;
					case RamParameterType.HardCut_RPM_Tbl:
						{
							EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						}
						break;
					// AuxPump_Pulse_Time_Table is the only case ending with M_100 whose second
					// value is M_10.
					case RamParameterType.AuxPump_Pulse_Time_Tbl:
						{
							EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
						}
						break;
					case RamParameterType.LineLock_PWM_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						}
						break;
					// MaxThrottlePos_Limit_Table uses M_100 in the second position, like the
					// time-based tables above.
					case RamParameterType.MaxThrottlePos_Limit_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						}
						break;
					case RamParameterType.Gear_Change_Retard_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						}
						break;
					case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
						{
							EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						}
						break;
					// LedsConfig is a block decoded by its own helper. The two LED bar tables that
					// follow go through EcuTableSetData.
					case RamParameterType.LedsConfig:
						{
							LedsConfigSetData(buffer);
						}
						break;
					case RamParameterType.LedBar_Color_Tbl:
						{
							// LedBar_Color_Table and LedBar_RPM_Table use M_1 in all three
							// positions, as do ProN_Stages_RPM_Tbl and Idle_PostStart_RPMTable.
							EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
						}
						break;
					case RamParameterType.LedBar_RPM_Tbl:
						{
							EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
						}
						break;
					case RamParameterType.SecurityConfig:
						{
							// The security configuration is passed whole to its helper, like the
							// other configuration blocks.
							SecurityConfigSetData(buffer);
						}
						break;
					// This is the last case. Any RamParameterType not matched above falls out of
					// the switch with nothing written.
					case RamParameterType.FTManager_DataloggerSettings:
						{
							DataloggerFTManagerSettingsSetData(buffer);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				// Wraps whatever was thrown in a plain Exception, keeping it as InnerException,
				// with a message naming the parameter kind. For example, a failure while handling
				// CanSettings reads "SetData error in CanSettings". For a value outside the enum,
				// ToString gives its number instead of a name.
				Exception exception = new Exception("SetData error in " + ramParameter.ToString(), ex);
				// Because the wrapper is thrown, callers see type Exception for any failure inside
				// the try. Code that needs the original exception type or its stack trace must
				// look at InnerException.
				throw exception;
			}
		}
	}
}
