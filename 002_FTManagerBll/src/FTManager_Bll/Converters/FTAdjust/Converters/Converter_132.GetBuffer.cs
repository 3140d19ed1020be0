/*
 * Turns one RamParameterType request into a fresh ByteArray built from the matching part of the
 * current adjustment held in Ajuste. A single switch routes each request to one of three kinds of
 * work. Most table kinds go to EcuTableGetBuffer with a table, a name string and three
 * ValueTypeEnum codes. Configuration blocks go to dedicated helpers such as ConfigGetBuffer,
 * OutSensorGetBuffer and InSensorGetBuffer. Three fast-adjust values are scaled and packed inline.
 * Any kind the switch does not list yields null instead of a buffer, so callers must check for
 * null before using the result.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_132 : IConverter
	{
		/// <summary>
		/// Builds the buffer for exactly one RamParameterType per call. Most cases append one
		/// block. OutputConfig appends 32 output blocks in a fixed order. The fast-adjust cases
		/// append a single Int16. Nothing is read from or written to fields of this class here:
		/// every value comes from Ajuste at the moment of the call, so two calls made around an
		/// edit of Ajuste return different bytes.
		/// </summary>
		public ByteArray GetBuffer(RamParameterType ramParameter)
		{
			// A new ByteArray is made on every call, so buffers handed to callers are never shared
			// or reused. It starts empty and each case appends to it.
			ByteArray byteArray = new ByteArray();
			// Each case ends in break, so exactly one branch runs. Adding a new RamParameterType
			// value without a case here sends it to the default branch, and the method then
			// returns null for it.
			switch (ramParameter)
			{
				// Delegates the whole engine configuration block to ConfigGetBuffer and appends
				// its result unchanged.
				case RamParameterType.EngineConfig:
					byteArray.Add(this.ConfigGetBuffer());
					break;
				// Appends 32 output blocks back to back into one buffer. The result is positional:
				// the block for each output sits at a place fixed by this call order. The order is
				// A1–A8, then B1–B8, then C1–C4, then A9–A16, then C5–C8. Moving, dropping or
				// inserting a line shifts every block after it, so the receiving side would read
				// each later output from the wrong slot.
				case RamParameterType.OutputConfig:
					// Each call passes the output's configuration object together with a name
					// string that matches the property name. The string travels with the data into
					// OutSensorGetBuffer.
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
					// C1–C4 sit between B8 and A9 rather than after A16. This place in the
					// sequence is part of the layout, so keep it as written.
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
					// A9–A16 follow C4 here. They are not joined to A1–A8, and the block offsets
					// depend on this split.
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
					// C5–C8 close the sequence. After this, the buffer holds all 32 output blocks.
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
					byteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
					break;
				// Sensor1Config through Sensor20Config each append exactly one input block. Sensor
				// N is built from Config_In_N with the name "Config_In_N". Unlike OutputConfig,
				// inputs are requested one at a time, so each request returns a buffer holding a
				// single sensor.
				case RamParameterType.Sensor1Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
					break;
				case RamParameterType.Sensor2Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
					break;
				case RamParameterType.Sensor3Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
					break;
				case RamParameterType.Sensor4Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
					break;
				case RamParameterType.Sensor5Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
					break;
				case RamParameterType.Sensor6Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
					break;
				case RamParameterType.Sensor7Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
					break;
				case RamParameterType.Sensor8Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
					break;
				case RamParameterType.Sensor9Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
					break;
				case RamParameterType.Sensor10Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
					break;
				case RamParameterType.Sensor11Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
					break;
				case RamParameterType.Sensor12Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
					break;
				case RamParameterType.Sensor13Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
					break;
				case RamParameterType.Sensor14Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
					break;
				case RamParameterType.Sensor15Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
					break;
				case RamParameterType.Sensor16Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
					break;
				case RamParameterType.Sensor17Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
					break;
				case RamParameterType.Sensor18Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
					break;
				case RamParameterType.Sensor19Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
					break;
				case RamParameterType.Sensor20Config:
					byteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
					break;
				// The interface, CAN, sensors-settings and log configuration cases each hand the
				// whole block to one helper and append its result as is.
				case RamParameterType.InterfaceConfig:
					byteArray.Add(this.InterfaceGetBuffer());
					break;
				// CanSettings is filled only from CanSettingsGetBuffer. No other data is added
				// around it.
				case RamParameterType.CanSettings:
					byteArray.Add(this.CanSettingsGetBuffer());
					break;
				case RamParameterType.SensorsSettings:
					byteArray.Add(this.SensorsSettingsGetBuffer());
					break;
				// LogConfig goes to DataloggerGetBuffer. The FTManager_DataloggerSettings case
				// near the end uses a different helper, DataloggerFTManagerSettingsGetBuffer.
				case RamParameterType.LogConfig:
					byteArray.Add(this.DataloggerGetBuffer());
					break;
				// The three fast-adjust cases store a value in tenths as a single Int16 instead of
				// going through a table helper.
				case RamParameterType.InjFastAdjustA:
					// Dividing by 0.1 scales to tenths, and the quotient is a double.
					// Convert.ToInt16 then rounds it to the nearest integer, with exact halves
					// going to the even neighbour: 12.5 gives 12 and 13.5 gives 14. Rounding also
					// absorbs binary error: 0.3 / 0.1 is 2.9999999999999996 in double, and it
					// still becomes 3. A quotient outside −32768..32767, for example from 3276.8,
					// makes Convert.ToInt16 throw OverflowException. That exception leaves
					// GetBuffer without returning any buffer.
					byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
					break;
				// Same scaling as bank A. For example, 5.5 / 0.1 gives 55 and −2.3 / 0.1 rounds to
				// −23.
				case RamParameterType.InjFastAdjustB:
					byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
					break;
				// Same tenths scaling and Int16 range limit as the injection fast adjusts, applied
				// to Ign_FastAdjust.
				case RamParameterType.IgnFastAdjust:
					byteArray.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
					break;
				// From here on, each table case passes a table, its name and three ValueTypeEnum
				// codes to EcuTableGetBuffer in a fixed argument order. The codes differ per
				// table, so copying a case line for a new table means checking all three codes
				// rather than keeping those of the neighbour.
				case RamParameterType.Inj_Main_MAP_TableA_Legacy:
					// Every MAP-keyed main or aux table in this switch passes M_1000 as its second
					// code, as this line does. The cylinder-trim MAP and dwell MAP/volt tables
					// place M_1000 first instead.
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Main_MAP_TableB_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				// Every TPS-keyed main or aux table in this switch uses M_10 as its second code.
				// The idle TPS table further down uses M_1 there instead.
				case RamParameterType.Inj_Main_TPS_TableA_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Main_TPS_TableB_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				// RPM-keyed tables such as this one pass M_1, M_1 and M_10.
				case RamParameterType.Inj_Aux_RPM_Table_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The non-Legacy main MAP and TPS tables use the same codes as their Legacy
				// counterparts above. Only the source table and the name string differ.
				case RamParameterType.Inj_Main_MAP_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Main_MAP_TableB:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Main_TPS_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Main_TPS_TableB:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				// This TPS-named table uses M_1 as its second code, not the M_10 used by the other
				// TPS tables. Its third code is M_1000.
				case RamParameterType.Inj_TPSIdle_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Aux_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Inj_Aux_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Inj_Aux_EngineTemp_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Inj_Aux_AirTemp_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The name string here is "Inj_FirtPulse_Table", which matches the property
				// Inj_FirtPulse_Table. Keep both spellings in step if either one is changed.
				case RamParameterType.Inj_FirstPulse_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.Inj_EngineStart_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Inj_Enrich_PostStart_Table:
					// This table breaks the usual pattern of M_1 in the first slot by passing M_10
					// first and M_1 second.
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Inj_CylinderTrim_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Inj_CylinderTrim_MAP_Table:
					// M_1000 sits in the first slot here, while the RPM cylinder-trim table just
					// above passes M_1 there. The two trim tables are not interchangeable.
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Inj_FastInjectPulse_Table:
					// The fast-pulse and decay-pulse tables share the codes M_10, M_1 and M_1000.
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_DecayInjectPulse_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				// Dead-time tables for banks A and B use identical codes, M_1, M_100 and M_1000,
				// and differ only in their source table.
				case RamParameterType.Inj_DeadTime_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_DeadTime_TableB:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				// Inj_Fase is passed to EcuTableGetBuffer like the tables around it, with the same
				// codes as the RPM-keyed tables: M_1, M_1 and M_10.
				case RamParameterType.Inj_Fase:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The lambda target tables end with M_1000, and the lambda limits tables below end
				// with M_10. The MAP/TPS split in the second code still follows the pattern
				// described above.
				case RamParameterType.Inj_Map_Lambda_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Tps_Lambda_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The lambda limits tables follow the MAP/TPS second-code pattern but differ from
				// the lambda target tables in their third code.
				case RamParameterType.Inj_LambdaLimitsMap_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Inj_LambdaLimitsTps_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// Time-keyed tables in this switch usually pass M_100 as the second code. The
				// time-stage table below is the exception: it puts M_100 first.
				case RamParameterType.Inj_Lambda_Time_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
					// M_100 sits first here, with M_1 second. This is the reverse of the plain
					// lambda time table above.
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				// The injection-side ProNitro tables come from InjTables. The ignition one comes
				// from IgnTables, and the stage and cut tables come from FuncTables.
				case RamParameterType.Inj_ProN_TableA:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Inj_ProN_Press_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Inj_ProN_Cylinder_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The ignition ProNitro table uses M_1, M_1 and M_10, the same codes as the
				// ProNitro cylinder table above.
				case RamParameterType.Ign_ProN_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The ProNitro stage-time, injection-off and ignition-off tables all end in M_100.
				// The stage-RPM table ends in M_1.
				case RamParameterType.ProN_Stages_Time_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
					break;
				case RamParameterType.ProN_Stages_RPM_Tbl:
					// All three codes are M_1 for this table.
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.ProNitro_Inj_Off_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
					break;
				case RamParameterType.ProNitro_Ign_Off_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
					break;
				// The Legacy ignition tables follow the same MAP and TPS code patterns as the
				// non-Legacy ignition tables below.
				case RamParameterType.Ign_Main_RPM_Table_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Ign_Aux_MAP_Table_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Ign_Aux_TPS_Table_Legacy:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The main and aux ignition MAP and TPS tables all end in M_10. The second code is
				// M_1000 for MAP tables and M_10 for TPS tables.
				case RamParameterType.Ign_Main_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Ign_Main_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Ign_Aux_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Ign_Aux_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Ign_Aux_EngineTemp_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Ign_Aux_AirTemp_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Ign_CylinderTrim_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The dwell tables end in M_1000 with M_100 as the second code. The MAP/volt
				// variant further down also puts M_1000 first.
				case RamParameterType.Ign_Dwell_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The rotary time-split tables reuse the ignition MAP and TPS code sets.
				case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The codes here are M_1000, M_100 and M_1000. The RPM/volt variant below differs
				// only in its first code, which is M_1.
				case RamParameterType.Ign_Dwell_Map_Volt_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The rev limiter, timing retard and enrichment tables keyed by time all pass
				// M_100 second. They differ in their last code: M_1 for the rev limiter and M_10
				// for the other two.
				case RamParameterType.Time_Based_RevLimiter_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.Time_TimingRetard_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Time_Enrichment_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				// The nitro and boost control tables come in RPM, time and speed variants. RPM and
				// speed use M_1, M_1 and M_10, while time uses M_1, M_100 and M_10.
				case RamParameterType.Nitro_RPM_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Nitro_Time_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Nitro_Speed_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Boost_RPM_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Boost_Time_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Boost_Speed_Ctrl_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The two-step spool table uses the MAP code set, M_1, M_1000 and M_10.
				case RamParameterType.Two_Step_Spool_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Nitro_TimingRetard_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Nitro_Enrichment_MAP_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Nitro_Enrichment_TPS_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The ETC slew and reference tables and the idle target position table all use
				// M_1, M_10 and M_10.
				case RamParameterType.ETC_Slew_Control_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.ETC_Ref_Control_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// Idle target position and idle post-start position differ in their second code:
				// M_10 for the target table and M_1 for the post-start table.
				case RamParameterType.Idle_Target_Pos_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Idle_PostStart_Pos_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// The idle target RPM table passes M_1, M_10 and M_1. The post-start RPM table
				// below uses M_1 for all three.
				case RamParameterType.Idle_Target_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.Idle_PostStart_RPMTable:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.Gear_Retard_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				// Crankshaft and driveshaft time-retard value tables end in M_10. Their RPM,
				// speed, rev-limiter and cut counterparts end in M_1. All of them pass M_100 as
				// the second code.
				case RamParameterType.CrkShf_TmrRetValue_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.CrkShf_TmrRetRPM_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				// The Sup and Inf pairs of driveshaft tables carry identical codes. Only the
				// source table and the name string tell them apart.
				case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				// The driveshaft rev-limiter RPM table shares its codes, M_1, M_100 and M_1, with
				// the RPM retard tables.
				case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.Gear_Enrich_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.Gear_Change_Enrichment_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
					break;
				// The PWM-based nitro enrichment and retard tables both use M_1, M_10 and M_10.
				case RamParameterType.Nitro_PWMBased_Enrich_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				case RamParameterType.Nitro_PWMBased_Retard_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
					break;
				// The rev-limit and speed-limit cut tables end in M_1, after M_100 in the second
				// slot.
				case RamParameterType.CrkShf_Time_RevLim_Cut:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.DrvShf_Time_RevLim_Cut:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				case RamParameterType.DrvShf_Time_SpdLim_Cut:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
					break;
				// For the wastegate tables the name string is not the property name: it adds a
				// "Func_" prefix that the Wstgt_ property lacks. The string is passed exactly as
				// written.
				case RamParameterType.Wstgt_Target_Time_Table:
					// The wastegate target tables end in M_1000. Their second code is M_100 for
					// time-keyed tables and M_1 for the gear/RPM table.
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Wstgt_Target_Gear_RPM_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table, "Func_Wstgt_Target_Gear_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
					break;
				case RamParameterType.Wstgt_Target_Gear_Time_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table, "Func_Wstgt_Target_Gear_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
					break;
				// The wastegate dead-time table is the only one in this switch whose codes are
				// M_100, M_1000 and M_100.
				case RamParameterType.Wstgt_DeadTime_Table:
					byteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
					break;
				// These datalogger settings use a helper separate from the LogConfig case above.
				case RamParameterType.FTManager_DataloggerSettings:
					byteArray.Add(this.DataloggerFTManagerSettingsGetBuffer());
					break;
				// Any RamParameterType without a case lands here, including values added to the
				// enum later.
				default:
					// The empty ByteArray made at the top is dropped, and null is returned in its
					// place. Callers can therefore tell an unsupported kind apart from a kind that
					// produced an empty buffer.
					byteArray = null;
					break;
			}
			// The result is either the filled ByteArray or null from the default branch. An
			// exception from Convert.ToInt16 or from a helper ends the call before this line, so
			// no partly filled buffer is returned.
			return byteArray;
		}
	}
}
