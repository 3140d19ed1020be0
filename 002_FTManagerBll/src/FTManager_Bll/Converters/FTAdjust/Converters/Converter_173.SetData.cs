/*
 * Turns one raw parameter block, named by a RamParameterType, into values inside the Ajuste tuning
 * model through a single switch on that type. Configuration blocks go whole to their own setters.
 * The OutputConfig block is cut into 32 slices, taken one after another through a shared offset,
 * for the output sensor setter. The three fast-adjust blocks each become one scaled double. The
 * table blocks are passed to EcuTableSetData with their target table, their own parameter type and
 * three ValueTypeEnum factors. SetData keeps no state of its own between calls, so each block is
 * handled on its own and only the shared Ajuste model changes.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using System;

    using static FTManager_Bll.FTAdjust.Adjust;
    using FTManager_Bll.FTAdjust.Tables.Generic;
    using FTManager_Bll.Util;

    public partial class Converter_173 : IConverter
    {
        /// <summary>
        /// Routes one raw parameter block to the part of the tuning model it belongs to. Some
        /// blocks go to dedicated setters, some to a single scaled value, and most to an EcuTable
        /// together with three scale factors. Any exception inside a case is rethrown carrying the
        /// parameter's name.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The try covers the whole dispatch. The wrapper's message therefore names the block
            // that failed even when the fault lies deep inside a setter or table loader.
            try
            {
                // There is no default branch. A RamParameterType with no case here falls through
                // without error and leaves the model untouched. A new parameter type needs its own
                // case, or its block is dropped without any sign.
                switch (ramParameter)
                {
                    // SetData checks neither the length nor the content of the buffer before
                    // handing it to either engine config setter. Any size or format check for
                    // these blocks has to live in the setter, and whatever it throws reaches the
                    // wrapper at the end of the method.
                    case RamParameterType.EngineConfig:
                        // Engine config has two layouts, each with its own setter. The enum member
                        // alone decides which one parses the buffer, so the caller must send the
                        // member that matches the layout it read.
                        this.ConfigSetData(buffer);
                        // C# does not allow control to fall from one non-empty switch section into
                        // the next, so every section here ends in break. Removing one is a compile
                        // error, not a silent fall-through.
                        break;
                    case RamParameterType.EngineConfig_v2:
                        // The _v2 layout goes to a separate setter. A buffer in the first layout
                        // sent under this member is parsed with the wrong layout.
                        this.Config_V2_SetData(buffer);
                        break;
                    // index is declared directly in this switch section, and C# gives such a local
                    // the whole switch block as its scope. No other case may declare a local named
                    // index. None of the other cases reads it either, since only this section
                    // assigns it.
                    case RamParameterType.OutputConfig:
                        // A single offset is shared by all 32 output slices through ref, and each
                        // call picks up where the previous one left it. Starting at zero means the
                        // OutputConfig block must open with the first output's bytes, with nothing
                        // in front of them.
                        var index = 0;
                        // Slices are taken in the order of these calls, not in name order: A1–A8,
                        // then B1–B8, then C1–C4, then A9–A16, then C5–C8. Sorting or regrouping
                        // these lines would give every later output the bytes meant for another.
                        // Config_A1 takes slot 0, which is bytes 0 to SENSOR_OUT_SIZE − 1.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A2 is slot 1, so it starts at SENSOR_OUT_SIZE. In each of the 32
                        // calls the string spells the property named in the same line, as with
                        // Config_A2 and "Config_A2". A copied line must change both, or the setter
                        // gets one output's property with another output's name.
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // If the offset moves on by one slice length per call, slot k starts at k
                        // × SENSOR_OUT_SIZE. Config_A3 is slot 2, so it starts at 2 ×
                        // SENSOR_OUT_SIZE.
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A5 is slot 4, starting at 4 × SENSOR_OUT_SIZE.
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A8 is slot 7, the last of the first A run. It ends at 8 ×
                        // SENSOR_OUT_SIZE − 1, directly before B1.
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // B1 is slot 8, starting at 8 × SENSOR_OUT_SIZE, right after A8.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B2 is slot 9. For B1 to B8 the slot is the output number plus 7,
                        // so B2 is 9 and B8 is 15.
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B5 is slot 12, starting at 12 × SENSOR_OUT_SIZE.
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B8 is slot 15 and closes the B group at 16 × SENSOR_OUT_SIZE − 1.
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // C1 is slot 16, starting at 16 × SENSOR_OUT_SIZE. Only C1–C4 sit at this
                        // point. C5–C8 come after A16.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C2 is slot 17. For C1 to C4 the slot is the output number plus
                        // 15.
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C4 is slot 19, the last C output before the A group resumes.
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // A9 resumes the A group at slot 20, which is offset 20 × SENSOR_OUT_SIZE.
                        // It follows the first four C outputs, not A8, so A8 and A9 are not
                        // adjacent in the buffer.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // For A9 to A16 the slot is the output number plus 11. A10 is slot 21 and
                        // A16 is slot 27.
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A16 is slot 27 and ends at 28 × SENSOR_OUT_SIZE − 1, where C5
                        // begins.
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // C5 is slot 28, starting at 28 × SENSOR_OUT_SIZE. It follows A16, not C4.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // For C5 to C8 the slot is the output number plus 23. C6 is slot 29 and C8
                        // is slot 31.
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C7 is slot 30, one slice before the last.
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // This is the last slot, number 31. The block therefore covers 32 ×
                        // SENSOR_OUT_SIZE bytes. Bytes past that point are not read by this case,
                        // and the offset is not used again.
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Outputs are written one at a time. If slicing or a setter fails part
                        // way, the outputs before it already hold the new data and the later ones
                        // keep their old values. The exception then reaches the wrapper at the end
                        // of the method.
                        break;
                    // The twenty input cases all have the same shape: one enum member, one
                    // Config_In property and one string, with the same number in each. No two of
                    // them name the same target property.
                    case RamParameterType.Sensor1Config:
                        // Each input sensor arrives as its own RamParameterType and receives the
                        // whole buffer. OutputConfig, by contrast, splits one buffer into 32
                        // slices. The string argument spells the target property's name exactly as
                        // written.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;
                    // Sensor2Config goes to Config_In_2 with the name "Config_In_2". The number in
                    // all three places is 2.
                    case RamParameterType.Sensor2Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;
                    case RamParameterType.Sensor3Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;
                    case RamParameterType.Sensor4Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        break;
                    // The input cases run 1 to 20 in ascending order. C# matches a switch on the
                    // value alone, so that order has no effect on which case runs.
                    case RamParameterType.Sensor5Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        break;
                    case RamParameterType.Sensor6Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        break;
                    case RamParameterType.Sensor7Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        break;
                    // Input 8 follows the same pattern. The same buffer goes in, and Config_In_8
                    // is the target.
                    case RamParameterType.Sensor8Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;
                    case RamParameterType.Sensor9Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;
                    case RamParameterType.Sensor10Config:
                        // The inputs run from 1 to 20, and each case pairs the sensor number in
                        // the enum with the same number in the property and the string. All three
                        // must change together when a case is copied.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;
                    case RamParameterType.Sensor11Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        break;
                    case RamParameterType.Sensor12Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                        break;
                    case RamParameterType.Sensor13Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                        break;
                    case RamParameterType.Sensor14Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                        break;
                    // Input 15 goes to Config_In_15. The string argument keeps the underscore
                    // before the number, exactly as the property name does.
                    case RamParameterType.Sensor15Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                        break;
                    case RamParameterType.Sensor16Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                        break;
                    case RamParameterType.Sensor17Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                        break;
                    case RamParameterType.Sensor18Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                        break;
                    // Input 19 is the second to last. Sensor20Config closes the group.
                    case RamParameterType.Sensor19Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                        break;
                    case RamParameterType.Sensor20Config:
                        // This is the last input sensor case. A twenty-first input would need its
                        // own enum member and case, because nothing here loops over the sensors.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;
                    case RamParameterType.InterfaceConfig:
                        // The interface block has its own setter and is not split here.
                        this.InterfaceSetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_1:
                        // The three secondary dashboard blocks are separate parameter types, each
                        // parsed by its own setter.
                        this.DashSecondary_1_SetData(buffer);
                        break;
                    // The number in the enum member and in the setter name matches for all three
                    // secondary dashboards, so Dashboard_Secondary_2 goes to
                    // DashSecondary_2_SetData.
                    case RamParameterType.Dashboard_Secondary_2:
                        this.DashSecondary_2_SetData(buffer);
                        break;
                    // The third secondary dashboard is the last of the three. A fourth one would
                    // need its own enum member, setter and case.
                    case RamParameterType.Dashboard_Secondary_3:
                        this.DashSecondary_3_SetData(buffer);
                        break;
                    case RamParameterType.CanSettings:
                        // CAN settings go straight to their setter. The whole buffer is passed
                        // without slicing.
                        this.CanSettingsSetData(buffer);
                        break;
                    case RamParameterType.SensorsSettings:
                        // SensorsSettings is a separate block from the twenty per-sensor configs
                        // above and uses its own setter.
                        this.SensorsSettingsSetData(buffer);
                        break;
                    case RamParameterType.LogConfig:
                        // LogConfig goes to DataloggerSetData. FTManager_DataloggerSettings is a
                        // different block with its own case near the end of the switch.
                        this.DataloggerSetData(buffer);
                        break;
                    // The three fast-adjust cases are the only ones that compute a value in
                    // SetData itself. Each reads the buffer as one short, widens it to double and
                    // multiplies by 0.1. If ToShort returns a signed value, a negative raw value
                    // stays negative, so −20 becomes −2.0. Unlike the table cases, these do not
                    // pass ramParameter on.
                    case RamParameterType.InjFastAdjustA:
                        // The 16-bit raw value is scaled by 0.1, so raw 125 becomes 12.5. Because
                        // 0.1 has no exact binary form, raw 3 becomes 0.30000000000000004 rather
                        // than 0.3. Values compared against decimal constants need a tolerance.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;
                    // Bank B is written to Inj_FastAdjust_B. The multiplier 0.1 is written out in
                    // each of the three fast-adjust cases, so a change to the scale has to be made
                    // in every one of them.
                    case RamParameterType.InjFastAdjustB:
                        // Bank B uses the same 0.1 scaling as bank A, so raw 80 becomes 8.0. Each
                        // bank arrives as its own block, so loading one leaves the other
                        // unchanged.
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;
                    // Each table case from here on has the same shape: a property on
                    // Ajuste.InjTables, Ajuste.IgnTables or Ajuste.FuncTables, the case's own
                    // ramParameter, the buffer as received, and then three factors. Only the
                    // target and the factors vary. From here down to
                    // Inj_FlexFuel_Lambda_TPS_Table, every target is on Ajuste.InjTables.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The three ValueTypeEnum arguments are positional, and each scales its
                        // own part of the table. Swapping two of them moves a factor onto a
                        // different axis or onto the values. ramParameter is passed through as
                        // well, so the table also receives the block it was loaded from.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        // Bank B carries the same factors as bank A. Keep the pair in step when
                        // one changes.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        // The TPS form of the main table differs from the MAP form only in the
                        // second factor, M_10 instead of M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Legacy TPS bank B takes M_1, M_10, M_1000, the same as bank A. It is stored
                    // in Inj_MainTpsTable_B_Legacy.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // The legacy aux RPM table takes M_1 in both leading places and M_10 last.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_Main_MAP_TableA:
                        // The current MAP table takes the same three factors as its legacy
                        // counterpart but is stored in a separate property. Loading one never
                        // fills the other.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Current MAP bank B is stored in Inj_MainMap_B_Table. Its factors are M_1,
                    // M_1000, M_1000, the same as bank A and both legacy MAP banks.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_TPS_TableA:
                        // The current TPS table keeps the legacy TPS factors, so the MAP/TPS
                        // difference stays in the second factor.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Current TPS bank B mirrors bank A with M_1, M_10, M_1000. It is stored in
                    // Inj_MainTps_B_Table, not in the legacy property.
                    case RamParameterType.Inj_Main_TPS_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_TPSIdle_Table:
                        // The idle TPS table takes M_1 in second place, where the main TPS tables
                        // take M_10. The values factor, M_1000, is the same.
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Aux_MAP_Table:
                        // The aux MAP table keeps M_1000 in second place but takes M_10 last,
                        // where the main MAP table takes M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The aux TPS table takes M_1, M_10, M_10. Its second factor matches the main
                    // TPS tables, and its last factor matches the aux MAP table.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        // The engine and air temperature aux tables share M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The air temperature aux table is its own block with its own property,
                    // Inj_AuxAirTemp_Table. Loading it leaves the engine temperature table's
                    // property alone.
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_FirstPulse_Table:
                        // The enum member is Inj_FirstPulse_Table, but the property it loads is
                        // Inj_FirtPulse_Table. Search for the property as spelled there. Its third
                        // factor is M_1.
                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The engine start table takes M_1, M_10, M_10. It differs from the first
                    // pulse table just above only in the last factor, M_10 against M_1.
                    case RamParameterType.Inj_EngineStart_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        // Post-start enrichment takes M_10 as its first factor, where most
                        // injection tables take M_1.
                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        // The three cylinder-trim tables share M_1 and M_10 in second and third
                        // place. They differ only in the first factor: M_1 for RPM, M_1000 for MAP
                        // and M_100 for Time.
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        // The time-based cylinder trim puts M_100 first. The ignition
                        // cylinder-trim time table further down uses the same three factors.
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        // The fast and decay pulse tables share M_10, M_1, M_1000 and are stored
                        // in separate properties.
                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_DeadTime_TableA:
                        // Dead-time banks A and B share M_1, M_100, M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_DeadTime_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Fase:
                        // Inj_Fase carries no _Table suffix in either the enum or the property. It
                        // takes M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_Map_Lambda_Table:
                        // The lambda target MAP and TPS tables follow the main-table pattern: the
                        // second factor is M_1000 or M_10, and the values take M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        // The closed-loop tables keep the MAP/TPS split in the second factor but
                        // take M_10 for the values, not M_1000.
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
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        // The lambda limit tables take the same factors as the closed-loop tables
                        // of the same axis.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        // The lambda time table takes M_100 second and M_1000 last.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        // The RPM stage table takes M_1 in both leading places and M_1000 last.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        // The time stage table moves M_100 to the first place and keeps M_1000
                        // last.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        // The time limits table takes M_100 second but M_10 last, unlike the other
                        // lambda time tables.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        // In the flex-fuel MAP/TPS pairs, the difference sits in the first factor
                        // (M_1000 against M_10). In the main MAP/TPS tables it sits in the second.
                        // Factor lists cannot be copied from one family to the other.
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        // The flex-fuel main TPS table takes M_10 in all three places.
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The start-prime and fast flex-fuel tables put M_1 first, where the main and
                    // lambda flex-fuel tables put M_1000 or M_10. Both take M_1, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        // The flex-fuel lambda tables keep the first-place MAP/TPS split and take
                        // M_1000 for the values, like the other lambda tables.
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The gearbox and lockup tables target Ajuste.FuncTables. Injection targets
                    // resume at Inj_ProN_TableA, so the switch is not grouped by target object.
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        // The gear change table ends in M_1, where the line-pressure tables next
                        // to it end in M_10.
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        // The line-pressure trims and the accumulator share the line-pressure
                        // factors M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Lockup_Tbl:
                        // The lockup table takes the same factors as the gear change table.
                        EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The ProN cases mix targets. The first three write to Ajuste.InjTables,
                    // Ign_ProN_Tbl writes to Ajuste.IgnTables, and the stage and off tables write
                    // to Ajuste.FuncTables.
                    case RamParameterType.Inj_ProN_TableA:
                        // The ProN injection table takes M_1 in both leading places and M_1000
                        // last.
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The ProN pressure table takes M_1, M_10, M_10. It shares none of its last
                    // two factors with the ProN injection table, which takes M_1, M_1, M_1000.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        // The ProN cylinder table takes the same factors as Ign_ProN_Tbl below:
                        // M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // This case writes to Ajuste.IgnTables.Ign_ProNitro_Table, while the cylinder
                    // case before it writes to the injection tables with the same factors. Only
                    // the Inj_ or Ign_ prefix of the enum member tells the two apart.
                    case RamParameterType.Ign_ProN_Tbl:
                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        // The ProN stage time table, along with the injection-off and ignition-off
                        // tables, ends in M_100.
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        // The ProN stage RPM table takes M_1 in all three places, unlike its ProN
                        // siblings, which end in M_100.
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The injection-off and ignition-off tables both go to Ajuste.FuncTables, not
                    // to the injection or ignition tables their names point to. They take M_1,
                    // M_1, M_100.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;
                    // From this case down to Ign_CylinderTrim_Time_Table, each target is on
                    // Ajuste.IgnTables.
                    case RamParameterType.IgnFastAdjust:
                        // This uses the same 0.1 scaling as the injection fast adjusts, so raw 50
                        // becomes 5.0. It is stored on the ignition tables, not the injection
                        // tables.
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // The legacy ignition RPM main table takes M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The legacy ignition aux MAP table takes M_1, M_1000, M_10. The current
                    // ignition aux MAP table further down uses the same three.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The legacy ignition aux TPS table takes M_1, M_10, M_10, like the current
                    // aux TPS table.
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Main_MAP_Table:
                        // The ignition main MAP and TPS tables split on the second factor (M_1000
                        // against M_10), as the injection main tables do, but take M_10 for the
                        // values.
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Main_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The current ignition aux MAP and TPS tables repeat the ignition main-table
                    // factors: M_1, M_1000, M_10 for MAP and M_1, M_10, M_10 for TPS.
                    case RamParameterType.Ign_Aux_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ignition engine and air temperature aux tables take M_1, M_10, M_10, as
                    // their injection counterparts do. They are stored on Ajuste.IgnTables.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_CylinderTrim_Table:
                        // The ignition cylinder trim takes the same factors as the injection RPM
                        // cylinder trim.
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Dwell_Table:
                        // The dwell table takes M_100 second and M_1000 last. The two
                        // voltage-based dwell tables keep both of these.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The rotary time split MAP/TPS pair follows the ignition main pair. The
                    // second factor is M_1000 or M_10, and both end in M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // The two voltage-based dwell tables differ only in the first factor:
                        // M_1000 for the MAP form and M_1 for the RPM form.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // The energy table takes M_1000 second and M_1 last.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Ign_Startup_Table:
                        // The enum member Ign_Startup_Table loads the property
                        // Ign_Startup_Temp_Table. The names differ, so search by the case, not by
                        // the name.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        // The ignition flex-fuel pair splits on the first factor, like the
                        // injection flex-fuel pair.
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ignition flex-fuel TPS table takes M_10 in all three places, the same as
                    // Inj_FlexFuel_MainTPS_Table.
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        // The mechanical-fuel stages table takes M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // From this case to the end of the switch, every table target is on
                    // Ajuste.FuncTables.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        // In this block the time tables take M_100 second. The rev-limiter, RPM,
                        // speed and cut tables end in M_1. The retard value and enrichment tables
                        // end in M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Time_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Time_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        // The nitro RPM and speed control tables take M_1, M_1, M_10. The time
                        // control table takes M_100 second.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        // The boost control tables mirror the nitro control tables' factors by
                        // axis.
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Two_Step_Spool_Table:
                        // The two-step spool table takes M_1000 second and M_10 last.
                        EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The nitro timing retard table takes M_1, M_1, M_10, the same as the nitro
                    // RPM control table.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The nitro enrichment MAP and TPS tables split on the second factor, M_1000
                    // against M_10. Both end in M_10.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.ETC_Slew_Control_Table:
                        // The ETC slew and reference tables and the idle target position tables
                        // share M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.ETC_Ref_Control_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Idle_Target_Pos_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The plain and ETC idle target position tables are separate blocks with
                    // separate properties. Loading one leaves the other unchanged.
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        // The idle post-start position table takes M_1 second, where the idle
                        // target position tables take M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Idle_Target_RPM_Table:
                        // The idle target RPM table takes M_10 second and M_1 last. The post-start
                        // RPM table below takes M_1 in all three places.
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Idle_PostStart_RPMTable:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Gear_Retard_Table:
                        // The enum member Gear_Retard_Table loads the property
                        // Func_GearRetard_NEW_Table.
                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // The crankshaft retard value and RPM tables differ only in the last
                        // factor: M_10 for value and M_1 for RPM.
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        // Each Sup/Inf pair shares its factors. Only the enum member and the
                        // property change between them.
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
                    // The driveshaft RPM rev limiter takes M_1, M_100, M_1, like the driveshaft
                    // RPM retard pair.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Gear_Enrich_Table:
                        // The enum member Gear_Enrich_Table loads the property
                        // Func_GearEnrich_NEW_Table.
                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        // The driveshaft speed tables take the same factors as the driveshaft RPM
                        // tables: M_1, M_100, M_1.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        // The enum member Gear_Change_Enrichment_Table loads the property
                        // Func_GearChangeEnrichment_NEW_Table.
                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // The nitro PWM-based enrichment and retard tables share M_1, M_10, M_10.
                        // The Nitro2 counterparts further down use the same factors.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        // The three time-based cut tables take M_1, M_100, M_1.
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Wstgt_Target_Time_Table:
                        // The wastegate target tables end in M_1000. The time forms take M_100
                        // second, while the RPM and speed forms take M_1 second.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Wstgt_DeadTime_Table:
                        // The dead-time table takes M_100, M_1000, M_100. The second wastegate
                        // controller's dead-time table uses the same three.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // The generic PWM MAP control table takes M_1000 second and M_10 last.
                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // The per-gear tables differ only in their gear number. A copied case must
                        // change it in both the enum member and the property.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The enum member writes the gear as G2, but the property writes it as Gear_2.
                    // WstgtCtrl_Tar_Gn_Time_Table loads Wstgt_Target_Gear_n_Time_Table for n from
                    // 1 to 10.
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
                    // G10 is the last gear in this family. Nothing loops over gears, so an
                    // eleventh gear would need its own enum member, property and case.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The wheelie retard and cut tables share M_10 and M_100 in the first two
                        // places. They differ only in the last factor: M_10 for retard and M_1 for
                        // cut.
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The enum member spells YawRate, but the property spells Yawrate. Search for
                    // each with its own casing.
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
                        // The per-gear wastegate RPM tables take M_1, M_1, M_1000, matching the
                        // single wastegate RPM table.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The per-gear RPM targets follow the same naming shift as the time targets:
                    // WstgtCtrl_Tar_Gn_RPM_Table loads Wstgt_Target_Gear_n_RPM_Table.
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
                    // Gear 10 closes the first controller's per-gear RPM targets.
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.HardCut_RPM_Tbl:
                        // The hard-cut RPM table takes M_10 second. The hard-cut gear table
                        // further down takes M_1 in all three places.
                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        // The auxiliary pump pulse time table ends in M_100.
                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                        break;
                    // LineLock_PWM_Table loads LineLock_Press_PWM_Table, with M_1, M_10, M_10.
                    case RamParameterType.LineLock_PWM_Table:
                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        // The maximum throttle position limit table takes M_100 second and M_10
                        // last.
                        EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Gear_Change_Retard_Table:
                        // The enum member Gear_Change_Retard_Table loads the property
                        // Gear_Change_Retard_NEW_Table.
                        EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Here the enum member and the property share the name
                    // Eletro1_PWM_Duty_EngTemp_Table. The factors are M_1, M_10, M_10.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // The traction control tables start with M_10. The time forms take M_100
                        // second, while the RPM and speed forms take M_1. There are six of each.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Tbl_TractionCtrl_TPS_Time_n loads TractionCtrl_Tps_Time_n with the same n.
                    // The property drops the Tbl_ prefix and writes Tps in mixed case.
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
                    // Time table 6 is the last of its kind. The RPM tables follow.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        // The RPM traction tables take M_10, M_1, M_10.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The RPM traction tables rename in the same way: Tbl_TractionCtrl_TPS_RPM_n
                    // loads TractionCtrl_Tps_RPM_n.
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
                        // The speed traction tables take the same factors as the RPM ones. Only
                        // the enum member and the property differ.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // For the speed traction tables, the enum members say Speed and the properties
                    // say Spd. Tbl_TractionCtrl_TPS_Speed_2 loads TractionCtrl_Tps_Spd_2.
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
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        // The flex-fuel wastegate table and the maximum pressure alert table end
                        // in M_1000. The flex-fuel generic PWM table ends in M_10.
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Alerts_FlexFuel_MaxP_Table loads Alerts_FlexFuel_MaxPress_Table.
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        // Each Nitro2 control table takes the same factors as the matching first
                        // nitro control table.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Nitro2_TimingRetard_Tbl loads Nitro2_Timingretard_Table, which has a
                    // lower-case r in the property name.
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The Nitro2 PWM-based properties are Nitro2_PwmBased_Enrichment and
                    // Nitro2_PwmBased_Retard, with no _Table suffix.
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        // The VVTI pairs split on the first factor (M_1000 against M_10) and take
                        // M_1 second.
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
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        // The second wastegate controller's tables take the same factors as the
                        // first controller's matching tables.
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
                        // As with the first controller, a copied per-gear case must change the
                        // gear number in both the enum member and the property.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The second controller's per-gear names shift from
                    // WstgtCtrl2_Tar_Gn_Time_Table to Wstgt2_Target_Gear_n_Time_Table.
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
                    // The second controller's per-gear RPM targets, gears 1 to 10, take M_1, M_1,
                    // M_1000 and load Wstgt2_Target_Gear_n_RPM_Table.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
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
                    // Gear 10 closes the second controller's per-gear RPM targets.
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.ALS_Opening_Table:
                        // The ALS opening table takes M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The hard-cut gear table takes M_1 in all three places.
                    case RamParameterType.HardCut_Gear_Table:
                        EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        // The minimum oil pressure alert table takes M_1, M_1, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Egate_Tar_RPM_Table:
                        // The Egate target tables take the same factors as the wastegate target
                        // tables for the same axis.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Egate_Tar_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Egate_Tar_Gn_Time_Table loads Egate_Target_Gear_n_Time_Table for gears 1 to
                    // 10, always with M_1, M_100, M_1000.
                    case RamParameterType.Egate_Tar_G1_Time_Table:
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
                    // The Egate per-gear RPM targets, gears 1 to 10, take M_1, M_1, M_1000 and
                    // load Egate_Target_Gear_n_RPM_Table.
                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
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
                    // Gear 10 closes the Egate per-gear RPM targets.
                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        // The EGate target position RPM table ends in M_100.
                        EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        // The two EGate flow tables share M_1, M_100, M_100.
                        EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        // The ETC opening tables, GN and G1 to G10, all take M_1, M_10, M_10.
                        // Unlike the other per-gear RPM families, the second factor here is M_10.
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // In the ETC opening tables G1 to G10, the enum member and the property carry
                    // exactly the same name, unlike the wastegate and Egate per-gear families.
                    case RamParameterType.ETC_Open_G1_RPM_Table:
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
                    // G10 is the last ETC opening case.
                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        // The EGate initial position table takes M_1000 second and M_100 last.
                        EcuTableSetData(Ajuste.FuncTables.EGate_PosInit_Target_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.EGate_P_Var_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_P_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.EGate_I_Var_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_I_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.EGate_D_Var_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_D_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        // The two nitro MAP control tables share M_1, M_1000, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Nitro1_MAP_Ctrl_Table comes after Nitro2_MAP_Ctrl_Table. C# matches cases by
                    // value, so this order has no effect. Two case labels with the same constant
                    // value would not compile, so each member can reach only one target here.
                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Boost_Gear1_Time_Table:
                        // The per-gear boost time tables take M_100 second and end in M_10, not in
                        // M_1000 as the wastegate per-gear tables do.
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Boost_Gearn_Time_Table is the name of both the enum member and the property,
                    // for gears 1 to 10.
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
                        // The per-gear boost RPM tables take M_1, M_1, M_10.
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
                        // The per-gear nitro RPM tables, for both nitro stages, take the same
                        // factors as the boost RPM tables.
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
                    // The Nitro2 per-gear RPM tables take the same M_1, M_1, M_10 as Nitro1. The
                    // stage number in both the enum member and the property is the only
                    // difference.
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
                        // The per-gear nitro time tables, for both nitro stages, take the same
                        // factors as the boost time tables.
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
                    // Gear 10 closes the Nitro2 per-gear time tables.
                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.LedsConfig:
                        // The LED configuration block goes to its own setter. The two LED bar
                        // tables below are loaded as separate blocks.
                        this.LedsConfigSetData(buffer);
                        break;
                    // The LED bar colour table's enum member and property differ only in the
                    // suffix, Tbl against Table.
                    case RamParameterType.LedBar_Color_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.LedBar_RPM_Tbl:
                        // The enum member LedBar_RPM_Tbl loads the property LedBar_RPM_NEW_Table.
                        // Both LED bar tables take M_1 in all three places.
                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.SecurityConfig:
                        // The security block is handed whole to its setter, like the other
                        // configuration blocks.
                        this.SecurityConfigSetData(buffer);
                        break;
                    case RamParameterType.FTManager_DataloggerSettings:
                        // This datalogger block is separate from LogConfig and is parsed by a
                        // different setter.
                        this.DataloggerFTManagerSettingsSetData(buffer);
                        // This is the last case. After any case, control leaves the try normally.
                        // SetData returns void, so the caller cannot tell from its return whether
                        // any case matched.
                        break;
                }
            }
            catch (Exception ex)
            {
                // The wrapper is a plain Exception, so a caller that catches a specific type such
                // as FormatException or ArgumentOutOfRangeException will not match it. The
                // original error and its stack trace can be reached only through InnerException.
                // For a defined enum member, ToString gives the member's name, so a failure while
                // loading CAN settings reads "SetData error in CanSettings".
                Exception ex2 = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // The new exception's stack trace starts at this method. To find the line that
                // failed inside a setter or table loader, walk to the inner exception and read its
                // trace.
                throw ex2;
            }
        }
    }
}
