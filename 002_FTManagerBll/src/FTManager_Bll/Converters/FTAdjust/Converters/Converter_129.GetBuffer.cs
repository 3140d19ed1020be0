/*
 * Builds the ByteArray for one Adjust.RamParameterType from the current contents of Ajuste.
 * GetBuffer makes an empty ByteArray, and the single matching switch case adds data to it.
 * Configuration groups come from parameterless helpers of this partial class. Output and input
 * sensor configs go through OutSensorGetBuffer and InSensorGetBuffer, and every table goes through
 * EcuTableGetBuffer along with its name string and three ValueTypeEnum values. The three
 * fast-adjust values are added as single Int16 numbers. A type that has no case gets null back
 * rather than a buffer, so callers have to test the result before they use it.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_129 : IConverter
    {
        /// <summary>
        /// Each call runs only one case, so the result holds one parameter's data. A caller that
        /// needs several parameters calls this once per type. The method keeps no state of its own,
        /// and every source it reads is reached through Ajuste when the call is made.
        /// </summary>
        public ByteArray GetBuffer(Adjust.RamParameterType ramParameter)
        {
            // This is created before the switch so that every case adds into the same object. The
            // default branch discards it and returns null instead, so an empty buffer never stands
            // for an unknown type.
            ByteArray output = new ByteArray();
            // The switch matches by value, so the order of the cases below has no effect on which
            // one runs. A second case label for a value that is already listed will not compile,
            // which keeps each RamParameterType tied to a single source.
            switch (ramParameter)
            {
                // ConfigGetBuffer takes no argument, so the parts of Ajuste that end up in this
                // buffer are chosen inside that helper and not here.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EngineConfig:

                    // The helper's result is the whole content for EngineConfig; nothing else is
                    // added before the break.
                    output.Add(ConfigGetBuffer());

                    break;
                // OutputConfig is the only case that adds more than one part. It adds twenty
                // sensor configs in three banks: eight in A, eight in B and four in C.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.OutputConfig:

                    // The calls run from top to bottom and each result is added after the one
                    // before it, so this sequence fixes where each config sits in the output.
                    // Moving a line moves its data. The string names the same member as the first
                    // argument, so keep the two in step when editing.
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                    // A2 follows A1 directly. The A bank fills the first eight parts of this case
                    // in numeric order.
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                    // Fifth of the A bank. Dropping any line here shifts every later config one
                    // place earlier in the output.
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                    // A8 ends the A bank, and the next part added is B1.
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));

                    // Bank B follows all eight A entries, so B1 is the ninth part added in this
                    // case.
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                    // B4 is the twelfth part. Its position depends on the eleven calls above it.
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                    // B8 ends the B bank as the sixteenth part.
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));

                    // Bank C has four entries rather than eight. C1 is the seventeenth part, and
                    // C4 below closes the case as the twentieth.
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                    // This is the last output config. Adding a C5 would mean a new line here with
                    // a matching member and name string.
                    output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));

                    // No fall-through: at this point output holds exactly the twenty parts added
                    // above.
                    break;
                // Sensor1Config through Sensor11Config map one to one onto Config_In_1 through
                // Config_In_11. Each adds a single part from InSensorGetBuffer, whereas the output
                // configs use OutSensorGetBuffer.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor1Config:
                    // The string argument repeats the member name, here Config_In_1. A new input
                    // case should keep that same pairing of member and string.
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                    break;
                // The number in the enum name matches the Config_In suffix. Here both are 2.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor2Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                    break;
                // Third input config, with the same helper and the same member-and-name pairing.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor3Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                    break;
                // Fourth input: one InSensorGetBuffer call and no other parts.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor4Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                    break;
                // The fifth sensor type reads Config_In_5. No input case shares a member with
                // another.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor5Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                    break;
                // Sixth input, which follows the same one-call shape as the cases around it.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor6Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                    break;
                // Seventh input config: Config_In_7 and its name string.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor7Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                    break;
                // Eighth input. Unlike the OutputConfig banks, each input is fetched on its own
                // request.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor8Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                    break;
                // Ninth input. The numbering continues past the eight that any one output bank
                // holds.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor9Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                    break;
                // Tenth input config, Config_In_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor10Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                    break;
                // Sensor11Config is the highest-numbered input case in this switch. A
                // Sensor12Config value would fall to the default and return null.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor11Config:
                    output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                    break;
                // InterfaceConfig, CanSettings, SensorsSettings and LogConfig each add the result
                // of a helper that takes no argument. What those helpers read from Ajuste is
                // settled inside them.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InterfaceConfig:
                    output.Add(InterfaceGetBuffer());
                    break;
                // CanSettings adds one part from CanSettingsGetBuffer.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CanSettings:
                    output.Add(CanSettingsGetBuffer());
                    break;
                // SensorsSettings is a separate type from Sensor1Config through Sensor11Config,
                // and it goes through its own helper rather than InSensorGetBuffer.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.SensorsSettings:
                    output.Add(SensorsSettingsGetBuffer());
                    break;
                // The enum member here is LogConfig but the helper is DataloggerGetBuffer, so a
                // search by one name will not find the other.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LogConfig:
                    output.Add(DataloggerGetBuffer());
                    break;
                // The three fast-adjust cases add one Int16 each and call no helper.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
                    // Dividing by 0.1 gives ten times the stored value. Convert.ToInt16 rounds to
                    // the nearest integer and does not truncate, so 5.3 / 0.1 = 52.999… becomes 53
                    // and not 52. A quotient that falls outside the Int16 range after rounding,
                    // such as a value above about 3276.7, makes Convert.ToInt16 throw
                    // OverflowException.
                    output.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                    break;
                // Bank B uses the same divide-by-0.1 conversion as A, so -1.5 becomes -15.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
                    output.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                    break;
                // The ignition fast adjust is read from IgnTables, not InjTables, and uses the
                // same conversion.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
                    output.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                    break;
                // Every table case has the same shape: the table, a string equal to its member
                // name, and three ValueTypeEnum values that EcuTableGetBuffer reads. Copying a
                // case for a new table means changing all five of these together.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // B uses exactly the same three ValueTypeEnum values as A. Only the table and its
                // name differ.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The middle value is M_10 here, where the MAP legacy tables have M_1000. The last
                // value stays M_1000.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // This matches TPS A legacy in all three ValueTypeEnum values.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // This is the only injection legacy table whose last value is M_10 rather than
                // M_1000.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The values here are the same as Inj_Main_MAP_TableA_Legacy: M_1, M_1000, M_1000.
                // Legacy and current MAP tables differ only in the member read and its name.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // This one matches its A counterpart, just as the legacy pair does.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The current TPS tables use the same triple as their legacy versions: M_1, M_10,
                // M_1000.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // B has the same triple as A.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // M_1, M_1, M_1000 is also the triple of Inj_LambdaRpmStage_Table and
                // Inj_ProNitroA_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The middle M_1000 matches the main MAP tables, but the last value is M_10 rather
                // than M_1000. That is the same triple as Inj_LambdaLimitsMap_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // M_1, M_10, M_10 is the most common triple among the TPS, temperature and ETC
                // tables in this switch.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The engine temperature and air temperature tables for injection and ignition all
                // pass M_1, M_10, M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This matches the engine temperature case above.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The last value is M_1, unlike the other Inj_ tables here. The name string is
                // spelled exactly as the member, Inj_FirtPulse_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // The start table shares its triple with the aux temperature tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This is one of only five table cases that pass something other than M_1 first.
                // Here the first value is M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This triple also appears on Ign_CylinderTrim_Table and Inj_Fase.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This is the only case whose first value is M_1000, so it cannot be copied from
                // its RPM sibling without changing the first argument.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // Fast and decay pulse tables both pass M_10, M_1, M_1000, with M_10 first like
                // Inj_EnrichPostStart_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // This triple is identical to the fast pulse case above.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // M_1, M_100, M_1000 is also passed for Inj_LambdaTime_Table and Ign_Dwell_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // B matches A.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The member and name are both Inj_Fase. The triple matches the cylinder trim RPM
                // table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Fase:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This takes the same values as the main MAP injection tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // This takes the same values as the main TPS injection tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The last value is M_10, unlike Inj_MapLambda_Table. This triple matches
                // Inj_AuxMap_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This passes M_1, M_10, M_10, where Inj_TpsLambda_Table ends in M_1000.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The enum member ends in _Tbl while the Ajuste member ends in _Table, so searches
                // need both forms.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The triple matches Inj_TpsIdle_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // This is the only case whose first value is M_100.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // This is the only injection table with M_1, M_100, M_10. Several time-based
                // function tables further down use that same triple.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The enum member says ProN while the Ajuste member says ProNitro. The triple
                // matches Inj_TpsIdle_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // M_1, M_10, M_10, like the aux TPS tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // M_1, M_1, M_10, like the cylinder trim RPM table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This one reads IgnTables even though it sits among the ProN cases, so it is not
                // stored next to the injection ProNitro tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This reads FuncTables. It and the two off tables below are the only cases that
                // pass M_1, M_1, M_100.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                    break;
                // This is one of only two cases that pass M_1 in all three positions. The other is
                // Func_IdlePostStartRPM_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This matches the stages time triple.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                    break;
                // Same triple as the injection off table above. Only the member and name differ.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                    break;
                // The ignition legacy tables start here. This one shares M_1, M_1, M_10 with the
                // cylinder trim tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The middle value M_1000 matches the MAP-based tables, and the last is M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // M_1, M_10, M_10, as in the other TPS-based ignition tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This ends in M_10, unlike the injection main MAP tables that end in M_1000. It
                // matches Ign_AuxMapTable_Legacy.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This ends in M_10, where the injection main TPS tables end in M_1000.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // Current and legacy ignition aux MAP tables pass the same triple.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This matches Ign_AuxTpsTable_Legacy.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This passes the same values as Inj_AuxEngTemp_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This passes the same values as Inj_AuxAirTemp_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // One cylinder trim table for ignition, with the same triple as the injection RPM
                // trim table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // M_1, M_100, M_1000, shared with the dead time and lambda time tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The rotary MAP split matches Ign_MainMap_Table in all three values.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The rotary TPS split matches Ign_MainTps_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // From here to the end, each table is read from FuncTables. This triple, M_1,
                // M_100, M_1, recurs on the RPM, speed and cut tables below.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // M_1, M_100, M_10, the triple shared by most time-based function tables here.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This matches the timing retard case above.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The nitro RPM and speed control tables both pass M_1, M_1, M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The middle value is M_100 instead of M_1, which is the pattern the time tables
                // follow.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This matches the nitro RPM control case.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The boost control tables repeat the nitro control triples: RPM and speed take
                // M_1, M_1, M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The boost time table matches the nitro time table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The boost speed table matches the nitro speed table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The middle M_1000 follows the MAP-style tables. The triple matches
                // Ign_MainMap_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // M_1, M_1, M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This shares its triple with the ignition MAP tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This shares its triple with the TPS-based ignition tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The enum member ends in _Table like the Ajuste member, but the abbreviation Etc
                // differs in case. The triple is M_1, M_10, M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The enum says Ref where the member says Reference. The values are the same as
                // the slew table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // Four idle tables follow, and each has its own triple. This one is M_1, M_10,
                // M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The post-start position table uses M_1 in the middle, unlike the target position
                // table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // M_1, M_10, M_1 is the only triple of this form in the switch.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This is the second case with M_1 in all three positions.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // M_1, M_1, M_10, like Func_GearEnrich_Table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The enum abbreviates CrankShaft, Time and Retard, while the member spells them
                // out. The triple is M_1, M_100, M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The RPM table ends in M_1 where the value table ends in M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // The driveshaft value tables come in Sup and Inf forms, and both pass M_1, M_100,
                // M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // This matches the Sup value table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The RPM Sup and Inf tables pass M_1, M_100, M_1.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This matches the RPM Sup table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This matches the driveshaft RPM tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This sits between the driveshaft cases, but because the switch matches by value
                // its placement has no effect.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The speed Sup and Inf tables use the same triple as the RPM ones.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This matches the speed Sup table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This matches the speed tables above.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This shares M_1, M_100, M_10 with the time-based retard and enrichment tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // The PWM-based nitro tables both pass M_1, M_10, M_10.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // Same triple as the PWM enrichment table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // All three cut tables pass M_1, M_100, M_1.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This matches the crankshaft cut table.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // This is the last table case, and it matches the other cut tables.
                case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                    output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table",
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // Any RamParameterType without a case above lands here, including values added to
                // the enum later.
                default:
                    // This replaces the empty ByteArray, so callers get null rather than an empty
                    // buffer.
                    output = null;
                    break;
            }
            // The result is either the buffer filled by the matching case or null from the default
            // branch.
            return output;
        }
    }
}
