/*
 * Builds the byte payload for one RAM parameter by switching on the requested RamParameterType and
 * adding the matching piece of the current Ajuste settings to a new ByteArray. Whole configuration
 * blocks come from parameterless *GetBuffer helpers. Output and input sensor entries go through
 * OutSensorGetBuffer or InSensorGetBuffer together with the member's name. The three fast adjusts
 * are scaled to Int16 inline, and every calibration table goes through EcuTableGetBuffer with
 * three EcuTable.ValueTypeEnum settings chosen per table. GetBuffer keeps no state between calls
 * and returns null for any parameter type it has no case for.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using static FTManager_Bll.FTAdjust.Adjust;
    using FTManager_Bll.FTAdjust.Tables.Generic;
    using FTManager_Bll.Util;
    using System;

    /// <summary>
    /// Converter for firmware version 1.30.
    /// </summary>
    public partial class Converter_130 : IConverter
    {
        /// <summary>
        /// Returns the buffer of the parameter based on converter version.
        /// </summary>
        /// <returns>Data buffer</returns>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Every handled case adds to this buffer. The default branch replaces it with null, so
            // a ByteArray comes back only for recognised parameter types, and an unhandled type is
            // never confused with a handled one.
            ByteArray buffer = new ByteArray();

            // There is one case per supported RamParameterType. Each case adds its data and ends
            // in break, so exactly one case contributes to the result and nothing falls through. A
            // new parameter type needs its own case here; without one it reaches default and the
            // caller gets null.
            switch (ramParameter)
            {
                // The engine configuration is added as one block from ConfigGetBuffer. It takes no
                // arguments, so GetBuffer has no say in what it reads and only adds the returned
                // piece to the buffer.
                case RamParameterType.EngineConfig:
                    {
                        buffer.Add(ConfigGetBuffer());
                    }
                    break;
                // Output entries are not requested one by one like the input sensors below. All
                // twenty travel in a single buffer: banks A and B with eight entries each, then
                // bank C with four.
                case RamParameterType.OutputConfig:
                    {
                        // Each call passes the entry and its name. nameof yields only the last
                        // identifier, here "Config_A1", and it follows the member if the member is
                        // renamed. The calls run top to bottom, so A1 to A8, B1 to B8 and C1 to C4
                        // is the order in which the pieces are added. Moving or removing one line
                        // shifts every later entry.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));
                        // Bank B follows directly after A8, so its first entry is the ninth piece
                        // added in this case.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));
                        // Bank C holds only C1 to C4, which brings the output block to twenty
                        // entries in total (8 + 8 + 4).
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));
                    }
                    break;
                // Each input sensor has its own parameter type. Sensor1Config to Sensor11Config
                // map one to one onto Config_In_1 to Config_In_11, so the buffer for any of them
                // holds a single InSensorGetBuffer result.
                case RamParameterType.Sensor1Config:
                    {
                        // The name again comes from nameof and is "Config_In_1" here. The number
                        // in the case label and the number in the member must be kept in step when
                        // sensors are added or renumbered, because nothing else links them.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1)));
                    }
                    break;
                case RamParameterType.Sensor2Config:
                    {
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2)));
                    }
                    break;
                case RamParameterType.Sensor3Config:
                    {
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3)));
                    }
                    break;
                case RamParameterType.Sensor4Config:
                    {
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4)));
                    }
                    break;
                case RamParameterType.Sensor5Config:
                    {
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5)));
                    }
                    break;
                case RamParameterType.Sensor6Config:
                    {
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6)));
                    }
                    break;
                case RamParameterType.Sensor7Config:
                    {
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7)));
                    }
                    break;
                case RamParameterType.Sensor8Config:
                    {
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8)));
                    }
                    break;
                case RamParameterType.Sensor9Config:
                    {
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9)));
                    }
                    break;
                case RamParameterType.Sensor10Config:
                    {
                        // The two-digit sensors work the same way. nameof gives "Config_In_10",
                        // taken from the member and not from the case label.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10)));
                    }
                    break;
                case RamParameterType.Sensor11Config:
                    {
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11)));
                    }
                    break;
                // InterfaceConfig, CanSettings, SensorsSettings and LogConfig are each served by a
                // parameterless helper, as EngineConfig is. GetBuffer adds nothing before or after
                // the helper's result.
                case RamParameterType.InterfaceConfig:
                    {
                        buffer.Add(InterfaceGetBuffer());
                    }
                    break;
                case RamParameterType.CanSettings:
                    {
                        buffer.Add(CanSettingsGetBuffer());
                    }
                    break;
                case RamParameterType.SensorsSettings:
                    {
                        buffer.Add(SensorsSettingsGetBuffer());
                    }
                    break;
                // LogConfig is served by DataloggerGetBuffer. The case label and the helper name
                // differ, so trace the log configuration through this case rather than by matching
                // names.
                case RamParameterType.LogConfig:
                    {
                        buffer.Add(DataloggerGetBuffer());
                    }
                    break;

                // The fast adjust is sent as a 16-bit integer in tenths. Dividing by 0.1 gives
                // about ten times the value as a double, and Convert.ToInt16 rounds that to the
                // nearest integer instead of truncating. For 5.3 the quotient can land a hair
                // below 53; a plain (short) cast would cut it to 52, but Convert gives 53. A
                // quotient of exactly x.5 rounds to the even neighbour.
                case RamParameterType.InjFastAdjustA:
                    {
                        // Convert.ToInt16 throws OverflowException when the rounded quotient falls
                        // outside -32768 to 32767, that is, for values below about -3276.8 or
                        // above about 3276.7. Nothing here catches the exception, so it leaves
                        // GetBuffer and no buffer is returned.
                        Int16 Inj_FastAdjust_A = Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1);

                        // The Int16 goes straight to ByteArray.Add, and ByteArray decides how it
                        // is laid out in bytes. A fast-adjust buffer therefore holds only this one
                        // number.
                        buffer.Add(Inj_FastAdjust_A);
                    }
                    break;
                // Bank B of the injection fast adjust is scaled exactly like bank A, so both are
                // encoded alike and a given value gives the same integer in either bank.
                case RamParameterType.InjFastAdjustB:
                    {
                        Int16 Inj_FastAdjust_B = Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1);

                        buffer.Add(Inj_FastAdjust_B);
                    }
                    break;
                // The ignition fast adjust reads IgnTables instead of InjTables but is scaled the
                // same way. For example, -2.5 becomes about -25 before rounding, and negative
                // results are valid Int16 values.
                case RamParameterType.IgnFastAdjust:
                    {
                        Int16 Ign_FastAdjust = Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1);

                        buffer.Add(Ign_FastAdjust);
                    }
                    break;

                // Legacy injection tables keep their own parameter types and go through
                // EcuTableGetBuffer like the current ones. Each call passes the table, its member
                // name from nameof and three EcuTable.ValueTypeEnum settings, and
                // EcuTableGetBuffer decides how they are used. This legacy main Map table uses
                // M_1, M_1000, M_1000, the same as Inj_MainMap_A_Table further down.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainMapTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                // Bank B repeats bank A's settings. Every A/B pair in this switch takes identical
                // settings, so a change to one side has to be copied to the other.
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainMapTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                // The Tps main tables differ from the Map main tables only in the second setting,
                // M_10 instead of M_1000; the first and third settings are the same.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                // Inj_AuxRpmTable_Legacy has no non-legacy case in this switch. Its settings M_1,
                // M_1, M_10 match those of Inj_CylinderTrim_Rpm_Table and Inj_Fase.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxRpmTable_Legacy, nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // These are the current main Map tables for banks A and B. The three settings are
                // positional arguments, so swapping two of them changes the call even though the
                // same values still appear.
                case RamParameterType.Inj_Main_MAP_TableA:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainMap_A_Table, nameof(Ajuste.InjTables.Inj_MainMap_A_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_Main_MAP_TableB:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainMap_B_Table, nameof(Ajuste.InjTables.Inj_MainMap_B_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_Main_TPS_TableA:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainTps_A_Table, nameof(Ajuste.InjTables.Inj_MainTps_A_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_Main_TPS_TableB:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainTps_B_Table, nameof(Ajuste.InjTables.Inj_MainTps_B_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                // Inj_TpsIdle_Table pairs M_1, M_1 with M_1000 last. Inj_LambdaRpmStage_Table and
                // Inj_ProNitroA_Table use the same settings.
                case RamParameterType.Inj_TPSIdle_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_TpsIdle_Table, nameof(Ajuste.InjTables.Inj_TpsIdle_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                // The auxiliary injection tables end in M_10 where the main tables end in M_1000.
                // They keep M_1000 in second position for the Map table and M_10 for the Tps
                // table.
                case RamParameterType.Inj_Aux_MAP_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // The engine and air temperature tables share M_1, M_10, M_10, and their ignition
                // counterparts further down use the same settings.
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxEngTemp_Table, nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxAirTemp_Table, nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // The case label and the member name differ here. The name string comes from the
                // member through nameof, so it reads "Inj_FirtPulse_Table". Its settings M_1,
                // M_10, M_1 occur only here and for Func_IdleTargetRPM_Table.
                case RamParameterType.Inj_FirstPulse_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.Inj_EngineStart_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_EngineStart_Table, nameof(Ajuste.InjTables.Inj_EngineStart_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // Only five calls in this switch start with something other than M_1. This is one
                // of them, starting with M_10; the others are the cylinder trim Map table, the
                // fast and decay pulse tables and the lambda time stage table.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_EnrichPostStart_Table, nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // Inj_CylinderTrim_Map_Table is the only call with M_1000 in first position. The
                // Rpm trim table above has M_1 there, and both end in M_10.
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_CylinderTrim_Map_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table),
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // The fast and decay pulse tables share M_10, M_1, M_1000, a combination no other
                // call in this switch uses.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_DecayPulse_Table, nameof(Ajuste.InjTables.Inj_DecayPulse_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                // The dead time tables for banks A and B take M_100 in second position. Their full
                // settings M_1, M_100, M_1000 are identical to those of Inj_LambdaTime_Table and
                // Ign_Dwell_Table.
                case RamParameterType.Inj_DeadTime_TableA:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_DeadTime_A_Table, nameof(Ajuste.InjTables.Inj_DeadTime_A_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_DeadTime_B_Table, nameof(Ajuste.InjTables.Inj_DeadTime_B_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_Fase:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // The lambda target tables mirror the main injection tables. The Map table uses
                // M_1, M_1000, M_1000 and the Tps table uses M_1, M_10, M_1000.
                case RamParameterType.Inj_Map_Lambda_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MapLambda_Table, nameof(Ajuste.InjTables.Inj_MapLambda_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                // The lambda limit tables keep the second settings of the lambda targets, M_1000
                // for Map and M_10 for Tps, but end in M_10 instead of M_1000.
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaLimitsMap_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaLimitsTps_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;

                // Among the time-staged lambda tables, Inj_LambdaTimeStage_Table is the only call
                // in this switch with M_100 first. Inj_LambdaTime_Table and
                // Inj_LambdaTimeLimits_Table carry M_100 in second position instead.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaTime_Table, nameof(Ajuste.InjTables.Inj_LambdaTime_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaRpmStage_Table, nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaTimeStage_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table),
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaTimeLimits_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;

                // The ProNitro tables are spread across three groups: the injection tables read
                // InjTables, the ignition table reads IgnTables, and the stage and cut-off tables
                // read FuncTables, even though every case label starts with ProN or ProNitro.
                case RamParameterType.Inj_ProN_TableA:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ProNitroA_Table, nameof(Ajuste.InjTables.Inj_ProNitroA_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                case RamParameterType.Inj_ProN_Press_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ProNitroPress_Table, nameof(Ajuste.InjTables.Inj_ProNitroPress_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ProNitroCylinder_Table, nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;

                // The ignition ProNitro table is sent with M_1, M_1, M_10, like
                // Inj_ProNitroCylinder_Table, not like the injection ProNitro table with M_1000
                // last.
                case RamParameterType.Ign_ProN_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;

                // The stages time table and the injection and ignition off tables share M_1, M_1,
                // M_100. Func_ProNitroStagesRPM_Table below takes M_1 in all three positions, as
                // Func_IdlePostStartRPM_Table does.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_ProNitroStagesTime_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    }
                    break;
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_ProNitroInjOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    }
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_ProNitroIgnOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    }
                    break;

                // The legacy ignition tables use the same settings as the current ones. The Rpm
                // and Tps forms end in M_10 with M_1 or M_10 second, and the Map form uses M_1,
                // M_1000, M_10.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_MainRpmTable_Legacy, nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxMapTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;

                // The ignition main and auxiliary Map tables share M_1, M_1000, M_10, whereas the
                // injection main Map tables end in M_1000. The ignition Tps tables use M_1, M_10,
                // M_10.
                case RamParameterType.Ign_Main_MAP_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Ign_Main_TPS_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Ign_Aux_MAP_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Ign_Aux_TPS_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // The ignition cylinder trim table takes M_1, M_1, M_10, the same as the injection
                // Rpm trim table.
                case RamParameterType.Ign_CylinderTrim_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_CylinderTrim_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // Ign_Dwell_Table is the only ignition table here that ends in M_1000; every other
                // ignition call ends in M_10.
                case RamParameterType.Ign_Dwell_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    }
                    break;
                // The rotary time split tables follow the ignition Map and Tps pattern with
                // exactly the same settings, M_1000 or M_10 in second position and M_10 last.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;

                // The time-based function tables all carry M_100 in second position. The rev
                // limiter table ends in M_1, while the timing retard and enrichment tables end in
                // M_10.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_TimeTimingRetard_Table, nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_TimeEnrichment_Table, nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // Nitro and boost control each come in Rpm, Time and Speed forms. The Rpm and
                // Speed tables use M_1, M_1, M_10 and the Time tables use M_1, M_100, M_10,
                // identically for nitro and boost.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));

                    }
                    break;
                case RamParameterType.Boost_RPM_Ctrl_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Boost_Time_Ctrl_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));

                    }
                    break;
                // Func_TwoStepSpool_Table takes M_1000 in second position, like the Map tables,
                // and ends in M_10.
                case RamParameterType.Two_Step_Spool_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // Nitro timing retard uses M_1, M_1, M_10. The two nitro enrichment tables follow
                // the Map and Tps split, with M_1000 or M_10 in second position and M_10 last.
                case RamParameterType.Nitro_TimingRetard_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroEnrichMap_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // The ETC slew and reference tables and Func_IdleTargetPosition_Table all use M_1,
                // M_10, M_10. The post-start position table differs only by having M_1 in second
                // position.
                case RamParameterType.ETC_Slew_Control_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_EtcReferenceControl_Table, nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Idle_Target_Pos_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_IdleTargetPosition_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Idle_PostStart_Pos_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_IdlePostStartPosition_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;

                // The idle Rpm tables end in M_1, unlike the idle position tables above, which end
                // in M_10. The target table has M_10 second and the post-start table has M_1 in
                // all three positions.
                case RamParameterType.Idle_Target_RPM_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_IdlePostStartRPM_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                // Func_GearRetard_Table takes M_1, M_1, M_10, the same settings as the nitro
                // retard and the Rpm control tables.
                case RamParameterType.Gear_Retard_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_GearRetard_Table, nameof(Ajuste.FuncTables.Func_GearRetard_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // The crank shaft and drive shaft timer tables all carry M_100 in second position.
                // The Value tables end in M_10, and the RPM, speed and rev limiter tables end in
                // M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                // The drive shaft Sup and Inf tables are separate parameter types but take
                // identical settings, so any change to one of the pair needs to be made to the
                // other too.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                // Func_GearEnrich_Table sits among the drive shaft cases but uses M_1, M_1, M_10,
                // the same settings as Func_GearRetard_Table.
                case RamParameterType.Gear_Enrich_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_GearEnrich_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                // Gear change enrichment takes M_1, M_100, M_10, the same settings as
                // Func_TimeEnrichment_Table.
                case RamParameterType.Gear_Change_Enrichment_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_GearChangeEnrichment_Table, nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // The two PWM-based nitro tables share M_1, M_10, M_10 with the Tps-style function
                // tables.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    }
                    break;
                // The three cut tables, for the crank shaft rev limiter and the drive shaft rev
                // and speed limiters, all take M_1, M_100, M_1, like
                // Func_TimeBasedRevLimiter_Table.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    {
                        buffer.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    }
                    break;
                // A RamParameterType with no case above gets null rather than an empty buffer.
                // Callers therefore have to test the result for null before using it, and the
                // ByteArray created at the start is simply dropped.
                default:
                    {
                        buffer = null;
                    }
                    break;
            }

            // The result is either null or a buffer holding only what the chosen case added. For
            // example, an OutputConfig request returns twenty output entries and an InjFastAdjustA
            // request returns one Int16.
            return buffer;
        }
    }
}
