/*
 * Decodes one block of bytes read from the device's RAM into the matching part of the Ajuste model
 * that the converter was built with. SetData is the single entry point: it switches on the RAM
 * parameter type and does one of four things with the buffer. It hands the whole buffer to a
 * section routine, cuts it into equal slices for the 32 output configurations, reads a single
 * short and scales it for the fast-adjust values, or passes it to EcuTableSetData. That last call
 * also takes the target table, a name and three ValueTypeEnum values. Every result is written into
 * Ajuste, which the constructor sets, so Ajuste must be assigned before SetData runs. Each call
 * touches only the piece its parameter type selects.
 */
using FTManager_Bll.FTAdjust.IOSensors;
using System;
using Adjust = FTManager_Bll.FTAdjust.Adjust;
using Tables = FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_135: IConverter
	{
		/// <summary>
		/// The parameter type picks both where the data goes and how the buffer is decoded, so the
		/// buffer handed in should hold the bytes of that one parameter only. Nothing is returned:
		/// the only outcome is a changed member of Ajuste. Calls for different types are
		/// independent of each other. For the fast-adjust types a repeated call simply overwrites
		/// the previous value by assignment.
		/// </summary>
		public void SetData(Adjust.RamParameterType ramParameter, Util.ByteArray buffer)
		{
			// Every case ends in break, so exactly one branch runs per call. There is no
			// fall-through between neighbouring table types, even where their argument lists look
			// alike.
			switch (ramParameter)
			{
				case Adjust.RamParameterType.EngineConfig:
					// The engine configuration block is not split here. ConfigSetData receives the
					// whole buffer and does all of its own parsing.
					ConfigSetData(buffer);
					break;
				case Adjust.RamParameterType.OutputConfig:
					// This is the shared cursor for the slicing below. It starts at zero and is
					// passed by ref to every SubArrayFromRefIdx call, so where each slice begins
					// depends on the calls made before it within this case. Because refIdx is
					// local to the case, every OutputConfig call starts again at the beginning of
					// its own buffer.
					int refIdx = 0;
					// The output configurations are cut from one buffer as 32 slices, each
					// requested with the same length, SENSOR_OUT_SIZE, in the order of these
					// calls. nameof yields the member's identifier, here "Config_A1", which is
					// passed next to the object itself.
					OutSensorSetData(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					// B1 is the ninth slice. If SubArrayFromRefIdx moves the cursor forward by the
					// requested length, then with a slice size of S this slice starts after 8 × S
					// positions that belong to A1 through A8.
					OutSensorSetData(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					// The sequence is not alphabetical: C1 to C4 sit between B8 and A9. Sorting
					// these lines or inserting one in the middle would give every later output the
					// bytes of a different output.
					OutSensorSetData(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					// A9 to A16 follow C4, and C5 to C8 close the block. A new output line belongs
					// at the place where its bytes sit in the buffer, not next to other outputs
					// with the same letter.
					OutSensorSetData(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					// This is the last of the 32 slices. If the cursor moves by the requested
					// length each time, any bytes beyond 32 × SENSOR_OUT_SIZE are left unread by
					// this case.
					OutSensorSetData(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8), buffer.SubArrayFromRefIdx(ref refIdx, InOutSensors.SENSOR_OUT_SIZE));
					break;
				case Adjust.RamParameterType.Sensor1Config:
					// Each input sensor has its own parameter type, so, unlike the outputs, the
					// whole buffer belongs to one sensor and goes to InSensorSetData without
					// slicing. The name here is a string literal. It matches what nameof would
					// give for the member, but it will not follow a rename of that member.
					InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
					break;
				case Adjust.RamParameterType.Sensor2Config:
					// Same pattern as sensor 1. Only the target member and its literal name change
					// from case to case.
					InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
					break;
				case Adjust.RamParameterType.Sensor3Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
					break;
				case Adjust.RamParameterType.Sensor4Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
					break;
				case Adjust.RamParameterType.Sensor5Config:
					// The numbering of the parameter types maps one to one onto Config_In_N, so
					// Sensor5Config writes only Config_In_5.
					InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
					break;
				case Adjust.RamParameterType.Sensor6Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
					break;
				case Adjust.RamParameterType.Sensor7Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
					break;
				case Adjust.RamParameterType.Sensor8Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
					break;
				case Adjust.RamParameterType.Sensor9Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
					break;
				case Adjust.RamParameterType.Sensor10Config:
					// For two-digit sensors the literal is "Config_In_10", with no zero padding,
					// which again matches the member identifier.
					InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
					break;
				case Adjust.RamParameterType.Sensor11Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
					break;
				case Adjust.RamParameterType.Sensor12Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
					break;
				case Adjust.RamParameterType.Sensor13Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
					break;
				case Adjust.RamParameterType.Sensor14Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
					break;
				case Adjust.RamParameterType.Sensor15Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
					break;
				case Adjust.RamParameterType.Sensor16Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
					break;
				case Adjust.RamParameterType.Sensor17Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
					break;
				case Adjust.RamParameterType.Sensor18Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
					break;
				case Adjust.RamParameterType.Sensor19Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
					break;
				case Adjust.RamParameterType.Sensor20Config:
					// Sensor20Config is the last of twenty input-sensor types, and each of them
					// has its own case and its own member. A parameter type for a further input
					// would reach the default branch and be ignored.
					InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
					break;
				case Adjust.RamParameterType.InterfaceConfig:
					// Interface, CAN, sensor settings and log configuration each own a whole
					// buffer. As with EngineConfig, the buffer is passed on intact to the
					// section's own routine.
					InterfaceSetData(buffer);
					break;
				case Adjust.RamParameterType.CanSettings:
					// No slicing or scaling happens here. CanSettingsSetData decides how the bytes
					// of the CAN block are laid out.
					CanSettingsSetData(buffer);
					break;
				case Adjust.RamParameterType.SensorsSettings:
					SensorsSettingsSetData(buffer);
					break;
				case Adjust.RamParameterType.LogConfig:
					// LogConfig is routed to DataloggerSetData. A separate type,
					// FTManager_DataloggerSettings near the end of this switch, goes to a
					// different routine with its own buffer.
					DataloggerSetData(buffer);
					break;
				case Adjust.RamParameterType.InjFastAdjustA:
					// The buffer is read as one short, converted to double and multiplied by 0.1.
					// For example, raw 125 becomes 12.5 and raw -30 becomes -3.0, since short is
					// signed. Because 0.1 has no exact binary form, some results are not exact:
					// raw 3 gives 0.30000000000000004, not 0.3. Which bytes of the buffer are used
					// is decided by ToShort.
					Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
					break;
				case Adjust.RamParameterType.InjFastAdjustB:
					// Bank B uses the same decoding as bank A. The raw short range of -32768 to
					// 32767 therefore maps to -3276.8 to 3276.7.
					Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
					break;
				case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
					// Every table case follows one pattern: a target table taken from Ajuste, a
					// name, the raw buffer, and three ValueTypeEnum values in fixed argument
					// positions. This legacy MAP table uses the same values, M_1, M_1000, M_1000,
					// as the current Inj_Main_MAP_TableA, so the two differ only in the table they
					// fill.
					EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
					// Bank B mirrors bank A, including all three values. If one bank's arguments
					// were changed and the other's were not, the two banks would decode
					// identically laid-out bytes differently.
					EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
					// The TPS tables use M_10 in the middle where the MAP tables use M_1000. The
					// first and last values stay M_1 and M_1000 for both banks.
					EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
					EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
					// This is the only legacy injection table whose last value is M_10 rather than
					// M_1000.
					EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_Main_MAP_TableA:
					// The non-legacy injection tables start here. Their MAP and TPS arguments
					// repeat those of the legacy tables, so what sets legacy and current apart is
					// only the parameter type and the target table.
					EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, nameof(Ajuste.InjTables.Inj_MainMap_A_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Main_MAP_TableB:
					EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, nameof(Ajuste.InjTables.Inj_MainMap_B_Table), buffer,
					Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Main_TPS_TableA:
					EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, nameof(Ajuste.InjTables.Inj_MainTps_A_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Main_TPS_TableB:
					EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, nameof(Ajuste.InjTables.Inj_MainTps_B_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_TPSIdle_Table:
					// The idle table uses M_1 in the middle, unlike the M_10 of the main TPS
					// tables, and keeps M_1000 as its last value.
					EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, nameof(Ajuste.InjTables.Inj_TpsIdle_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Aux_MAP_Table:
					// The auxiliary injection tables end in M_10, while the main ones end in
					// M_1000. The middle value is M_1000 for this MAP table and M_10 for the TPS
					// and temperature tables that follow.
					EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_Aux_TPS_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
					// The engine temperature and air temperature auxiliary tables share the
					// arguments M_1, M_10, M_10 with the auxiliary TPS table, so all three decode
					// alike.
					EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_FirstPulse_Table:
					// Among the injection tables, this first-pulse table is the only one whose
					// last value is M_1. The member passed is Inj_FirtPulse_Table, and nameof
					// yields that same text as the name.
					EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.Inj_EngineStart_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, nameof(Ajuste.InjTables.Inj_EngineStart_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
					// Post-start enrichment puts M_10 first. Among the injection tables, only this
					// one, the cylinder-trim MAP table, the fast and decay pulse tables and the
					// lambda time-stage table have a first value other than M_1.
					EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
					// The RPM cylinder-trim table shares its arguments, M_1, M_1, M_10, with the
					// auxiliary legacy RPM table and with Inj_Fase.
					EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
					// Compared with the RPM trim table above, this table puts M_1000 in the first
					// position and M_1 in the second. The last value, M_10, is the same.
					EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_FastInjectPulse_Table:
					// The fast and decay pulse tables share the arguments M_10, M_1, M_1000, so
					// they decode alike.
					EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, nameof(Ajuste.InjTables.Inj_DecayPulse_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_DeadTime_TableA:
					// The dead-time tables for banks A and B use M_100 in the middle. The same
					// middle value appears in the lambda time tables, the dwell tables and the
					// time-based function tables below.
					EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, nameof(Ajuste.InjTables.Inj_DeadTime_A_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_DeadTime_TableB:
					EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, nameof(Ajuste.InjTables.Inj_DeadTime_B_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Fase:
					// Inj_Fase goes through the same table path as the others, even though its
					// name has no _Table suffix.
					EcuTableSetData(Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_Map_Lambda_Table:
					// The name passed is the literal "Inj_Map_Lambda_Table", which is not the
					// identifier of the member passed, Inj_MapLambda_Table. Whatever reads the
					// name sees this literal text, and renaming the member will not change it.
					EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Tps_Lambda_Table:
					// The TPS lambda table uses the same arguments as the main TPS injection
					// tables: M_1, M_10, M_1000.
					EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
					// The lambda limit tables end in M_10, while the lambda target tables just
					// above end in M_1000. Their first two values match: M_1 and M_1000 for MAP,
					// M_1 and M_10 for TPS.
					EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
					// The lambda time table shares its arguments, M_1, M_100, M_1000, with the
					// dead-time tables.
					EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, nameof(Ajuste.InjTables.Inj_LambdaTime_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
					EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
					// The time-stage table puts M_100 first. The RPM-stage table just above keeps
					// M_1 in both the first and second positions.
					EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
					// The time-limits table keeps M_100 in the middle like the lambda time table,
					// but ends in M_10 like the other limit tables.
					EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_ProN_TableA:
					// The ProNitro group spans injection, ignition and function tables. Even
					// though these parameter types sit next to each other, each writes into its
					// own collection on Ajuste: InjTables, IgnTables or FuncTables.
					EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, nameof(Ajuste.InjTables.Inj_ProNitroA_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Inj_ProN_Press_Tbl:
					// The pressure table uses the same arguments as the auxiliary TPS and
					// temperature tables, but fills the ProNitro pressure table.
					EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, nameof(Ajuste.InjTables.Inj_ProNitroPress_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
					EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_ProN_Tbl:
					// The ignition ProNitro table sits under IgnTables. It uses M_1, M_1, M_10,
					// like the injection cylinder table just above.
					EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.ProN_Stages_Time_Tbl:
					// The stages-time table and the two off tables below end in M_100. The
					// stages-RPM table instead uses M_1 in all three positions.
					EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100
						);
					break;
				case Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100
						);
					break;
				case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100
						);
					break;
				case Adjust.RamParameterType.IgnFastAdjust:
					// This uses the same short × 0.1 decoding as the injection fast adjusts, but
					// stores the result on IgnTables. For example, raw 50 becomes 5.0.
					Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
					break;
				case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
					// Every ignition table in this switch ends in M_10, except the three dwell
					// tables, which end in M_1000.
					EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Main_MAP_Table:
					// The current ignition MAP and TPS tables reuse the arguments of the legacy
					// auxiliary tables: M_1, M_1000, M_10 for MAP and M_1, M_10, M_10 for TPS.
					EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Main_TPS_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Aux_MAP_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Aux_TPS_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_CylinderTrim_Table:
					// The ignition cylinder-trim table uses M_1, M_1, M_10, the same arguments as
					// the injection RPM cylinder-trim table.
					EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Dwell_Table:
					// Dwell uses M_1, M_100, M_1000, the same as the RPM-voltage dwell table. The
					// MAP-voltage dwell table differs from it only by having M_1000 first.
					EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
					// The rotary time-split tables reuse the MAP and TPS arguments of the other
					// ignition tables, so only the target table sets them apart.
					EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Time_Based_RevLimiter_Table:
					// The time-based function tables have M_100 in the middle. The rev-limiter
					// table ends in M_1, while the timing-retard and enrichment tables end in
					// M_10.
					EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.Time_TimingRetard_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Time_Enrichment_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
					// Nitro and boost control both come in RPM, speed and time variants. Tables of
					// the same variant share their arguments, so a nitro table and a boost table
					// of the same kind decode alike.
					EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Boost_Time_Ctrl_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Two_Step_Spool_Table:
					// The two-step spool table uses the MAP-style arguments M_1, M_1000, M_10, the
					// same as the nitro MAP enrichment table below.
					EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Nitro_TimingRetard_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.ETC_Slew_Control_Table:
					// Both electronic-throttle tables use M_1, M_10, M_10 and write to different
					// members of FuncTables.
					EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.ETC_Ref_Control_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Idle_Target_Pos_Table:
					// In the idle group, the position tables end in M_10 and the RPM tables end in
					// M_1. Target and post-start tables differ in the middle value: M_10 for
					// target, M_1 for post-start.
					EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Idle_PostStart_Pos_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Idle_Target_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.Idle_PostStart_RPMTable:
					EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.Gear_Retard_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, nameof(Ajuste.FuncTables.Func_GearRetard_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
					// All the crank-shaft and drive-shaft time tables have M_100 in the middle.
					// Those named Value end in M_10, and those named for RPM, speed, rev limiting
					// or cuts end in M_1.
					EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
					// The Sup and Inf variants are separate parameter types. Each fills its own
					// table, and their arguments are identical.
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.Gear_Enrich_Table:
					// Gear enrichment uses M_1, M_1, M_10, the same arguments as the gear retard
					// table.
					EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.Gear_Change_Enrichment_Table:
					// Gear-change enrichment is time-style, with M_100 in the middle, unlike the
					// other gear tables, which have M_1 there.
					EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
					// The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
					EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10
						);
					break;
				case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
					// The cut tables follow the shaft-timer pattern: M_1, M_100, M_1.
					EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.Wstgt_Target_Time_Table:
					// The wastegate names are literals with a Func_ prefix that the members passed
					// do not have. They therefore differ from nameof of the member, and a rename
					// of the member will not update them.
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Wstgt_Target_Gear_RPM_Table:
					// The wastegate gear-RPM and RPM tables use M_1, M_1, M_1000, while the
					// time-based wastegate tables put M_100 in the middle.
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table, "Func_Wstgt_Target_Gear_RPM_Table", buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Wstgt_Target_Gear_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table, "Func_Wstgt_Target_Gear_Time_Table", buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.Wstgt_DeadTime_Table:
					// This dead-time table is the only wastegate table whose first value is not
					// M_1. Its arguments are M_100, M_1000, M_100.
					EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100
						);
					break;
				case Adjust.RamParameterType.Wstgt_Target_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000
						);
					break;
				case Adjust.RamParameterType.LedsConfig:
					// The LED configuration is forwarded whole. The two LED bar tables after it
					// use M_1 in all three positions, as do the ProNitro stages-RPM table and the
					// idle post-start RPM table.
					LedsConfigSetData(buffer);
					break;
				case Adjust.RamParameterType.LedBar_Color_Tbl:
					EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, nameof(Ajuste.FuncTables.LedBar_Color_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.LedBar_RPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, nameof(Ajuste.FuncTables.LedBar_RPM_Table), buffer,
						Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1
						);
					break;
				case Adjust.RamParameterType.FTManager_DataloggerSettings:
					// These datalogger settings have their own routine, separate from the
					// LogConfig path handled by DataloggerSetData.
					DataloggerFTManagerSettingsSetData(buffer);
					break;
				// Any parameter type without a case ends up here and is ignored. Nothing is
				// thrown, Ajuste stays unchanged and the buffer is not read, so a new RAM
				// parameter type has no effect until it gets a case above.
				default:
					break;
			}
		}
	}
}
