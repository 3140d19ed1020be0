/*
 * Decodes the raw bytes received for one RAM parameter and writes the decoded values into the
 * matching part of the shared Ajuste object, which is reached through the static import of Adjust.
 * SetData is one switch on RamParameterType. Most cases pass the whole buffer either to a
 * block-specific helper or to EcuTableSetData, along with the target table, a name string and
 * three ValueTypeEnum arguments. Three scalar cases decode a short directly, and only the
 * OutputConfig case cuts the buffer itself, walking one index across 32 fixed-size blocks in a set
 * order. Nothing is returned, so the change to Ajuste is the whole effect, and any failure is
 * rethrown wrapped with the parameter's name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_139 : IConverter
    {
        /// <summary>
        /// The buffer must hold only the bytes of the one parameter named by ramParameter. Every
        /// case except OutputConfig passes it on from its start with no offset, so a buffer
        /// carrying a leading header or a second parameter would be decoded from the wrong byte. A
        /// ramParameter with no matching case skips the whole switch and returns without changing
        /// Ajuste or raising anything. A new RamParameterType value therefore needs its own case
        /// here, or its data is dropped without any sign.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The try covers the whole dispatch. Any exception from a helper, a slice, ToShort or
            // a table decode reaches the one catch at the end, where it is tagged with the
            // parameter being handled, so callers see which RAM parameter failed.
            try
            {
                // Cases are matched by enum value alone, so their order in the switch has no
                // effect on which code runs. C# rejects a duplicate case label at compile time, so
                // each RamParameterType value can lead to exactly one target in this method.
                switch (ramParameter)
                {
                    // The engine configuration block has no table or scaling here. ConfigSetData
                    // gets the full buffer and owns every rule about its length and layout.
                    case RamParameterType.EngineConfig:
                        {
                            ConfigSetData(buffer);
                            break;
                        }
                    // One buffer holds the settings of all 32 outputs back to back, each
                    // SENSOR_OUT_SIZE bytes long, so every call gets a full block only when the
                    // buffer holds at least 32 times that size. With a block size of n, the k-th
                    // call below reads bytes (k−1)·n through k·n−1. For example, with n = 10,
                    // Config_A1 takes bytes 0–9, Config_A2 bytes 10–19, and Config_C8 bytes
                    // 310–319.
                    case RamParameterType.OutputConfig:
                        {
                            // Idx starts at zero and is the only cursor into the buffer for this
                            // case. It is passed by ref to every SubArrayFromRefIdx call. All 32
                            // calls are identical apart from their target, so only Idx moving
                            // between calls lets each output receive a different block.
                            Int32 Idx = 0;
                            // C# evaluates the slice argument before OutSensorSetData runs, so the
                            // cursor moves strictly in line order. If a slice or a decode throws
                            // partway through, outputs handled by earlier lines keep the values
                            // already written, and later outputs keep their old values.
                            OutSensorSetData(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // nameof yields only the last identifier, here "Config_A2", so the
                            // name handed to OutSensorSetData carries no Ajuste.IOSensors prefix.
                            // It stays in step with the member if the member is renamed.
                            OutSensorSetData(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // Config_A8 is the eighth block. With block size n it starts at byte
                            // 7n, and after it the cursor sits at 8n, where the B group begins.
                            OutSensorSetData(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // The B outputs take blocks 9 to 16, directly after A8. With n = 10,
                            // Config_B1 reads bytes 80–89 and Config_B8 reads bytes 150–159.
                            OutSensorSetData(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // Config_B8 closes the B group. Inserting or removing a line anywhere
                            // above shifts every later output by one block, so lines are only ever
                            // added or removed together with a matching change in the buffer
                            // layout.
                            OutSensorSetData(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // C1 to C4 follow B8 as blocks 17 to 20, starting at byte 16n. With n
                            // = 10, Config_C1 reads bytes 160–169.
                            OutSensorSetData(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // The layout does not keep the A outputs together. A9 to A16 come
                            // after C4, as blocks 21 to 28 starting at byte 20n. Moving these
                            // lines up next to A8 would hand every output from A9 onward, and all
                            // of C1 to C4, the wrong bytes.
                            OutSensorSetData(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // Config_A16 is block 28, starting at byte 27n. With n = 10 that is
                            // bytes 270–279.
                            OutSensorSetData(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // C5 to C8 finish the buffer as blocks 29 to 32, starting at byte 28n.
                            // So the C outputs are also split in two runs, C1–C4 and C5–C8, with
                            // A9–A16 between them.
                            OutSensorSetData(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // If the cursor moves one block per call, Idx equals 32n after this
                            // last slice. Any bytes past that point are never read by this case.
                            OutSensorSetData(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8), buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                            // The braces around the case give Idx its own scope. Its final value
                            // is dropped here and cannot leak into, or clash with, a variable of
                            // the same name in another case.
                            break;
                        }
                    // Each input sensor has its own RamParameterType value. So, unlike the
                    // outputs, the buffer here holds one sensor's settings and is passed whole,
                    // with no cursor or offset.
                    case RamParameterType.Sensor1Config:
                        {
                            // The enum case, the Config_In_N target and its nameof string must all
                            // carry the same number. The twenty input cases repeat this pattern
                            // with only the number changed, and a mismatch would write one
                            // sensor's bytes into another sensor's configuration.
                            InSensorSetData(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1), buffer);
                            break;
                        }
                    case RamParameterType.Sensor2Config:
                        {
                            // nameof gives "Config_In_2" here. The name passed to InSensorSetData
                            // follows the member and has no path prefix, just as in the output
                            // calls.
                            InSensorSetData(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2), buffer);
                            break;
                        }
                    case RamParameterType.Sensor3Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3), buffer);
                            break;
                        }
                    case RamParameterType.Sensor4Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4), buffer);
                            break;
                        }
                    case RamParameterType.Sensor5Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5), buffer);
                            break;
                        }
                    case RamParameterType.Sensor6Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6), buffer);
                            break;
                        }
                    case RamParameterType.Sensor7Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7), buffer);
                            break;
                        }
                    case RamParameterType.Sensor8Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8), buffer);
                            break;
                        }
                    case RamParameterType.Sensor9Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9), buffer);
                            break;
                        }
                    case RamParameterType.Sensor10Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10), buffer);
                            break;
                        }
                    case RamParameterType.Sensor11Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11), buffer);
                            break;
                        }
                    case RamParameterType.Sensor12Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12), buffer);
                            break;
                        }
                    case RamParameterType.Sensor13Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13), buffer);
                            break;
                        }
                    case RamParameterType.Sensor14Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14), buffer);
                            break;
                        }
                    case RamParameterType.Sensor15Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15), buffer);
                            break;
                        }
                    case RamParameterType.Sensor16Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16), buffer);
                            break;
                        }
                    case RamParameterType.Sensor17Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17), buffer);
                            break;
                        }
                    case RamParameterType.Sensor18Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18), buffer);
                            break;
                        }
                    case RamParameterType.Sensor19Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19), buffer);
                            break;
                        }
                    // Sensor20Config is the last input case. Input numbers 1 to 20 map one to one
                    // onto Config_In_1 to Config_In_20, twenty targets with one case each. By
                    // contrast, all 32 outputs arrive together in the single OutputConfig case.
                    case RamParameterType.Sensor20Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20), buffer);
                            break;
                        }
                    // InterfaceSetData gets the whole buffer. This method adds no slicing, scaling
                    // or name for this block, so its layout rules live entirely in that helper.
                    case RamParameterType.InterfaceConfig:
                        {
                            InterfaceSetData(buffer);
                            break;
                        }
                    // The three secondary dashboard pages each have their own RamParameterType
                    // value and their own helper. A buffer for one page is therefore never passed
                    // to another page's decoder.
                    case RamParameterType.Dashboard_Secondary_1:
                        {
                            DashSecondary_1_SetData(buffer);
                            break;
                        }
                    case RamParameterType.Dashboard_Secondary_2:
                        {
                            DashSecondary_2_SetData(buffer);
                            break;
                        }
                    // Page 3 follows the same pattern as pages 1 and 2. A fourth page would need
                    // both a new enum value and a new case here, since there is no shared
                    // dashboard dispatcher.
                    case RamParameterType.Dashboard_Secondary_3:
                        {
                            DashSecondary_3_SetData(buffer);
                            break;
                        }
                    // CanSettingsSetData takes the full buffer. No CAN-specific checks are done
                    // here, so a buffer of the wrong length shows up only as an exception from the
                    // helper, wrapped by the catch.
                    case RamParameterType.CanSettings:
                        {
                            CanSettingsSetData(buffer);
                            break;
                        }
                    // SensorsSettings is a block separate from the per-sensor Sensor1Config to
                    // Sensor20Config cases above. It goes to its own helper and does not touch any
                    // Config_In_N target from this method.
                    case RamParameterType.SensorsSettings:
                        {
                            SensorsSettingsSetData(buffer);
                            break;
                        }
                    // LogConfig goes to DataloggerSetData. This is a different helper from
                    // DataloggerFTManagerSettingsSetData, which the FTManager_DataloggerSettings
                    // case at the end of the switch uses, and the two cases are not
                    // interchangeable.
                    case RamParameterType.LogConfig:
                        {
                            DataloggerSetData(buffer);
                            break;
                        }
                    // The fast-adjust scalars are the only cases that assign a value into Ajuste
                    // directly instead of calling a helper. The value is read from the start of
                    // the buffer.
                    case RamParameterType.InjFastAdjustA:
                        {
                            Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                            break;
                        }
                    case RamParameterType.InjFastAdjustB:
                        {
                            // Bank B uses exactly the same decoding as bank A. Within the short
                            // range, a raw −32768 gives −3276.8 and a raw 32767 gives 3276.7, and
                            // those are the bounds of the stored value.
                            Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                            break;
                        }
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        {
                            // No value is assigned back in this case, so whatever EcuTableSetData
                            // does with the passed table object and name is the case's whole
                            // effect. The legacy MAP tables pass M_1, M_1000, M_1000, the same
                            // triple as the current Inj_MainMap_A_Table and Inj_MainMap_B_Table
                            // cases further down.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        {
                            // Bank B repeats bank A's arguments exactly. Changing the triple for
                            // one bank without the other would decode the two banks differently
                            // from the same kind of buffer.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        {
                            // The TPS tables differ from the MAP tables only in their second
                            // ValueTypeEnum, M_10 instead of M_1000. The first and third arguments
                            // match.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        {
                            // M_1, M_1, M_10 is also the triple for Inj_CylinderTrim_Rpm_Table,
                            // Inj_Fase and Ign_MainRpmTable_Legacy below. These cases share their
                            // decoding arguments and differ only in target and name.
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_Main_MAP_TableA:
                        {
                            // The current MAP tables use the same triple as their legacy
                            // counterparts. Each version still has its own RamParameterType value,
                            // so a legacy buffer fills only the legacy table, and the reverse
                            // holds too.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, nameof(Ajuste.InjTables.Inj_MainMap_A_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Main_MAP_TableB:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, nameof(Ajuste.InjTables.Inj_MainMap_B_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Main_TPS_TableA:
                        {
                            // The current TPS tables mirror the legacy TPS triple M_1, M_10,
                            // M_1000. Legacy and current injection tables therefore differ in
                            // target only, not in decoding.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, nameof(Ajuste.InjTables.Inj_MainTps_A_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Main_TPS_TableB:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, nameof(Ajuste.InjTables.Inj_MainTps_B_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_TPSIdle_Table:
                        {
                            // The TPS idle table passes M_1 for both its first and second
                            // arguments, while the main TPS tables pass M_10 second. It shares its
                            // triple with the lambda RPM stage, ProNitro A and waste-gate RPM
                            // tables.
                            EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, nameof(Ajuste.InjTables.Inj_TpsIdle_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Aux_MAP_Table:
                        {
                            // The auxiliary MAP table keeps the M_1000 second argument of the main
                            // MAP tables but passes M_10 third instead of M_1000. That makes it
                            // match the ignition MAP tables rather than the injection ones.
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_Aux_TPS_Table:
                        {
                            // The auxiliary TPS, engine-temperature and air-temperature injection
                            // tables all pass M_1, M_10, M_10. That is the same as their ignition
                            // counterparts, so each pair differs only in target.
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_FirstPulse_Table:
                        {
                            // This is the only injection table whose third argument is M_1, with
                            // M_10 second. A buffer decoded with another table's triple would give
                            // this table values on a different scale.
                            EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.Inj_EngineStart_Table:
                        {
                            // The engine start table uses the M_1, M_10, M_10 triple shared with
                            // the auxiliary TPS and temperature tables above.
                            EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, nameof(Ajuste.InjTables.Inj_EngineStart_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        {
                            // This is the first injection table with an argument other than M_1 in
                            // first place; it passes M_10. Fast pulse, decay pulse and the wheelie
                            // tables also start with M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        {
                            // The RPM cylinder trim table passes M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        {
                            // The MAP cylinder trim table differs from the RPM one only in its
                            // first argument, M_1000 instead of M_1. The two trim tables therefore
                            // stay separate cases even though the rest of their decoding matches.
                            EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table), buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        {
                            // Fast and decay pulse tables pass the identical triple M_10, M_1,
                            // M_1000. They stay in separate cases only because they write
                            // different targets.
                            EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, nameof(Ajuste.InjTables.Inj_DecayPulse_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_DeadTime_TableA:
                        {
                            // Dead-time banks A and B share M_1, M_100, M_1000. This triple also
                            // appears for Inj_LambdaTime_Table, Ign_Dwell_Table and every
                            // waste-gate time table.
                            EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, nameof(Ajuste.InjTables.Inj_DeadTime_A_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_DeadTime_TableB:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, nameof(Ajuste.InjTables.Inj_DeadTime_B_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Fase:
                        {
                            // Inj_Fase is passed through nameof like the other tables, so the name
                            // string is exactly "Inj_Fase".
                            EcuTableSetData(Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_Map_Lambda_Table:
                        {
                            // This case passes fixed text instead of nameof. The string differs
                            // from the member identifier Inj_MapLambda_Table, so renaming the
                            // member leaves it unchanged, and editing the text changes the name
                            // EcuTableSetData receives.
                            EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        {
                            // The TPS lambda table uses the TPS triple M_1, M_10, M_1000, matching
                            // the main TPS fuel tables.
                            EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        {
                            // The lambda limit tables pass M_10 third, while the lambda target
                            // tables above pass M_1000 third. The MAP and TPS limit variants
                            // differ only in the second argument, M_1000 against M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        {
                            // The three time-based lambda tables all pass M_100 somewhere, but in
                            // different positions. Inj_LambdaTime_Table uses M_100 second, the
                            // stage table uses it first, and the limits table pairs it with M_10
                            // third.
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, nameof(Ajuste.InjTables.Inj_LambdaTime_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        {
                            // Here M_100 is the first argument and M_1 the second, the reverse of
                            // the lambda time table above. Swapping the two would change how the
                            // table's parts are decoded.
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table), buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_ProN_TableA:
                        {
                            // ProNitro A passes M_1, M_1, M_1000. The pressure table uses M_1,
                            // M_10, M_10 and the cylinder table M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, nameof(Ajuste.InjTables.Inj_ProNitroA_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, nameof(Ajuste.InjTables.Inj_ProNitroPress_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        {
                            EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_ProN_Tbl:
                        {
                            // This case sits among the ProNitro cases but writes into IgnTables,
                            // not InjTables or FuncTables. The Ajuste path written on the line
                            // alone decides where the data goes.
                            EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        {
                            // The stage time, injection-off and ignition-off tables all end in
                            // M_100, which no injection or ignition table in this switch uses as a
                            // third argument.
                            EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                            break;
                        }
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        {
                            // ProN_Stages_RPM_Tbl passes M_1 three times, as do
                            // Idle_PostStart_RPMTable and both LED bar tables.
                            EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                            break;
                        }
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                            break;
                        }
                    case RamParameterType.IgnFastAdjust:
                        {
                            // The ignition fast adjust uses the same ToShort × 0.1 decoding as the
                            // injection banks. A raw −25 gives −2.5, and a raw 7 gives about 0.7
                            // with the same tiny rounding shown for bank A.
                            Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                            break;
                        }
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        {
                            // The legacy ignition RPM table passes M_1, M_1, M_10, the same triple
                            // as the legacy auxiliary injection RPM table.
                            EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        {
                            // The legacy auxiliary ignition MAP table shares M_1, M_1000, M_10
                            // with the current ignition MAP tables. Only the target and enum value
                            // set them apart.
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        {
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Main_MAP_Table:
                        {
                            // The main and auxiliary ignition MAP tables pass identical arguments.
                            // The same triple is used by Inj_AuxMap_Table,
                            // Ign_RotaryTimeSplitMap_Table, Func_TwoStepSpool_Table,
                            // Func_NitroEnrichMap_Table and GenPwmOut_Map_Ctrl_Table.
                            EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Main_TPS_Table:
                        {
                            // The ignition TPS tables pass M_10 third, while the injection TPS
                            // tables pass M_1000 third. Copying an injection case to make a new
                            // ignition case therefore needs the third argument changed.
                            EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Aux_MAP_Table:
                        {
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Aux_TPS_Table:
                        {
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        {
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        {
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_CylinderTrim_Table:
                        {
                            // The ignition cylinder trim table passes M_1, M_1, M_10, unlike the
                            // injection MAP trim table, which starts with M_1000.
                            EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Dwell_Table:
                        {
                            // The dwell table uses M_1, M_100, M_1000, the same triple as the
                            // injector dead-time tables.
                            EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        {
                            // The rotary split tables follow the ignition pattern. The MAP variant
                            // passes M_1000 second and the TPS variant M_10 second, and both pass
                            // M_10 third.
                            EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        {
                            EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        {
                            // The voltage-dependent dwell tables pass M_100 second and M_1000
                            // third. The MAP variant starts with M_1000 and the RPM variant with
                            // M_1, so only the first argument separates them.
                            EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table), buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        {
                            EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        {
                            // This energy table passes M_1000 second and M_1 third, a triple no
                            // other case in this switch uses.
                            EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, nameof(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        {
                            // The time-based rev limiter passes M_1, M_100, M_1. The same triple
                            // appears in every crankshaft and driveshaft RPM, speed and cut table
                            // further down.
                            EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.Time_TimingRetard_Table:
                        {
                            // The time-based retard and enrichment tables pass M_1, M_100, M_10,
                            // the same as the nitro and boost time control tables.
                            EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Time_Enrichment_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        {
                            // The nitro and boost control tables come in RPM, speed and time
                            // variants. RPM and speed pass M_1, M_1, M_10, while time passes M_100
                            // second.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Two_Step_Spool_Table:
                        {
                            // The two-step spool table uses the MAP-style triple M_1, M_1000, M_10
                            // shared with the ignition MAP tables.
                            EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Nitro_TimingRetard_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.ETC_Slew_Control_Table:
                        {
                            // The ETC slew and reference tables and the idle target position table
                            // all pass M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.ETC_Ref_Control_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Idle_Target_Pos_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        {
                            // The post-start idle position table passes M_1 second, while the idle
                            // target position table just above passes M_10 second. The rest of
                            // their decoding matches.
                            EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Idle_Target_RPM_Table:
                        {
                            // The idle target RPM table passes M_10 second and M_1 third. The
                            // post-start RPM table after it passes M_1 for all three arguments.
                            EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.Idle_PostStart_RPMTable:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.Gear_Retard_Table:
                        {
                            // The gear retard and gear enrich tables share M_1, M_1, M_10, and the
                            // gear change enrichment table further down passes M_100 second
                            // instead.
                            EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, nameof(Ajuste.FuncTables.Func_GearRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        {
                            // The crankshaft retard value table ends in M_10, and the crankshaft
                            // retard RPM table ends in M_1. The same split between value and RPM
                            // applies to the driveshaft tables below.
                            EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        {
                            // The driveshaft Sup and Inf tables come in matching pairs with
                            // identical triples. The enum value and the target alone decide which
                            // one of a pair is filled.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.Gear_Enrich_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        {
                            // The driveshaft speed tables use the same triple as the driveshaft
                            // RPM tables, M_1, M_100, M_1.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        {
                            // The PWM-based nitro enrichment and retard tables both pass M_1,
                            // M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        {
                            // The crankshaft and driveshaft cut tables end in M_1 like the rev
                            // limiter tables, not in M_10 like the retard value tables.
                            EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.Wstgt_Target_Time_Table:
                        {
                            // This case passes fixed text that adds a Func_ prefix not present in
                            // the member name Wstgt_Target_Time_Table. A rename of the member does
                            // not change the text, and the text alone decides the name
                            // EcuTableSetData receives.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Wstgt_DeadTime_Table:
                        {
                            // This is also fixed text with the Func_ prefix. M_100, M_1000, M_100
                            // is a triple no other case in this switch uses, so it cannot be
                            // copied from a neighbouring waste-gate case.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                            break;
                        }
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        {
                            // This is the third of the waste-gate tables named by fixed text. Its
                            // triple M_1, M_1, M_1000 matches the per-gear waste-gate RPM tables
                            // further down.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        {
                            // GenPwmOut_Map_Ctrl_Table goes back to nameof, so its name string
                            // follows the member name exactly.
                            EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, nameof(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        {
                            // The six per-gear waste-gate time tables pass the same M_1, M_100,
                            // M_1000 triple as Wstgt_Target_Time_Table but name themselves through
                            // nameof. Their strings carry no Func_ prefix.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        {
                            // Gear 6 is the last per-gear time case. Gears 1 to 6 map one to one
                            // onto six enum values and six targets.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        {
                            // The wheelie tables start with M_10, pass M_100 second, and differ by
                            // their third argument: retard tables end in M_10 and cut tables end
                            // in M_1.
                            EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                            break;
                        }
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        {
                            // The six per-gear waste-gate RPM tables pass M_1, M_1, M_1000,
                            // matching Wstgt_Target_RPM_Table.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                            break;
                        }
                    case RamParameterType.LedsConfig:
                        {
                            // LedsConfigSetData decodes the LED settings block from the whole
                            // buffer, separately from the two LED bar tables that follow.
                            LedsConfigSetData(buffer);
                            break;
                        }
                    case RamParameterType.LedBar_Color_Tbl:
                        {
                            // Both LED bar tables pass M_1 for every argument, the only tables
                            // besides the ProNitro stage RPM and post-start idle RPM tables to do
                            // so.
                            EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, nameof(Ajuste.FuncTables.LedBar_Color_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.LedBar_RPM_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, nameof(Ajuste.FuncTables.LedBar_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                            break;
                        }
                    case RamParameterType.FTManager_DataloggerSettings:
                        {
                            // This is the last case. It uses a different helper from the LogConfig
                            // case, so datalogger settings and FTManager datalogger settings are
                            // written through separate paths.
                            DataloggerFTManagerSettingsSetData(buffer);
                            break;
                        }

                }

            }
            catch (Exception ex)
            {
                // The variable holds the new outer exception, and the caught one becomes its
                // InnerException. The message names the parameter, for example "SetData error in
                // OutputConfig", while the original type and stack trace survive only inside
                // InnerException.
                Exception innerException = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // Callers always receive a plain Exception from this method, whatever was thrown
                // inside. Code that needs the specific exception type must look at InnerException.
                throw innerException;
            }
        }
    }

}
