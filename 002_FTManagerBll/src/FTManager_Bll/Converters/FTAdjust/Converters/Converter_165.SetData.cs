/*
 * Takes one block of bytes read for a RAM parameter and decodes it into the matching part of the
 * in-memory Ajuste model, so the converter's state reflects what the buffer holds. SetData
 * switches on the parameter kind. Configuration blocks go to dedicated SetData helpers. The 32
 * output configurations are cut from one buffer in a fixed sequence, each of the 20 input sensor
 * configurations takes a whole buffer, and the three fast-adjust values are scaled from a short.
 * Every map or curve goes through EcuTableSetData with three ValueTypeEnum arguments. All of these
 * write into Ajuste, the state this partial class shares across its parts. A decoding failure is
 * rethrown wrapped with the parameter name, and a parameter with no case is ignored.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_165 : IConverter
	{
		/// <summary>
		/// Decodes a single payload and stores it in the part of Ajuste chosen by ramParameter. It
		/// returns nothing, so a caller reads the decoded values back through Ajuste afterwards.
		/// Each call handles exactly one parameter, and the buffer is expected to already hold that
		/// parameter's complete layout, because this method passes it on without checking its
		/// length. For the three fast-adjust cases, a second call replaces the stored value
		/// outright. For the other cases, what a repeat call does depends on the helper it reaches.
		/// </summary>
		public void SetData(Adjust.RamParameterType ramParameter, ByteArray buffer)
		{
			// The try covers the whole switch, so a failure anywhere below reaches the single
			// catch and is tagged with the parameter being decoded. That includes failures in a
			// helper, in a ByteArray read or in a numeric conversion. Nothing here rolls back
			// partial writes: if a helper throws midway, whatever it had already stored in Ajuste
			// stays in place.
			try
			{
				// Dispatch depends only on the enum value, and there is no default branch. A
				// ramParameter with no case below passes through without touching Ajuste and
				// without raising an exception. A new enum member therefore stays ignored until a
				// case is added for it here.
				switch (ramParameter)
				{
					// EngineConfig and EngineConfig_v2 reach two separate decoders. The caller
					// selects the layout by choosing the enum value, since nothing in this method
					// inspects the buffer to tell the two apart.
					case Adjust.RamParameterType.EngineConfig:
						{
							// The whole buffer is handed over unsliced, so the layout and length
							// rules for the engine configuration live entirely inside
							// ConfigSetData.
							ConfigSetData(buffer);
							break;
						}

					case Adjust.RamParameterType.EngineConfig_v2:
						{
							// Same pattern as the first engine configuration: the buffer is passed
							// untouched, and the v2 layout is known only to Config_V2_SetData.
							Config_V2_SetData(buffer);
							break;
						}

					// One OutputConfig buffer carries every output configuration back to back,
					// each SENSOR_OUT_SIZE bytes long. The calls below cut it into 32 consecutive
					// blocks starting at offset 0, so together they span 32 * SENSOR_OUT_SIZE
					// bytes. Bytes past that span are not read by this case.
					case Adjust.RamParameterType.OutputConfig:
						{
							// pos is the shared cursor for all 32 slices and starts at the first
							// byte. Every call below passes the identical expression,
							// buffer.SubArrayFromRefIdx(ref pos, SENSOR_OUT_SIZE). The only way
							// each output can get its own block is for that helper to move pos
							// forward through the ref parameter. Declaring pos inside this case
							// block keeps it local to OutputConfig.
							int pos = 0;
							// The order of these calls is the byte order of the buffer. The slice
							// argument is evaluated before OutSensorSetData runs, so each output
							// is decoded from its own block. If pos advances by SENSOR_OUT_SIZE
							// per call, Config_A1 reads offsets 0 to SENSOR_OUT_SIZE - 1 and
							// Config_A2 starts at SENSOR_OUT_SIZE. The string passed with each
							// target repeats that target's member name.
							OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							// The B outputs follow the first eight A outputs. Config_B1 is
							// therefore the ninth block, starting at 8 * SENSOR_OUT_SIZE, and
							// Config_B8 is the sixteenth.
							OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							// Only the first four C outputs sit here, as blocks 17 to 20, directly
							// after B8. Config_C1 starts at 16 * SENSOR_OUT_SIZE.
							OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							// The buffer is not grouped by letter: A9 follows C4 as block 21, at
							// offset 20 * SENSOR_OUT_SIZE, and A16 is block 28. Reordering these
							// calls to sort them by name would give every later output the bytes
							// meant for a different one.
							OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							// C5 to C8 close the sequence as blocks 29 to 32, after A16. C5 starts
							// at 28 * SENSOR_OUT_SIZE, and C8 ends at the last byte this case
							// reads, 32 * SENSOR_OUT_SIZE - 1.
							OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref pos, InOutSensors.SENSOR_OUT_SIZE));
							break;
						}

					// Each of the twenty SensorNConfig cases hands the whole buffer to
					// InSensorSetData rather than a slice. One buffer therefore carries one input
					// sensor's configuration, and the enum value alone decides which Config_In_N
					// receives it. The name string passed alongside matches the member being
					// filled: Sensor1Config goes to Config_In_1, and so on up to 20.
					case Adjust.RamParameterType.Sensor1Config:
						{
							// The string argument is only the literal name of the target, and
							// nothing here checks it against the first argument. When copying a
							// case, keep the target and its string in step.
							InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor2Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor3Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor4Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor5Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor6Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor7Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor8Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor9Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
							break;
						}

					// The numbering carries on unchanged past nine: Sensor10Config goes to
					// Config_In_10. The enum suffix and the target suffix never differ anywhere in
					// this run.
					case Adjust.RamParameterType.Sensor10Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor11Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor12Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor13Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor14Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor15Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor16Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor17Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor18Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
							break;
						}

					case Adjust.RamParameterType.Sensor19Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
							break;
						}

					// Sensor20Config is the last input sensor case. No enum value in this switch
					// routes a buffer to an input configuration above Config_In_20.
					case Adjust.RamParameterType.Sensor20Config:
						{
							InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
							break;
						}

					// The remaining configuration blocks each go to a single dedicated decoder
					// that receives the buffer untouched. Their layouts live entirely in those
					// helpers, and this method adds no slicing or scaling of its own.
					case Adjust.RamParameterType.InterfaceConfig:
						{
							InterfaceSetData(buffer);
							break;
						}

					// The three secondary dashboard pages each have their own enum value and their
					// own decoder, numbered 1 to 3 in step. A buffer for page 2 is never seen by
					// the page 1 or page 3 decoders.
					case Adjust.RamParameterType.Dashboard_Secondary_1:
						{
							DashSecondary_1_SetData(buffer);
							break;
						}

					case Adjust.RamParameterType.Dashboard_Secondary_2:
						{
							DashSecondary_2_SetData(buffer);
							break;
						}

					case Adjust.RamParameterType.Dashboard_Secondary_3:
						{
							DashSecondary_3_SetData(buffer);
							break;
						}

					// CAN settings and sensor settings are decoded by their own helpers, in the
					// same way as the interface and dashboard blocks above.
					case Adjust.RamParameterType.CanSettings:
						{
							CanSettingsSetData(buffer);
							break;
						}

					case Adjust.RamParameterType.SensorsSettings:
						{
							SensorsSettingsSetData(buffer);
							break;
						}

					// LogConfig is decoded by DataloggerSetData. FTManager_DataloggerSettings, at
					// the end of the switch, goes to DataloggerFTManagerSettingsSetData instead,
					// so the two enum values lead to different decoders.
					case Adjust.RamParameterType.LogConfig:
						{
							DataloggerSetData(buffer);
							break;
						}

					#region Adjust
					// The fast adjust is stored as the short read from buffer times 0.1. A raw 125
					// becomes 12.5, and a raw -30 becomes -3. The 16-bit range -32768 to 32767
					// maps to -3276.8 to 3276.7. Because 0.1 is not exact in binary, some results
					// carry rounding noise: a raw 3 gives 0.30000000000000004 rather than 0.3. The
					// conversion to double happens before the multiply, so no integer truncation
					// occurs.
					case Adjust.RamParameterType.InjFastAdjustA: { Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1; break; }
					// Injection bank B uses the same short-times-0.1 rule on its own field, so the
					// A and B values are stored independently.
					case Adjust.RamParameterType.InjFastAdjustB: { Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1; break; }
					// Every map or curve below goes through EcuTableSetData with the target table
					// object, the ramParameter itself, and three ValueTypeEnum values. How those
					// three values are applied is defined inside EcuTableSetData. The contract
					// visible here is only that each case passes a fixed triple. The legacy MAP
					// tables use M_1, M_1000, M_1000.
					case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break; }
					// The legacy auxiliary RPM table uses M_1, M_1, M_10. The same triple returns
					// later for Inj_Fase and the RPM cylinder trim.
					case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					// The current MAP tables use exactly the same triple as their legacy
					// counterparts, but write to different table objects. Legacy and current data
					// therefore never overwrite each other.
					case Adjust.RamParameterType.Inj_Main_MAP_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_Main_MAP_TableB: { EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break; }
					// The current TPS tables likewise repeat the legacy TPS triple, M_1, M_10,
					// M_1000, each into its own object for banks A and B.
					case Adjust.RamParameterType.Inj_Main_TPS_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_Main_TPS_TableB: { EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break; }
					// Despite having TPS in its name, the idle table takes M_1, M_1, M_1000, with
					// M_1 rather than M_10 in the second position. Copying a neighbouring TPS case
					// for it would pass different arguments to EcuTableSetData.
					case Adjust.RamParameterType.Inj_TPSIdle_Table: { EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					// Auxiliary corrections use M_10 as the third value, while the main MAP and
					// TPS tables use M_1000 there. The engine temperature and air temperature
					// tables share the auxiliary TPS triple, M_1, M_10, M_10.
					case Adjust.RamParameterType.Inj_Aux_MAP_Table: { EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_Aux_TPS_Table: { EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table: { EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_Aux_AirTemp_Table: { EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					// First pulse and engine start both begin with M_1, M_10 but differ in the
					// third value: M_1 for first pulse and M_10 for engine start.
					case Adjust.RamParameterType.Inj_FirstPulse_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.Inj_EngineStart_Table: { EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					// Post-start enrichment is one of the few injection tables with M_10 in the
					// first position and M_1 in the second. It ends in M_10.
					case Adjust.RamParameterType.Inj_Enrich_PostStart_Table: { EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					// The two cylinder trim tables differ only in the first value: M_1 for the RPM
					// table and M_1000 for the MAP table. Both end in M_1, M_10.
					case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table: { EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table: { EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					// Fast pulse and decay pulse share one triple, M_10, M_1, M_1000. It matches
					// post-start enrichment in the first two positions but ends in M_1000.
					case Adjust.RamParameterType.Inj_FastInjectPulse_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_DecayInjectPulse_Table: { EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					// The dead time tables for banks A and B use M_1, M_100, M_1000. Several later
					// tables use the same triple, such as Inj_Lambda_Time_Tbl, Ign_Dwell_Table and
					// the wastegate time targets.
					case Adjust.RamParameterType.Inj_DeadTime_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_DeadTime_TableB: { EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					// Inj_Fase uses M_1, M_1, M_10, the same triple as the legacy auxiliary RPM
					// table and the RPM cylinder trim.
					case Adjust.RamParameterType.Inj_Fase: { EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					// The lambda target tables repeat the main MAP and TPS triples exactly. A
					// lambda table and the fuel table of the same kind are therefore decoded with
					// identical arguments.
					case Adjust.RamParameterType.Inj_Map_Lambda_Table: { EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_Tps_Lambda_Table: { EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break; }
					// The closed-loop and lambda-limit tables all end in M_10. The MAP variants
					// use M_1, M_1000, M_10 and the TPS variants use M_1, M_10, M_10, for both
					// banks.
					case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB: { EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB: { EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					// The four lambda time and stage tables each use a different triple. M_100 is
					// first in the time-stage table but second in the time and time-limits tables,
					// and the RPM-stage table has no M_100 at all. These lines are not
					// interchangeable.
					case Adjust.RamParameterType.Inj_Lambda_Time_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					// In the flex-fuel MAP table, M_1000 moves to the first position (M_1000,
					// M_10, M_10), whereas the main MAP tables carry it second. The flex-fuel TPS
					// table uses M_10 in all three positions.
					case Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					// The start prime and fast flex-fuel tables share M_1, M_10, M_10, the same
					// triple as the auxiliary temperature corrections.
					case Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_FlexFuel_Fast_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					// The flex-fuel lambda tables keep the first two values of their flex-fuel
					// fuel counterparts and change the third to M_1000. That is the same last
					// value the plain lambda tables use.
					case Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break; }
					
					// From here the target objects are spread over FuncTables, InjTables and
					// IgnTables. The enum value alone chooses the target, and every table case
					// writes to exactly one table. All six gearbox and lockup tables start with
					// M_1, M_10. Gear change and lockup end in M_1, while line pressure, its two
					// trims and the accumulator end in M_10.
					case Adjust.RamParameterType.AutoGBox_GearChange_Tbl: { EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.AutoGBox_LnPres_Tbl: { EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl: { EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl: { EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.AutoGBox_Accumulator_Tbl: { EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Lockup_Tbl: { EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); break; }

					// The pro-nitro group writes into three collections: injection, ignition and
					// function tables. The injection table ends in M_1000. The pressure table uses
					// M_1, M_10, M_10, and the cylinder and ignition tables use M_1, M_1, M_10.
					case Adjust.RamParameterType.Inj_ProN_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Inj_ProN_Press_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_ProN_Tbl: { EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					// The stages-time, injection-off and ignition-off tables share M_1, M_1,
					// M_100. The stages-RPM table is M_1 in all three positions.
					case Adjust.RamParameterType.ProN_Stages_Time_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); break; }
					case Adjust.RamParameterType.ProN_Stages_RPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); break; }
					case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); break; }

					// Ignition fast adjust follows the same short-times-0.1 rule as the injection
					// fast adjusts but lands in IgnTables, so a raw 15 stores 1.5.
					case Adjust.RamParameterType.IgnFastAdjust: { Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1; break; }

					// The legacy ignition tables and their current MAP and TPS replacements share
					// triples: M_1, M_1000, M_10 for MAP and M_1, M_10, M_10 for TPS. They still
					// write to separate objects.
					case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy: { EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_Main_MAP_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_Main_TPS_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_Aux_MAP_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_Aux_TPS_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					// The ignition temperature corrections match their injection counterparts,
					// both using M_1, M_10, M_10.
					case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_Aux_AirTemp_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					// The ignition cylinder trim uses the same triple as the injection RPM
					// cylinder trim, M_1, M_1, M_10, not the MAP one.
					case Adjust.RamParameterType.Ign_CylinderTrim_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					// Among the dwell tables, the plain and RPM-versus-voltage tables use M_1,
					// M_100, M_1000. The MAP-versus-voltage table changes only the first value, to
					// M_1000.
					case Adjust.RamParameterType.Ign_Dwell_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					// The rotary time-split tables reuse the ignition main MAP and TPS triples.
					case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					// Ign_Energy_Rpm_Map_Table ends in M_1, unlike the other ignition MAP tables,
					// which end in M_10.
					case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1); break; }

					// The enum value Ign_Startup_Table writes to Ign_Startup_Temp_Table. Because
					// the names differ, a text search for one will not find the other.
					case Adjust.RamParameterType.Ign_Startup_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }

					// The ignition flex-fuel tables use the same triples as the injection
					// flex-fuel tables: M_1000, M_10, M_10 for MAP and M_10 in all three positions
					// for TPS.
					case Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					
					case Adjust.RamParameterType.Ign_MechFuel_Stages_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }

					// The time-based tables put M_100 in the second position. The rev limiter ends
					// in M_1, while the retard and enrichment tables end in M_10.
					case Adjust.RamParameterType.Time_Based_RevLimiter_Table: { EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.Time_TimingRetard_Table: { EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Time_Enrichment_Table: { EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }

					// The nitro controls by RPM and by speed share M_1, M_1, M_10, and the time
					// control switches the second value to M_100. The boost controls below follow
					// the same pattern. The nitro enrichment MAP and TPS tables reuse the
					// closed-loop MAP and TPS triples.
					case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro_Time_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Boost_RPM_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Boost_Speed_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Boost_Time_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					// The two-step spool table has the MAP-style triple M_1, M_1000, M_10.
					case Adjust.RamParameterType.Two_Step_Spool_Table: { EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro_TimingRetard_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }

					// The throttle slew, throttle reference and idle position tables use M_1,
					// M_10, M_10. The post-start position is the exception, with M_1 in the second
					// position.
					case Adjust.RamParameterType.ETC_Slew_Control_Table: { EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.ETC_Ref_Control_Table: { EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Idle_Target_Pos_Table: { EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Idle_Target_Pos_ETC_Table: { EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Idle_PostStart_Pos_Table: { EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }

					// Idle target RPM puts M_10 in the middle and ends in M_1, while post-start
					// RPM is M_1 in all three positions.
					case Adjust.RamParameterType.Idle_Target_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.Idle_PostStart_RPMTable: { EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); break; }
					// Gear_Retard_Table writes to the object named Func_GearRetard_NEW_Table. The
					// gear enrich, gear change enrichment and gear change retard cases below also
					// map to NEW-suffixed objects.
					case Adjust.RamParameterType.Gear_Retard_Table: { EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }

					// The crankshaft and driveshaft time tables all have M_100 in the second
					// position. Value tables end in M_10, and RPM and rev-limiter tables end in
					// M_1. The Sup and Inf variants come in pairs with identical triples.
					case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }

					// Gear enrich shares the gear retard triple, M_1, M_1, M_10.
					case Adjust.RamParameterType.Gear_Enrich_Table: { EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }

					// The driveshaft speed tables follow the driveshaft RPM pattern exactly: M_1,
					// M_100, M_1.
					case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }

					// Gear change enrichment uses the time-style triple M_1, M_100, M_10, as does
					// the gear change retard table further down.
					case Adjust.RamParameterType.Gear_Change_Enrichment_Table: { EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }

					// The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10. The
					// three cut tables after them share M_1, M_100, M_1.
					case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut: { EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }

					// The wastegate group sets triples that the second wastegate controller and
					// the electronic gate tables reuse. Time targets use M_1, M_100, M_1000, and
					// RPM and speed targets use M_1, M_1, M_1000.
					case Adjust.RamParameterType.Wstgt_Target_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					// The wastegate dead time table has M_100 at both ends and M_1000 in the
					// middle. The only other case with this triple is the second controller's dead
					// time.
					case Adjust.RamParameterType.Wstgt_DeadTime_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100); break; }
					case Adjust.RamParameterType.Wstgt_Target_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }

					// The generic PWM output MAP control uses the MAP-style triple M_1, M_1000,
					// M_10.
					case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }

					// Per-gear time targets exist for gears 1 to 10, each with its own enum value
					// and table. All ten share M_1, M_100, M_1000, so they differ only in the gear
					// number in each name.
					case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }

					// The wheelie tables start with M_10 and have M_100 second. The retard tables
					// end in M_10 and the cut tables end in M_1, whether driven by height or yaw
					// rate.
					case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table: { EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table: { EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					
					case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table: { EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table: { EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break; }

					// The per-gear RPM targets for gears 1 to 10 all use M_1, M_1, M_1000,
					// matching the non-gear RPM target.
					case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }

					// The hard cut RPM table uses M_1, M_10, M_1, the same triple as idle target
					// RPM, gearbox gear change and lockup.
					case Adjust.RamParameterType.HardCut_RPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); break; }

					// The aux pump pulse time ends in M_100. The line lock PWM table uses M_1,
					// M_10, M_10. The max throttle limit and gear change retard tables use M_1,
					// M_100, M_10.
					case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl: { EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100); break; }
					case Adjust.RamParameterType.LineLock_PWM_Table: { EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.MaxThrottlePos_Limit_Table: { EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Gear_Change_Retard_Table: { EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }

					// The electro PWM duty table against engine temperature uses M_1, M_10, M_10,
					// like the other temperature-indexed tables above.
					case Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table: { EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }

					// Traction control has six numbered sets in each of three families, and every
					// table starts with M_10. The time family uses M_100 second and ends in M_10.
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }

					// The RPM family uses M_10, M_1, M_10. The speed family below repeats that
					// triple exactly, so only the target object tells an RPM line from a speed
					// line.
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }

					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }

					// The flex-fuel wastegate table and the flex-fuel maximum pressure alert share
					// M_1, M_10, M_1000. The flex-fuel generic PWM table ends in M_10 instead.
					case Adjust.RamParameterType.FlexFuel_WsgtControl_Table: { EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.FlexFuel_GenPWM_Table: { EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table: { EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break; }

					// Every Nitro2 table copies the triple of its first-nitro counterpart. RPM,
					// speed and timing retard use M_1, M_1, M_10, and time uses M_1, M_100, M_10.
					// Enrichment MAP and TPS and both PWM-based tables match the earlier nitro
					// lines.
					case Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl: { EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl: { EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl: { EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro2_TimingRetard_Tbl: { EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl: { EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl: { EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro2_PWMBased_Enrichment: { EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.Nitro2_PWMBased_Retard: { EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break; }

					// The variable valve timing targets put M_1000 first for the MAP tables and
					// M_10 first for the TPS tables, each followed by M_1, M_10. The intake and
					// exhaust tables are identical in shape.
					case Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl: { EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl: { EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl: { EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl: { EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					// The wastegate speed target uses M_1, M_1, M_1000, the same triple as the
					// wastegate RPM targets.
					case Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }

					// The second wastegate controller mirrors the first one line for line: RPM,
					// time and speed targets, dead time, and per-gear time and RPM targets, each
					// with the same triple as its counterpart.
					case Adjust.RamParameterType.WstgtCtrl2_Tar_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_Speed_Tbl: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_DeadTime_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100); break; }

					// The second controller's per-gear time targets for gears 1 to 10 all use M_1,
					// M_100, M_1000.
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G1_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G2_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G3_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G4_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G5_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G6_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G7_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G8_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G9_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G10_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }

					// The second controller's per-gear RPM targets for gears 1 to 10 all use M_1,
					// M_1, M_1000.
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					// The ALS opening table uses M_1, M_1, M_10. The hard cut gear table uses M_1
					// in all three positions, like the pro-nitro stages RPM table and the LED bar
					// tables.
					case Adjust.RamParameterType.ALS_Opening_Table: { EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break; }
					case Adjust.RamParameterType.HardCut_Gear_Table: { EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); break; }

					// The minimum oil pressure alert by RPM ends in M_1000 after two M_1 values.
					case Adjust.RamParameterType.Alerts_MinOilPress_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }

					// The electronic gate targets repeat the wastegate target triples one for one:
					// RPM, time, speed and per-gear. This group has no dead time case in the
					// switch.
					case Adjust.RamParameterType.Egate_Tar_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_Speed_Tbl: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }

					// The electronic gate per-gear time targets for gears 1 to 10 use M_1, M_100,
					// M_1000.
					case Adjust.RamParameterType.Egate_Tar_G1_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G2_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G3_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G4_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G5_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G6_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G7_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G8_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G9_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G10_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break; }

					// The electronic gate per-gear RPM targets for gears 1 to 10 use M_1, M_1,
					// M_1000.
					case Adjust.RamParameterType.Egate_Tar_G1_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G2_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G3_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G4_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G5_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G6_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G7_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G8_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G9_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }
					case Adjust.RamParameterType.Egate_Tar_G10_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break; }

					// The gate position and flow tables end in M_100. The flow tables for gates 1
					// and 2 are identical in shape, with M_100 in the middle.
					case Adjust.RamParameterType.EGateCtrl_Target_Position_RPM: { EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); break; }
					case Adjust.RamParameterType.EGate1Ctrl_Flow_Table: { EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100); break; }
					case Adjust.RamParameterType.EGate2Ctrl_Flow_Table: { EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100); break; }

					// LED configuration goes to its own decoder. The two LED bar tables right
					// after it are ordinary tables with M_1 in every position.
					case Adjust.RamParameterType.LedsConfig:
						{
							LedsConfigSetData(buffer);
							break;
						}

					case Adjust.RamParameterType.LedBar_Color_Tbl: { EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); break; }
					case Adjust.RamParameterType.LedBar_RPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); break; }

					// Security configuration is decoded entirely by SecurityConfigSetData with the
					// full buffer. This method adds no handling of its own for it.
					case Adjust.RamParameterType.SecurityConfig:
						{
							SecurityConfigSetData(buffer);
							break;
						}

					// This is the last case of the region. Like the other configuration cases, it
					// passes the buffer unsliced.
					case Adjust.RamParameterType.FTManager_DataloggerSettings:
						{
							DataloggerFTManagerSettingsSetData(buffer);
							break;
						}
					#endregion
				}
			}
			catch (Exception ex)
			{
				// The wrapper message names the enum member, for example "SetData error in
				// Ign_Dwell_Table". The caught exception becomes InnerException, so its type,
				// message and stack trace remain reachable. A caller that catches by a specific
				// exception type sees only System.Exception at the top level.
				var e = new Exception(string.Format("SetData error in {0}", ramParameter.ToString()), ex);

				// Throwing the new wrapper starts a fresh stack trace at this method. The frame
				// where decoding failed is found through InnerException, not through the outer
				// trace.
				throw e;
			}
		}
	}
}
