/*
 * Loads one raw block, tagged with a RAM parameter type, into the matching part of the tune held
 * in Ajuste. SetData picks a handler by enum value. Whole blocks go to dedicated loaders such as
 * ConfigSetData or InterfaceSetData. The output block is cut into fixed-size records with a
 * running offset, and the fast-adjust values are scaled in place. Tables go to EcuTableSetData
 * with a target, a name and three EcuTable.ValueTypeEnum arguments. SetData keeps no state of its
 * own between calls, so all lasting effects are the writes the handlers make into Ajuste, and any
 * failure is rethrown wrapped with the parameter type in its message.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters;

public partial class Converter_141 : IConverter
{
    /// <summary>
    /// Loads one raw block read from the unit into the matching part of the tune in Ajuste, chosen
    /// by ramParameter. Each case handles exactly one parameter type, so a buffer is never split
    /// across two cases. There is no default branch: a parameter type that is not listed falls
    /// through the switch and returns without changing anything and without raising an error.
    /// </summary>
    public void SetData(FTManager_Bll.FTAdjust.Adjust.RamParameterType ramParameter, FTManager_Bll.Util.ByteArray buffer)
    {
        // The try covers the whole switch, so an exception from any case, including one raised
        // deep inside a loader, leaves through the single catch at the end. Whatever a handler
        // already wrote into Ajuste before the throw stays there, because this method has no step
        // that restores earlier values.
        try
        {
            // idx is a running byte offset, and only the OutputConfig case uses it. Each
            // SubArrayFromRefIdx call takes SENSOR_OUT_SIZE bytes starting at idx and moves idx
            // forward by ref. That makes the order of the calls below the byte layout of the
            // block. It is declared outside the switch because C# case sections share one scope,
            // so it cannot be declared again inside a case.
            int idx = 0;
            // C# rejects duplicate case labels, so each listed parameter type reaches exactly one
            // section. Every section ends in break, so control never runs on into the next case.
            switch (ramParameter)
            {
                // The engine configuration block is passed whole to ConfigSetData, which handles
                // its own layout.
                case Adjust.RamParameterType.EngineConfig:
                    // ConfigSetData receives the same ByteArray the caller passed in. Nothing here
                    // slices it or checks its length, so the loader alone decides how many bytes
                    // it reads.
                    this.ConfigSetData(buffer);
                    break;

                // Each argument list is evaluated before its call runs, so SubArrayFromRefIdx
                // moves idx before OutSensorSetData sees the slice. If a slice call throws partway
                // down the list, every OutSensorSetData call above it has already run, so earlier
                // outputs hold the new data and later ones keep their previous values.
                case Adjust.RamParameterType.OutputConfig:

                    // The output block is 32 records of SENSOR_OUT_SIZE bytes each, read back to
                    // back. The order is not alphabetical: A1-A8, then B1-B8, then C1-C4, then
                    // A9-A16, then C5-C8. Each record's offset comes only from its position in
                    // this list. For example, if SENSOR_OUT_SIZE were 16, Config_A9 would start at
                    // 20 * 16 = 320 and Config_C8 at 31 * 16 = 496, and the block would need 32 *
                    // 16 = 512 bytes. Moving, removing or inserting a line shifts every record
                    // after it. Sorting these lines would load each output with another output's
                    // bytes.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_A2 takes the second slot. Its slice starts where Config_A1's ended,
                    // at one SENSOR_OUT_SIZE (16 in the example above), because the previous call
                    // has already moved idx.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_A5 is slot 4, so in the 16-byte example its record begins at 4 * 16 =
                    // 64.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_A8 is slot 7 and closes the first run of eight A outputs. After it,
                    // idx stands at 8 * SENSOR_OUT_SIZE.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_B1 is slot 8, starting at 8 * 16 = 128 in the example. B1 to B8 fill
                    // slots 8 to 15 in name order.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_B8 is slot 15, ending at 16 * 16 = 256 in the example, which is
                    // exactly where Config_C1 begins.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_C1 is slot 16. Only C1 to C4 sit here, in slots 16 to 19.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_C4 is slot 19. The C outputs are split into two groups of four, and
                    // the other group comes only after all of A9 to A16.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_A9 follows Config_C4 because this is the next slot in the block, even
                    // though the names suggest otherwise. Keep this position.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_A10 is slot 21, starting at 21 * 16 = 336 in the example, directly
                    // after Config_A9.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_A13 is slot 24, at 24 * 16 = 384 in the example.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_A16 is slot 27, at 27 * 16 = 432 in the example. A9 to A16 fill slots
                    // 20 to 27.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_C5 to C8 are the last four slots, after Config_A16.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_C6 is slot 29, at 29 * 16 = 464 in the example.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // After this final call idx has advanced 32 times. Nothing here compares it
                    // with the buffer length, so any bytes past the last record are ignored by
                    // this case.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8), buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // idx is a local that is reset to 0 on every SetData call, so the offset never
                    // carries over into a later block.
                    break;

                // Twenty input cases follow, Sensor1Config through Sensor20Config. They differ
                // only in the enum label, the Config_In target and the nameof text.
                case Adjust.RamParameterType.Sensor1Config:
                    // Each input sensor arrives in a block of its own, so the whole buffer goes to
                    // the matching Config_In_N. No offset is kept between these cases.
                    // SensorNConfig must map to Config_In_N with the same N, and a mismatch would
                    // load a sensor's settings into another input.
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1), buffer);
                    break;
                // nameof yields only the last identifier, here Config_In_2, without the
                // Ajuste.IOSensors prefix. It changes automatically if the property is renamed.
                case Adjust.RamParameterType.Sensor2Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2), buffer);
                    break;
                case Adjust.RamParameterType.Sensor3Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3), buffer);
                    break;
                // As in every input case, InSensorSetData receives the object that is already
                // stored in Ajuste.IOSensors, together with the whole buffer. idx is never
                // consulted here.
                case Adjust.RamParameterType.Sensor4Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4), buffer);
                    break;
                case Adjust.RamParameterType.Sensor5Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5), buffer);
                    break;
                case Adjust.RamParameterType.Sensor6Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6), buffer);
                    break;
                case Adjust.RamParameterType.Sensor7Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7), buffer);
                    break;
                // Config_In_8 receives the Sensor8Config block unchanged. No scaling or offset is
                // applied before the loader.
                case Adjust.RamParameterType.Sensor8Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8), buffer);
                    break;
                case Adjust.RamParameterType.Sensor9Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9), buffer);
                    break;
                case Adjust.RamParameterType.Sensor10Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10), buffer);
                    break;
                case Adjust.RamParameterType.Sensor11Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11), buffer);
                    break;
                // Each of these cases builds its own argument list, so nothing prevents a
                // Sensor12Config block from being loaded before or after any other input block.
                case Adjust.RamParameterType.Sensor12Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12), buffer);
                    break;
                case Adjust.RamParameterType.Sensor13Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13), buffer);
                    break;
                case Adjust.RamParameterType.Sensor14Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14), buffer);
                    break;
                case Adjust.RamParameterType.Sensor15Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15), buffer);
                    break;
                // Sensor16Config follows the same one-to-one pattern as the cases above it.
                case Adjust.RamParameterType.Sensor16Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16), buffer);
                    break;
                case Adjust.RamParameterType.Sensor17Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17), buffer);
                    break;
                case Adjust.RamParameterType.Sensor18Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18), buffer);
                    break;
                case Adjust.RamParameterType.Sensor19Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19), buffer);
                    break;
                // Sensor20Config is the highest input handled. The switch has no Config_In target
                // beyond Config_In_20.
                case Adjust.RamParameterType.Sensor20Config:
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20), buffer);
                    break;

                // The interface, dashboard, CAN, sensor settings and log blocks are each handed
                // whole to their own loader. Any layout inside them is handled there.
                case Adjust.RamParameterType.InterfaceConfig:
                    // InterfaceSetData, like the other whole-block loaders, gets the caller's
                    // ByteArray without any slicing, so any offsets inside the block are its own
                    // business.
                    this.InterfaceSetData(buffer);
                    break;

                // Dashboard_Secondary_N maps to DashSecondary_N_SetData with the same N, for N
                // from 1 to 3.
                case Adjust.RamParameterType.Dashboard_Secondary_1:
                    // Each secondary dashboard has its own block and its own loader, with no
                    // shared state between them here.
                    DashSecondary_1_SetData(buffer);
                    break;
                // The second dashboard's block goes only to DashSecondary_2_SetData. A block sent
                // with the wrong label would be parsed by another dashboard's loader.
                case Adjust.RamParameterType.Dashboard_Secondary_2:
                    DashSecondary_2_SetData(buffer);
                    break;
                case Adjust.RamParameterType.Dashboard_Secondary_3:
                    DashSecondary_3_SetData(buffer);
                    break;

                // CanSettingsSetData gets the whole buffer. Nothing in this method reads or checks
                // its contents.
                case Adjust.RamParameterType.CanSettings:
                    this.CanSettingsSetData(buffer);
                    break;

                // SensorsSettings is a separate block from the twenty per-input SensorNConfig
                // blocks. It goes to its own loader rather than to InSensorSetData.
                case Adjust.RamParameterType.SensorsSettings:
                    this.SensorsSettingsSetData(buffer);
                    break;

                // DataloggerSetData gets the whole buffer. No scaling or slicing happens here.
                case Adjust.RamParameterType.LogConfig:
                    this.DataloggerSetData(buffer);
                    break;

                // Single values
                case Adjust.RamParameterType.InjFastAdjustA:
                    {
                        // The stored value is a signed 16-bit integer in tenths, and the loaded
                        // value is that integer times 0.1. For example, a raw 125 loads as 12.5,
                        // and a raw -30 loads as -3.0. Because ToShort returns a short, raw values
                        // outside -32768..32767 cannot occur, so the result stays within
                        // -3276.8..3276.7. Multiplying by 0.1 in double can leave a small binary
                        // rounding error, such as 0.30000000000000004 for a raw 3.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                        // The braces around this case only add a scope, and nothing is declared
                        // inside it. The break inside still leaves the switch.
                        break;
                    }

                // The B value is written on its own, so loading a B block never alters
                // Inj_FastAdjust_A, and the two can arrive in either order.
                case Adjust.RamParameterType.InjFastAdjustB:
                    {
                        // Same signed tenths scaling as Inj_FastAdjust_A. For example, a raw -5
                        // loads as -0.5.
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                        break;
                    }

                // Tables

                // Legacy
                case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    // Every table case has the same shape: the target table, the name handed to
                    // EcuTableSetData, the whole buffer, and three EcuTable.ValueTypeEnum
                    // arguments. Those three arguments differ from table to table and are not
                    // always in the same order. Compare Inj_CylinderTrim_Map_Table, which starts
                    // with M_1000, or Wstgt_DeadTime_Table, which starts with M_100. When adding a
                    // case by copying a neighbour, check all three against the table being loaded,
                    // not against the neighbour.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;

                // The legacy A and B MAP cases pass identical value types and differ only in their
                // target and name. Swapping their enum labels would still compile but would fill
                // the other table.
                case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    // The legacy MAP tables use the same three value types as the newer
                    // Inj_MainMap tables. Even so, they load into their own _Legacy properties, so
                    // reading one kind never changes the other.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    // The legacy TPS tables use the same value types as the newer Inj_MainTps
                    // tables and load into separate _Legacy properties.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;

                // TPS legacy B shares A's triple of M_1, M_10, M_1000. Only the target property
                // and the name text change.
                case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    // The legacy aux RPM table passes M_1, M_1, M_10, a triple that none of the
                    // other legacy injection tables above use.
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                // New
                case Adjust.RamParameterType.Inj_Main_MAP_TableA:
                    // The newer main MAP tables, A and B, are loaded independently. A block for A
                    // never touches B.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, nameof(Ajuste.InjTables.Inj_MainMap_A_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Main_MAP_TableB:
                    // MAP table B repeats A's triple of M_1, M_1000, M_1000, which is also the
                    // triple of the legacy MAP tables.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, nameof(Ajuste.InjTables.Inj_MainMap_B_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Main_TPS_TableA:
                    // The newer TPS table A uses the same M_1, M_10, M_1000 triple as its legacy
                    // counterpart, and B below repeats it.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, nameof(Ajuste.InjTables.Inj_MainTps_A_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Main_TPS_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, nameof(Ajuste.InjTables.Inj_MainTps_B_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_TPSIdle_Table:
                    // The TPS idle table passes M_1, M_1, M_1000. Its second value type differs
                    // from the main TPS tables, which pass M_10.
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, nameof(Ajuste.InjTables.Inj_TpsIdle_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Aux_MAP_Table:
                    // The aux MAP table shares the first two value types with the main MAP tables
                    // but ends in M_10 instead of M_1000.
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_Aux_TPS_Table:
                    // The aux TPS table differs from the main TPS tables only in its third value
                    // type, M_10 instead of M_1000.
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                    // The engine temperature and air temperature aux tables pass the same triple,
                    // M_1, M_10, M_10, as the aux TPS table.
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                    // The air temperature aux table loads independently of the engine temperature
                    // table, even though both pass identical value types.
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_FirstPulse_Table:
                    // This case loads into Inj_FirtPulse_Table, the property as it is spelled, and
                    // passes that same spelling as its name.
                    EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.Inj_EngineStart_Table:
                    // The engine start table ends in M_10, while the first pulse table just above
                    // ends in M_1.
                    EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, nameof(Ajuste.InjTables.Inj_EngineStart_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                    // Here the first value type is M_10, not the usual M_1.
                    EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                    // The RPM cylinder trim table passes M_1, M_1, M_10, the same triple as
                    // Inj_Fase further down.
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                    // Here the first value type is M_1000, unlike the other cylinder trim table
                    // just above.
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table), buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                    // The fast and decay pulse tables both take M_10, M_1, M_1000 in that order.
                    EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                    // The decay pulse table loads into its own property. Its block does not touch
                    // the fast pulse table, although both pass the same value types.
                    EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, nameof(Ajuste.InjTables.Inj_DecayPulse_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_DeadTime_TableA:
                    // The dead time tables A and B both pass M_1, M_100, M_1000. This triple
                    // recurs later for the lambda time, dwell and waste gate time tables.
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, nameof(Ajuste.InjTables.Inj_DeadTime_A_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_DeadTime_TableB:
                    // Dead time B is loaded only by its own enum value. A block for table A never
                    // reaches this case.
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, nameof(Ajuste.InjTables.Inj_DeadTime_B_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Fase:
                    // Inj_Fase has no Table suffix, but it is loaded through EcuTableSetData
                    // exactly like the tables around it, with M_1, M_1, M_10.
                    EcuTableSetData(Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_Map_Lambda_Table:
                    // The name passed here is a string literal, "Inj_Map_Lambda_Table", and it
                    // differs from the property name Inj_MapLambda_Table. Renaming the property
                    // does not change this text. Replacing the literal with nameof would change
                    // the name that EcuTableSetData receives.
                    EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                    // The TPS lambda table uses the same triple as the main TPS tables, M_1, M_10,
                    // M_1000.
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                    // The MAP lambda limits table shares its first two value types with the MAP
                    // lambda table but ends in M_10 rather than M_1000.
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                    // The TPS lambda limits table passes M_1, M_10, M_10, so it differs from the
                    // TPS lambda table only in the third value type.
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                    // The lambda time table passes the same triple as the injector dead time
                    // tables.
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, nameof(Ajuste.InjTables.Inj_LambdaTime_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    // The lambda RPM stage table passes M_1, M_1, M_1000. The time stage table
                    // below reorders things and starts with M_100.
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    // Here the first value type is M_100. The neighbouring lambda tables start
                    // with M_1.
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table), buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    // The lambda time limits table keeps the lambda time table's first two value
                    // types and ends in M_10.
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_ProN_TableA:
                    // The ProNitro A table passes M_1, M_1, M_1000, the same triple as the TPS
                    // idle table.
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, nameof(Ajuste.InjTables.Inj_ProNitroA_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                    // The ProNitro pressure table passes M_1, M_10, M_10.
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, nameof(Ajuste.InjTables.Inj_ProNitroPress_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                    // The ProNitro cylinder table and the ProNitro ignition table below both pass
                    // M_1, M_1, M_10.
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_ProN_Tbl:
                    // Ign_ProNitro_Table lives under IgnTables, although it sits among the
                    // ProNitro injection cases. Its block changes only ignition tables.
                    EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                    // The ProNitro stage and cut tables sit under FuncTables, not InjTables or
                    // IgnTables, even though they are loaded next to the injection ones.
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;

                case Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                    // The stages RPM table passes M_1 for all three value types. The stages time
                    // table above ends in M_100 instead.
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                    // The injection-off and ignition-off ProNitro tables pass the same triple as
                    // the stages time table, M_1, M_1, M_100.
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;

                case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;

                // Single values
                case Adjust.RamParameterType.IgnFastAdjust:
                    {
                        // Same signed tenths scaling as the injection fast adjust values. For
                        // example, a raw 20 loads as 2.0 and a raw -15 loads as -1.5.
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                        break;
                    }

                // Legacy
                case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                    // Legacy ignition tables load into their own _Legacy properties, separate from
                    // the newer ignition tables below.
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    // The legacy ignition aux MAP table passes the same triple as the newer
                    // Ign_AuxMap_Table. Both exist as separate properties, and each is loaded only
                    // by its own enum value.
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    // The legacy ignition aux TPS table matches the newer Ign_AuxTps_Table triple,
                    // M_1, M_10, M_10.
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                // New
                case Adjust.RamParameterType.Ign_Main_MAP_Table:
                    // The main ignition MAP table ends in M_10, while the main injection MAP
                    // tables end in M_1000.
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Main_TPS_Table:
                    // The main ignition TPS table passes M_1, M_10, M_10, the same as its aux
                    // counterpart.
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Aux_MAP_Table:
                    // The newer ignition aux MAP table repeats the main ignition MAP triple, M_1,
                    // M_1000, M_10.
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                    // The ignition temperature tables, engine and air, both pass M_1, M_10, M_10,
                    // like the injection ones.
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_CylinderTrim_Table:
                    // The ignition cylinder trim table passes M_1, M_1, M_10, like the injection
                    // RPM cylinder trim table.
                    EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Dwell_Table:
                    // The dwell table passes M_1, M_100, M_1000, the same triple as the RPM
                    // voltage dwell table further down.
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    // The rotary split MAP table uses the main ignition MAP triple, and the rotary
                    // split TPS table below uses the main ignition TPS triple.
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                    // This table starts with M_1000, while Ign_Dwell_Rpm_Volt_Table below starts
                    // with M_1. The other two value types are the same in both.
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table), buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    // Apart from the first value type already noted above, this table is loaded
                    // exactly as the MAP voltage dwell table is.
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                    // The energy table passes M_1, M_1000, M_1. This is one of the few table cases
                    // whose third value type is M_1.
                    EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, nameof(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.Ign_Startup_Table:
                    // The parameter type is Ign_Startup_Table, but the property it loads into is
                    // Ign_Startup_Temp_Table.
                    EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, nameof(Ajuste.IgnTables.Ign_Startup_Temp_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                    // The time-based rev limiter is stored under FuncTables, although it follows
                    // the ignition tables. It passes M_1, M_100, M_1.
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.Time_TimingRetard_Table:
                    // The timing retard and enrichment time tables both pass M_1, M_100, M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Time_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                // SECOND GEN nitrous
                case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                    // The nitrous RPM and speed control tables pass M_1, M_1, M_10, and the time
                    // control table passes M_1, M_100, M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                    // The boost RPM, speed and time control tables mirror the nitrous control
                    // triples one for one, each loading into its own FuncTables property.
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Two_Step_Spool_Table:
                    // The two-step spool table passes M_1, M_1000, M_10, the same triple as the
                    // nitrous MAP enrichment table.
                    EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Nitro_TimingRetard_Table:
                    // The nitrous timing retard table passes M_1, M_1, M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                    // The nitrous MAP and TPS enrichment tables differ only in their second value
                    // type, M_1000 against M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.ETC_Slew_Control_Table:
                    // Both ETC tables, slew and reference, pass M_1, M_10, M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.ETC_Ref_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Idle_Target_Pos_Table:
                    // The idle target position table passes M_1, M_10, M_10. The post-start
                    // position table below uses M_1 as its second value type.
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Idle_Target_RPM_Table:
                    // The idle target RPM table ends in M_1, unlike the idle position tables that
                    // end in M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.Idle_PostStart_RPMTable:
                    // The idle post-start RPM table passes M_1 for all three value types.
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.Gear_Retard_Table:
                    // The gear retard and gear enrichment tables both pass M_1, M_1, M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, nameof(Ajuste.FuncTables.Func_GearRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                    // The crankshaft retard value table ends in M_10, while the crankshaft RPM
                    // table below ends in M_1. Both use M_100 as the second value type.
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    // Each drive shaft retard value table, the Sup one and the Inf one, loads into
                    // its own property with M_1, M_100, M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    // The drive shaft retard RPM tables, Sup and Inf, and the rev limiter RPM
                    // table all pass M_1, M_100, M_1.
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.Gear_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    // The drive shaft speed tables, Sup, Inf and rev limiter, all pass M_1, M_100,
                    // M_1, like the RPM ones.
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                    // The gear change enrichment table passes M_1, M_100, M_10, unlike the gear
                    // enrichment table, which uses M_1 as its second value type.
                    EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                    // Both nitrous PWM tables, enrichment and retard, pass M_1, M_10, M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                    // The crankshaft cut table and the two drive shaft cut tables below pass M_1,
                    // M_100, M_1.
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                // WSTG TABLES    

                case Adjust.RamParameterType.Wstgt_Target_Time_Table:
                    // The name passed here is a literal with a "Func_" prefix that the property
                    // name Wstgt_Target_Time_Table does not have. It will not follow a rename of
                    // the property, and switching to nameof would change the name that
                    // EcuTableSetData receives.
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                // Wstgt_DeadTime_Table is the only case in this switch whose value types are
                // M_100, M_1000, M_100.
                case Adjust.RamParameterType.Wstgt_DeadTime_Table:
                    // As with the other Wstgt literals, the string carries a "Func_" prefix that
                    // is not in the property name.
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                    break;

                case Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                    // The literal name keeps the "Func_" prefix rather than the property name
                    // Wstgt_Target_RPM_Table.
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    // The waste gate target RPM table passes M_1, M_1, M_1000. The per-gear RPM
                    // target tables further down repeat this triple.
                    break;

                case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                    // The name is a literal that happens to equal the property name. Unlike
                    // nameof, it will not follow a rename.
                    EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;

                // WSTGT CONTROL
                case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                    // The per-gear target tables from here on use nameof, so their names do track
                    // the properties, unlike the Wstgt tables above that use literals.
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                    // Every per-gear time target table, gears 1 to 6, passes M_1, M_100, M_1000,
                    // matching Wstgt_Target_Time_Table above.
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                    // Gear 6 is the last per-gear time table handled. No case loads a higher gear.
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;

                // Wheelie

                case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                    // All four wheelie tables start with M_10. The retard tables end in M_10 and
                    // the cut tables end in M_1.
                    EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                    // The yaw rate retard table loads into Wheelie_Yawrate_Time_Retard_Table,
                    // whose name differs in case from the YawRate enum label.
                    EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;

                case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                    // The height cut table and the yaw rate cut table below differ from their
                    // retard counterparts only in the last value type.
                    EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table), buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;                

                // The per-gear RPM target tables are listed after the wheelie cases, away from the
                // per-gear time tables. Placement within a switch has no effect on behaviour. They
                // differ from the time tables only in their second value type, M_1 instead of
                // M_100.
                case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                    // Each per-gear RPM table from gear 1 to gear 6 loads into the property with
                    // the same gear number.
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                    // Gear 6 RPM closes the per-gear group, matching the six per-gear time tables.
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case Adjust.RamParameterType.HardCut_RPM_Tbl:
                    // HardCut, AuxPump and LineLock tables each pass different second and third
                    // value types, even though they sit next to each other.
                    EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, nameof(Ajuste.FuncTables.HardCut_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                    // The aux pump table ends in M_100. It is the only one of these three
                    // neighbouring tables that does.
                    EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, nameof(Ajuste.FuncTables.AuxPump_Pulse_Time_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                    break;
                case Adjust.RamParameterType.LineLock_PWM_Table:
                    // The line lock table passes M_1, M_10, M_10 and loads into
                    // LineLock_Press_PWM_Table.
                    EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, nameof(Ajuste.FuncTables.LineLock_Press_PWM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case Adjust.RamParameterType.LedsConfig:
                    // The LED configuration is loaded by its own method, while the LED bar color
                    // and RPM tables below go through EcuTableSetData.
                    LedsConfigSetData(buffer);
                    break;
                case Adjust.RamParameterType.LedBar_Color_Tbl:
                    // Both LED bar tables use M_1 for all three value types.
                    EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, nameof(Ajuste.FuncTables.LedBar_Color_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case Adjust.RamParameterType.LedBar_RPM_Tbl:
                    // The LED bar RPM table loads independently of the colour table, so either
                    // block can arrive alone.
                    EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, nameof(Ajuste.FuncTables.LedBar_RPM_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;

                case Adjust.RamParameterType.SecurityConfig:
                    // The security block is passed whole to SecurityConfigSetData.
                    SecurityConfigSetData(buffer);
                    break;

                case Adjust.RamParameterType.FTManager_DataloggerSettings:
                    // This settings block has a separate loader from the LogConfig case handled by
                    // DataloggerSetData.
                    DataloggerFTManagerSettingsSetData(buffer);
                    break;
            }
        }
        catch (Exception eDat)
        {
            // Any exception from any handler above, for example a buffer too short for a slice or
            // a table, is wrapped here. The new exception names the parameter type that failed,
            // and the original exception stays available as InnerException together with its stack
            // trace. Callers that look for a specific exception type have to look at
            // InnerException, because the thrown type is always System.Exception.
            Exception eData = new Exception("SetData error in " + ramParameter.ToString(), eDat);
            // The new exception is thrown here, so its own stack trace starts in SetData, and the
            // handler's trace is kept only in InnerException. Only a listed case can throw, so for
            // a defined enum value the message names it, for example "SetData error in
            // OutputConfig".
            throw eData;
        }
    }
}
