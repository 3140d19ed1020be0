/*
 * Decodes one block of bytes read for a given RAM parameter and stores the decoded values in the
 * matching settings object or table. SetData picks the decoder by switching on the parameter.
 * Whole settings blocks go to dedicated helpers, the output block is cut into 32 consecutive equal
 * slices, and each input sensor block is handed over whole. The three fast-adjust scalars are
 * decoded inline, and every table goes through EcuTableSetData with its own fixed triple of value
 * types. Any exception raised on the way is rethrown wrapped in one carrying the parameter's name.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Sensors;
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using Adjust = FTManager_Bll.FTAdjust.Adjust;
using Tables = FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        /// <summary>
        /// Returns nothing, so every result is a side effect. The inline assignments and all table
        /// targets are reached through Ajuste, and the settings helpers write their own targets.
        /// The enum value alone selects the decoder, and nothing in this method checks the buffer's
        /// length against the layout it is sent to. A ramParameter that matches no case leaves the
        /// switch untouched and the method returns normally. An unhandled parameter therefore
        /// produces neither a change nor an error, which matters when a new enum value is added
        /// without a case here.
        /// </summary>
        public void SetData(Adjust.RamParameterType ramParameter, ByteArray buffer)
        {
            // The try covers the whole switch. A failure in any helper, in cutting a slice out of
            // the buffer or in a numeric conversion therefore reaches the caller as one wrapped
            // exception that names the parameter. Code further up that catches a specific
            // exception type will not see that type directly. It has to look at InnerException,
            // because the outer object is always a plain Exception created in the catch below.
            try
            {
                // Case labels appear both as Adjust.RamParameterType and as bare RamParameterType.
                // The alias and the using static directive make both spellings name the same enum,
                // so they are interchangeable. The compiler rejects a duplicate label, so each
                // value is handled in exactly one place. Related cases are grouped under block
                // comments, but their order has no effect, since every case ends in break and none
                // falls through.
                switch (ramParameter)
                {
                    // The two engine-configuration layouts are told apart only by the enum value.
                    // Each goes to its own helper with the whole buffer, and nothing here checks
                    // that the bytes match the layout that was chosen. A v2 block sent under
                    // EngineConfig would be handed to ConfigSetData.
                    case Adjust.RamParameterType.EngineConfig:
                        this.ConfigSetData(buffer);
                        break;
                    case Adjust.RamParameterType.EngineConfig_v2:
                        this.Config_V2_SetData(buffer);
                        break;
                    // The output block carries 32 records of InOutSensors.SENSOR_OUT_SIZE bytes
                    // each, consumed in call order. Writing s for that size, the block spans 32 ×
                    // s bytes: with s = 10 that is 320 bytes. Each record goes to OutSensorSetData
                    // together with the target output configuration and a string equal to that
                    // target's member name.
                    case Adjust.RamParameterType.OutputConfig:
                        // Read offset shared by all 32 slices. It starts at 0 and is passed by ref
                        // to every SubArrayFromRefIdx call, so the position one call leaves it at
                        // is where the next slice begins. If each call moves it on by the length
                        // it takes, then Config_A2 starts at s, Config_B1 at 8 × s, Config_A9 at
                        // 20 × s and Config_C8 at 31 × s. With s = 10 those offsets are 10, 80,
                        // 200 and 310. Resetting or reusing this variable between calls would make
                        // later outputs reread earlier records.
                        int refIdx_A1 = 0;
                        // Call order is record order. Inserting, removing or swapping one of these
                        // lines moves every later slice by s bytes. Every output after that point
                        // would then be decoded from its neighbour's record, and the targets
                        // themselves would still look valid.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        // Records 8 to 15, from offset 8 × s, belong to Config_B1 through
                        // Config_B8, directly after the first eight A outputs.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        // Records 16 to 19 are Config_C1 through Config_C4. The C group is split:
                        // C5 to C8 are read last, after the second run of A outputs.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A9 through Config_A16 occupy records 20 to 27. They come after
                        // C4, not straight after A8, so the record order follows these calls and
                        // not the numbering in the names.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        // The final four records, 28 to 31, hold Config_C5 through Config_C8. The
                        // last slice ends at byte 32 × s, which is 320 when s is 10.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref refIdx_A1, InOutSensors.SENSOR_OUT_SIZE));
                        // Nothing beyond the 32 slices is read in this case. Any bytes the buffer
                        // holds after offset 32 × s are left unused, and a shorter buffer fails
                        // inside SubArrayFromRefIdx or OutSensorSetData, not here.
                        break;
                    // Each input sensor has its own RAM parameter, so its buffer is passed whole,
                    // with no offset and no slicing, unlike the output block above. SensorNConfig
                    // is stored in Config_In_N, and the string again equals the member name. Only
                    // the sensor named in the parameter is touched; the other nineteen input
                    // configurations keep their values.
                    case RamParameterType.Sensor1Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;
                    case RamParameterType.Sensor2Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;
                    case RamParameterType.Sensor3Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;
                    case RamParameterType.Sensor4Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        break;
                    // Sensor5Config to Sensor20Config repeat the same one-to-one mapping. Because
                    // each sensor arrives separately, a caller refreshing all inputs has to call
                    // SetData twenty times, once per parameter.
                    case RamParameterType.Sensor5Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        break;
                    case RamParameterType.Sensor6Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        break;
                    case RamParameterType.Sensor7Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        break;
                    case RamParameterType.Sensor8Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;
                    case RamParameterType.Sensor9Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;
                    // From index 10 upward the scheme is unchanged: the number in the enum value,
                    // the member name and the string all match.
                    case RamParameterType.Sensor10Config:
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
                    case RamParameterType.Sensor19Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                        break;
                    // Sensor20Config is the highest input index handled here. A parameter for any
                    // further input would match no case and be ignored without an error.
                    case RamParameterType.Sensor20Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;
                    // From here to LogConfig, each settings block is decoded by a single helper
                    // that receives the whole buffer. The byte layouts of these blocks are defined
                    // inside those helpers, not in this switch, so a layout change is made there.
                    case RamParameterType.InterfaceConfig:
                        this.InterfaceSetData(buffer);
                        break;
                    // Each of the three secondary dashboards has its own helper instead of one
                    // shared helper taking an index. A change to one dashboard's layout therefore
                    // leaves the other two untouched.
                    case RamParameterType.Dashboard_Secondary_1:
                        this.DashSecondary_1_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        this.DashSecondary_2_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_3:
                        this.DashSecondary_3_SetData(buffer);
                        break;
                    // CAN settings and general sensor settings are separate parameters with
                    // separate helpers. The sensor settings block is distinct from the twenty
                    // per-sensor SensorNConfig parameters above.
                    case Adjust.RamParameterType.CanSettings:
                        this.CanSettingsSetData(buffer);
                        break;
                    case Adjust.RamParameterType.SensorsSettings:
                        this.SensorsSettingsSetData(buffer);
                        break;
                    // LogConfig is decoded by DataloggerSetData. The FTManager_DataloggerSettings
                    // parameter at the end of the switch uses DataloggerFTManagerSettingsSetData
                    // instead, so the two are different blocks despite the similar helper names.
                    case Adjust.RamParameterType.LogConfig:
                        this.DataloggerSetData(buffer);
                        break;
                    // The fast-adjust values are scalars, not tables. One value is read by ToShort
                    // and scaled by 0.1, so a raw 125 becomes 12.5 and a raw −30 becomes −3.0.
                    // Which bytes of the buffer ToShort reads, and in what byte order, is defined
                    // by ByteArray.
                    case Adjust.RamParameterType.InjFastAdjustA:
                        // Converting to double before multiplying keeps the tenths. The result is
                        // assigned straight to the injection tables object, with no value-type
                        // triple and no call to EcuTableSetData.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;
                    case Adjust.RamParameterType.InjFastAdjustB:
                        // Bank B is decoded exactly like bank A but into its own member. A raw 0
                        // gives 0.0 and a raw 1 gives 0.1 for either bank, and setting one bank
                        // never changes the other.
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    /*Legacy Inj & Ign*/
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // Every table case calls EcuTableSetData with the target table, the
                        // parameter itself and three EcuTable.ValueTypeEnum values. The triple is
                        // fixed per case, so editing it changes how EcuTableSetData handles that
                        // one table and no other. The legacy tables are separate members from the
                        // new ones further down, so a legacy parameter never overwrites its newer
                        // counterpart, and this triple matches the new main MAP tables.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        // Bank B reuses bank A's triple exactly. Every pair named A and B in this
                        // switch, legacy or new, shares one triple, and the banks differ only in
                        // the member that receives the data.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        // The TPS tables differ from the MAP ones only in the second value type,
                        // M_10 instead of M_1000. For these main injection tables the third value
                        // type stays M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // RPM-named legacy tables use (M_1, M_1, M_10), both the injection one
                        // here and the ignition one just below.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // Ignition tables are stored in IgnTables. The member named in each call
                        // decides where the data goes, not the block comment it sits under.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        // The legacy ignition auxiliary MAP and TPS tables use the same triples as
                        // the new Ign_Aux_MAP_Table and Ign_Aux_TPS_Table further down: (M_1,
                        // M_1000, M_10) and (M_1, M_10, M_10).
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;


                    /*New Inj & Ign*/
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        // The new main MAP tables use the legacy triple but are stored in
                        // Inj_MainMap_A_Table and Inj_MainMap_B_Table. Those names differ in form
                        // from Inj_MainMapTable_A_Legacy, so a search by one naming pattern misses
                        // the other.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        // The new main TPS tables keep the legacy TPS triple, (M_1, M_10, M_1000).
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case Adjust.RamParameterType.Inj_TPSIdle_Table:
                        // The idle TPS table uses (M_1, M_1, M_1000). That is the triple of
                        // several RPM-named tables, such as the lambda RPM stage and the wastegate
                        // RPM targets, not the M_10 second value type of the main and auxiliary
                        // injection TPS tables.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        // The auxiliary injection MAP table ends in M_10, where the main MAP
                        // tables end in M_1000. Copying a triple between the two changes the third
                        // value type.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        // Both temperature tables share the auxiliary TPS triple, (M_1, M_10,
                        // M_10). The ignition temperature tables further down repeat it.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_FirstPulse_Table:
                        // The first-pulse parameter is stored in the member spelled
                        // Inj_FirtPulse_Table. Its triple ends in M_1, unlike the neighbouring
                        // engine-start and post-start tables, which end in M_10.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.Inj_EngineStart_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        // The post-start enrichment table begins with M_10, where most tables
                        // begin with M_1. The first value type therefore varies from table to
                        // table and has to be copied per case, not per group.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        // The two cylinder-trim tables differ only in the first value type: M_1
                        // for the RPM-named one and M_1000 for the MAP-named one. In the MAP-named
                        // one M_1000 comes first, whereas most MAP-named tables in this switch
                        // carry it second.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        // The fast and decay pulse tables share (M_10, M_1, M_1000). They are
                        // stored in Inj_FastPulse_Table and Inj_DecayPulse_Table, whose names drop
                        // the Inject part of the enum names.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_DeadTime_TableA:
                        // The dead-time tables use (M_1, M_100, M_1000). That triple is shared
                        // with Ign_Dwell_Table, Ign_Dwell_Rpm_Volt_Table, Inj_Lambda_Time_Tbl and
                        // the wastegate and Egate target-time tables.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_DeadTime_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Fase:
                        // Inj_Fase keeps the enum's name as its member name and uses the RPM-style
                        // triple (M_1, M_1, M_10).
                        this.EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        // Each lambda target table takes the triple of the main injection table
                        // named after the same input. The MAP one uses (M_1, M_1000, M_1000) and
                        // the TPS one just below uses (M_1, M_10, M_1000).
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        // The closed-loop tables end in M_10 rather than M_1000, unlike the lambda
                        // target pair just above, even though both pairs are split the same way by
                        // MAP and TPS.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        // The lambda limit tables copy the closed-loop triples exactly, for MAP
                        // and for TPS.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        // The four lambda time tables are easy to mix up. Time uses (M_1, M_100,
                        // M_1000), RPM_Stage (M_1, M_1, M_1000), Time_Stage (M_100, M_1, M_1000)
                        // and Time_Limits (M_1, M_100, M_10).
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        // Time_Stage puts M_100 first and M_1 second, swapping the first two
                        // positions of Inj_Lambda_Time_Tbl while keeping its M_1000 third.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        // The flex-fuel main MAP table puts M_1000 first and M_10 second, the
                        // reverse of the main MAP tables' order. Its TPS counterpart uses M_10 in
                        // all three positions. The ignition flex-fuel main tables further down use
                        // identical triples.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        // The flex-fuel start-prime and fast tables both use (M_1, M_10, M_10),
                        // the same as the auxiliary TPS and temperature tables.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Fast_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        // The flex-fuel lambda tables keep the first value type of the flex-fuel
                        // main tables, M_1000 for MAP and M_10 for TPS. They end in M_1000 instead
                        // of M_10.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    /*Funcs*/
                    case Adjust.RamParameterType.AutoGBox_GearChange_Tbl:
                        // Gearbox, lockup and the remaining function tables are stored in
                        // FuncTables, not InjTables or IgnTables. The gear-change table uses (M_1,
                        // M_10, M_1), while the line-pressure, trim and accumulator tables end in
                        // M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.AutoGBox_LnPres_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.AutoGBox_Accumulator_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    /*Lockup*/
                    case Adjust.RamParameterType.Lockup_Tbl:
                        // The lockup table shares the gear-change triple, (M_1, M_10, M_1).
                        this.EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;

                    /*Pro Nitro*/
                    /*Inj*/
                    case Adjust.RamParameterType.Inj_ProN_TableA:
                        // The Pro Nitro injection tables all land in InjTables. Table A uses (M_1,
                        // M_1, M_1000), the pressure table (M_1, M_10, M_10) and the cylinder
                        // table (M_1, M_1, M_10).
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    /*Ign*/
                    case Adjust.RamParameterType.Ign_ProN_Tbl:
                        // The Pro Nitro ignition table goes to IgnTables with the RPM-style triple
                        // (M_1, M_1, M_10).
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    /*Func*/
                    case Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        // The Pro Nitro function tables go to FuncTables. The stage-time table and
                        // the injection-off and ignition-off tables end in M_100, while the
                        // stage-RPM table uses M_1 in every position.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;

                    case Adjust.RamParameterType.IgnFastAdjust:
                        // This value is scaled by 0.1 like the injection fast-adjust values, so a
                        // raw 45 gives 4.5 and a raw −15 gives −1.5. It sits among table cases but
                        // is a scalar written to IgnTables and takes no value-type triple.
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    case Adjust.RamParameterType.Ign_Main_MAP_Table:
                        // The main ignition MAP table ends in M_10, where the main injection MAP
                        // tables end in M_1000. Copying a triple between the two families would
                        // change how the third value is handled.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Main_TPS_Table:
                        // The ignition main and auxiliary TPS tables, and the two temperature
                        // tables below, all use (M_1, M_10, M_10).
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        // Ignition cylinder trim matches the injection RPM cylinder-trim triple,
                        // (M_1, M_1, M_10), and has no MAP-named counterpart in this switch.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Dwell_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        // The rotary time-split MAP and TPS tables reuse the ignition auxiliary
                        // MAP and TPS triples exactly.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // The two dwell-voltage tables differ only in the first value type: M_1000
                        // for the MAP-named one and M_1 for the RPM-named one. Both keep M_100
                        // second and M_1000 third.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // The triple (M_1, M_1000, M_1) is unique in this switch. No other table
                        // pairs M_1000 in the second position with M_1 in the third.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.Ign_Startup_Table:
                        // The start-up parameter is stored in Ign_Startup_Temp_Table, a member
                        // name that differs from the enum name.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        // The ignition flex-fuel main tables repeat the injection flex-fuel main
                        // triples exactly, but are written to IgnTables.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Ign_MechFuel_Stages_Table:
                        // The mechanical-fuel stage table uses the RPM-style triple (M_1, M_1,
                        // M_10).
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        // The time-based rev limiter ends in M_1, while the timing-retard and
                        // enrichment tables just below end in M_10. All three carry M_100 second.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.Time_TimingRetard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Time_Enrichment_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        // The nitro and boost control tables use the same triples for matching
                        // variants. RPM and speed use (M_1, M_1, M_10), and time uses (M_1, M_100,
                        // M_10). The Nitro2 tables further down repeat them.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Two_Step_Spool_Table:
                        // The two-step spool table uses the common MAP-style triple (M_1, M_1000,
                        // M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        // Nitro timing retard is RPM-style. The two nitro enrichment tables follow
                        // the MAP and TPS patterns, (M_1, M_1000, M_10) and (M_1, M_10, M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Slew_Control_Table:
                        // ETC slew, ETC reference and both idle target-position tables share (M_1,
                        // M_10, M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Ref_Control_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Idle_Target_Pos_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        // The post-start idle position table has M_1 second, unlike the
                        // target-position tables above, which have M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Idle_Target_RPM_Table:
                        // Both idle RPM tables end in M_1. The target table has M_10 second, and
                        // the post-start table below uses M_1 in all three positions.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.Gear_Retard_Table:
                        // Gear_Retard_Table is stored in Func_GearRetard_NEW_Table. Several gear
                        // tables in this switch are stored in members ending in _NEW_Table, so the
                        // member name does not simply follow the enum name.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // The crankshaft and driveshaft time tables all carry M_100 second. Those
                        // named RetValue end in M_10, and those named for RPM, speed, a rev
                        // limiter or a cut end in M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        // The Sup and Inf variants of each driveshaft table share one triple and
                        // differ only in the member that receives the data.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.Gear_Enrich_Table:
                        // Gear_Enrich_Table maps to Func_GearEnrich_NEW_Table and shares the
                        // gear-retard triple, (M_1, M_1, M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        // The speed-based driveshaft retard tables end in M_1 like the RPM-based
                        // ones, since neither is a RetValue table.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        // Gear-change enrichment is time-style, (M_1, M_100, M_10), unlike the
                        // gear enrichment table above, which is RPM-style.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // The nitro PWM-based enrichment and retard tables both use (M_1, M_10,
                        // M_10). The Nitro2 PWM-based tables further down match them.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        // The three time-based cut tables, one crankshaft and two driveshaft, use
                        // (M_1, M_100, M_1), the same as the time-based rev limiter.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;

                    case Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        // The first wastegate controller's tables are target time (M_1, M_100,
                        // M_1000), dead time (M_100, M_1000, M_100) and target RPM (M_1, M_1,
                        // M_1000). The second controller repeats all three, and the Egate targets
                        // further down repeat the time and RPM triples.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        // Only the dead-time tables of the two wastegate controllers use (M_100,
                        // M_1000, M_100).
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // The generic PWM output MAP table is stored in FuncTables with the
                        // MAP-style triple (M_1, M_1000, M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // Ten per-gear time tables follow, one member per gear.
                        // WstgtCtrl_Tar_GN_Time_Table is stored in Wstgt_Target_Gear_N_Time_Table,
                        // and all ten share the target-time triple.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The wheelie tables start with M_10 and carry M_100 second. The retard
                        // variants end in M_10 and the cut variants in M_1, matching the value/cut
                        // split of the crankshaft and driveshaft time tables.
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        // The per-gear RPM targets for gears 1 to 10 all share the target-RPM
                        // triple, (M_1, M_1, M_1000), each stored in its own
                        // Wstgt_Target_Gear_N_RPM_Table member.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case Adjust.RamParameterType.HardCut_RPM_Tbl:
                        // Hard-cut RPM (M_1, M_10, M_1), auxiliary pump pulse time (M_1, M_10,
                        // M_100) and line-lock PWM (M_1, M_10, M_10) share their first two value
                        // types and differ in the third.
                        this.EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case Adjust.RamParameterType.LineLock_PWM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        // The maximum throttle position limit table uses the time-style triple
                        // (M_1, M_100, M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.Gear_Change_Retard_Table:
                        // Gear_Change_Retard_Table maps to Gear_Change_Retard_NEW_Table, which,
                        // unlike the other _NEW_ gear members, has no Func_ prefix.
                        this.EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        // The Eletro1 duty table is keyed by its enum name and uses (M_1, M_10,
                        // M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // The traction-control tables come in three kinds of six, and every one
                        // starts with M_10 and ends in M_10. The time kind uses M_100 second,
                        // while the RPM and speed kinds use M_1 second.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        // The speed tables are stored in members named TractionCtrl_Tps_Spd_N,
                        // which abbreviate the Speed in the enum names.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.FlexFuel_WsgtControl_Table:
                        // Flex-fuel wastegate control and the flex-fuel maximum-pressure alert
                        // share (M_1, M_10, M_1000), while the generic PWM table between them ends
                        // in M_10. The wastegate member uses the spelling Wsgt.
                        this.EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.FlexFuel_GenPWM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        // The Nitro2 tables mirror the first nitro set triple for triple: RPM and
                        // speed use (M_1, M_1, M_10), and time uses (M_1, M_100, M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro2_TimingRetard_Tbl:
                        // Stored in Nitro2_Timingretard_Table, with a lower-case r in the member
                        // name.
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        // The Nitro2 enrichment MAP and TPS tables match the first set's
                        // enrichment triples, (M_1, M_1000, M_10) and (M_1, M_10, M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro2_PWMBased_Enrichment:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.Nitro2_PWMBased_Retard:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        // The VVTI target tables put M_1000 (MAP) or M_10 (TPS) first, with M_1
                        // second and M_10 third. Intake and exhaust use identical triples, and the
                        // exhaust members keep the enum's spelling Exaust.
                        this.EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    case Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        // The first wastegate controller's speed target shares its RPM triple,
                        // (M_1, M_1, M_1000).
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case Adjust.RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        // For the second wastegate controller, each table copies the triple of the
                        // matching first-controller table, including dead time and all per-gear
                        // tables. The data is stored in Wstgt2_ members, so the two controllers
                        // never overwrite each other.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_DeadTime_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        // The second controller's per-gear time tables for gears 1 to 10 all use
                        // (M_1, M_100, M_1000).
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        // The second controller's per-gear RPM tables for gears 1 to 10 all use
                        // (M_1, M_1, M_1000).
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.ALS_Opening_Table:
                        // ALS opening uses (M_1, M_1, M_10), the hard-cut gear table M_1 in every
                        // position, and the minimum oil pressure alert (M_1, M_1, M_1000).
                        this.EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.HardCut_Gear_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.Alerts_MinOilPress_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case Adjust.RamParameterType.Egate_Tar_RPM_Table:
                        // The Egate target tables use the wastegate target triples. RPM and speed
                        // use (M_1, M_1, M_1000) and time uses (M_1, M_100, M_1000), with the same
                        // split into ten per-gear time tables and ten per-gear RPM tables.
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_Speed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G1_Time_Table:
                        // The per-gear Egate time tables for gears 1 to 10 share the Egate
                        // target-time triple.
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G2_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G3_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G4_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G5_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G6_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G7_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G8_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G9_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G10_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G1_RPM_Table:
                        // The per-gear Egate RPM tables for gears 1 to 10 share the Egate
                        // target-RPM triple.
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;

                    /*E-Gate Controller*/
                    case Adjust.RamParameterType.EGateCtrl_Target_Position_RPM:
                        // These E-Gate controller tables are separate from the Egate_Target
                        // members above. Position by RPM ends in M_100, and both flow tables share
                        // (M_1, M_100, M_100).
                        this.EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case Adjust.RamParameterType.EGate1Ctrl_Flow_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case Adjust.RamParameterType.EGate2Ctrl_Flow_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;

                    /*ETC*/
                    case Adjust.RamParameterType.ETC_Open_GN_RPM_Table:
                        // There are eleven ETC opening tables, GN and G1 to G10, each in its own
                        // member and all using (M_1, M_10, M_10).
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G1_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case Adjust.RamParameterType.ETC_Open_G10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;

                    /*EGate PID*/
                    case Adjust.RamParameterType.EGate_PosInit_Tar_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate_PosInit_Target_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case Adjust.RamParameterType.EGate_P_Var_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate_P_Var_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.EGate_I_Var_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate_I_Var_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.EGate_D_Var_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate_D_Var_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;

                    /*Dashboards*/
                    case Adjust.RamParameterType.LedsConfig:
                        // LED configuration is a whole block with its own helper. The LED bar
                        // colour and RPM tables that follow use M_1 in all three positions, as do
                        // ProN_Stages_RPM_Tbl, Idle_PostStart_RPMTable and HardCut_Gear_Table.
                        this.LedsConfigSetData(buffer);
                        break;
                    case Adjust.RamParameterType.LedBar_Color_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case Adjust.RamParameterType.LedBar_RPM_Tbl:
                        // LedBar_RPM_Tbl is stored in LedBar_RPM_NEW_Table, another member whose
                        // name differs from the enum name.
                        this.EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    /*Security*/
                    case Adjust.RamParameterType.SecurityConfig:
                        // Security configuration is decoded by its own helper from the whole
                        // buffer, like the other settings blocks.
                        this.SecurityConfigSetData(buffer);
                        break;

                    /*VelnoTor Datalogger*/
                    case RamParameterType.FTManager_DataloggerSettings:
                        // This label uses the bare enum name but still belongs to
                        // Adjust.RamParameterType. Its data goes to a helper separate from the one
                        // used for LogConfig.
                        this.DataloggerFTManagerSettingsSetData(buffer);
                        break;

                }


            }
            catch (Exception ex)
            {
                // The message joins a fixed prefix with the parameter's name, giving for example
                // "SetData error in Ign_Dwell_Table" for a defined enum value. The caught
                // exception is kept as InnerException.
                Exception e = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // The new exception's stack trace starts at this method, so the trace of the
                // original failure survives only on the inner exception.
                throw e;
            }
        }
    }
}
