/*
 * Decodes one RAM block read from the ECU into the Ajuste model, and the block's RamParameterType
 * alone decides where the bytes go. Whole configuration blocks go untouched to a decoder of their
 * own, and the output configuration block is cut into thirty-two fixed-size slots for
 * OutSensorSetData. Maps go to EcuTableSetData with their target member, the parameter type and
 * three ValueTypeEnum selectors, while single values are read and scaled in place. Each call
 * clears the shared lastTable field before it dispatches, and any exception from any handler is
 * rethrown wrapped with the parameter name.
 */
using System;

using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;

using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {



        /// <summary>
        /// Decodes one block read from the ECU into the matching setting, sensor, output
        /// configuration or table held in Ajuste, chosen only by ramParameter. The buffer itself is
        /// never inspected to work out what it holds, so the caller must pass the type that was
        /// actually read; a buffer decoded under the wrong type is scaled and stored as that type
        /// without complaint. Exactly one case runs per call, and each case writes only its own
        /// target, so decoding one parameter never touches another.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {

            // Every handler runs inside this try, so any failure while decoding leaves through the
            // wrapper below. Nothing is rolled back. In OutputConfig, slots decoded before a
            // failing slot have already been passed to OutSensorSetData, so Ajuste can hold a mix
            // of new and old slot data after an exception.
            try
            {
                // idx is the read offset for the single-value cases near the end of the switch.
                // Only one case runs per call, and each of those reads one value, so every scalar
                // is taken from offset 0 of the buffer. The table, config and OutputConfig cases
                // do not use idx.
                int idx = 0;

				// lastTable is reset on every call before the switch, for every parameter type.
				// This includes types whose case never sets it, and calls that end in an
				// exception.
				lastTable = "";

			// There is no default case. A ramParameter value not listed here falls through without
			// error and leaves Ajuste unchanged, so a newly added parameter type is silently
			// ignored until it gets a case of its own.
			switch (ramParameter)
                {
				// The config decoders called here take only the buffer, not ramParameter, so
				// unlike EcuTableSetData they cannot tell which parameter type chose them. The
				// case label is the only place where a block type is tied to its decoder.
				case RamParameterType.EngineConfig:
					// The three engine-config layouts are separate parameter types, and each has
					// its own decoder. Which one runs depends only on the type passed in. A block
					// read in one layout and decoded under another is misread, with no error
					// raised here.
					ConfigSetData(buffer);
					// A C# switch section may not fall through into the next one, so each section
					// here ends in break. Leaving one out is a compile error, not a silent run
					// into the following case.
					break;

				// Config_V2_SetData has the same single-argument shape as ConfigSetData and
				// Config_V3_SetData. Swapping the method named on one of these three lines
				// therefore still compiles, and the mistake shows up only as misread configuration
				// values.
				case RamParameterType.EngineConfig_v2:
					Config_V2_SetData(buffer);
					break;

				// The v3 layout is reached only through EngineConfig_v3. Nothing in this method
				// compares the buffer's length or content with the v1 or v2 layouts before handing
				// it over.
				case RamParameterType.EngineConfig_v3:
					Config_V3_SetData(buffer);
					break;

				// In C#, a variable declared in one switch section is in scope for the whole
				// switch block. idxOUT therefore cannot be declared again under that name in
				// another case, and any new sliced block needs a cursor with a name of its own.
				case RamParameterType.OutputConfig:

					// This cursor is local to the OutputConfig case and starts at 0 on every call.
					// It is kept apart from idx so the slot reads above never move the offset used
					// by the scalar cases.
					int idxOUT = 0;

					// The output slots are read back to back, one SENSOR_OUT_SIZE slice each.
					// idxOUT is passed by ref, so each call picks up where the previous one
					// stopped. The order of these calls is the byte layout of the block: slot k
					// starts at k * SENSOR_OUT_SIZE. For example, A1 is at 0, B1 at 8 *
					// SENSOR_OUT_SIZE and C1 at 16 * SENSOR_OUT_SIZE. Moving, adding or removing a
					// line shifts every later slot onto the wrong bytes.
					OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					// A2 to A8 take slots 1 to 7. A2 starts at 1 * SENSOR_OUT_SIZE and A8 at 7 *
					// SENSOR_OUT_SIZE, so A8 ends exactly where B1 begins.
					OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
						
					// The B group takes slots 8 to 15, directly after A8. The string passed with
					// each slot is the name it is reported under, and it must match the Ajuste
					// member on the same line.
					OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					// B2 to B8 take slots 9 to 15, and B8 starts at 15 * SENSOR_OUT_SIZE. The B
					// group as a whole covers the bytes from 8 * SENSOR_OUT_SIZE up to 16 *
					// SENSOR_OUT_SIZE.
					OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
						
					// C1 to C4 take slots 16 to 19. The rest of the C group does not follow here;
					// it comes after A16.
					OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					// C2, C3 and C4 take slots 17, 18 and 19. For example, C3 starts at 18 *
					// SENSOR_OUT_SIZE, and A9 comes directly after C4.
					OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
						
					// A9 to A16 come after C1 to C4, not after A8. The block stores them in this
					// position, so grouping the A slots together would hand C-slot bytes to A9
					// onward. A9 starts at slot 20, that is at 20 * SENSOR_OUT_SIZE.
					OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					// A10 to A16 continue the run from A9 as slots 21 to 27, so A16 starts at 27 *
					// SENSOR_OUT_SIZE. The A outputs therefore sit in two separate runs of this
					// block, slots 0 to 7 and 20 to 27.
					OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));

					// C5 to C8 are the last four slots, 28 to 31, so C5 starts at 28 *
					// SENSOR_OUT_SIZE. With 32 slots in all, the buffer has to hold at least 32 *
					// SENSOR_OUT_SIZE bytes to reach C8.
					OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					// C6, C7 and C8 take slots 29, 30 and 31. After the C8 call the cursor is at
					// 32 * SENSOR_OUT_SIZE, and this case reads no bytes past that point.
					OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idxOUT, InOutSensors.SENSOR_OUT_SIZE));
					// idxOUT is not read after this break. Its final value is discarded, and
					// nothing compares it with the buffer length.
					break;

				// In this switch, Config_EV_SetData is reached only through EVConfig. It gets the
				// whole buffer, with no slicing, and it is kept apart from the three engine-config
				// decoders above.
				case RamParameterType.EVConfig:
					Config_EV_SetData(buffer);
					break;

				case RamParameterType.Sensor1Config:
					// Each input sensor type owns one whole block, so the full buffer is handed
					// over instead of a slice. Sensors 1 to 20 map one to one onto Config_In_1 to
					// Config_In_20. The name string must match the member on the same line,
					// because a mismatch reports one sensor's data under another's name.
					InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
					break;

				// Sensor2Config to Sensor20Config differ from Sensor1Config only in the member and
				// the name string. Nothing here works out the sensor number from the parameter
				// type, so each new input needs its own enum value, Ajuste member and case.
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

				// Sensor20Config is the highest input sensor handled. A parameter type for a
				// further sensor would match no case and would leave Ajuste unchanged.
				case RamParameterType.Sensor20Config:
					InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
					break;

				case RamParameterType.InterfaceConfig:
					// The interface, dashboard, CAN, sensor-settings and logger blocks each go to
					// a decoder of their own. The whole buffer is passed and this method does no
					// slicing.
					InterfaceSetData(buffer);
					break;

				// Each of the three secondary dashboard blocks has its own decoder. The numeral in
				// the parameter type must match the numeral in the method called, because all
				// three take the same argument and a swap would still compile.
				case RamParameterType.Dashboard_Secondary_1:
					DashSecondary_1_SetData(buffer);
					break;

				case RamParameterType.Dashboard_Secondary_2:
					DashSecondary_2_SetData(buffer);
					break;

				case RamParameterType.Dashboard_Secondary_3:
					DashSecondary_3_SetData(buffer);
					break;

				// CAN settings and sensor settings are separate blocks with separate decoders,
				// even though both decoders receive nothing but the buffer.
				case RamParameterType.CanSettings:
					CanSettingsSetData(buffer);
					break;

				case RamParameterType.SensorsSettings:
					SensorsSettingsSetData(buffer);
					break;

				// LogConfig goes to DataloggerSetData, while FTManager_DataloggerSettings further
				// down goes to DataloggerFTManagerSettingsSetData. The two datalogger blocks are
				// distinct parameter types, and their decoders cannot be swapped.
				case RamParameterType.LogConfig:
					DataloggerSetData(buffer);
					break;

				case RamParameterType.InjFastAdjustA:

					// The fast-adjust values are single numbers with one implied decimal, for
					// example a raw 125 becomes 12.5. Unlike the scalar cases near the end of the
					// switch, this read does not go through idx.
					Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
					break;

				case RamParameterType.InjFastAdjustB:
					// This uses the same 0.1 scaling as the A side. A and B have to stay scaled
					// alike, since they are two halves of one setting.
					Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
					break;

				case RamParameterType.Inj_Main_MAP_TableA_Legacy:
					// The three ValueTypeEnum selectors are fixed for each table and passed
					// through unchanged together with ramParameter. Changing one alters how that
					// table's stored numbers are scaled, while the bytes read stay the same. The
					// legacy and current main MAP tables and their A and B variants all use the
					// same triple (M_1, M_1000, M_1000). Changing one of them without the others
					// gives them different scaling for the same kind of data.
					EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The B legacy MAP table repeats the A triple exactly. It differs only in its
				// target member, Inj_MainMapTable_B_Legacy.
				case RamParameterType.Inj_Main_MAP_TableB_Legacy:
					EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The legacy TPS tables use (M_1, M_10, M_1000). They differ from the legacy MAP
				// tables only in the middle selector, which is M_10 instead of M_1000.
				case RamParameterType.Inj_Main_TPS_TableA_Legacy:
					EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Inj_Main_TPS_TableB_Legacy:
					EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The legacy auxiliary RPM table uses (M_1, M_1, M_10).
				// Inj_CylinderTrim_Rpm_Table, Inj_Fase and Ign_CylinderTrim_Table use the same
				// triple, so this table ends in M_10, not in the M_1000 of the legacy main tables.
				case RamParameterType.Inj_Aux_RPM_Table_Legacy:
					EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_Main_MAP_TableA:
					// These current main MAP tables share their selectors with the legacy MAP
					// tables above, and the TPS pair matches its legacy pair too (M_1, M_10,
					// M_1000). Legacy and current versions are separate parameter types that go to
					// separate Ajuste members, so both can be present after a full read.
					EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Inj_Main_MAP_TableB:
					EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Inj_Main_TPS_TableA:
					EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
					break;

				// Inj_MainTps_B_Table mirrors the A side. In this switch, every A and B pair on
				// the same axis shares its triple: the main, legacy, dead-time and closed-loop
				// pairs all do.
				case RamParameterType.Inj_Main_TPS_TableB:
					EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Inj_TPSIdle_Table:
					// In most MAP-based tables here, M_1000 appears in one of the first two
					// selector positions, and in most TPS-based tables M_10 does. This table is
					// one of the exceptions: its first two selectors are both M_1, so copying
					// selectors from a table with a similar name is not reliable. Each call has to
					// keep its own triple.
					EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The auxiliary MAP table ends in M_10, where the main MAP tables end in M_1000. A
				// main and an auxiliary table on the same axis therefore cannot share a triple.
				case RamParameterType.Inj_Aux_MAP_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				// The auxiliary TPS, engine-temperature and air-temperature injection tables share
				// (M_1, M_10, M_10). The ignition auxiliary tables with the same names use that
				// same triple.
				case RamParameterType.Inj_Aux_TPS_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_Aux_EngineTemp_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_Aux_AirTemp_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_FirstPulse_Table:
					// The Ajuste member name differs in spelling from the parameter type, and the
					// two must stay paired exactly as written. This table ends in M_1, unlike the
					// other injection start tables, which end in M_10.
					EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
					break;

				// The engine-start table uses (M_1, M_10, M_10), the triple of the auxiliary
				// temperature tables. It differs from the first-pulse table only in its last
				// selector.
				case RamParameterType.Inj_EngineStart_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_Enrich_PostStart_Table:
					// This is one of the few injection tables whose first selector is M_10 and not
					// M_1. The fast and decay pulse tables and the flex-fuel TPS tables share that
					// form.
					EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The injection cylinder-trim tables come in RPM, MAP and time forms. All three
				// have M_1 second and M_10 last, and only the first selector changes: M_1 for RPM,
				// M_1000 for MAP and M_100 for time.
				case RamParameterType.Inj_CylinderTrim_RPM_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_CylinderTrim_MAP_Table:
					// M_1000 is the first selector here, while most MAP tables carry it second.
					// The VVTI MAP tables and the flex-fuel main MAP tables follow this same
					// first-position form.
					EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_CylinderTrim_Time_Table:
					// In this cylinder-trim table and in Inj_Lambda_Time_Stage_Tbl, M_100 is the
					// first selector rather than the second, unlike most time-based tables further
					// down. The position carries meaning, so the three values cannot be reordered
					// to match their neighbours.
					EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The fast and decay pulse tables share (M_10, M_1, M_1000) and differ only in the
				// member they fill. A swapped member would store one table's data as the other's,
				// and no difference in scaling would reveal it.
				case RamParameterType.Inj_FastInjectPulse_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Inj_DecayInjectPulse_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The dead-time pair uses (M_1, M_100, M_1000). Inj_LambdaTime_Table,
				// Ign_Dwell_Table, Ign_Dwell_Rpm_Volt_Table and every wastegate and
				// electronic-gate time target table use the same triple.
				case RamParameterType.Inj_DeadTime_TableA:
					EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Inj_DeadTime_TableB:
					EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				// This case fills the member named Inj_Fase, which lacks the _Table suffix most
				// members here carry. It uses the (M_1, M_1, M_10) triple of the RPM-style tables.
				case RamParameterType.Inj_Fase:
					EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The lambda target tables take the triples of the main fuel tables: (M_1, M_1000,
				// M_1000) for MAP and (M_1, M_10, M_1000) for TPS. Both end in M_1000.
				case RamParameterType.Inj_Map_Lambda_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Inj_Tps_Lambda_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The closed-loop tables end in M_10, while the lambda target tables above end in
				// M_1000. The MAP versions put M_1000 second and the TPS versions put M_10 second.
				case RamParameterType.Inj_ClosedLoop_MAP_TableA:
					EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_ClosedLoop_MAP_TableB:
					EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_ClosedLoop_TPS_TableA:
					EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_ClosedLoop_TPS_TableB:
					EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The lambda-limit MAP and TPS tables reuse the closed-loop triples exactly: (M_1,
				// M_1000, M_10) and (M_1, M_10, M_10).
				case RamParameterType.Inj_LambdaLimitsMap_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_LambdaLimitsTps_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The lambda time, RPM-stage, time-stage and time-limit tables each have their own
				// triple. M_100 is second in the time and time-limit tables and first in the
				// time-stage table. All four end in M_1000 except the time-limit table, which ends
				// in M_10.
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

				case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
					// The flex-fuel MAP tables put M_1000 first, while their TPS counterparts put
					// M_10 first. The last selector is M_10 for fuel and M_1000 for lambda,
					// matching the non-flex-fuel lambda tables.
					EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The flex-fuel main TPS table uses M_10 in all three positions. Among the cases
				// of this switch, only Ign_FlexFuel_MainTPS_Table shares that triple.
				case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The flex-fuel start-prime and fast tables both use (M_1, M_10, M_10). The other
				// flex-fuel injection tables put M_1000 or M_10 first instead.
				case RamParameterType.Inj_FlexFuel_StartPrime_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_FlexFuel_Fast_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
					// This lambda table ends in M_1000, like Inj_Map_Lambda_Table. Its MAP
					// selector stands first, not second as it does in Inj_Map_Lambda_Table.
					EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The flex-fuel lambda TPS table matches the flex-fuel main TPS table in its first
				// two selectors. It ends in M_1000, like the lambda target tables.
				case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
					EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.AutoGBox_GearChange_Tbl:
					// The gearbox gear-change table and the lockup table end in M_1. The
					// line-pressure and accumulator tables end in M_10. The two groups look alike
					// but are scaled differently.
					EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
					break;

				// The line-pressure table and its temperature-trim and change-trim companions
				// share (M_1, M_10, M_10). Each trim table fills its own FuncTables member.
				case RamParameterType.AutoGBox_LnPres_Tbl:
					EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
					EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
					EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.AutoGBox_Accumulator_Tbl:
					EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Lockup_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.Inj_ProN_TableA:
					// The nitrous tables in this group differ only in their last selector:
					// injection is M_1000, pressure, cylinder and ignition are M_10, and the stage
					// and off tables are M_1 or M_100. Each line's triple belongs to its own
					// table.
					EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The pressure table uses (M_1, M_10, M_10). It therefore differs from
				// Inj_ProNitroA_Table, which uses (M_1, M_1, M_1000), in both its second and its
				// last selector.
				case RamParameterType.Inj_ProN_Press_Tbl:
					EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The nitrous cylinder table shares (M_1, M_1, M_10) with the ignition nitrous
				// table in the next case.
				case RamParameterType.Inj_ProN_Cylinder_Tbl:
					EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// This table sits among the nitrous injection cases, but it is stored in
				// IgnTables, not InjTables. The order of the cases has no bearing on which Ajuste
				// group is written.
				case RamParameterType.Ign_ProN_Tbl:
					EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ProN_Stages_Time_Tbl:
					// Among time-named tables, this one and AuxPump_Pulse_Time_Tbl carry M_100 in
					// the last position, not one of the first two. The position of M_100 is
					// table-specific.
					EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
					break;

				// The nitrous stage RPM table is one of five tables here with M_1 in every
				// position. The others are the post-start idle RPM table, the hard-cut gear table
				// and both LED-bar tables.
				case RamParameterType.ProN_Stages_RPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
					break;

				// The injection-off and ignition-off tables share (M_1, M_1, M_100) with the
				// stage-time table. All three go to FuncTables, not to InjTables or IgnTables.
				case RamParameterType.ProNitro_Inj_Off_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
					break;

				case RamParameterType.ProNitro_Ign_Off_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
					break;

				case RamParameterType.IgnFastAdjust:
					// The ignition fast adjust uses the same one-decimal scaling as the injection
					// ones, so a raw 50 becomes 5.0.
					Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
					break;

				case RamParameterType.Ign_Main_RPM_Table_Legacy:
					// The legacy ignition tables keep the same triples as their current
					// counterparts: RPM tables (M_1, M_1, M_10), MAP tables (M_1, M_1000, M_10)
					// and TPS tables (M_1, M_10, M_10).
					EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The legacy auxiliary MAP and TPS ignition tables use the same triples as
				// Ign_AuxMap_Table and Ign_AuxTps_Table further down.
				case RamParameterType.Ign_Aux_MAP_Table_Legacy:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Ign_Aux_TPS_Table_Legacy:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The ignition main MAP table ends in M_10, whereas the injection main MAP tables
				// end in M_1000. The two families share only their first two selectors.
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

				// The ignition auxiliary temperature tables mirror the injection ones exactly,
				// with (M_1, M_10, M_10).
				case RamParameterType.Ign_Aux_EngineTemp_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Ign_Aux_AirTemp_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The ignition cylinder-trim table uses (M_1, M_1, M_10), the same triple as its
				// injection RPM counterpart. The time-based ignition trim further down also
				// matches Inj_CylinderTrim_Time_Table.
				case RamParameterType.Ign_CylinderTrim_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Ign_Dwell_Table:
					// Dwell tables end in M_1000, unlike most ignition tables, which end in M_10.
					// The two voltage-based dwell tables that follow use the same M_100 and M_1000
					// selectors; Ign_Dwell_Map_Volt_Table also starts with M_1000 where the others
					// start with M_1.
					EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The rotary time-split tables take the ordinary ignition MAP and TPS triples:
				// (M_1, M_1000, M_10) and (M_1, M_10, M_10).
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
					// The energy table ends in M_1, so its values are kept at the selector that
					// most tables here use for RPM axes. This is its own setting and is not copied
					// from the dwell tables.
					EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
					break;

				// The Ign_Startup_Table parameter type fills Ign_Startup_Temp_Table. The member
				// name carries an extra word, so a search for one name will not find the other.
				case RamParameterType.Ign_Startup_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;
						
				// The ignition flex-fuel main tables use the same triples as the injection
				// flex-fuel main tables: (M_1000, M_10, M_10) for MAP, and M_10 in every position
				// for TPS.
				case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The mechanical-fuel stage table uses the RPM-style triple (M_1, M_1, M_10).
				case RamParameterType.Ign_MechFuel_Stages_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;


				// Ign_CylinderTrim_Time_Table uses (M_100, M_1, M_10), exactly the triple of
				// Inj_CylinderTrim_Time_Table.
				case RamParameterType.Ign_CylinderTrim_Time_Table:
					EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The time-based rev limiter ends in M_1, while the time-based timing-retard and
				// enrichment tables that follow end in M_10. All three put M_100 second.
				case RamParameterType.Time_Based_RevLimiter_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.Time_TimingRetard_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Time_Enrichment_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				// The nitrous and boost control tables follow one pattern. The RPM and speed
				// tables use (M_1, M_1, M_10), and the time tables put M_100 second, as (M_1,
				// M_100, M_10).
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

				// The two-step spool table takes the common MAP triple (M_1, M_1000, M_10).
				case RamParameterType.Two_Step_Spool_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				// The nitrous timing retard uses the RPM-style triple. The nitrous enrichment MAP
				// and TPS tables use the ordinary MAP and TPS triples.
				case RamParameterType.Nitro_TimingRetard_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro_Enrichment_MAP_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro_Enrichment_TPS_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The ETC slew and reference tables and both idle target-position tables share
				// (M_1, M_10, M_10).
				case RamParameterType.ETC_Slew_Control_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Ref_Control_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Idle_Target_Pos_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Idle_Target_Pos_ETC_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The post-start idle position table puts M_1 second, unlike the idle
				// target-position tables, which put M_10 second.
				case RamParameterType.Idle_PostStart_Pos_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The idle target RPM table uses (M_1, M_10, M_1), the same triple as
				// HardCut_RPM_Table, the gearbox gear-change table and the lockup table. The
				// post-start RPM table that follows uses M_1 throughout.
				case RamParameterType.Idle_Target_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.Idle_PostStart_RPMTable:
					EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
					break;

				// Gear_Retard_Table fills Func_GearRetard_NEW_Table. The parameter type and the
				// member differ in name, and several other members here carry the same _NEW
				// suffix.
				case RamParameterType.Gear_Retard_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The crankshaft time-retard tables put M_100 second. The value table ends in M_10
				// and the RPM table ends in M_1.
				case RamParameterType.CrkShf_TmrRetValue_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.CrkShf_TmrRetRPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				// Each drive-shaft Sup and Inf pair shares one triple, so the Sup or Inf suffix is
				// the only thing that tells the two cases apart. The suffix on the member must
				// match the suffix on the parameter type.
				case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				// In the drive-shaft group, only the two value tables end in M_10. The RPM, speed,
				// rev-limiter and cut tables all end in M_1, and every table in the group puts
				// M_100 second.
				case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				// The gear enrichment table uses (M_1, M_1, M_10), the same triple as the gear
				// retard table above, and it also fills a _NEW member.
				case RamParameterType.Gear_Enrich_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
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

				// The gear-change enrichment table puts M_100 second and ends in M_10.
				// Gear_Change_Retard_NEW_Table further down does the same.
				case RamParameterType.Gear_Change_Enrichment_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				// The PWM-based nitrous enrichment and retard tables share (M_1, M_10, M_10). The
				// stage-2 PWM-based tables further down use the same triple.
				case RamParameterType.Nitro_PWMBased_Enrich_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro_PWMBased_Retard_Table:
					EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The crank-shaft and drive-shaft cut tables share (M_1, M_100, M_1) with the
				// time-based rev limiter.
				case RamParameterType.CrkShf_Time_RevLim_Cut:
					EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.DrvShf_Time_RevLim_Cut:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.DrvShf_Time_SpdLim_Cut:
					EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				// The wastegate time target table uses (M_1, M_100, M_1000). Every per-gear
				// wastegate and electronic-gate time table below repeats this triple.
				case RamParameterType.Wstgt_Target_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Wstgt_DeadTime_Table:
					// The wastegate dead-time tables are the only ones with the form (M_100,
					// M_1000, M_100). The second controller's dead-time table further down uses
					// the same triple, and the two must change together if either changes.
					EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
					break;

				// The wastegate RPM target table uses (M_1, M_1, M_1000). The speed target and the
				// per-gear RPM targets use the same triple.
				case RamParameterType.Wstgt_Target_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The generic PWM output MAP table uses the ordinary MAP triple (M_1, M_1000,
				// M_10).
				case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
					EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
					// Each gear 1 to 10 has its own wastegate time table, all with the same triple
					// (M_1, M_100, M_1000). The case for gear N must point at the gear N member. A
					// swapped member pairs one gear's data with another gear's target without any
					// error.
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				// Gears 2 to 10 follow with the same triple. From case to case, only the gear
				// numeral in the parameter type and in the member changes.
				case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				// Gears are numbered G1 to G10 in the parameter types and Gear_1 to Gear_10 in the
				// members. G10 is the last gear handled, so a further gear would need a case of
				// its own.
				case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The wheelie tables put M_10 first and M_100 second. The time-retard tables end
				// in M_10, and the time-cut tables end in M_1.
				case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
					EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
					EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
					EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
					EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
					// The per-gear wastegate RPM tables use (M_1, M_1, M_1000). They share the
					// last selector with the time tables but not the second, so the two gear sets
					// cannot be edited as a block.
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The hard-cut RPM table uses (M_1, M_10, M_1), while HardCut_Gear_Table further
				// down uses M_1 in every position.
				case RamParameterType.HardCut_RPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.AuxPump_Pulse_Time_Tbl:
					EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
					break;

				// The line-lock case fills LineLock_Press_PWM_Table, whose member name adds a word
				// that the parameter type lacks. It uses (M_1, M_10, M_10).
				case RamParameterType.LineLock_PWM_Table:
					EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The maximum throttle-position limit and the gear-change retard table share (M_1,
				// M_100, M_10).
				case RamParameterType.MaxThrottlePos_Limit_Table:
					EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Gear_Change_Retard_Table:
					EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				// The Eletro1 PWM duty table uses (M_1, M_10, M_10). Eletro is spelled the same
				// way in the parameter type and the member.
				case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
					EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The six traction-control TPS time tables share (M_10, M_100, M_10), the triple
				// of the wheelie time-retard tables. The numeral in each parameter type must match
				// the numeral in its member.
				case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				// The traction-control TPS RPM tables 1 to 6 use (M_10, M_1, M_10). The TPS speed
				// tables below use the same triple, but they fill members named Tps_Spd where the
				// parameter types say TPS_Speed.
				case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
					EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The flex-fuel wastegate table ends in M_1000, like the wastegate target tables.
				// The flex-fuel generic PWM table ends in M_10.
				case RamParameterType.FlexFuel_WsgtControl_Table:
					EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.FlexFuel_GenPWM_Table:
					EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The flex-fuel maximum-pressure alert uses (M_1, M_10, M_1000), the same triple
				// as FlexFuel_Wsgt_Table.
				case RamParameterType.Alerts_FlexFuel_MaxP_Table:
					EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The stage-2 nitrous control tables repeat the triples of the Func_Nitro tables
				// above, one for one. RPM, speed and timing retard use (M_1, M_1, M_10), time uses
				// (M_1, M_100, M_10), and the enrichment tables use the MAP and TPS triples.
				case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Time_Ctrl_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				// The stage-2 timing retard fills Nitro2_Timingretard_Table, which is spelled with
				// a lower-case r, unlike the parameter type.
				case RamParameterType.Nitro2_TimingRetard_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_PWMBased_Enrichment:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_PWMBased_Retard:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The VVTI MAP target tables put M_1000 first, and the TPS target tables put M_10
				// first. All four have M_1 second and M_10 last, and Exaust is spelled the same
				// way in the parameter types and the members.
				case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
					EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
					EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
					EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
					EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
					// The speed and RPM target tables for both wastegate controllers use the same
					// triple, (M_1, M_1, M_1000).
					EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The second wastegate controller's RPM, time and speed targets use the first
				// controller's triples. They fill Wstgt2 members instead of Wstgt ones.
				case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_DeadTime_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
					// The second wastegate controller's gear tables copy the first controller's
					// selectors gear for gear, but they go to the Wstgt2 members. Each parameter
					// type has to keep pointing at its own controller.
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
					// These are the per-gear RPM tables of the second wastegate controller. They
					// use the same (M_1, M_1, M_1000) triple as the first controller's RPM tables.
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.ALS_Opening_Table:
					// The ALS opening table uses the common RPM-style triple (M_1, M_1, M_10). The
					// hard-cut gear table that follows uses M_1 throughout.
					EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The hard-cut gear table uses M_1 in all three positions.
				case RamParameterType.HardCut_Gear_Table:
					EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.Alerts_MinOilPress_RPM_Table:
					// The minimum oil pressure alert table ends in M_1000, as do the flex-fuel
					// pressure alert and wastegate tables.
					EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The electronic-gate RPM, time and speed targets use the wastegate target
				// triples. RPM and speed use (M_1, M_1, M_1000), and time uses (M_1, M_100,
				// M_1000).
				case RamParameterType.Egate_Tar_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_Speed_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				// The electronic-gate TPS correction table uses (M_1, M_10, M_10), unlike the
				// electronic-gate target tables, which end in M_1000.
				case RamParameterType.Egate_Corr_TPS_Tbl:
					EcuTableSetData(Ajuste.FuncTables.Egate_Correction_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Egate_Tar_G1_Time_Table:
					// The electronic-gate gear tables mirror the wastegate ones, with time at
					// (M_1, M_100, M_1000) and, below, RPM at (M_1, M_1, M_1000). Gear N must stay
					// paired with the gear N member.
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G2_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G3_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G4_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G5_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G6_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G7_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G8_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G9_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G10_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G1_RPM_Table:
					// These are the per-gear electronic-gate RPM tables, gears 1 to 10. They share
					// one triple, so a change to one gear's scaling that is not made to the others
					// leaves the gears inconsistent.
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G2_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G3_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,	EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G4_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G5_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G6_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G7_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G8_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G9_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.Egate_Tar_G10_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
					break;

				case RamParameterType.EGateCtrl_Target_Position_RPM:
					// The target-position and flow tables end in M_100, while the gate's RPM and
					// time target tables above end in M_1000.
					EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
					break;

				// The two electronic-gate flow tables share (M_1, M_100, M_100). Only the 1 or 2
				// in the parameter type and the member tells them apart.
				case RamParameterType.EGate1Ctrl_Flow_Table:
					EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
					break;

				case RamParameterType.EGate2Ctrl_Flow_Table:
					EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
					break;

				case RamParameterType.ETC_Open_GN_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G1_RPM_Table:
					// Each gear has its own throttle-opening RPM table, from G1 to G10 plus GN,
					// all with (M_1, M_10, M_10). The GN table is listed first and is a separate
					// parameter type.
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G2_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G3_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G4_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G5_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G6_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G7_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G8_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G9_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_Open_G10_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EGate_PosInit_Tar_Tbl:
					// This position table puts M_1000 second and M_100 last. That differs from the
					// flow tables above, which use M_100 in both of those positions.
					EcuTableSetData(Ajuste.FuncTables.EGate_PosInit_Target_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
					break;

				case RamParameterType.EGate_P_Var_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EGate_P_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.EGate_I_Var_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EGate_I_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
					break;

				case RamParameterType.EGate_D_Var_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EGate_D_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
					break;

				case RamParameterType.Nitro2_MAP_Ctrl_Table:
					// The MAP control tables for both nitrous stages use the usual MAP triple
					// (M_1, M_1000, M_10). Stage 2 appears before stage 1 here; since each case is
					// matched by value, the order of cases has no effect.
					EcuTableSetData(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_MAP_Ctrl_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear1_Time_Table:
					// The boost per-gear time tables use (M_1, M_100, M_10). The per-gear RPM
					// tables below drop the M_100 to M_1, so the two sets are not interchangeable.
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear2_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear3_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear4_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear5_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear6_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear7_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear8_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear9_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear10_Time_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear1_RPM_Table:
					// The boost per-gear RPM tables, gears 1 to 10, all use (M_1, M_1, M_10).
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear2_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear3_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear4_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;
						
				case RamParameterType.Boost_Gear5_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear6_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear7_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear8_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear9_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Boost_Gear10_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear1_RPM_Table:
					// The per-gear RPM tables for both nitrous stages use the same triple as the
					// boost RPM tables. Stage 1 and stage 2 go to separate Nitro1 and Nitro2
					// members.
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear2_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear3_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;
						
				case RamParameterType.Nitro1_Gear4_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear5_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear6_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear7_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear8_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;
						
				case RamParameterType.Nitro1_Gear9_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear10_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The stage-2 per-gear RPM tables match the stage-1 ones. Each Nitro2 case must
				// name a Nitro2 member, because the triple gives no hint of which stage is being
				// filled.
				case RamParameterType.Nitro2_Gear1_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear2_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear3_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;
						
				case RamParameterType.Nitro2_Gear4_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear5_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear6_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear7_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear8_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear9_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear10_RPM_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear1_TIME_Table:
					// The nitrous per-gear time tables use (M_1, M_100, M_10) for both stages,
					// matching the boost time tables.
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear2_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear3_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;
						
				case RamParameterType.Nitro1_Gear4_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear5_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear6_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear7_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear8_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;
						
				case RamParameterType.Nitro1_Gear9_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro1_Gear10_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				// The stage-2 per-gear time tables repeat the stage-1 triple (M_1, M_100, M_10)
				// and fill Nitro2 members.
				case RamParameterType.Nitro2_Gear1_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear2_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear3_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;
						
				case RamParameterType.Nitro2_Gear4_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear5_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear6_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear7_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear8_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;
						
				case RamParameterType.Nitro2_Gear9_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.Nitro2_Gear10_TIME_Table:
					EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Torque_PedalPos_Tbl:
					// Torque and regen tables are built in matching sets: pedal, battery voltage,
					// state of charge and temperature tables use (M_1, M_10, M_10); RPM, speed and
					// cell-voltage tables use (M_1, M_1, M_10).
					EcuTableSetData(Ajuste.FuncTables.EV_Torque_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The torque RPM and speed tables use the RPM-style triple (M_1, M_1, M_10). The
				// open cell-voltage table below uses it too.
				case RamParameterType.EV_Torque_RPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Torque_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Torque_Speed_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Torque_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Torque_BatterySOC_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Torque_TempBattery_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Torque_TempInv_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Torque_TempMotor_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_PedalPos_Tbl:
					// The regen tables copy the torque tables' selectors axis for axis, and add a
					// brake-pressure table with (M_1, M_10, M_10).
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_RPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_Speed_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_BatterySOC_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_TempBattery_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_TempInv_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_TempMotor_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.EV_Regen_BrakePress_Tbl:
					EcuTableSetData(Ajuste.FuncTables.EV_Regen_BrakePres_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The EV torque PWM output table uses (M_1, M_10, M_10), the triple of the
				// pedal-position tables.
				case RamParameterType.EV_TorquePWMOut_Table:
					EcuTableSetData(Ajuste.FuncTables.EV_TorquePWMOut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The MAF limit tables follow the usual axis patterns: (M_1, M_1, M_10) for RPM,
				// (M_1, M_10, M_10) for TPS and (M_1, M_1000, M_10) for MAP.
				case RamParameterType.MAF_Lim_RPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.MAF_Lim_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.MAF_Lim_TPS_Tbl:
					EcuTableSetData(Ajuste.FuncTables.MAF_Lim_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.MAF_Lim_MAP_Tbl:
					EcuTableSetData(Ajuste.FuncTables.MAF_Lim_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				// The ETC slew-rate open and close tables share (M_1, M_10, M_10).
				case RamParameterType.ETC_SlewRate_Open_Tbl:
					EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Open_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.ETC_SlewRate_Close_Tbl:
					EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Close_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The WMI enrichment tables use the MAP triple for MAP and (M_1, M_10, M_10) for
				// TPS and PWM. Enrichement is spelled the same way in the parameter types and the
				// members.
				case RamParameterType.WMI_Enrichement_MAP_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.WMI_Enrichement_TPS_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.WMI_Enrichement_PWM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The WMI retard PWM table uses (M_1, M_10, M_10), and the retard RPM table uses
				// the RPM-style (M_1, M_1, M_10).
				case RamParameterType.WMI_Retard_PWM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_Retard_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.WMI_Retard_RPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_Retard_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The WMI MAP and time tables use (M_1, M_1000, M_10) and (M_1, M_100, M_10).
				case RamParameterType.WMI_MAP_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.WMI_Time_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.WMI_AirTemp_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_AirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// WMI_EgtTemp_Table puts M_10 second, while WMI_CompPwm_EgtTemp_Table, the
				// compensation table for the same input, puts M_1 second. The two EGT tables do
				// not share a triple.
				case RamParameterType.WMI_EgtTemp_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_EgtTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				// The PWM compensation tables fill members named WMI_CompPwm, while their
				// parameter types say WMI_Pwm. The two names have to be kept paired by hand.
				case RamParameterType.WMI_Pwm_EngineTemp_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.WMI_Pwm_AirTemp_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.WMI_Pwm_EgtTemp_Tbl:
					// Among the WMI compensation tables, only the EGT table puts M_1 second. The
					// engine- and air-temperature tables put M_10 second.
					EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
					break;

				// The lambda-target compensation table puts M_100 second. Among the WMI tables,
				// only WMI_Time_Table does the same.
				case RamParameterType.WMI_Pwm_LambdaTarget_Tbl:
					EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
					break;

				// The TCU torque tables use the ordinary TPS and MAP triples.
				case RamParameterType.TCU_Torque_TPS_Tbl:
					EcuTableSetData(Ajuste.FuncTables.TCU_Torque_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
					break;

				case RamParameterType.TCU_Torque_MAP_Tbl:
					EcuTableSetData(Ajuste.FuncTables.TCU_Torque_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
					break;
						
				// LedsConfigSetData takes the whole block. On the writing side,
				// LedsSideCondition_GetBuffer in this class emits each side condition as
				// Operation, Activation and DashItem through Convert.ToUInt16, then ValueInf and
				// ValueSup through Convert.ToInt16, in that order.
				case RamParameterType.LedsConfig:
					LedsConfigSetData(buffer);
					break;

				case RamParameterType.LedBar_Color_Tbl:
					// Both LED-bar tables use M_1 in every position, so their stored values are
					// taken at the unit selector throughout.
					EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
					break;

				// The LED-bar RPM case fills LedBar_RPM_NEW_Table, a _NEW member like the gear
				// tables.
				case RamParameterType.LedBar_RPM_Tbl:
					EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
					break;

				// In this class, SecurityConfigGetBuffer writes the security block as flags, tuner
				// password, tuner items and test block, in that order. SecurityConfigSetData gets
				// the whole buffer and does any splitting itself.
				case RamParameterType.SecurityConfig:
					// The security and logger-settings blocks are handed over whole, like the
					// other config blocks.
					SecurityConfigSetData(buffer);
					break;

				case RamParameterType.FTManager_DataloggerSettings:
					DataloggerFTManagerSettingsSetData(buffer);
					break;

				case RamParameterType.FastInjColdPercent:
					// Each scalar below is its own parameter type with its own block, read from
					// offset 0 through idx. These three use one implied decimal, so a raw 35
					// becomes 3.5.
					Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					break;

				// The two TPS delta limits are separate parameter types, each with its own
				// one-value block. A raw 120 gives 12.0 for either one.
				case RamParameterType.FastInjDeltaMaxTps_0:
					Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					break;

				case RamParameterType.FastInjDeltaMaxTps_50:
					Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					break;

				case RamParameterType.InjDecay_TPS_DeadZone:
					Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
					break;

				case RamParameterType.InjFast_TPS_DeadZone:
					Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
					break;

				// The P2P throttle opening uses one implied decimal, so a raw 455 becomes 45.5.
				case RamParameterType.P2P_ETC_Opening:
					Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					break;

				case RamParameterType.P2P_ETC_TimeOUT:
					// The timeout is stored in thousandths, so a raw 1500 becomes 1.5. This is the
					// only scalar here scaled by 0.001.
					Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
					break;

				case RamParameterType.IdleControlSpeed:
					// The idle control speed is stored without scaling, so a raw 40 becomes 40.0.
					Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref idx));
					break;

				// The two Eletro load compensations are separate blocks with the same 0.1 scaling,
				// so a raw 30 becomes 3.0.
				case RamParameterType.IdleEletro1LoadComp:
					Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					break;

				case RamParameterType.IdleEletro2LoadComp:
					Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					break;

				case RamParameterType.IdlePWMFrequency:
					// Frequency and reaction level are assigned straight from the read, with no
					// scaling and no conversion to double.
					Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
					break;

				case RamParameterType.IdleReactionLevel:
					Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
					break;

				case RamParameterType.IdleIgnMax:
					Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * 0.1;
					break;

				case RamParameterType.IdleIgnMin:
					Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * 0.1;
					break;

				case RamParameterType.IdleACLoadRPMComp:
					// The RPM compensation is stored unscaled, so a raw 150 becomes 150.0.
					Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref idx));
					break;

				// IdleACLoadPERCComp fills IdleLoadPosComp, and IdleACLoadRPMComp above fills
				// IdleLoadRPMComp. The enum and member names differ, so the pairing has to be kept
				// by hand. This value keeps one decimal, so a raw 25 becomes 2.5.
				case RamParameterType.IdleACLoadPERCComp:
					Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					break;

				case RamParameterType.IgnitionMinTiming:
					// The minimum and maximum ignition timing arrive as separate parameter types.
					// Each is scaled by 0.1, so a raw 100 becomes 10.0. One read never updates the
					// other.
					Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					break;

				case RamParameterType.IgnitionMaxTiming:
					Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					break;

				// GearChangeTPSRetard fills GearChangeRetardTPS, with the same words in a
				// different order.
				case RamParameterType.GearChangeTPSRetard:
					// The gear-change TPS retard uses the same one-decimal scaling, so a raw 80
					// becomes 8.0.
					Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
					// After a case finishes, the try block ends and the method returns. No further
					// step runs here once a block has been stored.
					break;

				}

			}
            catch (Exception ex)
            {
                // The failure is rethrown with the parameter name in the message and the original
                // exception as InnerException. A log line therefore shows which RAM parameter
                // failed, and the original type and stack trace are still reachable through the
                // inner exception.
                Exception e = new Exception("SetData error in " + ramParameter.ToString(), ex);

                // Callers only ever see a plain Exception from this method. Code that needs to
                // react to a specific failure type has to look at InnerException, not catch that
                // type directly.
                throw e;
            }
        }
    }
}
