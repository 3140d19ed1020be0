/*
 * Turns one selected piece of the adjustment data reached through Ajuste into a ByteArray,
 * choosing the piece with a single switch on RamParameterType. Most cases pass a table object, a
 * text label and three EcuTable.ValueTypeEnum values to EcuTableGetBuffer. The others call a
 * dedicated config helper, call OutSensorGetBuffer or InSensorGetBuffer with a sensor config and
 * its label, or append a fast-adjust value rescaled to Int16. Every case appends to one freshly
 * made buffer, and only OutputConfig appends more than one piece. A value with no case yields null
 * rather than an empty buffer, and any exception raised while building is rethrown, wrapped with
 * the parameter's name. GetBuffer keeps no state of its own between calls, so callers may request
 * parameters in any order.
 */
using System;

using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Tables.Generic;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_157 : IConverter
  {
    /// <summary>
    /// Builds the encoded bytes for one RamParameterType, or returns null when no case below
    /// handles the value. Each case reads the current contents of the Ajuste members at the moment
    /// of the call. Nothing here caches an earlier result, so a second call after the tuning data
    /// changes encodes the new values.
    /// </summary>
    public ByteArray GetBuffer(RamParameterType ramParameter)
    {
      // The try covers the whole switch. A failure inside any helper, including an
      // OverflowException from the Int16 conversions further down, therefore reaches the single
      // catch at the end and is reported together with the parameter that caused it.
      try
      {
        // A new ByteArray is made on every call, and each case appends into this one object. In
        // OutputConfig, the order of the Add calls is the order in which the pieces are handed to
        // this buffer.
        ByteArray ret = new ByteArray();

        // Every case ends in break and none falls through, so exactly one branch runs per call. A
        // RamParameterType member that gets no case here reaches default and makes the method
        // return null.
        switch (ramParameter)
        {
          //******************************************************************************************************************
          // Engine

          case RamParameterType.EngineConfig:
            {
              // ConfigGetBuffer takes no arguments, so what goes into the engine config buffer is
              // decided inside it. This case only appends that result.
              ret.Add(ConfigGetBuffer());
            }
            break;

          //******************************************************************************************************************
          // Engine - Low_Side_Outputs

          case RamParameterType.OutputConfig:
            {
              // OutputConfig is the one case that appends several pieces: 32 calls, one per output
              // config, each given the config object and a label matching its member name. The
              // sequence is A1–A8, B1–B8, C1–C4, A9–A16 and then C5–C8, which is not name order.
              // The result is assembled in this call order, so reordering or sorting these lines
              // changes the layout of the buffer.
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
              // B1–B8 follow directly after A1–A8. The A group is split, and its second half,
              // A9–A16, comes only after C1–C4.
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
              // Only C1–C4 are appended here. C5–C8 come last, after the second A block.
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
              // This is the second A block. A9 onward sits between C4 and C5, so a new A output
              // must be placed with that split in mind, not simply added to the end of the first
              // block.
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
              // C5–C8 close the sequence. As a count check, 8 + 8 + 4 + 8 + 4 gives the 32 pieces
              // this case appends.
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
              // This is the last of the 32 pieces. The case writes nothing between the pieces, so
              // any framing of each output config comes from OutSensorGetBuffer itself.
              ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
            }
            break;

          //******************************************************************************************************************
          // Engine - Analogic_Inputs

          case RamParameterType.Sensor1Config:
            {
              // Each SensorNConfig case serializes just one input config, unlike OutputConfig,
              // which sends all its outputs in one buffer. The label matches the member name, and
              // InSensorGetBuffer receives both.
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
            }
            break;

          // Sensor2Config through Sensor20Config repeat this shape with the index raised by one
          // each time. The RamParameterType member, the Config_In member and the label must all
          // carry the same index, or the buffer for one input would be built from another input's
          // settings.
          case RamParameterType.Sensor2Config:
            {
              // Input 2 follows the same single-call pattern. Nothing is rescaled in this method;
              // any conversion happens inside InSensorGetBuffer.
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
            }
            break;

          case RamParameterType.Sensor3Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
            }
            break;

          case RamParameterType.Sensor4Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
            }
            break;

          case RamParameterType.Sensor5Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
            }
            break;

          case RamParameterType.Sensor6Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
            }
            break;

          case RamParameterType.Sensor7Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
            }
            break;

          case RamParameterType.Sensor8Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
            }
            break;

          case RamParameterType.Sensor9Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
            }
            break;

          // From input 10 on, the indices have two digits in both the member name and the label.
          // The label is a literal string, not built from the index, so a renumbering has to edit
          // it by hand.
          case RamParameterType.Sensor10Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
            }
            break;

          case RamParameterType.Sensor11Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
            }
            break;

          case RamParameterType.Sensor12Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
            }
            break;

          case RamParameterType.Sensor13Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
            }
            break;

          case RamParameterType.Sensor14Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
            }
            break;

          case RamParameterType.Sensor15Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
            }
            break;

          case RamParameterType.Sensor16Config:
            {
              // Inputs 16 to 20 keep the one-call-per-case shape. Each request therefore produces
              // a buffer holding exactly one input config.
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
            }
            break;

          case RamParameterType.Sensor17Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
            }
            break;

          case RamParameterType.Sensor18Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
            }
            break;

          case RamParameterType.Sensor19Config:
            {
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
            }
            break;

          case RamParameterType.Sensor20Config:
            {
              // Sensor20Config is the highest analog input handled here. A RamParameterType for
              // any higher input number would reach default and produce null.
              ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
            }
            break;

          //******************************************************************************************************************
          // Engine - Interface

          case RamParameterType.InterfaceConfig:
            {
              // The interface settings come from a helper with no arguments, so this case adds no
              // label or scaling of its own.
              ret.Add(InterfaceGetBuffer());
            }
            break;
          //******************************************************************************************************************
          // Engine - Dashboard

          case RamParameterType.Dashboard_Secondary_1:
            {
              // Each of the three dashboard secondary pages has its own RamParameterType and its
              // own helper, so one page can be encoded without the other two.
              ret.Add(DashSecondary_1_GetBuffer());
            }
            break;
          case RamParameterType.Dashboard_Secondary_2:
            {
              // The second page uses DashSecondary_2_GetBuffer. Swapping helpers between these
              // three cases would send one page's bytes under another page's parameter.
              ret.Add(DashSecondary_2_GetBuffer());
            }
            break;
          case RamParameterType.Dashboard_Secondary_3:
            {
              // The third dashboard page completes the set. There is no shared helper that writes
              // all three pages at once.
              ret.Add(DashSecondary_3_GetBuffer());
            }
            break;

          //******************************************************************************************************************
          // Engine - CAN_Settings

          case RamParameterType.CanSettings:
            {
              // The CAN settings are encoded entirely by CanSettingsGetBuffer, and this case only
              // appends its result.
              ret.Add(CanSettingsGetBuffer());
            }
            break;

          //******************************************************************************************************************
          // Sensors Settings

          case RamParameterType.SensorsSettings:
            {
              // The sensor settings block is produced by SensorsSettingsGetBuffer, which also
              // takes no arguments.
              ret.Add(SensorsSettingsGetBuffer());
            }
            break;

          //******************************************************************************************************************
          // Datalogger - Datalogger

          case RamParameterType.LogConfig:
            {
              // LogConfig maps to DataloggerGetBuffer. The separate FTManager_DataloggerSettings
              // case near the end calls DataloggerFTManagerSettingsGetBuffer, so the two
              // parameters are not interchangeable.
              ret.Add(DataloggerGetBuffer());
            }
            break;

          //******************************************************************************************************************
          // Injection Tables - Injection_Tables

          case RamParameterType.InjFastAdjustA:
            {
              // The fast-adjust value is divided by 0.1 and converted with Convert.ToInt16, which
              // rounds to the nearest integer (ties to even) instead of truncating. For example,
              // 2.5 becomes 25 and -3.2 becomes -32, even when the double division lands a hair
              // above or below the whole number. A scaled result outside -32768..32767, meaning an
              // input beyond about 3276.7 in magnitude, throws OverflowException, which the catch
              // below wraps.
              ret.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
            }
            break;

          case RamParameterType.InjFastAdjustB:
            {
              // B uses exactly the same divide-by-0.1 scaling as A. Changing the factor in one
              // case but not the other would make the two fast-adjust values encode differently.
              ret.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
            }
            break;

          //******************************************************************************************************************
          // Ignition Tables - Ignition_Tables

          case RamParameterType.IgnFastAdjust:
            {
              // The ignition fast adjust uses the same divide-by-0.1 rounding as the injection
              // values. For instance, 1.25 scales to about 12.5 and ends as 12: a tie goes to the
              // even neighbour, and a value just under 12.5 rounds down too. A negative input such
              // as -0.4 gives -4.
              ret.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
            }
            break;

          //******************************************************************************************************************
          // Legacy Tables - Main Injection

          case RamParameterType.Inj_Main_MAP_TableA_Legacy:
            {
              // This is legacy main MAP table A. The three ValueTypeEnum arguments are positional,
              // and this triple (M_1, M_1000, M_1000) is the same one the non-legacy
              // Inj_MainMap_A_Table case passes further down, so the two differ only in source
              // table and label.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Main_MAP_TableB_Legacy:
            {
              // Table B passes the same triple as table A. Only the source member and the label
              // change between the A and B cases.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Main_TPS_TableA_Legacy:
            {
              // The legacy TPS tables differ from the legacy MAP tables only in the middle
              // argument, M_10 in place of M_1000. Every MAP/TPS pair in this switch shows this
              // same swap, in whichever slot the M_1000 sits, so a new pair should follow it.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Main_TPS_TableB_Legacy:
            {
              // Legacy TPS table B mirrors TPS table A argument for argument.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Aux_RPM_Table_Legacy:
            {
              // The legacy aux RPM table passes M_1, M_1, M_10. This is the same triple used later
              // by Inj_Fase, Inj_CylinderTrim_Rpm_Table, Ign_CylinderTrim_Table and
              // Func_NitroRpmCtrl_Table.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Injection Tables - Main_Injection

          case RamParameterType.Inj_Main_MAP_TableA:
            {
              // This is the current main MAP table A. The label is the member name,
              // Inj_MainMap_A_Table, which is spelled differently from the case name
              // Inj_Main_MAP_TableA, so a search by one name will not find the other.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Main_MAP_TableB:
            {
              // MAP table B keeps the triple of table A. The A and B encodings stay identical
              // unless one of the two cases is edited alone.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Main_TPS_TableA:
            {
              // The current TPS table A uses the MAP triple with M_10 in the middle slot, matching
              // the legacy TPS case above.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Main_TPS_TableB:
            {
              // TPS table B is identical in arguments to TPS table A.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_TPSIdle_Table:
            {
              // The TPS idle table is not part of a MAP/TPS pair. Both leading arguments are M_1,
              // and only the last is M_1000.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          //******************************************************************************************************************
          // Injection Tables - Closed_Loop

          case RamParameterType.Inj_Aux_MAP_Table:
            {
              // Aux MAP and the next case, Aux TPS, form a pair that ends in M_10, whereas the
              // main MAP/TPS tables end in M_1000. The middle slot again carries M_1000 for MAP
              // and M_10 for TPS.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Inj_Aux_TPS_Table:
            {
              // Aux TPS: M_1, M_10, M_10, a triple shared with the engine-temperature and
              // air-temperature aux tables that follow.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Inj_Aux_EngineTemp_Table:
            {
              // The engine-temperature aux table uses the same three arguments as the aux TPS
              // table.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Inj_Aux_AirTemp_Table:
            {
              // The air-temperature aux table repeats the engine-temperature triple exactly.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Inj_FirstPulse_Table:
            {
              // The member and label are spelled Inj_FirtPulse_Table. The label is a literal that
              // has to change together with the member if either is renamed. Its triple, M_1,
              // M_10, M_1, is the only one among the Inj_ tables that ends in M_1.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
            }
            break;
          case RamParameterType.Inj_EngineStart_Table:
            {
              // The engine start table uses the same triple as the aux TPS and temperature tables:
              // M_1, M_10, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Inj_Enrich_PostStart_Table:
            {
              // Post-start enrichment is one of the few tables whose first argument is not M_1. It
              // passes M_10, M_1, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Inj_CylinderTrim_RPM_Table:
            {
              // Cylinder trim by RPM: M_1, M_1, M_10. The MAP variant in the next case shares the
              // last two arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_CylinderTrim_MAP_Table:
            {
              // Cylinder trim by MAP puts M_1000 first, while the RPM variant starts with M_1. The
              // second and third arguments match between the two.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table",
                                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_FastInjectPulse_Table:
            {
              // The fast pulse and decay pulse tables share the triple M_10, M_1, M_1000, so a
              // change to one encoding would normally be expected in both.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.Inj_DecayInjectPulse_Table:
            {
              // The decay pulse table matches the fast pulse table argument for argument.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_DeadTime_TableA:
            {
              // Dead time tables A and B both pass M_1, M_100, M_1000, the same triple as
              // Ign_Dwell_Table further down.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_DeadTime_TableB:
            {
              // Dead time B is a copy of the A case with only the member and label changed.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Fase:
            {
              // Inj_Fase is used as the member name and the label unchanged. Its triple, M_1, M_1,
              // M_10, matches the cylinder trim RPM table.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;


          //******************************************************************************************************************
          // Injection Tables - Lambda_Control

          case RamParameterType.Inj_Map_Lambda_Table:
            {
              // The lambda MAP and TPS tables form a pair ending in M_1000, with the usual
              // M_1000/M_10 swap in the middle slot.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.Inj_Tps_Lambda_Table:
            {
              // The lambda TPS table differs from the lambda MAP table only in its middle
              // argument.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.Inj_ClosedLoop_MAP_TableA:
            {
              // Closed-loop MAP tables A and B pass M_1, M_1000, M_10, the same triple as the aux
              // MAP table.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_ClosedLoop_MAP_TableB:
            {
              // Closed-loop MAP B is identical in arguments to closed-loop MAP A.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_ClosedLoop_TPS_TableA:
            {
              // Closed-loop TPS A and B use M_1, M_10, M_10, following the MAP/TPS middle-slot
              // swap from the MAP cases above.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_ClosedLoop_TPS_TableB:
            {
              // Closed-loop TPS B repeats the TPS A arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_LambdaLimitsMap_Table:
            {
              // The lambda limits MAP table shares its triple with the closed-loop MAP tables.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Inj_LambdaLimitsTps_Table:
            {
              // The lambda limits TPS table is the TPS partner of the previous case and again
              // changes only the middle argument.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Inj_Lambda_Time_Tbl:
            {
              // The lambda time table passes M_1, M_100, M_1000. M_100 sits in the middle slot
              // here.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
            {
              // The lambda RPM stage table passes M_1 twice before M_1000.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
            {
              // The lambda time stage table puts M_100 in the first slot (M_100, M_1, M_1000),
              // unlike Inj_LambdaTime_Table, which has it in the middle. The arguments are
              // positional, so copying one case to make the other needs the slots rearranged.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table",
                                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
            {
              // The lambda time limits table keeps M_100 in the middle like the lambda time table
              // but ends in M_10 instead of M_1000.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Injection Tables - Flex_Fuel

          case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
            {
              // In the flex fuel pair, the M_1000 for MAP and the M_10 for TPS sit in the first
              // slot, not the middle one. The other two arguments are M_10 in both cases.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table",
                                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
            {
              // Flex fuel main TPS passes M_10 in all three positions, which is the MAP triple
              // with its first slot swapped.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_FlexFuel_StartPrime_Table:
            {
              // Start prime and fast flex fuel tables share M_1, M_10, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_FlexFuel_Fast_Table:
            {
              // The flex fuel fast table repeats the start prime arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
            {
              // The flex fuel lambda pair again keeps the MAP/TPS difference in the first slot and
              // ends in M_1000 rather than M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table",
                                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
            {
              // Flex fuel lambda TPS is M_10, M_10, M_1000, the TPS partner of the previous case.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          //******************************************************************************************************************
          // Injection Tables - ProNitro

          case RamParameterType.Inj_ProN_TableA:
            {
              // ProNitro injection table A passes M_1, M_1, M_1000. It is the only table in this
              // ProNitro group that ends in M_1000.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.Inj_ProN_Press_Tbl:
            {
              // The ProNitro pressure table uses the M_1, M_10, M_10 triple seen in many TPS and
              // temperature tables.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Inj_ProN_Cylinder_Tbl:
            {
              // The ProNitro cylinder table passes M_1, M_1, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Ignition Tables - ProNitro

          case RamParameterType.Ign_ProN_Tbl:
            {
              // This ignition ProNitro table comes from IgnTables. The next four ProNitro cases
              // under this heading read from Ajuste.FuncTables instead, so the section heading
              // does not tell where the data lives.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.ProN_Stages_Time_Tbl:
            {
              // The ProNitro stages time table passes M_1, M_1, M_100. The injection-off and
              // ignition-off tables below share this triple.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
            }
            break;

          case RamParameterType.ProN_Stages_RPM_Tbl:
            {
              // The ProNitro stages RPM table passes M_1 in all three positions, as do
              // Func_IdlePostStartRPM_Table and the LED bar tables later on.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.ProNitro_Inj_Off_Tbl:
            {
              // The injection-off table uses the same arguments as the stages time table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
            }
            break;

          case RamParameterType.ProNitro_Ign_Off_Tbl:
            {
              // The ignition-off table repeats the injection-off triple exactly.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
            }
            break;

          //******************************************************************************************************************
          // Ignition Tables - Main_Ignition_Advance_Tables

          case RamParameterType.Ign_Main_RPM_Table_Legacy:
            {
              // The legacy main ignition RPM table passes M_1, M_1, M_10, matching the legacy
              // injection aux RPM table.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_Aux_MAP_Table_Legacy:
            {
              // The legacy ignition aux MAP/TPS pair uses M_1000/M_10 in the middle slot and M_10
              // last.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_Aux_TPS_Table_Legacy:
            {
              // Legacy ignition aux TPS is the TPS partner of the previous case.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_Main_MAP_Table:
            {
              // The main ignition MAP table has the same triple as its legacy aux MAP counterpart.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_Main_TPS_Table:
            {
              // Main ignition TPS differs from main ignition MAP only in the middle argument.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_Aux_MAP_Table:
            {
              // The current aux ignition MAP table passes the same arguments as the main ignition
              // MAP table.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_Aux_TPS_Table:
            {
              // Aux ignition TPS mirrors main ignition TPS.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_Aux_EngineTemp_Table:
            {
              // The ignition engine-temperature table uses M_1, M_10, M_10, as the injection
              // temperature tables do.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_Aux_AirTemp_Table:
            {
              // The ignition air-temperature table is identical in arguments to the
              // engine-temperature case.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_CylinderTrim_Table:
            {
              // The ignition cylinder trim table uses the same triple as the injection cylinder
              // trim RPM table.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;
          case RamParameterType.Ign_Dwell_Table:
            {
              // The dwell table passes M_1, M_100, M_1000, the same triple as the injection dead
              // time tables.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
            {
              // The rotary time split MAP/TPS pair follows the usual middle-slot swap and ends in
              // M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
            {
              // Rotary time split TPS changes only the middle argument relative to the MAP case.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Ign_Dwell_Map_Volt_Table:
            {
              // The dwell-by-MAP-and-voltage table starts with M_1000 and keeps M_100, M_1000 in
              // the last two slots.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table",
                                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
            {
              // The dwell-by-RPM-and-voltage table differs from the MAP variant only in its first
              // argument, M_1 instead of M_1000.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.Ign_Energy_Rpm_Map_Table:
            {
              // The energy RPM/MAP table passes M_1, M_1000, M_1, with M_1000 in the middle as in
              // other MAP-labelled tables.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
            }
            break;


          case RamParameterType.Ign_Startup_Table:
            {
              // The case is named Ign_Startup_Table, while the member and label are
              // Ign_Startup_Temp_Table. The link between them exists only through this case.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Ignition Tables - Flex_Fuel

          case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
            {
              // The ignition flex fuel pair uses the same arguments as the injection flex fuel
              // main pair, with M_1000/M_10 in the first slot.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table",
                                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
            {
              // Ignition flex fuel TPS passes M_10 in all three positions, like its injection
              // counterpart.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Ignition Tables - Mechanical_Fuel

          case RamParameterType.Ign_MechFuel_Stages_Table:
            {
              // The mechanical fuel stages table passes M_1, M_1, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - Time_Based

          case RamParameterType.Time_Based_RevLimiter_Table:
            {
              // The time-based rev limiter table passes M_1, M_100, M_1, ending in M_1 where the
              // retard and enrichment time tables below end in M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.Time_TimingRetard_Table:
            {
              // The time-based timing retard table keeps M_100 in the middle and ends in M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Time_Enrichment_Table:
            {
              // The time-based enrichment table shares its triple with the timing retard case.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;


          //******************************************************************************************************************
          // Functions Tables - Nitro

          case RamParameterType.Nitro_RPM_Ctrl_Table:
            {
              // Nitro and boost control tables come in RPM, time and speed variants. The RPM and
              // speed variants pass M_1, M_1, M_10, and the time variants pass M_1, M_100, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro_Time_Ctrl_Table:
            {
              // Nitro time control is the time variant, with M_100 in the middle.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro_Speed_Ctrl_Table:
            {
              // Nitro speed control uses the same triple as nitro RPM control.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Boost_RPM_Ctrl_Table:
            {
              // Boost RPM control mirrors nitro RPM control argument for argument.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Boost_Time_Ctrl_Table:
            {
              // Boost time control mirrors nitro time control.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Boost_Speed_Ctrl_Table:
            {
              // Boost speed control mirrors nitro speed control.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Two_Step_Spool_Table:
            {
              // The two-step spool table passes M_1, M_1000, M_10, the same triple as the
              // MAP-labelled tables, though its name has no MAP in it.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro_TimingRetard_Table:
            {
              // The nitro timing retard table passes M_1, M_1, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro_Enrichment_MAP_Table:
            {
              // The nitro enrichment MAP/TPS pair follows the middle-slot swap and ends in M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro_Enrichment_TPS_Table:
            {
              // Nitro enrichment TPS changes only the middle argument relative to the MAP case.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - ETC

          case RamParameterType.ETC_Slew_Control_Table:
            {
              // The ETC slew control and reference control tables share M_1, M_10, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.ETC_Ref_Control_Table:
            {
              // The ETC reference table repeats the slew table's arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - Idle

          case RamParameterType.Idle_Target_Pos_Table:
            {
              // The idle target position table and its ETC variant in the next case pass identical
              // arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Idle_Target_Pos_ETC_Table:
            {
              // The ETC idle target position table draws on a separate member and label but uses
              // the same triple as the previous case.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Idle_PostStart_Pos_Table:
            {
              // The idle post-start position table passes M_1, M_1, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Idle_Target_RPM_Table:
            {
              // The idle target RPM table passes M_1, M_10, M_1.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.Idle_PostStart_RPMTable:
            {
              // The idle post-start RPM table passes M_1 in every position.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - Gear

          case RamParameterType.Gear_Retard_Table:
            {
              // The gear retard table passes M_1, M_1, M_10, as the gear enrichment table does
              // further down.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.CrkShf_TmrRetValue_Tbl:
            {
              // Crankshaft and driveshaft time tables all keep M_100 in the middle. The value
              // tables end in M_10, and the RPM, speed and cut tables end in M_1.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.CrkShf_TmrRetRPM_Tbl:
            {
              // The crankshaft retard RPM table is the M_1-ending variant of the crankshaft retard
              // value table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
            {
              // Driveshaft retard value, upper (Sup) table: same triple as the crankshaft value
              // table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
            {
              // The lower (Inf) driveshaft value table repeats the Sup arguments. Only the member
              // and label change.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
            {
              // The driveshaft retard RPM Sup table ends in M_1, like the crankshaft RPM table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
            {
              // The driveshaft retard RPM Inf table repeats the Sup arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
            {
              // The driveshaft rev limiter RPM table shares the M_1, M_100, M_1 triple.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.Gear_Enrich_Table:
            {
              // Gear enrichment appears among the driveshaft cases but uses the gear retard
              // triple, M_1, M_1, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
            {
              // The driveshaft retard speed Sup table passes M_1, M_100, M_1, like the RPM
              // variants.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
            {
              // The driveshaft retard speed Inf table matches its Sup partner.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;
          //******************************************************************************************************************
          case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
            {
              // The driveshaft rev limiter speed table uses the same arguments as the rev limiter
              // RPM table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - QuickShift

          case RamParameterType.Gear_Change_Enrichment_Table:
            {
              // The gear change enrichment table passes M_1, M_100, M_10, the same as
              // Gear_Change_Retard_Table later on.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro_PWMBased_Enrich_Table:
            {
              // The nitro PWM-based enrichment and retard tables share M_1, M_10, M_10. Nitro2 has
              // matching cases near the end.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro_PWMBased_Retard_Table:
            {
              // The PWM-based retard table repeats the enrichment arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - Crankshaft

          case RamParameterType.CrkShf_Time_RevLim_Cut:
            {
              // The cut tables (crankshaft rev limiter, driveshaft rev limiter, driveshaft speed
              // limiter) all pass M_1, M_100, M_1.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.DrvShf_Time_RevLim_Cut:
            {
              // The driveshaft rev limiter cut table matches the crankshaft cut table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.DrvShf_Time_SpdLim_Cut:
            {
              // The driveshaft speed limiter cut table matches the other two cut tables.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - Flapback

          case RamParameterType.Wstgt_Target_Time_Table:
            {
              // The labels for these three wastegate tables carry a Func_ prefix that the member
              // names (Wstgt_...) lack. The label is the literal string given here and is not
              // derived from the member, so it is passed through exactly as written.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.Wstgt_DeadTime_Table:
            {
              // The wastegate dead time table starts with M_100 and has M_1000 in the middle
              // (M_100, M_1000, M_100), a combination no other case here uses.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table",
                                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
            }
            break;

          case RamParameterType.Wstgt_Target_RPM_Table:
            {
              // The wastegate target RPM table passes M_1, M_1, M_1000, the same as the per-gear
              // RPM tables and the VSS target speed table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - General_PWM_Output

          case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
            {
              // The general PWM output MAP control table passes the usual MAP-style triple, M_1,
              // M_1000, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - Flapback - Wastegate Gear

          case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
            {
              // The per-gear wastegate time tables for gears 1 to 6 pass identical arguments, M_1,
              // M_100, M_1000. Unlike the general wastegate cases above, their labels have no
              // Func_ prefix.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
            {
              // Gear 2 repeats the gear 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
            {
              // Gear 3 repeats the gear 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
            {
              // Gear 4 repeats the gear 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
            {
              // Gear 5 repeats the gear 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
            {
              // Gear 6 is the last per-gear time table. A seventh gear would need its own
              // RamParameterType and case, or it would fall to default.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          //******************************************************************************************************************

          case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
            {
              // Wheelie height and yaw-rate retard tables pass M_10, M_100, M_10. The cut tables
              // below change only the last argument to M_1.
              ret.Add(EcuTableGetBuffer(
                Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table,
                "Wheelie_Height_Time_Retard_Table",
                EcuTable.ValueTypeEnum.M_10,
                EcuTable.ValueTypeEnum.M_100,
                EcuTable.ValueTypeEnum.M_10
                ));
            }
            break;

          case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
            {
              // The yaw-rate retard table uses the same arguments as the height retard table.
              ret.Add(EcuTableGetBuffer(
                Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table,
                "Wheelie_Yawrate_Time_Retard_Table",
                EcuTable.ValueTypeEnum.M_10,
                EcuTable.ValueTypeEnum.M_100,
                EcuTable.ValueTypeEnum.M_10
                ));
            }
            break;

          case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
            {
              // The height cut table differs from the height retard table only in its final M_1.
              ret.Add(EcuTableGetBuffer(
                Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table,
                "Wheelie_Height_Time_Cut_Table",
                EcuTable.ValueTypeEnum.M_10,
                EcuTable.ValueTypeEnum.M_100,
                EcuTable.ValueTypeEnum.M_1
                ));
            }
            break;

          case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
            {
              // The yaw-rate cut table matches the height cut table.
              ret.Add(EcuTableGetBuffer(
                Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table,
                "Wheelie_Yawrate_Time_Cut_Table",
                EcuTable.ValueTypeEnum.M_10,
                EcuTable.ValueTypeEnum.M_100,
                EcuTable.ValueTypeEnum.M_1
                ));
            }
            break;

          //******************************************************************************************************************

          case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
            {
              // The per-gear wastegate RPM tables for gears 1 to 6 share M_1, M_1, M_1000, the
              // same as Wstgt_Target_RPM_Table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
            {
              // Gear 2 RPM repeats the gear 1 RPM arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
            {
              // Gear 3 RPM repeats the gear 1 RPM arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
            {
              // Gear 4 RPM repeats the gear 1 RPM arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
            {
              // Gear 5 RPM repeats the gear 1 RPM arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
            {
              // Gear 6 RPM closes the RPM set, matching the six time tables above.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - HardCut_RPM

          case RamParameterType.HardCut_RPM_Tbl:
            {
              // The hard-cut RPM table passes M_1, M_10, M_1.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - AuxPump_Pulse_Time

          case RamParameterType.AuxPump_Pulse_Time_Tbl:
            {
              // The aux pump pulse time table passes M_1, M_10, M_100. It is one of the few tables
              // that ends in M_100.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
            }
            break;

          //******************************************************************************************************************

          case RamParameterType.LineLock_PWM_Table:
            {
              // The line lock pressure PWM table passes M_1, M_10, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************

          case RamParameterType.MaxThrottlePos_Limit_Table:
            {
              // The maximum throttle position limit table passes M_1, M_100, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************

          case RamParameterType.Gear_Change_Retard_Table:
            {
              // The gear change retard table has the same triple as the gear change enrichment
              // table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, "Gear_Change_Retard_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************

          case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
            {
              // The Eletro1 name is used as it stands for both member and label. The triple is
              // M_1, M_10, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - Traction Control

          case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
            {
              // The traction control TPS/time tables 1 to 6 all pass M_10, M_100, M_10. The index
              // in the case, member and label must agree across all three.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
            {
              // Traction time 2 repeats the time 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
            {
              // Traction time 3 repeats the time 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
            {
              // Traction time 4 repeats the time 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
            {
              // Traction time 5 repeats the time 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
            {
              // Traction time 6 is the last time table in the set.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
            {
              // The traction control TPS/RPM tables pass M_10, M_1, M_10. The speed tables below
              // use the very same triple.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
            {
              // RPM table 2 repeats the RPM 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
            {
              // RPM table 3 repeats the RPM 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
            {
              // RPM table 4 repeats the RPM 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
            {
              // RPM table 5 repeats the RPM 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
            {
              // RPM table 6 closes the RPM set.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
            {
              // In the speed tables, the member and label use the short form Spd while the case
              // name spells out Speed. The arguments equal those of the RPM tables.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
            {
              // Speed table 2 repeats the speed 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
            {
              // Speed table 3 repeats the speed 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
            {
              // Speed table 4 repeats the speed 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
            {
              // Speed table 5 repeats the speed 1 arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
            {
              // Speed table 6 closes the traction control sets: 18 cases, six each for time, RPM
              // and speed.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.FlexFuel_WsgtControl_Table:
            {
              // The case name says WsgtControl while the member and label say Wsgt_Table. The
              // triple is M_1, M_10, M_1000.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
            }
            break;      
          //******************************************************************************************************************

            case RamParameterType.FlexFuel_GenPWM_Table:
            {
              // The flex fuel general PWM table passes M_1, M_10, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************

          case RamParameterType.Alerts_FlexFuel_MaxP_Table:
            {
              // The flex fuel maximum pressure alert table uses the same triple as the flex fuel
              // wastegate table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
            }
            break;
          //******************************************************************************************************************
          // Functions Tables - Nitro 2

          case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
            {
              // The Nitro2 cases mirror the first nitro set one for one: the RPM, speed and timing
              // retard tables use M_1, M_1, M_10, and the time table uses M_1, M_100, M_10.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
            {
              // Nitro2 speed control matches Nitro2 RPM control.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro2_Time_Ctrl_Tbl:
            {
              // Nitro2 time control has the same arguments as Func_NitroTimeCtrl_Table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro2_TimingRetard_Tbl:
            {
              // The member and label spell Timingretard with a lower-case r. The label is a
              // literal and is passed exactly so.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
            {
              // The Nitro2 enrichment MAP/TPS pair follows the usual middle-slot swap, as the
              // first nitro pair does.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
            {
              // Nitro2 enrichment TPS differs from the MAP case only in the middle argument.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro2_PWMBased_Enrichment:
            {
              // The Nitro2 PWM-based enrichment and retard tables share M_1, M_10, M_10, like
              // their first-set counterparts.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.Nitro2_PWMBased_Retard:
            {
              // Nitro2 PWM-based retard repeats the enrichment arguments.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - VVTI

          case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
            {
              // The VVTI MAP/TPS pairs keep the M_1000/M_10 difference in the first slot and pass
              // M_1, M_10 in the other two.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table",
                                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
            {
              // VVTI intake TPS is the TPS partner of the intake MAP case.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
            {
              // The Exaust spelling is used as it stands in the case, member and label. The
              // arguments equal those of the intake MAP case.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table",
                                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
            {
              // The exhaust TPS table matches the intake TPS table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table",
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
            }
            break;

          //******************************************************************************************************************
          // Functions Tables - Flapback - VSS

          case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
            {
              // The wastegate VSS target speed table uses the same triple as the per-gear RPM
              // tables, M_1, M_1, M_1000.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
            }
            break;

          //******************************************************************************************************************
          // Function - LedFilter

          case RamParameterType.LedsConfig:
            {
              // The LED configuration comes from a helper without arguments, while the two LED bar
              // tables below go through EcuTableGetBuffer.
              ret.Add(LedsConfigGetBuffer());
            }
            break;

          case RamParameterType.LedBar_Color_Tbl:
            {
              // The LED bar color table passes M_1 in every position.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.LedBar_RPM_Tbl:
            {
              // The LED bar RPM table also passes M_1 three times, like the color table.
              ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table",
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
            }
            break;

          case RamParameterType.SecurityConfig:
            {
              // SecurityConfigGetBuffer takes no arguments. This case only appends its output.
              ret.Add(SecurityConfigGetBuffer());
            }
            break;

          case RamParameterType.FTManager_DataloggerSettings:
            {
              // These datalogger settings use their own helper, separate from the LogConfig case
              // above.
              ret.Add(DataloggerFTManagerSettingsGetBuffer());
            }
            break;

          // Any RamParameterType with no case above ends here, including members added to the enum
          // later.
          default:
            // The empty ByteArray made at the start is dropped and null is returned instead, so
            // callers can tell an unhandled parameter from a handled one. A caller that uses the
            // result without a null check would fail only for unhandled values.
            ret = null;
            break;
        }
        // Handled parameters return the filled buffer. Unhandled ones return the null set in
        // default. No exception is raised for an unknown value.
        return ret;
      }
      catch (Exception e)
      {
        // Any exception from a helper or a conversion becomes the InnerException of a new one
        // whose message names the parameter, for example "GetBuffer error in InjFastAdjustA". For
        // a value that is not a named enum member, ToString gives its number instead.
        Exception ex = new Exception("GetBuffer error in " + ramParameter.ToString(), e);
        // The wrapper is thrown as a new exception, so its own stack trace starts here. The
        // original stack trace stays available through InnerException.
        throw ex;

      }

    }


  }



}
