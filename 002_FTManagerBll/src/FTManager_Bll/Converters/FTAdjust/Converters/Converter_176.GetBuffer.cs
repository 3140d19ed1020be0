/*
 * Builds the byte buffer for one section of the adjustment held in Ajuste, chosen by a
 * RamParameterType value. GetBuffer switches on that value and sends each case to a helper called
 * by unqualified name. Config blocks go to their own get-buffer helpers, and input and output
 * sensor slots go to InSensorGetBuffer or OutSensorGetBuffer. The three fast-adjust values are
 * scaled inline. Most cases pass a table from Ajuste.InjTables, IgnTables or FuncTables to
 * EcuTableGetBuffer, together with a label string and three ValueTypeEnum choices. A value with no
 * case gives null, not an empty buffer. Any exception thrown along the way is wrapped in a new
 * Exception that names the requested parameter, and that one is thrown instead.
 */
using System;
using FTManager_Bll.FTAdjust;
using System.Linq.Expressions;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Tables.Generic;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables;
using ValueTypeEnum = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {
        /// <summary>
        /// Returns the bytes for the single section named by ramParameter, read from Ajuste when
        /// the call runs. A fresh ByteArray is built on every call, so two calls give different
        /// bytes if Ajuste changed between them. A value with no case returns null, so callers must
        /// check for null before using the result. On failure the thrown exception's message
        /// carries the enum name, and its InnerException holds the original cause.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Declared before the try so that the default branch can replace it with null and the
            // return after the catch can see it. Every named case adds to this same instance. None
            // of them creates its own.
            ByteArray byteArray = new ByteArray();
            // The try covers the whole switch, so an exception from any helper, any table call or
            // any Int16 conversion reaches the same catch and leaves with the same wrapping.
            try
            {
                // One case runs per call. Every case ends in break, so nothing falls through, and
                // each RamParameterType value maps to exactly one buffer layout. Adding a new
                // section means adding a case here; otherwise the request reaches default and the
                // caller gets null.
                switch (ramParameter)
                {
                    // EngineConfig and EngineConfig_v2 use separate helpers. A request for one
                    // layout never returns the other, and nothing here picks between them on its
                    // own; the caller decides which to ask for.
                    case RamParameterType.EngineConfig:
                        // The whole engine configuration block comes from one helper call, so it
                        // has no label and no ValueTypeEnum arguments, unlike the table cases
                        // further down.
                        byteArray.Add(ConfigGetBuffer());
                        break;

                    case RamParameterType.EngineConfig_v2:
                        // This is kept apart from ConfigGetBuffer, so changing one helper does not
                        // touch the bytes of the other variant.
                        byteArray.Add(Config_V2_GetBuffer());
                        break;

                    // Unlike the single-slot SensorNConfig input cases, one request here writes
                    // every output slot in one buffer. If any one of the 32 calls throws, the
                    // partly filled byteArray is dropped because the return after the catch is
                    // never reached.
                    case RamParameterType.OutputConfig:
                        // This is the first of 32 OutSensorGetBuffer calls. Each passes one
                        // Ajuste.IOSensors slot and a label spelled the same as that slot's member
                        // name. The results go into byteArray in the order of these lines, so
                        // moving a line changes where that slot's bytes sit relative to the
                        // others.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        // A5 continues the first A run; the run covers A1 to A8 before any B slot.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group starts only after A8 and covers B1 to B8 in one unbroken
                        // run.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        // B5 to B8 finish the B group before the first C slots.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // Only C1 to C4 are written here. C5 to C8 are held back until after A9 to
                        // A16 at the end of the block.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 to A16 follow C4, not A8, so the A slots form two separate runs in
                        // the buffer. Slot order here is not alphabetical or numeric and must be
                        // kept as written.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        // A13 sits in the second A run, between A12 and A14.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        // A16 ends the second A run. The only slots left to write are C5 to C8.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the output block. Counting the groups gives 8 A, 8 B, 4
                        // C, 8 A and 4 C, so 32 slot pieces in total.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;

                    // The EV configuration is a single helper call with no table or label, like
                    // the engine config cases.
                    case RamParameterType.EVConfig:
                        byteArray.Add(Config_EV_GetBuffer());
                        break;

                    // Each SensorNConfig case writes one input slot only. N in the enum value, in
                    // Config_In_N and in the label string is the same number, for N from 1 to 20.
                    case RamParameterType.Sensor1Config:
                        // Only the In_1 slot and its label go to InSensorGetBuffer. The other
                        // nineteen inputs each need their own request.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;

                    case RamParameterType.Sensor2Config:
                        // This is the same call shape as Sensor1Config, using slot 2 and the label
                        // Config_In_2.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;

                    case RamParameterType.Sensor3Config:
                        // The third input slot is handled the same way, with a matching label.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;

                    case RamParameterType.Sensor4Config:
                        // Slot 4 works the same way. Each input request produces a buffer that
                        // holds just one slot.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;

                    case RamParameterType.Sensor5Config:
                        // Slot 5. The label string matches the IOSensors member name exactly.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;

                    case RamParameterType.Sensor6Config:
                        // Slot 6. The same helper and argument pattern as the other inputs.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;

                    case RamParameterType.Sensor7Config:
                        // Slot 7.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;

                    case RamParameterType.Sensor8Config:
                        // Slot 8.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;

                    case RamParameterType.Sensor9Config:
                        // Slot 9, the last single-digit input.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;

                    case RamParameterType.Sensor10Config:
                        // Two-digit slots follow the same pattern. The label is Config_In_10, with
                        // no zero padding.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;

                    case RamParameterType.Sensor11Config:
                        // Slot 11.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;

                    case RamParameterType.Sensor12Config:
                        // Slot 12.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;

                    case RamParameterType.Sensor13Config:
                        // Slot 13.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;

                    case RamParameterType.Sensor14Config:
                        // Slot 14.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;

                    case RamParameterType.Sensor15Config:
                        // Slot 15.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;

                    case RamParameterType.Sensor16Config:
                        // Slot 16.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;

                    case RamParameterType.Sensor17Config:
                        // Slot 17.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;

                    case RamParameterType.Sensor18Config:
                        // Slot 18.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;

                    case RamParameterType.Sensor19Config:
                        // Slot 19.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;

                    case RamParameterType.Sensor20Config:
                        // Config_In_20 is the highest input slot this switch can reach. Supporting
                        // more inputs needs new enum values and new cases here.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    case RamParameterType.InterfaceConfig:

                        // The interface settings come from one helper with no arguments. Nothing
                        // is read from a table in this case.
                        byteArray.Add(InterfaceGetBuffer());
                        break;

                    // Each of the three secondary dashboard pages has its own case and helper.
                    // None is bundled with another, so each page is requested on its own.
                    case RamParameterType.Dashboard_Secondary_1:
                        // Page 1 only. Pages 2 and 3 are separate requests.
                        byteArray.Add(DashSecondary_1_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_2:
                        // Page 2 only.
                        byteArray.Add(DashSecondary_2_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        // Page 3 only.
                        byteArray.Add(DashSecondary_3_GetBuffer());
                        break;

                    case RamParameterType.CanSettings:
                        // The CAN settings block is one helper call with no parameters.
                        byteArray.Add(CanSettingsGetBuffer());
                        break;

                    case RamParameterType.SensorsSettings:
                        // The sensor settings block is separate from the per-slot SensorNConfig
                        // cases above. This one covers the settings block, not an individual input
                        // slot.
                        byteArray.Add(SensorsSettingsGetBuffer());
                        break;

                    case RamParameterType.LogConfig:
                        // LogConfig is served by DataloggerGetBuffer. It is a different case and
                        // helper from FTManager_DataloggerSettings near the end of the switch.
                        byteArray.Add(DataloggerGetBuffer());
                        break;

                    // The fast-adjust values are the only cases that convert a number inline
                    // instead of calling a helper.
                    case RamParameterType.InjFastAdjustA:
                        // Dividing by 0.1 turns the stored value into a count of tenths; for
                        // example, 12.34 gives 123.4. Convert.ToInt16 then rounds to the nearest
                        // integer, giving 123, and at an exact midpoint it rounds to the even
                        // neighbour. A result outside the Int16 range throws OverflowException,
                        // which the catch below wraps. That happens for stored values beyond
                        // roughly ±3276.7.
                        byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;

                    case RamParameterType.InjFastAdjustB:
                        // The same tenth scaling and Int16 rounding as bank A, but read from
                        // Inj_FastAdjust_B. For example, -5.06 gives -50.6, which rounds to -51.
                        byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;

                    case RamParameterType.IgnFastAdjust:
                        // The ignition fast adjust uses the same tenths encoding as the injection
                        // values, but it is read from IgnTables. For example, 2.0 gives 20.
                        byteArray.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    //INJ_Tables

                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // Each EcuTableGetBuffer call passes the table, a label and three
                        // ValueTypeEnum choices. The legacy MAP table A uses M_1, M_1000, M_1000,
                        // the same triple as the non-legacy Inj_MainMap_A_Table case, so the two
                        // differ only in the table and label passed.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        // Bank B legacy uses exactly the same triple as bank A legacy. Only the
                        // source table and label change.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        // The legacy TPS tables use M_1, M_10, M_1000. The middle choice differs
                        // from the MAP tables, which use M_1000 there.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        // Bank B mirrors bank A TPS legacy argument for argument, apart from the
                        // table and label.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // The auxiliary RPM legacy table uses M_1, M_1, M_10. It has no non-legacy
                        // counterpart among the injection cases here.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableA:
                        // The current MAP table A uses the same triple as its legacy form. A
                        // change to one triple does not carry over to the other, because each case
                        // spells out its own arguments.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB:
                        // Bank B matches bank A: M_1, M_1000, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA:
                        // The current TPS table A uses M_1, M_10, M_1000, the same as its legacy
                        // form.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:
                        // Bank B TPS has the same triple as bank A TPS.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_TPSIdle_Table:
                        // The TPS idle table uses M_1, M_1, M_1000. The middle choice here is M_1,
                        // where the main TPS tables use M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Aux_MAP_Table:
                        // The auxiliary MAP table keeps M_1000 in the middle but ends with M_10,
                        // where the main MAP tables end with M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_TPS_Table:
                        // The auxiliary TPS table uses M_1, M_10, M_10. The engine and air
                        // temperature tables that follow use the same triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        // Engine temperature correction: M_1, M_10, M_10, the same as the
                        // auxiliary TPS and air temperature tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        // Air temperature correction shares the engine temperature triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FirstPulse_Table:
                        // Inj_FirtPulse_Table is passed with the label spelled the same way. Its
                        // triple M_1, M_10, M_1 is the only injection table here with M_1 as the
                        // last choice.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));

                        break;

                    case RamParameterType.Inj_EngineStart_Table:
                        // The engine start table uses M_1, M_10, M_10, the same pattern as the
                        // auxiliary temperature tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        // The post-start enrichment table has M_10 first and M_1 second, the
                        // reverse of the first two choices in the start table above.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        // Cylinder trim by RPM: M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        // Cylinder trim by MAP moves M_1000 to the first position, unlike the main
                        // MAP tables, which carry it second.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        // Cylinder trim by time puts M_100 first and keeps M_1, M_10 after it, so
                        // the three cylinder trims differ only in their first choice.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, "Inj_CylinderTrim_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FastInjectPulse_Table:
                        // The fast pulse table uses M_10, M_1, M_1000. The decay pulse table below
                        // uses the identical triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        // The decay pulse table has the same triple as the fast pulse table, so
                        // editing one triple without the other makes the two encode differently.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DeadTime_TableA:
                        // Dead time bank A: M_1, M_100, M_1000. It is the only injection triple
                        // with M_100 in the middle and M_1000 last, apart from bank B and the
                        // lambda time table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));

                        break;

                    case RamParameterType.Inj_DeadTime_TableB:
                        // Dead time bank B matches bank A exactly.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));

                        break;

                    case RamParameterType.Inj_Fase:
                        // The Inj_Fase table uses M_1, M_1, M_10, the same triple as the cylinder
                        // trim by RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Map_Lambda_Table:
                        // The MAP lambda table uses M_1, M_1000, M_1000, the same as the main MAP
                        // fuel tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Tps_Lambda_Table:
                        // The TPS lambda table uses M_1, M_10, M_1000, the same as the main TPS
                        // fuel tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        // Closed-loop MAP bank A ends with M_10, where the MAP lambda table ends
                        // with M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        // Closed-loop MAP bank B has the same triple as bank A.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        // Closed-loop TPS bank A: M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        // Closed-loop TPS bank B mirrors bank A.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        // The MAP lambda limits table shares the closed-loop MAP triple M_1,
                        // M_1000, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        // The TPS lambda limits table shares the closed-loop TPS triple M_1, M_10,
                        // M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        // The lambda time table uses M_1, M_100, M_1000, the same as the dead time
                        // tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));

                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        // The lambda RPM stage table uses M_1, M_1, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));

                        break;

                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        // The lambda time stage table moves M_100 to the first position. It is
                        // otherwise like the RPM stage table, with M_1 then M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));

                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        // The lambda time limits table ends with M_10, where the lambda time table
                        // above ends with M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        // The flex fuel main MAP table puts M_1000 first and then M_10, M_10. The
                        // ignition flex fuel MAP table later uses the same triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        // The flex fuel main TPS table uses M_10 for all three choices, like its
                        // ignition counterpart.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        // The flex fuel start prime table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        // The flex fuel fast table has the same triple as the start prime table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        // The flex fuel lambda MAP table is M_1000, M_10, M_1000. It differs from
                        // the flex fuel main MAP table only in the last choice.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        // The flex fuel lambda TPS table is M_10, M_10, M_1000. It differs from
                        // the flex fuel main TPS table only in the last choice.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    //FUNC_Tables

                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        // The automatic gearbox shift table uses M_1, M_10, M_1. The lockup table
                        // below uses the same triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        // Line pressure: M_1, M_10, M_10. The temperature trim, change trim and
                        // accumulator tables repeat this triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        // This case uses the short alias spelling. The enum values are the same
                        // ones the neighbouring gearbox cases write out in full.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        // The change trim table has the same triple as line pressure and its
                        // temperature trim.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        // The accumulator table has the same triple as the line pressure group.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Lockup_Tbl:
                        // The table comes from Ajuste.FuncTables.Lockup_Table and is passed with
                        // the label AutoGearbox_Lockup_Table. Its triple matches the gearbox shift
                        // table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Inj_ProN_TableA:
                        // The ProNitro injection table A is read from InjTables, not FuncTables,
                        // even though it sits among the function tables. Its triple is M_1, M_1,
                        // M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));

                        break;

                    case RamParameterType.Inj_ProN_Press_Tbl:
                        // The ProNitro pressure table is also read from InjTables. Its triple is
                        // M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        // The ProNitro cylinder table is read from InjTables, with M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Ign_ProN_Tbl:
                        // The ProNitro ignition table is read from IgnTables. It shares the
                        // cylinder table's triple, M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.ProN_Stages_Time_Tbl:
                        // The ProNitro stage timing table is read from FuncTables, with M_1, M_1,
                        // M_100. The injection-off and ignition-off tables repeat this triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        // The ProNitro stage RPM table uses M_1 for all three choices.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        // Injection off uses the same triple as stage timing.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        // Ignition off matches injection off exactly.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // The legacy ignition main RPM table uses M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        // The legacy ignition auxiliary MAP table has the same triple as the
                        // current Ign_AuxMap_Table and Ign_MainMap_Table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        // The legacy ignition auxiliary TPS table uses M_1, M_10, M_10, the same
                        // as its current form.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Ign_Main_MAP_Table:
                        // The ignition main MAP table ends with M_10. The injection main MAP
                        // tables end with M_1000 instead, so the triples are not shared across the
                        // two systems.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:
                        // The ignition main TPS table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:
                        // The ignition auxiliary MAP table repeats the main MAP triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table:
                        // The ignition auxiliary TPS table repeats the main TPS triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        // The ignition engine temperature table uses the same triple as the
                        // injection engine temperature table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        // The ignition air temperature table matches the engine temperature case.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_CylinderTrim_Table:
                        // The ignition cylinder trim table uses M_1, M_1, M_10, like the injection
                        // cylinder trim by RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        // The ignition cylinder trim by time uses M_100, M_1, M_10, the same as
                        // the injection time trim. This case spells the first two values through
                        // EcuTable instead of the full namespace.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, "Ign_CylinderTrim_Time_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Dwell_Table:
                        // The dwell table uses M_1, M_100, M_1000, the same triple as the
                        // injection dead time tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        // The rotary time split MAP table uses M_1, M_1000, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        // The rotary time split TPS table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // The dwell by MAP and voltage table puts M_1000 first. The rest matches
                        // the dwell table: M_100, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        // The dwell by RPM and voltage table has the same triple as the plain
                        // dwell table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // The energy table by RPM and MAP ends with M_1. It is the only ignition
                        // table here that keeps M_1000 in the middle and M_1 last.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Ign_Startup_Table:
                        // The start-up temperature table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        // The ignition flex fuel MAP table mirrors the injection flex fuel main
                        // MAP triple, M_1000, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        // The ignition flex fuel TPS table uses M_10 for all three choices, like
                        // its injection counterpart.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        // The mechanical fuel stages table uses M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Time_Based_RevLimiter_Table:
                        // The time-based rev limiter uses M_1, M_100, M_1. Several later cut and
                        // limiter tables share this triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Time_TimingRetard_Table:
                        // The time-based timing retard table ends with M_10, unlike the rev
                        // limiter above.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Time_Enrichment_Table:
                        // The time-based enrichment table has the same triple as the timing retard
                        // table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        // Nitro control by RPM uses M_1, M_1, M_10. The speed control and boost
                        // RPM and speed tables repeat it.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        // Nitro control by time uses M_1, M_100, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        // Nitro control by speed has the same triple as the RPM control.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        // Boost control by RPM has the same triple as nitro control by RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Time_Ctrl_Table:
                        // Boost control by time mirrors nitro control by time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        // Boost control by speed mirrors nitro control by speed.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Two_Step_Spool_Table:
                        // The two-step spool table uses M_1, M_1000, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro_TimingRetard_Table:
                        // The nitro timing retard table uses M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        // The nitro enrichment MAP table has the same triple as the two-step spool
                        // table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        // The nitro enrichment TPS table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Slew_Control_Table:
                        // The electronic throttle slew control table uses M_1, M_10, M_10. The
                        // reference control table below uses the same triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Ref_Control_Table:
                        // The reference control table has the same triple as slew control.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_Pos_Table:
                        // The idle target position table uses M_1, M_10, M_10. The electronic
                        // throttle variant below uses the same triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        // The electronic throttle idle target table mirrors the plain idle target
                        // position table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_PostStart_Pos_Table:
                        // The idle post-start position table has M_1 in the middle, where the
                        // target position tables have M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_RPM_Table:
                        // The idle target RPM table ends with M_1, where the position tables end
                        // with M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:
                        // The idle post-start RPM table uses M_1 for all three choices.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Gear_Retard_Table:
                        // The gear retard table comes from Func_GearRetard_NEW_Table, with M_1,
                        // M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // The crankshaft timed retard value table uses M_1, M_100, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        // The crankshaft timed retard RPM table ends with M_1, where the value
                        // table ends with M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        // The driveshaft retard value tables for Sup and Inf share M_1, M_100,
                        // M_10. Here the last value is spelled through EcuTable.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        // The Inf value table matches the Sup value table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        // The driveshaft RPM tables for Sup and Inf use M_1, M_100, M_1.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        // Inf RPM matches Sup RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        // The driveshaft rev limiter RPM table shares the RPM table triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Gear_Enrich_Table:
                        // The gear enrichment table is read from Func_GearEnrich_NEW_Table, with
                        // the same triple as gear retard.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        // The driveshaft speed tables for Sup and Inf use M_1, M_100, M_1, the
                        // same as the RPM tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        // Inf speed matches Sup speed.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        // The driveshaft rev limiter speed table uses the same triple as the speed
                        // tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Gear_Change_Enrichment_Table:
                        // The gear change enrichment table uses M_1, M_100, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // The nitro PWM-based enrichment table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        // The nitro PWM-based retard table matches the enrichment table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        // The crankshaft timed rev limiter cut uses M_1, M_100, M_1, the same as
                        // the time-based rev limiter.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        // The driveshaft timed rev limiter cut matches the crankshaft cut.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        // The driveshaft timed speed limiter cut uses the same triple as the other
                        // two cut tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Wstgt_Target_Time_Table:
                        // The wastegate target time table uses M_1, M_100, M_1000. Its label adds
                        // a Func_ prefix that the field name lacks.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Wstgt_DeadTime_Table:
                        // The wastegate dead time table uses M_100, M_1000, M_100. This is the
                        // only triple here with M_100 both first and last, and the second
                        // wastegate dead time table repeats it.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.Wstgt_Target_RPM_Table:
                        // The wastegate target RPM table uses M_1, M_1, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // The generic PWM output MAP control table uses M_1, M_1000, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // The ten per-gear wastegate time tables, gear 1 to 10, all use M_1,
                        // M_100, M_1000, the same as the wastegate target time table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        // Gear 2 time; the gear number appears in the enum value, the field and
                        // the label.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        // Gear 3 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        // Gear 4 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        // Gear 5 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        // Gear 6 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        // Gear 7 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        // Gear 8 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        // Gear 9 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        // Gear 10 time, the last of the per-gear wastegate time tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The wheelie height retard table uses M_10, M_100, M_10. The yaw-rate
                        // retard table repeats it.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        // The yaw-rate retard table matches the height retard table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        // The wheelie height cut table ends with M_1, where the retard tables end
                        // with M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        // The yaw-rate cut table matches the height cut table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        // The ten per-gear wastegate RPM tables all use M_1, M_1, M_1000, the same
                        // as the wastegate target RPM table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        // Gear 2 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        // Gear 3 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        // Gear 4 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        // Gear 5 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        // Gear 6 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        // Gear 7 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        // Gear 8 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        // Gear 9 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        // Gear 10 RPM, the last per-gear wastegate RPM table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.HardCut_RPM_Tbl:
                        // The hard cut RPM table uses M_1, M_10, M_1.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        // The auxiliary pump pulse time table uses M_1, M_10, M_100.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.LineLock_PWM_Table:
                        // The line lock pressure PWM table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    //FUNC_Tables

                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        // The maximum throttle position limit table uses M_1, M_100, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Gear_Change_Retard_Table:
                        // The gear change retard table is read from Gear_Change_Retard_NEW_Table
                        // and shares the gear change enrichment triple, M_1, M_100, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        // The Eletro1 PWM duty table by engine temperature uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    //Traction control

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // The six TPS-by-time traction tables all use M_10, M_100, M_10. Some
                        // cases write the values fully qualified and some through EcuTable, but
                        // the values are the same.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        // Time table 2 is the same as table 1.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        // Time table 3.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        // Time table 4.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        // Time table 5.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        // Time table 6, the last of the TPS-by-time set.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        // The six TPS-by-RPM traction tables use M_10, M_1, M_10. They differ from
                        // the time set only in the middle choice.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        // RPM table 2.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        // RPM table 3.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        // RPM table 4.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        // RPM table 5.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        // RPM table 6.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        // The six TPS-by-speed traction tables use the same triple as the RPM set,
                        // M_10, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        // Speed table 2.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        // Speed table 3.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        // Speed table 4.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        // Speed table 5.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        // Speed table 6, the last traction control table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        // The flex fuel wastegate table uses M_1, M_10, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.FlexFuel_GenPWM_Table:
                        // The flex fuel generic PWM table ends with M_10, where the wastegate
                        // table ends with M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        // The flex fuel maximum pressure alert table has the same triple as the
                        // flex fuel wastegate table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        // The second nitro RPM control table uses M_1, M_1, M_10, the same as the
                        // first nitro RPM control.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        // The second nitro speed control table matches the RPM control.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        // The second nitro time control table uses M_1, M_100, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        // The second nitro timing retard table uses M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        // The second nitro enrichment MAP table uses M_1, M_1000, M_10, like the
                        // first nitro enrichment MAP table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        // The second nitro enrichment TPS table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        // The second nitro PWM-based enrichment table matches the first nitro
                        // version's triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_PWMBased_Retard:
                        // The second nitro PWM-based retard table matches its enrichment table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        // The intake cam target MAP table puts M_1000 first, then M_1, M_10. The
                        // exhaust MAP table repeats this triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        // The intake cam target TPS table uses M_10, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        // The exhaust MAP table mirrors the intake MAP table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        // The exhaust TPS table mirrors the intake TPS table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        // The wastegate target speed table uses M_1, M_1, M_1000, the same as the
                        // wastegate RPM tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        // The second wastegate target RPM table matches the first wastegate's RPM
                        // triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        // The second wastegate target time table matches the first wastegate's
                        // time triple, M_1, M_100, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        // The second wastegate target speed table matches the first wastegate's
                        // speed table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        // The second wastegate dead time table repeats the first wastegate dead
                        // time triple, M_100, M_1000, M_100.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        // The second wastegate's ten per-gear time tables each use M_1, M_100,
                        // M_1000, mirroring the first wastegate's gear set.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        // Second wastegate, gear 2 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        // Gear 3 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        // Gear 4 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        // Gear 5 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        // Gear 6 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        // Gear 7 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        // Gear 8 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        // Gear 9 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        // Gear 10 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        // The second wastegate's ten per-gear RPM tables each use M_1, M_1,
                        // M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        // Second wastegate, gear 2 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        // Gear 3 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        // Gear 4 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        // Gear 5 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        // Gear 6 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        // Gear 7 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        // Gear 8 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        // Gear 9 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        // Gear 10 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.ALS_Opening_Table:
                        // The ALS opening table uses M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.HardCut_Gear_Table:
                        // The hard cut by gear table uses M_1 for all three choices.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        // The minimum oil pressure alert by RPM uses M_1, M_1, M_1000. Its label
                        // begins Alert_, while the field begins Alerts_.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_RPM_Table:
                        // The electronic gate target RPM table uses M_1, M_1, M_1000, the same as
                        // the wastegate RPM tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_Time_Table:
                        // The electronic gate target time table uses M_1, M_100, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        // The electronic gate target speed table matches the gate RPM triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Corr_TPS_Tbl:
                        // The electronic gate TPS correction table uses M_1, M_10, M_10. It mixes
                        // alias and fully qualified spellings of the same enum.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Correction_TPS_Table, "Func_Egate_Correction_TPS_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        // The ten per-gear electronic gate time tables all use M_1, M_100, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        // Gate gear 2 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        // Gate gear 3 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        // Gate gear 4 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        // Gate gear 5 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        // Gate gear 6 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        // Gate gear 7 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        // Gate gear 8 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        // Gate gear 9 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        // Gate gear 10 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        // The ten per-gear electronic gate RPM tables all use M_1, M_1, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        // Gate gear 2 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        // Gate gear 3 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        // Gate gear 4 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        // Gate gear 5 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        // Gate gear 6 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        // Gate gear 7 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        // Gate gear 8 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        // Gate gear 9 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        // Gate gear 10 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        // The gate target position by RPM table ends with M_100, where the gate
                        // target RPM tables end with M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        // The gate 1 flow table uses M_1, M_100, M_100. Gate 2 below repeats it.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        // The gate 2 flow table matches gate 1.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        // The throttle opening table for gear GN uses M_1, M_10, M_10. It comes
                        // before the ten numbered gear tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        // Throttle opening, gear 1. The triple is the same as for GN.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        // Gear 2.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        // Gear 3.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        // Gear 4.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        // Gear 5.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        // Gear 6.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        // Gear 7.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        // Gear 8.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        // Gear 9.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        // Gear 10, the last throttle opening table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        // The gate initial position target table uses M_1, M_1000, M_100. Its
                        // label ends in _Tbl, while the field ends in _Table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.EGate_P_Var_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.EGate_I_Var_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table, "EGate_I_Var_Tbl", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.EGate_D_Var_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        // The second nitro MAP control table uses M_1, M_1000, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, "Nitro2_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        // The first nitro MAP control table matches the second one's triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, "Nitro1_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear1_Time_Table:
                        // The ten per-gear boost time tables each use M_1, M_100, M_10, the same
                        // as boost control by time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, "Boost_Gear1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear2_Time_Table:
                        // Boost gear 2 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, "Boost_Gear2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear3_Time_Table:
                        // Boost gear 3 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, "Boost_Gear3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear4_Time_Table:
                        // Boost gear 4 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, "Boost_Gear4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear5_Time_Table:
                        // Boost gear 5 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, "Boost_Gear5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear6_Time_Table:
                        // Boost gear 6 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, "Boost_Gear6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear7_Time_Table:
                        // Boost gear 7 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, "Boost_Gear7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear8_Time_Table:
                        // Boost gear 8 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, "Boost_Gear8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear9_Time_Table:
                        // Boost gear 9 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, "Boost_Gear9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear10_Time_Table:
                        // Boost gear 10 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, "Boost_Gear10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear1_RPM_Table:
                        // The ten per-gear boost RPM tables each use M_1, M_1, M_10, the same as
                        // boost control by RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, "Boost_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear2_RPM_Table:
                        // Boost gear 2 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, "Boost_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear3_RPM_Table:
                        // Boost gear 3 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, "Boost_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear4_RPM_Table:
                        // Boost gear 4 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, "Boost_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear5_RPM_Table:
                        // Boost gear 5 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, "Boost_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear6_RPM_Table:
                        // Boost gear 6 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, "Boost_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear7_RPM_Table:
                        // Boost gear 7 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, "Boost_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear8_RPM_Table:
                        // Boost gear 8 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, "Boost_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear9_RPM_Table:
                        // Boost gear 9 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, "Boost_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Boost_Gear10_RPM_Table:
                        // Boost gear 10 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, "Boost_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear1_RPM_Table:
                        // The first nitro's ten per-gear RPM tables each use M_1, M_1, M_10, the
                        // same as the boost gear RPM set.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear2_RPM_Table:
                        // Nitro 1, gear 2 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, "Nitro1_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear3_RPM_Table:
                        // Gear 3.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, "Nitro1_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear4_RPM_Table:
                        // Gear 4.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, "Nitro1_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear5_RPM_Table:
                        // Gear 5.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, "Nitro1_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear6_RPM_Table:
                        // Gear 6.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, "Nitro1_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear7_RPM_Table:
                        // Gear 7.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, "Nitro1_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear8_RPM_Table:
                        // Gear 8.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, "Nitro1_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear9_RPM_Table:
                        // Gear 9.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, "Nitro1_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear10_RPM_Table:
                        // Gear 10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, "Nitro1_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear1_RPM_Table:
                        // The second nitro's per-gear RPM tables use the same triple as the first
                        // nitro's set. The table comes from Nitro2_Gear1_RPM_Table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear2_RPM_Table:
                        // Nitro 2, gear 2 RPM.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, "Nitro2_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear3_RPM_Table:
                        // Gear 3.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, "Nitro2_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear4_RPM_Table:
                        // Gear 4.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, "Nitro2_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear5_RPM_Table:
                        // Gear 5.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, "Nitro2_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear6_RPM_Table:
                        // Gear 6.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, "Nitro2_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear7_RPM_Table:
                        // Gear 7.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, "Nitro2_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear8_RPM_Table:
                        // Gear 8.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, "Nitro2_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear9_RPM_Table:
                        // Gear 9.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, "Nitro2_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear10_RPM_Table:
                        // Gear 10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, "Nitro2_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear1_TIME_Table:
                        // The first nitro's per-gear time tables each use M_1, M_100, M_10, the
                        // same as the boost gear time set.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, "Nitro1_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear2_TIME_Table:
                        // Nitro 1, gear 2 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, "Nitro1_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear3_TIME_Table:
                        // Gear 3.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, "Nitro1_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear4_TIME_Table:
                        // Gear 4.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, "Nitro1_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear5_TIME_Table:
                        // Gear 5.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, "Nitro1_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear6_TIME_Table:
                        // Gear 6.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, "Nitro1_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear7_TIME_Table:
                        // Gear 7.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, "Nitro1_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear8_TIME_Table:
                        // Gear 8.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, "Nitro1_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear9_TIME_Table:
                        // Gear 9.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, "Nitro1_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro1_Gear10_TIME_Table:
                        // Gear 10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, "Nitro1_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear1_TIME_Table:
                        // The second nitro's per-gear time tables repeat the first nitro's time
                        // triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, "Nitro2_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear2_TIME_Table:
                        // Nitro 2, gear 2 time.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, "Nitro2_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear3_TIME_Table:
                        // Gear 3.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, "Nitro2_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear4_TIME_Table:
                        // Gear 4.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, "Nitro2_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear5_TIME_Table:
                        // Gear 5.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, "Nitro2_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear6_TIME_Table:
                        // Gear 6.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, "Nitro2_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear7_TIME_Table:
                        // Gear 7.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, "Nitro2_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear8_TIME_Table:
                        // Gear 8.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, "Nitro2_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear9_TIME_Table:
                        // Gear 9.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, "Nitro2_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        // Gear 10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, "Nitro2_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Torque_PedalPos_Tbl:
                        // The EV torque tables from here on end with M_10. The pedal position
                        // table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_PedalPos_Table, "EV_Torque_PedalPos_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Torque_RPM_Tbl:
                        // EV torque by RPM has M_1 in the middle, where the pedal table has M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_RPM_Table, "EV_Torque_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Torque_Speed_Tbl:
                        // EV torque by speed matches the RPM triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_Speed_Table, "EV_Torque_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        // EV torque by open battery voltage uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, "EV_Torque_OpenBatteryVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Torque_BatterySOC_Tbl:
                        // EV torque by state of charge uses the same triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, "EV_Torque_BatterySOC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        // EV torque by open cell voltage has M_1 in the middle, unlike the battery
                        // voltage table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, "EV_Torque_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Torque_TempBattery_Tbl:
                        // EV torque by battery temperature uses M_1, M_10, M_10. The inverter and
                        // motor temperature tables repeat it.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempBattery_Table, "EV_Torque_TempBattery_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Torque_TempInv_Tbl:
                        // EV torque by inverter temperature.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempInv_Table, "EV_Torque_TempInv_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Torque_TempMotor_Tbl:
                        // EV torque by motor temperature.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempMotor_Table, "EV_Torque_TempMotor_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_PedalPos_Tbl:
                        // The regeneration tables mirror the torque tables one for one. The
                        // regeneration pedal table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_PedalPos_Table, "EV_Regen_PedalPos_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_RPM_Tbl:
                        // Regeneration by RPM: M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_RPM_Table, "EV_Regen_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_Speed_Tbl:
                        // Regeneration by speed matches the RPM triple.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_Speed_Table, "EV_Regen_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        // The table comes from EV_Regen_OpenBatteryVoltage_Table, with M_1, M_10,
                        // M_10, like the torque battery voltage case.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, "EV_Regen_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_BatterySOC_Tbl:
                        // Regeneration by state of charge.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, "EV_Regen_BatterySOC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        // Regeneration by open cell voltage keeps M_1 in the middle, like its
                        // torque counterpart.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, "EV_Regen_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_TempBattery_Tbl:
                        // Regeneration by battery temperature.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempBattery_Table, "EV_Regen_TempBattery_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_TempInv_Tbl:
                        // Regeneration by inverter temperature.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempInv_Table, "EV_Regen_TempInv_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_TempMotor_Tbl:
                        // Regeneration by motor temperature.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempMotor_Table, "EV_Regen_TempMotor_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_Regen_BrakePress_Tbl:
                        // Regeneration by brake pressure has no torque counterpart. It uses M_1,
                        // M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BrakePres_Table, "EV_Regen_BrakePres_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.EV_TorquePWMOut_Table:
                        // The EV torque PWM output table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_TorquePWMOut_Table, "EV_TorquePWMOut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.MAF_Lim_RPM_Tbl:
                        // The MAF limit by RPM table uses M_1, M_1, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_RPM_Table, "MAF_Lim_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.MAF_Lim_TPS_Tbl:
                        // The MAF limit by TPS table uses M_1, M_10, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_TPS_Table, "MAF_Lim_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.MAF_Lim_MAP_Tbl:
                        // The MAF limit by MAP table uses M_1, M_1000, M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_MAP_Table, "MAF_Lim_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));

                        break;

                    case RamParameterType.ETC_SlewRate_Open_Tbl:
                        // The throttle open slew rate table uses M_1, M_10, M_10. The close table
                        // below repeats it.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Open_Table, "ETC_SlewRate_Open_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_SlewRate_Close_Tbl:
                        // The close slew rate table matches the open one.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Close_Table, "ETC_SlewRate_Close_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.LedsConfig:
                        // The LED configuration block is one helper call with no table arguments.
                        byteArray.Add(LedsConfigGetBuffer());
                        break;

                    case RamParameterType.LedBar_Color_Tbl:
                        // The LED bar colour table uses M_1 for all three choices.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));

                        break;

                    case RamParameterType.LedBar_RPM_Tbl:
                        // The LED bar RPM table comes from LedBar_RPM_NEW_Table and also uses M_1
                        // throughout.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    //SecurityTab
                    case RamParameterType.SecurityConfig:
                        // The security configuration is one helper call with no parameters.
                        byteArray.Add(SecurityConfigGetBuffer());
                        break;

                    case RamParameterType.FTManager_DataloggerSettings:
                        // This is a separate case and helper from LogConfig, which uses
                        // DataloggerGetBuffer.
                        byteArray.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    #region Default

                    // Any value without its own case lands here, including enum values added later
                    // without a case and integers cast to RamParameterType.
                    default:
                        // The caller gets null, not an empty buffer, so it can tell an unsupported
                        // parameter apart from a section that simply holds no bytes.
                        byteArray = null;

                        break;

                    #endregion Default
                }
            }
            catch (Exception e)
            {
                // The new message joins the fixed prefix with ramParameter.ToString(). That gives
                // the member name, or the number when the value is not a named member. The
                // original exception is kept as InnerException.
                Exception result = new Exception("GetBuffer error in " + ramParameter.ToString(), e);
                // Throwing the wrapper replaces the original exception type, so callers that catch
                // a specific type such as OverflowException must look at InnerException.
                throw result;
            }
            // This line returns the filled buffer, or null from the default case. It is never
            // reached when the switch throws.
            return byteArray;
        }
    }
}
