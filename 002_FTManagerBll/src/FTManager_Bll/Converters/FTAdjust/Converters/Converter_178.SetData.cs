/*
 * Decodes one raw parameter block and stores it in the adjustment model held in Ajuste, choosing
 * how to decode it from the parameter kind the caller names. SetData is the only entry point, and
 * its switch sends each kind down one of four routes. Configuration groups go whole to a dedicated
 * block handler. Output slots are cut from one buffer in a fixed order, and each input sensor gets
 * its own buffer. The three fast-adjust gains are converted directly from tenths, and every table
 * goes to EcuTableSetData with three value-type settings picked per table. Any failure is rethrown
 * wrapped with the parameter kind, and a kind with no case is ignored.
 */
using System;
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_178 : IConverter
	{
		/// <summary>
		/// Stores one decoded block into the part of Ajuste that matches ramParameter and returns
		/// nothing. The result is the change to Ajuste's members, so calling it again with the same
		/// kind overwrites what the earlier call stored. No case here checks the buffer's length
		/// before decoding. A short or oversized buffer is therefore noticed, if at all, only
		/// inside the called handlers or the ByteArray methods, and the failure reaches the catch
		/// at the end.
		/// </summary>
		public void SetData(FTManager_Bll.FTAdjust.Adjust.RamParameterType ramParameter, FTManager_Bll.Util.ByteArray buffer)
		{
			// Every handler below runs inside this one try. A failure while slicing, converting or
			// storing therefore reaches the single catch at the end, whatever the parameter kind,
			// and is reported together with the kind being set.
			try
			{
				// There is no default branch, so a kind with no case label leaves the switch
				// without touching Ajuste and without any error. A new RamParameterType therefore
				// needs its own case here, or its data is silently dropped. C# rejects duplicate
				// case labels, so each kind maps to at most one handler, and the order of the
				// cases has no effect on which one runs.
				switch (ramParameter)
				{
					// The engine configuration block is not split here. ConfigSetData receives the
					// entire buffer and owns its layout.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EngineConfig:
						ConfigSetData(buffer);
						break;

					// The second engine configuration layout has its own kind and its own handler.
					// A buffer sent as EngineConfig_v2 is never passed to ConfigSetData, and the
					// reverse holds too, so each buffer is decoded only by the handler named for
					// its kind.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EngineConfig_v2:
						Config_V2_SetData(buffer);
						break;

					// One buffer carries every output slot back to back, unlike the input sensors,
					// which arrive one kind per sensor. The braces give idx its own scope inside
					// this case, so no other case in the switch can see it or clash with a local
					// of the same name.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.OutputConfig:
					{
						// idx starts at zero and is passed by reference to every
						// SubArrayFromRefIdx call. The repeated identical calls only make sense if
						// each one moves idx past the slice it returns, so the order of the lines
						// below is the byte order of the slots in the buffer.
						var idx = 0;
						// Slot 0 covers the first SENSOR_OUT_SIZE bytes and goes to Config_A1. In
						// every call of this case the string passed beside the target is that
						// property's own name, so a renamed slot means changing both the property
						// reference and the string.
						OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Slot 1 starts at offset 1 × SENSOR_OUT_SIZE and goes to Config_A2.
						OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Slot 2, offset 2 × SENSOR_OUT_SIZE, goes to Config_A3.
						OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Slot 3, offset 3 × SENSOR_OUT_SIZE, goes to Config_A4.
						OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Slot 4, offset 4 × SENSOR_OUT_SIZE, goes to Config_A5.
						OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Slot 5, offset 5 × SENSOR_OUT_SIZE, goes to Config_A6.
						OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Slot 6, offset 6 × SENSOR_OUT_SIZE, goes to Config_A7.
						OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Slot 7 is the last of the first eight A slots. It sits at offset 7 ×
						// SENSOR_OUT_SIZE.
						OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// After A8 the buffer continues with B1 at slot 8, not with A9, so the A
						// group is split in two in the byte layout. Sorting these lines by name
						// would move every later slot onto its neighbour's bytes.
						OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// B2 is slot 9.
						OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// B3 is slot 10.
						OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// B4 is slot 11.
						OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// B5 is slot 12.
						OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// B6 is slot 13.
						OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// B7 is slot 14.
						OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// B8 is slot 15 and closes the eight B slots. Together with the A slots
						// before it, it fills offsets 0 to 16 × SENSOR_OUT_SIZE − 1.
						OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// C1 is slot 16, right after the B group. C1 to C4 come before A9, and the
						// remaining C slots only appear after A16.
						OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// C2 is slot 17.
						OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// C3 is slot 18.
						OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// C4 is slot 19, the last C slot before the second run of A slots.
						OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// A9 returns only at slot 20, at offset 20 × SENSOR_OUT_SIZE. Moving this
						// line up next to A8 would shift A9 and every slot after it by one slice,
						// giving each of them a neighbour's bytes without any error.
						OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// A10 is slot 21.
						OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// A11 is slot 22.
						OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// A12 is slot 23.
						OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// A13 is slot 24.
						OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// A14 is slot 25.
						OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// A15 is slot 26.
						OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// A16 is slot 27 and closes the second run of A slots.
						OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// C5 to C8 close the block as slots 28 to 31. C5 starts at offset 28 ×
						// SENSOR_OUT_SIZE.
						OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// C6 is slot 29.
						OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// C7 is slot 30.
						OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// C8 is slot 31, the 32nd and last. The case therefore reads 32 ×
						// SENSOR_OUT_SIZE bytes, and any bytes after them are never read by this
						// case.
						OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
						// Nothing here rolls back earlier calls. If a slice or an OutSensorSetData
						// call throws partway, the slots handled before it already hold the new
						// data and the later slots keep whatever they held before.
						break;
					}
					// The EV configuration block goes whole to Config_EV_SetData, with no slicing
					// in this method.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EVConfig:
						Config_EV_SetData(buffer);
						break;

					// Each of the twenty input sensors has its own parameter kind. Unlike the
					// output block, each one receives the whole buffer rather than a slice, and
					// the string beside each target is the target's own property name.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor1Config:
						// Sensor kind 1 writes Config_In_1. In all twenty cases the number in the
						// kind matches the Config_In suffix, and a mismatch would store one
						// sensor's data in another's settings with no error raised.
						InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor2Config:
						// Sensor kind 2 writes Config_In_2, passing the buffer unchanged.
						InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor3Config:
						// Sensor kind 3 writes Config_In_3.
						InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor4Config:
						// Sensor kind 4 writes Config_In_4.
						InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor5Config:
						// Sensor kind 5 writes Config_In_5.
						InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor6Config:
						// Sensor kind 6 writes Config_In_6.
						InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor7Config:
						// Sensor kind 7 writes Config_In_7.
						InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor8Config:
						// Sensor kind 8 writes Config_In_8.
						InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor9Config:
						// Sensor kind 9 writes Config_In_9.
						InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor10Config:
						// Sensor kind 10 writes Config_In_10. The name string carries the
						// two-digit suffix as well.
						InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor11Config:
						// Sensor kind 11 writes Config_In_11.
						InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor12Config:
						// Sensor kind 12 writes Config_In_12.
						InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor13Config:
						// Sensor kind 13 writes Config_In_13.
						InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor14Config:
						// Sensor kind 14 writes Config_In_14.
						InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor15Config:
						// Sensor kind 15 writes Config_In_15.
						InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor16Config:
						// Sensor kind 16 writes Config_In_16.
						InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor17Config:
						// Sensor kind 17 writes Config_In_17.
						InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor18Config:
						// Sensor kind 18 writes Config_In_18.
						InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor19Config:
						// Sensor kind 19 writes Config_In_19.
						InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor20Config:
						// Sensor kind 20 is the last input sensor case. No Config_In beyond 20 is
						// handled, so a kind for a 21st sensor would fall through the switch.
						InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
						break;



					// Interface config.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InterfaceConfig:
						// InterfaceSetData receives the full buffer and decodes the whole
						// interface block itself.
						InterfaceSetData(buffer);
						break;



					// Dashboard secondary 1
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_1:
						// Each secondary dashboard has its own kind and handler, so screens 1, 2
						// and 3 are decoded and stored independently. Setting one never changes
						// the others.
						DashSecondary_1_SetData(buffer);
						break;

					// Dashboard secondary 2
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_2:
						// The second secondary dashboard goes to its own handler, separate from
						// screens 1 and 3.
						DashSecondary_2_SetData(buffer);
						break;

					// Dashboard secondary 3
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_3:
						// The third secondary dashboard goes to its own handler, separate from
						// screens 1 and 2.
						DashSecondary_3_SetData(buffer);
						break;

					// CAN settings.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CanSettings:
						// The CAN settings block goes whole to CanSettingsSetData.
						CanSettingsSetData(buffer);
						break;

					// Sensors filtering settings.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.SensorsSettings:
						// The sensor filtering block goes whole to SensorsSettingsSetData.
						SensorsSettingsSetData(buffer);
						break;

					// Datalogger config.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LogConfig:
						// The datalogger block goes whole to DataloggerSetData. A separate kind
						// near the end of the switch covers FTManager_DataloggerSettings with a
						// different handler.
						DataloggerSetData(buffer);
						break;

					// Injection fast adjust gain A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
						Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1d;
						break;

					// Injection fast adjust gain B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
						// Gain B uses the same tenths scaling as gain A and is stored separately,
						// so a raw 50 becomes 5.0.
						Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1d;
						break;



					/////////////////////////////////////////////
					// Injection tables - Legacy combined tables.
					/////////////////////////////////////////////

					// Main MAP table A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
						// Every table goes through EcuTableSetData, which receives the target
						// table, ramParameter itself and three value-type settings passed by
						// position. Here they are M_1, M_1000, M_1000. The settings vary from
						// table to table, so a case copied for a new table needs all three
						// checked, and swapping two of them changes how the table is handled.
						EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Main MAP table B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
						// Legacy MAP table B takes exactly the same three settings as table A, so
						// the A and B variants are decoded alike and differ only in the member
						// they fill.
						EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Main TPS table A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
						// The legacy TPS tables differ from the legacy MAP tables only in the
						// middle setting, M_10 instead of M_1000. The outer M_1 and M_1000 stay
						// the same.
						EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Main TPS table B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
						// TPS table B uses the same M_1, M_10, M_1000 as TPS table A.
						EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Aux RPM table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
						// The legacy auxiliary RPM table is the first legacy table with M_10 in
						// the third position. It uses M_1 in the first two.
						EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;



					////////////////////////////////////
					// Injection tables - Fuel/air map.
					////////////////////////////////////

					// Main MAP table A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
						// The current fuel/air MAP tables use the same three settings as their
						// legacy counterparts but fill other members of InjTables. Legacy and
						// current data are therefore held apart, and each kind fills only its own
						// member.
						EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Main MAP table B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
						// MAP table B mirrors MAP table A with M_1, M_1000, M_1000.
						EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Main TPS table A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
						// The current TPS tables match the legacy TPS settings: M_1, M_10, M_1000.
						EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Main TPS table B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
						// TPS table B uses the same settings as TPS table A.
						EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Idle TPS table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
						// The idle TPS table is the only table in the fuel/air group with M_1 in
						// both of its first two positions, ending in M_1000.
						EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Aux MAP table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
						// The aux MAP table keeps M_1000 in the middle like the main MAP tables,
						// but its third setting is M_10 where theirs is M_1000.
						EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Aux TPS table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
						// The aux TPS, engine-temperature and air-temperature tables all use M_1,
						// M_10, M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Aux Engine Temp. table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
						// The engine-temperature aux table uses M_1, M_10, M_10, the same as the
						// aux TPS table.
						EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Aux Air Temp. table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
						// The air-temperature aux table uses the same three settings as the
						// engine-temperature one.
						EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;



					/////////////////////////////////////
					// Injection tables - Injection time
					/////////////////////////////////////

					// Table for start of fuel pulse with engine off.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
						// The kind Inj_FirstPulse_Table fills Inj_FirtPulse_Table, so the kind and
						// the member are spelled differently. It is the only injection-time table
						// whose third setting is M_1.
						EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;

					// Table for fuel pulse while stating the engine.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
						// The engine start table shares its first two settings with the
						// first-pulse table but ends in M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Table for enrichment post-start.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
						// The post-start enrichment table is the first in this group to start with
						// M_10. Its order is M_10, M_1, M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Cylinder trim Rpm table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
						// The cylinder trim RPM table uses M_1, M_1, M_10, the same as the
						// injection advance table further down.
						EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Cylinder trim map table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
						// The cylinder trim MAP table starts with M_1000 in the first position,
						// unlike the MAP tables above, which carry M_1000 in the middle.
						EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Cylinder trim time table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_Time_Table:
						// The cylinder trim time table starts with M_100. The ignition cylinder
						// trim time table later in the switch uses the same M_100, M_1, M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Table for pulse shape.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
						// The fast pulse table uses M_10, M_1, M_1000.
						EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Table for pulse shape (decay).
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
						// The decay pulse table takes exactly the same settings as the fast pulse
						// table.
						EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Dead time table A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
						// Dead time tables A and B both use M_1, M_100, M_1000. The two are filled
						// from separate kinds.
						EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Dead time table B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
						// Dead time table B matches table A.
						EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Table for injection advance.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Fase:
						// The kind Inj_Fase fills the member of the same name, with M_1, M_1,
						// M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;



					/////////////////////////////////
					// Injection tables - Closed Loop
					/////////////////////////////////

					// Table MAP and target lambda A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
						// The MAP target-lambda table uses the same M_1, M_1000, M_1000 as the
						// main fuel/air MAP tables.
						EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Table TPS and target lambda B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
						// The TPS target-lambda table uses the same M_1, M_10, M_1000 as the main
						// TPS tables.
						EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Physical closed loop MAP table A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
						// The closed-loop MAP tables A and B share M_1, M_1000, M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Physical closed loop MAP table B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
						// Closed-loop MAP table B matches table A.
						EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Physical closed loop TPS table A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
						// The closed-loop TPS tables A and B share M_1, M_10, M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Physical closed loop TPS table B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
						// Closed-loop TPS table B matches table A.
						EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// CLL map table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
						// The lambda limits MAP table uses the same settings as the closed-loop
						// MAP tables.
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// CLL tps table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
						// The lambda limits TPS table uses the same settings as the closed-loop
						// TPS tables.
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Closed loop lambda timer table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
						// The lambda timer table uses M_1, M_100, M_1000. It is the only
						// closed-loop table with M_100 in the middle and M_1000 last.
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Closed loop lambda rpm stage table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
						// The RPM stage table uses M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Closed loop lambda time stage table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
						// The time stage table starts with M_100, giving M_100, M_1, M_1000.
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Closed loop lambda time limits table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
						// The time limits table uses M_1, M_100, M_10, so it differs from the
						// lambda timer table only in its last setting.
						EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;



					//////////////////////////////////////////////
					// Injection tables - Flex Fuel Main Ftable.
					//////////////////////////////////////////////
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table:
						// The flex fuel main MAP table starts with M_1000 and continues with M_10,
						// M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table:
						// The flex fuel main TPS table uses M_10 in all three positions. The
						// ignition flex fuel TPS table further down uses the same three settings.
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Flex Fuel Start Primeds table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table:
						// The start prime table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Flex Fuel Fast Table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Fast_Table:
						// The flex fuel fast table uses the same settings as the start prime
						// table.
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Flex Fuel Main Lambda table A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
						// The flex fuel lambda MAP table starts with M_1000 like the main flex MAP
						// table but ends in M_1000 instead of M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Flex Fuel Main Lambda table B.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
						// The flex fuel lambda TPS table uses M_10, M_10, M_1000.
						EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;



					// Automatic gearbox.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_GearChange_Tbl:
						// The automatic gearbox tables live in FuncTables, not InjTables. The gear
						// change table uses M_1, M_10, M_1, the same as the lockup table.
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_Tbl:
						// The line pressure table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
						// The temperature trim table for line pressure uses the same settings as
						// the line pressure table.
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
						// The change trim table for line pressure also uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_Accumulator_Tbl:
						// The accumulator table uses M_1, M_10, M_10, like the line pressure
						// tables.
						EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Lockup table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Lockup_Tbl:
						// The lockup table ends in M_1, matching the gear change table rather than
						// the line pressure ones.
						EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;

					// Proportional N2O table A.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
						// The proportional N2O table A uses M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Proportional N2O press table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
						// The proportional N2O pressure table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Proportional N2O cylinder table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
						// The proportional N2O cylinder table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
						// This case sits among the N2O injection tables but fills a member of
						// IgnTables, not InjTables. Its settings match the cylinder table above.
						EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;



					// Proportional N2O stages.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
						// The N2O stages time table uses M_1, M_1, M_100.
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
						// The N2O stages RPM table uses M_1 in all three positions.
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
						// The N2O injection-off table uses the same M_1, M_1, M_100 as the stages
						// time table.
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
						// The N2O ignition-off table also uses M_1, M_1, M_100 and fills
						// FuncTables.
						EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
						break;



					/////////////////////////////
					// Ignition tables - legacy.
					/////////////////////////////

					// Ign fast adjust
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
						// The ignition fast adjust uses the same tenths conversion as the two
						// injection gains: a raw 15 becomes 1.5. It is stored in IgnTables instead
						// of InjTables.
						Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1d;
						break;

					// RPM table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
						// The legacy ignition RPM table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Aux MAP table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
						// The legacy ignition aux MAP table uses M_1, M_1000, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Aux TPS table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
						// The legacy ignition aux TPS table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;




					/////////////////////////////
					// Ignition tables.
					/////////////////////////////

					// Main MAP table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
						// The current ignition main MAP table uses M_1, M_1000, M_10. It fills its
						// own member, separate from the legacy tables above.
						EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Main TPS table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
						// The ignition main TPS table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Aux MAP table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
						// The ignition aux MAP table has the same settings as the ignition main
						// MAP table.
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Aux TPS table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
						// The ignition aux TPS table has the same settings as the ignition main
						// TPS table.
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Aux Engine Temp table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
						// The ignition engine-temperature table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Aux Air Temp table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
						// The ignition air-temperature table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Cylinder trim table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
						// The ignition cylinder trim table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Table for dwell time.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
						// The dwell table uses M_1, M_100, M_1000.
						EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Table for rotary time split.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
						// The rotary time split MAP table follows the pattern of the ignition MAP
						// tables: M_1, M_1000, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Table for rotary time split.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
						// The rotary time split TPS table follows the pattern of the ignition TPS
						// tables: M_1, M_10, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Table for dwell trim with map.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
						// The dwell trim MAP table starts with M_1000 and then uses M_100, M_1000.
						EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Table for dwell trim with bat voltage.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
						// The dwell trim RPM table differs from the dwell trim MAP table only in
						// its first setting, M_1 instead of M_1000.
						EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Table for MAP and rpm limits.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
						// The energy table uses M_1, M_1000, M_1, and its third setting of M_1
						// stands out among the ignition tables.
						EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
						break;

					// Engine start table.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Startup_Table:
						// The kind Ign_Startup_Table fills Ign_Startup_Temp_Table. Kind and member
						// names do not always match, so a table is best traced by its case label.
						EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;



					//////////////////////////////////////////////
					// Ignition tables - Flex Fuel Main Ftable.
					//////////////////////////////////////////////
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table:
						// The ignition flex fuel MAP table uses the same M_1000, M_10, M_10 as the
						// injection flex fuel MAP table.
						EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table:
						// The ignition flex fuel TPS table uses M_10 in all three positions, like
						// its injection counterpart.
						EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;



					//////////////////////////////////////////////
					// Ignition tables - Mechanical Gain/Limit Map and TPS Tables
					//////////////////////////////////////////////
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_MechFuel_Stages_Table:
						// The mechanical fuel stages table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;




					//////////////////////////////////////////////
					// Ignition tables - Cylinder Trim Time Table
					//////////////////////////////////////////////
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Time_Table:
						// The ignition cylinder trim time table uses the same M_100, M_1, M_10 as
						// the injection cylinder trim time table.
						EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;





					//////////////////////////////////////
					// Additional functions tables
					//////////////////////////////////////

					// Time based rev limiter.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
						// The time-based rev limiter uses M_1, M_100, M_1.
						EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					// Time Retard.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
						// The time-based timing retard uses M_1, M_100, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					// Time Enrichment.
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
						// The time-based enrichment uses the same settings as the timing retard
						// table.
						EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;



					// Control Nitro Rpm
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
						// The nitro RPM control table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro Speed
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
						// The nitro speed control table matches the RPM control table.
						EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro Time
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
						// The nitro time control table uses M_100 in the middle, giving M_1,
						// M_100, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;


					// Control Boost RPM
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
						// The boost RPM and speed control tables share M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Boost Speed
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
						// The boost speed control table matches the boost RPM control table.
						EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Boost Time
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
						// The boost time control table uses M_1, M_100, M_10, like the nitro time
						// table.
						EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;


					// Control two step spool
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
						// The two-step spool table uses M_1, M_1000, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro Timing retard
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
						// The nitro timing retard table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro Enrichment MAP 
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
						// The nitro enrichment MAP table uses M_1, M_1000, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro Enrichment TPS 
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
						// The nitro enrichment TPS table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;



					// Electronyc throttle
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
						// The electronic throttle slew control table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
						// The electronic throttle reference control table uses the same settings
						// as the slew control table.
						EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
						// The idle target position table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
						// The ETC variant of the idle target position table fills a separate
						// member, with the same settings as the table above.
						EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
						// The idle post-start position table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;



					// Idle Control Table
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
						// The idle target RPM table uses M_1, M_10, M_1.
						EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
						// The idle post-start RPM table uses M_1 in all three positions.
						EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
						break;


					// Gearshift
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
						// The kind Gear_Retard_Table fills Func_GearRetard_NEW_Table, with M_1,
						// M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
						// The crankshaft timer retard value table uses M_1, M_100, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
						// The crankshaft timer retard RPM table differs from the value table only
						// in its last setting, M_1.
						EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
						// The driveshaft retard value tables come as an upper and a lower variant,
						// both using M_1, M_100, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
						// The lower driveshaft retard value table matches the upper one.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
						// The driveshaft retard RPM tables, upper and lower, use M_1, M_100, M_1.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
						// The lower driveshaft retard RPM table matches the upper one.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
						// The driveshaft rev limiter RPM table uses M_1, M_100, M_1.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
						// The kind Gear_Enrich_Table fills Func_GearEnrich_NEW_Table, with M_1,
						// M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
						// The driveshaft retard speed tables, upper and lower, use M_1, M_100,
						// M_1.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
						// The lower driveshaft retard speed table matches the upper one.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
						// The driveshaft speed rev limiter table uses M_1, M_100, M_1.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
						// The gear change enrichment table uses M_1, M_100, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
						// The nitro PWM-based enrichment table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
						// The nitro PWM-based retard table matches the PWM-based enrichment table.
						EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
						// The crankshaft rev limiter cut table uses M_1, M_100, M_1.
						EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
						// The driveshaft rev limiter cut table uses M_1, M_100, M_1.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
						// The driveshaft speed limiter cut table uses the same settings as the two
						// cut tables above.
						EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;



					// Wastegate control
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wstgt_Target_Time_Table:
						// The wastegate target time table uses M_1, M_100, M_1000. All ten
						// per-gear time tables below use the same settings.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wstgt_DeadTime_Table:
						// The wastegate dead time table uses M_100, M_1000, M_100. The
						// second-stage dead time table uses the same settings.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wstgt_Target_RPM_Table:
						// The wastegate target RPM table uses M_1, M_1, M_1000. All ten per-gear
						// RPM tables below use the same settings.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
						// The generic PWM output MAP table uses M_1, M_1000, M_10.
						EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
						// The wastegate gear 1 time table begins ten per-gear cases that differ
						// only in kind and member. The gear number in the kind matches the one in
						// the member name.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
						// Wastegate gear 2 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
						// Wastegate gear 3 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
						// Wastegate gear 4 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
						// Wastegate gear 5 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
						// Wastegate gear 6 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
						// Wastegate gear 7 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
						// Wastegate gear 8 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
						// Wastegate gear 9 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
						// Gear 10 is the last per-gear wastegate time table handled.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
						// The wheelie height retard table starts with M_10 and uses M_10, M_100,
						// M_10.
						EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
						// The wheelie yaw-rate retard table matches the height retard table.
						EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
						// The wheelie height cut table differs from the height retard table only
						// in its last setting, M_1.
						EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
						// The wheelie yaw-rate cut table matches the height cut table.
						EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
						// The wastegate gear 1 RPM table begins ten per-gear RPM cases, all using
						// M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
						// Wastegate gear 2 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
						// Wastegate gear 3 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
						// Wastegate gear 4 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
						// Wastegate gear 5 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
						// Wastegate gear 6 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
						// Wastegate gear 7 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
						// Wastegate gear 8 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
						// Wastegate gear 9 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
						// Gear 10 is the last per-gear wastegate RPM table handled.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;


					// Hard Cut
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.HardCut_RPM_Tbl:
						// The hard cut RPM table uses M_1, M_10, M_1.
						EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;

					// Aux Pump
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
						// The aux pump pulse time table uses M_1, M_10, M_100.
						EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
						break;

					// LineLock
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LineLock_PWM_Table:
						// The line lock PWM table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Gear Limiter
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
						// The max throttle position limit table uses M_1, M_100, M_10.
						EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					// Gear Retard New Function
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Change_Retard_Table:
						// The kind Gear_Change_Retard_Table fills Gear_Change_Retard_NEW_Table,
						// with M_1, M_100, M_10.
						EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					// Electro Valve 1 (PWM Duty)
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
						// The kind and member both use the spelling Eletro1. The table uses M_1,
						// M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Traction Control
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
						// The traction control tables come in three sets of six. All start with
						// M_10, and the TPS time set uses M_10, M_100, M_10.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        // Traction control TPS time table 2 uses the same settings as table 1.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        // Traction control TPS time table 3.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        // Traction control TPS time table 4.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        // Traction control TPS time table 5.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        // Traction control TPS time table 6 is the last of its set.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
						// The traction control TPS RPM set uses M_10, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
						// Traction control TPS RPM table 2.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
						// Traction control TPS RPM table 3.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
						// Traction control TPS RPM table 4.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
						// Traction control TPS RPM table 5.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
						// Traction control TPS RPM table 6 is the last of its set.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
						// The kinds end in _Speed_n while the members end in _Spd_n. The speed set
						// uses the same M_10, M_1, M_10 as the RPM set.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
						// Traction control TPS speed table 2.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
						// Traction control TPS speed table 3.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
						// Traction control TPS speed table 4.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
						// Traction control TPS speed table 5.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
						// Traction control TPS speed table 6 is the last of the traction tables.
						EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Flex Fuel Control
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.FlexFuel_WsgtControl_Table:
						// The flex fuel wastegate table uses M_1, M_10, M_1000.
						EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.FlexFuel_GenPWM_Table:
						// The flex fuel generic PWM table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Alerts maps
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table:
						// The flex fuel maximum pressure alert table uses the same M_1, M_10,
						// M_1000 as the flex fuel wastegate table.
						EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
						break;

					// Control Nitro stage 2 Rpm
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl:
						// The nitro stage 2 RPM control table mirrors the stage 1 RPM control
						// table: M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro stage 2 Speed
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl:
						// The nitro stage 2 speed control table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro stage 2 Time
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl:
						// The nitro stage 2 time control table uses M_1, M_100, M_10, like stage
						// 1.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro stage 2 Timing retard
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_TimingRetard_Tbl:
						// The kind Nitro2_TimingRetard_Tbl fills Nitro2_Timingretard_Table, whose
						// name is spelled with a lower-case r.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro stage 2 Enrichment MAP
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl:
						// The nitro stage 2 enrichment MAP table uses M_1, M_1000, M_10.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro stage 2 Enrichment TPS
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl:
						// The nitro stage 2 enrichment TPS table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro stage 2 Enrichment PWM based
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Enrichment:
						// The nitro stage 2 PWM-based enrichment table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro stage 2 Retard PWM Based
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Retard:
						// The nitro stage 2 PWM-based retard table matches the stage 2 PWM-based
						// enrichment table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// VVT tables
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl:
						// The VVTI MAP target tables start with M_1000, using M_1000, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl:
						// The VVTI TPS target tables start with M_10, using M_10, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
						// The exhaust kind and member are spelled Exaust. The table uses the same
						// settings as the intake MAP table.
						EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
						// The exhaust TPS target table matches the intake TPS table.
						EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Wastegate control
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
						// The wastegate target speed table uses M_1, M_1, M_1000, the same as the
						// target RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;


					// 2 stage Boost control
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_RPM_Table:
						// Second-stage wastegate tables mirror the first stage setting for setting
						// but fill Wstgt2 members. The target RPM table uses M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_Time_Table:
						// The second-stage target time table uses M_1, M_100, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
						// The second-stage target speed table uses M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_DeadTime_Table:
						// The second-stage dead time table uses M_100, M_1000, M_100, as the first
						// stage does.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
						// The second-stage gear 1 time table begins ten per-gear time cases with
						// M_1, M_100, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
						// Second-stage gear 2 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
						// Second-stage gear 3 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
						// Second-stage gear 4 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
						// Second-stage gear 5 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
						// Second-stage gear 6 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
						// Second-stage gear 7 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
						// Second-stage gear 8 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
						// Second-stage gear 9 time table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
						// Gear 10 is the last second-stage time table handled.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
						// The second-stage gear 1 RPM table begins ten per-gear RPM cases with
						// M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
						// Second-stage gear 2 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
						// Second-stage gear 3 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
						// Second-stage gear 4 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
						// Second-stage gear 5 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
						// Second-stage gear 6 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
						// Second-stage gear 7 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
						// Second-stage gear 8 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
						// Second-stage gear 9 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
						// Gear 10 is the last second-stage RPM table handled.
						EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;


					// External Gate Ignition control
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ALS_Opening_Table:
						// The ALS opening table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					// Hard Cut
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.HardCut_Gear_Table:
						// The hard cut gear table uses M_1 in all three positions, unlike the hard
						// cut RPM table's M_1, M_10, M_1.
						EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
						break;

					// Oil Pressure
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Alerts_MinOilPress_RPM_Table:
						// The minimum oil pressure alert table uses M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;


					// External Wastegate control
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_RPM_Table:
						// The external gate tables follow the wastegate pattern. The target RPM
						// table uses M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_Time_Table:
						// The external gate target time table uses M_1, M_100, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_Speed_Tbl:
						// The external gate target speed table uses M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Corr_TPS_Tbl:
						// The external gate TPS correction table uses M_1, M_10, M_10 and has no
						// wastegate counterpart in this switch.
						EcuTableSetData(Ajuste.FuncTables.Egate_Correction_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G1_Time_Table:
						// The external gate gear 1 time table begins ten per-gear time cases, all
						// using M_1, M_100, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G2_Time_Table:
						// External gate gear 2 time table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G3_Time_Table:
						// External gate gear 3 time table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G4_Time_Table:
						// External gate gear 4 time table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G5_Time_Table:
						// External gate gear 5 time table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G6_Time_Table:
						// External gate gear 6 time table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G7_Time_Table:
						// External gate gear 7 time table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G8_Time_Table:
						// External gate gear 8 time table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G9_Time_Table:
						// External gate gear 9 time table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G10_Time_Table:
						// Gear 10 is the last external gate time table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G1_RPM_Table:
						// The external gate gear 1 RPM table begins ten per-gear RPM cases, all
						// using M_1, M_1, M_1000.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G2_RPM_Table:
						// External gate gear 2 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G3_RPM_Table:
						// External gate gear 3 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G4_RPM_Table:
						// External gate gear 4 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G5_RPM_Table:
						// External gate gear 5 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G6_RPM_Table:
						// External gate gear 6 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G7_RPM_Table:
						// External gate gear 7 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G8_RPM_Table:
						// External gate gear 8 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G9_RPM_Table:
						// External gate gear 9 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Egate_Tar_G10_RPM_Table:
						// Gear 10 is the last external gate RPM table.
						EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EGateCtrl_Target_Position_RPM:
						// The external gate target position RPM table ends in M_100, giving M_1,
						// M_1, M_100.
						EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EGate1Ctrl_Flow_Table:
						// The flow tables for gates 1 and 2 both use M_1, M_100, M_100.
						EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EGate2Ctrl_Flow_Table:
						// The gate 2 flow table matches the gate 1 flow table.
						EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
						break;

					// Control SimpleETC
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_GN_RPM_Table:
						// The simple ETC opening tables are a GN table plus gears 1 to 10, eleven
						// cases in all, each using M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G1_RPM_Table:
						// Simple ETC gear 1 opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G2_RPM_Table:
						// Simple ETC gear 2 opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G3_RPM_Table:
						// Simple ETC gear 3 opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G4_RPM_Table:
						// Simple ETC gear 4 opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G5_RPM_Table:
						// Simple ETC gear 5 opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G6_RPM_Table:
						// Simple ETC gear 6 opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G7_RPM_Table:
						// Simple ETC gear 7 opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G8_RPM_Table:
						// Simple ETC gear 8 opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G9_RPM_Table:
						// Simple ETC gear 9 opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Open_G10_RPM_Table:
						// Gear 10 is the last simple ETC opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					// External Gate Ignition Gain control
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EGate_PosInit_Tar_Tbl:
						// The external gate initial target position table uses M_1, M_1000, M_100.
						EcuTableSetData(Ajuste.FuncTables.EGate_PosInit_Target_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EGate_P_Var_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EGate_P_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EGate_I_Var_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EGate_I_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EGate_D_Var_Tbl:
						EcuTableSetData(Ajuste.FuncTables.EGate_D_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
						break;
					// Control Nitro stage 2 Map
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_MAP_Ctrl_Table:
						// The nitro stage 2 MAP control table uses M_1, M_1000, M_10.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					// Control Nitro Map
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_MAP_Ctrl_Table:
						// The nitro stage 1 MAP control table uses the same settings as stage 2.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear1_Time_Table:
						// The boost per-gear time tables use M_1, M_100, M_10. Their third setting
						// is M_10, where the wastegate per-gear time tables use M_1000.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear2_Time_Table:
						// Boost gear 2 time table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear3_Time_Table:
						// Boost gear 3 time table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear4_Time_Table:
						// Boost gear 4 time table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear5_Time_Table:
						// Boost gear 5 time table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear6_Time_Table:
						// Boost gear 6 time table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear7_Time_Table:
						// Boost gear 7 time table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear8_Time_Table:
						// Boost gear 8 time table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear9_Time_Table:
						// Boost gear 9 time table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear10_Time_Table:
						// Gear 10 is the last boost time table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear1_RPM_Table:
						// The boost per-gear RPM tables use M_1, M_1, M_10, ending in M_10 where
						// the wastegate RPM tables end in M_1000.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear2_RPM_Table:
						// Boost gear 2 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear3_RPM_Table:
						// Boost gear 3 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear4_RPM_Table:
						// Boost gear 4 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear5_RPM_Table:
						// Boost gear 5 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear6_RPM_Table:
						// Boost gear 6 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear7_RPM_Table:
						// Boost gear 7 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear8_RPM_Table:
						// Boost gear 8 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear9_RPM_Table:
						// Boost gear 9 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Gear10_RPM_Table:
						// Gear 10 is the last boost RPM table.
						EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear1_RPM_Table:
						// The nitro stage 1 per-gear RPM tables use M_1, M_1, M_10, the same as
						// the boost RPM tables.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear2_RPM_Table:
						// Nitro 1 gear 2 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear3_RPM_Table:
						// Nitro 1 gear 3 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear4_RPM_Table:
						// Nitro 1 gear 4 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear5_RPM_Table:
						// Nitro 1 gear 5 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear6_RPM_Table:
						// Nitro 1 gear 6 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear7_RPM_Table:
						// Nitro 1 gear 7 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear8_RPM_Table:
						// Nitro 1 gear 8 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear9_RPM_Table:
						// Nitro 1 gear 9 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear10_RPM_Table:
						// Gear 10 is the last nitro stage 1 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear1_RPM_Table:
						// The nitro stage 2 per-gear RPM tables use the same settings as stage 1
						// but fill Nitro2 members.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear2_RPM_Table:
						// Nitro 2 gear 2 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear3_RPM_Table:
						// Nitro 2 gear 3 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear4_RPM_Table:
						// Nitro 2 gear 4 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear5_RPM_Table:
						// Nitro 2 gear 5 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear6_RPM_Table:
						// Nitro 2 gear 6 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear7_RPM_Table:
						// Nitro 2 gear 7 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear8_RPM_Table:
						// Nitro 2 gear 8 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear9_RPM_Table:
						// Nitro 2 gear 9 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear10_RPM_Table:
						// Gear 10 is the last nitro stage 2 RPM table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear1_TIME_Table:
						// The nitro stage 1 per-gear time tables use M_1, M_100, M_10, the same as
						// the boost time tables.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear2_TIME_Table:
						// Nitro 1 gear 2 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear3_TIME_Table:
						// Nitro 1 gear 3 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear4_TIME_Table:
						// Nitro 1 gear 4 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear5_TIME_Table:
						// Nitro 1 gear 5 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear6_TIME_Table:
						// Nitro 1 gear 6 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear7_TIME_Table:
						// Nitro 1 gear 7 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear8_TIME_Table:
						// Nitro 1 gear 8 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear9_TIME_Table:
						// Nitro 1 gear 9 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro1_Gear10_TIME_Table:
						// Gear 10 is the last nitro stage 1 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear1_TIME_Table:
						// The nitro stage 2 per-gear time tables match stage 1: M_1, M_100, M_10.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear2_TIME_Table:
						// Nitro 2 gear 2 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear3_TIME_Table:
						// Nitro 2 gear 3 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear4_TIME_Table:
						// Nitro 2 gear 4 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear5_TIME_Table:
						// Nitro 2 gear 5 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear6_TIME_Table:
						// Nitro 2 gear 6 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear7_TIME_Table:
						// Nitro 2 gear 7 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear8_TIME_Table:
						// Nitro 2 gear 8 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear9_TIME_Table:
						// Nitro 2 gear 9 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Gear10_TIME_Table:
						// Gear 10 is the last nitro stage 2 time table.
						EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
						break;

					/// Funcion EV Par del eje ///
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Torque_PedalPos_Tbl:
						// The EV torque tables use M_1 first. The pedal position table uses M_1,
						// M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Torque_RPM_Tbl:
						// The EV torque RPM table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Torque_Speed_Tbl:
						// The EV torque speed table matches the torque RPM table.
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
						// The EV torque open battery voltage table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Torque_BatterySOC_Tbl:
						// The EV torque battery SOC table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
						// The EV torque open cell voltage table uses M_1, M_1, M_10, unlike the
						// battery voltage table's M_10 in the middle.
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Torque_TempBattery_Tbl:
						// The EV torque battery temperature table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Torque_TempInv_Tbl:
						// The EV torque inverter temperature table uses the same settings as the
						// battery temperature table.
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Torque_TempMotor_Tbl:
						// The EV torque motor temperature table uses M_1, M_10, M_10 and is the
						// last torque table.
						EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					/// Funcion Regen del motor ///
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_PedalPos_Tbl:
						// Each regen table takes the same settings as the torque table of the same
						// name. The pedal position table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_RPM_Tbl:
						// The EV regen RPM table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_Speed_Tbl:
						// The EV regen speed table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
						// The EV regen open battery voltage table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_BatterySOC_Tbl:
						// The EV regen battery SOC table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
						// The EV regen open cell voltage table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_TempBattery_Tbl:
						// The EV regen battery temperature table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_TempInv_Tbl:
						// The EV regen inverter temperature table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_TempMotor_Tbl:
						// The EV regen motor temperature table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_Regen_BrakePress_Tbl:
						// The brake pressure table has no torque counterpart. Its kind ends in
						// BrakePress while its member is EV_Regen_BrakePres_Table.
						EcuTableSetData(Ajuste.FuncTables.EV_Regen_BrakePres_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					/// PWM Out EVMotor ///
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EV_TorquePWMOut_Table:
						// The EV torque PWM output table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.EV_TorquePWMOut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					/// MAF LImits VVT Duty ///
					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.MAF_Lim_RPM_Tbl:
						// The MAF limit RPM, TPS and MAP tables follow the usual RPM, TPS and MAP
						// patterns. The RPM table uses M_1, M_1, M_10.
						EcuTableSetData(Ajuste.FuncTables.MAF_Lim_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.MAF_Lim_TPS_Tbl:
						// The MAF limit TPS table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.MAF_Lim_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.MAF_Lim_MAP_Tbl:
						// The MAF limit MAP table uses M_1, M_1000, M_10.
						EcuTableSetData(Ajuste.FuncTables.MAF_Lim_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_SlewRate_Open_Tbl:
						// The ETC slew rate opening table uses M_1, M_10, M_10.
						EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Open_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_SlewRate_Close_Tbl:
						// The ETC slew rate closing table matches the opening table.
						EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Close_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LedsConfig:
						// The LED configuration block goes whole to LedsConfigSetData.
						LedsConfigSetData(buffer);
						break;

					case RamParameterType.LedBar_Color_Tbl:
						// The label is written without the FTManager_Bll.FTAdjust.Adjust prefix.
						// The using static directive for Adjust brings its nested RamParameterType
						// into scope, so this is the same enum as every other case. The colour
						// table uses M_1 in all three positions.
						EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
						break;

					case RamParameterType.LedBar_RPM_Tbl:
						// The kind LedBar_RPM_Tbl fills LedBar_RPM_NEW_Table, with M_1 in all
						// three positions.
						EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
						break; 

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.SecurityConfig:
						// The security configuration block goes whole to SecurityConfigSetData.
						SecurityConfigSetData(buffer);
						break;

					case FTManager_Bll.FTAdjust.Adjust.RamParameterType.FTManager_DataloggerSettings:
						// This datalogger kind is separate from LogConfig and goes to its own
						// handler, so the two datalogger blocks never overwrite each other.
						DataloggerFTManagerSettingsSetData(buffer);
						break;

				}
			}
			catch (Exception ex)
			{
				// The new exception's message names the kind through the enum's string form, for
				// example "SetData error in Ign_Dwell_Table". The original exception is kept as
				// InnerException, with its type and stack trace intact. A RamParameterType value
				// that has no enum name would appear as its number instead.
				var exFinal = new Exception("SetData error in " + ramParameter, ex);

				// The exception thrown here is a plain Exception, so a caller that catches a
				// specific exception type raised by a handler will not match it. The caller must
				// catch Exception and inspect InnerException to find the original failure.
				throw exFinal;
			}
		}
	}
}
