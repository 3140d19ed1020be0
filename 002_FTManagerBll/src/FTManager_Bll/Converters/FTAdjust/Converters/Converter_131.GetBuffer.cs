/*
 * Builds the byte buffer for one requested RAM parameter. GetBuffer switches on the
 * RamParameterType and calls the matching section builder: engine config, the output block, one
 * input sensor, interface, CAN, sensor settings, datalogger, or the shared table builder. It
 * appends whatever that builder returns to a new Util.ByteArray. Sensor, output, table and
 * fast-adjust cases read their source objects through Ajuste at call time, so the buffer reflects
 * whatever those objects hold then. OutputConfig appends thirty-two output blocks in a fixed
 * order, and each fast-adjust case appends one scaled Int16. A type with no case yields null.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = global::FTManager_Bll.FTAdjust;

    #region Classe Converter_131

    public partial class Converter_131 : IConverter
    {
        #region Sobrecarga

        /// <summary>
        /// Returns a new buffer that holds only the bytes of the one parameter asked for. Nothing
        /// is cached between calls, so asking twice for the same type rebuilds the bytes from the
        /// current state each time. A null result means this switch has no case for the type, and
        /// callers must test for it before reading the buffer.
        /// </summary>
        public Util.ByteArray GetBuffer(FTAdjust.Adjust.RamParameterType ramParameter)
        {
            // A separate instance is created per call, so each caller gets its own buffer object.
            // The case bodies only append to it, and every handled case starts from this empty
            // buffer.
            Util.ByteArray ByteArray = new Util.ByteArray();

            // Every case appends and then breaks, with no fall-through between cases. A
            // RamParameterType added to the enum needs its own case here, otherwise it reaches the
            // default branch and the method returns null for it.
            switch (ramParameter)
            {
                #region RamParameterType.engineConfig

                // ConfigGetBuffer takes no arguments, so it encodes state the class reaches on its
                // own rather than a value chosen by this switch.
                case FTAdjust.Adjust.RamParameterType.EngineConfig:
                    // The engine-config block is the whole content of the buffer for this type,
                    // because nothing is appended before or after it.
                    ByteArray.Add(this.ConfigGetBuffer());
                    break;

#endregion

                #region RamParameterType.OutputConfig

                // One request for OutputConfig returns all outputs at once rather than one per
                // call. The bytes are laid out in call order: A1–A8, B1–B8, C1–C4, A9–A16, C5–C8.
                // That is 8 + 8 + 4 + 8 + 4 = 32 blocks, and each block's position in the buffer
                // is fixed by its line below.
                case FTAdjust.Adjust.RamParameterType.OutputConfig:
                    // Each call passes an output's config object together with a string spelling
                    // that object's member name. When an output is added or renamed, keep the
                    // string in step with the member so OutSensorGetBuffer receives a matching
                    // pair.
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                    // The B group fills positions 9 to 16, directly after A8. Reordering these
                    // lines moves every later block in the buffer.
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                    // C1–C4 fill positions 17 to 20 and come before A9. The C group is therefore
                    // split in two, just as the A group is.
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                    // A9 is the 21st block, not the 9th, because it follows C4 rather than A8.
                    // Inserting it after A8 would shift B1 through C4 by one position each.
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                    // C5–C8 close the list at positions 29 to 32, after A16. They are the last
                    // blocks written for OutputConfig.
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                    ByteArray.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                    break;

                #endregion


                #region RamParameterType.InSensorsConfig

                // Each SensorNConfig case serializes only the input whose config member carries
                // the same number N, from 1 to 20. Unlike OutputConfig, a single request here
                // yields one block rather than the whole set.
                case FTAdjust.Adjust.RamParameterType.Sensor1Config:
                    // The string names the same member that is passed as the first argument,
                    // following the same pairing rule as the output calls above.
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor2Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor3Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor4Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor5Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor6Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor7Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor8Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                    break;

                // Numbering stays one-to-one beyond 9: Sensor9Config reads Config_In_9, and
                // Sensor10Config on the next case reads Config_In_10. No sensor request maps to a
                // neighbouring input.
                case FTAdjust.Adjust.RamParameterType.Sensor9Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor10Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor11Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor12Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor13Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor14Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor15Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor16Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor17Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor18Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                    break;

                case FTAdjust.Adjust.RamParameterType.Sensor19Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                    break;

                // Sensor20Config is the highest input handled. A RamParameterType for a 21st
                // sensor would need a case of its own, or it falls to null.
                case FTAdjust.Adjust.RamParameterType.Sensor20Config:
                    ByteArray.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                    break;

                #endregion


                #region Diversos Outros

                // InterfaceGetBuffer, like the other builders in this group, takes no arguments.
                // The switch only selects which section is encoded; it does not choose the values.
                case FTAdjust.Adjust.RamParameterType.InterfaceConfig:
                    ByteArray.Add(this.InterfaceGetBuffer());
                    break;

                // The CAN settings block makes up the whole buffer for this request.
                case FTAdjust.Adjust.RamParameterType.CanSettings:
                    ByteArray.Add(this.CanSettingsGetBuffer());
                    break;

                // SensorsSettings is a separate request from the per-sensor SensorNConfig cases
                // above, and it goes through a different builder.
                case FTAdjust.Adjust.RamParameterType.SensorsSettings:
                    ByteArray.Add(this.SensorsSettingsGetBuffer());
                    break;

                // The LogConfig request is served by DataloggerGetBuffer. The case name and the
                // builder name differ, so search by this pairing when tracing the datalogger
                // bytes.
                case FTAdjust.Adjust.RamParameterType.LogConfig:
                    ByteArray.Add(this.DataloggerGetBuffer());
                    break;

                #endregion




                // The three fast-adjust cases encode a single number rather than a table or a
                // config block. Each divides the stored value by 0.1 and converts the result with
                // Convert.ToInt16, which rounds the double to the nearest integer.
                case FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
                    // Dividing by 0.1 can yield a quotient just off a whole number, and the
                    // rounding in ToInt16 absorbs it. For example, 12.3 gives about 123.0 and is
                    // stored as 123, and -1.5 becomes -15. Values beyond roughly ±3276.7 give
                    // quotients outside the Int16 range, and ToInt16 then throws
                    // OverflowException, which is not caught here.
                    ByteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                    break;
                // Bank B uses the same scaling and range as bank A, so a value of 5.0 is stored as
                // 50 in either case.
                case FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
                    ByteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                    break;
                // The ignition fast adjust follows the same 0.1 scaling as the injection ones. A
                // stored value of -2.4 becomes -24.
                case FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
                    // Because the divisor is the double 0.1, the quotient is a double, whatever
                    // numeric type Ign_FastAdjust has. The Convert.ToInt16(double) overload is
                    // therefore used, with its round-to-nearest behaviour and its overflow check.
                    ByteArray.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                    break;



                #region RamParameterType.EcuInjTables

                // Every table case from here on makes the same call: the table object, a string
                // naming it, and three ValueTypeEnum arguments in a fixed order. The order is
                // positional, so swapping two of them changes what EcuTableGetBuffer receives for
                // that table. This legacy table uses M_1, M_1000, M_1000, the same triple as the
                // current Inj_Main_MAP_TableA case.
                case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // Bank B mirrors bank A exactly, in both its triple and its naming pattern. A
                // change to one bank's arguments usually needs the same change on the other, or
                // the two will be encoded differently.
                case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The TPS variant differs from the MAP variant only in the middle argument, M_10
                // instead of M_1000. The first and last arguments match.
                case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // This case has the same triple as the TPS bank-A legacy case above, keeping the
                // two banks symmetric.
                case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The auxiliary RPM legacy table uses M_1, M_1, M_10, with M_10 as the last
                // argument. It is the only legacy injection table here whose triple differs from
                // its bank-A and bank-B neighbours.
                case FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The current MAP tables repeat their legacy counterparts' triples, M_1, M_1000,
                // M_1000. Only the source member and the name string change between the two.
                case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // Bank B of the current MAP table has the same arguments as bank A, so both banks
                // produce buffers of the same form.
                case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The current TPS tables keep the legacy M_1, M_10, M_1000 triple. As with MAP,
                // the current and legacy versions differ only in the member they read.
                case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The TPS idle table uses M_1 for both of its first two arguments, unlike the main
                // TPS tables, which pass M_10 in the middle. Its last argument matches theirs,
                // M_1000.
                case FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The auxiliary MAP table ends in M_10 rather than the M_1000 used by the main MAP
                // tables. Its middle argument, M_1000, still matches them.
                case FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Auxiliary TPS, engine-temperature and air-temperature tables all use M_1, M_10,
                // M_10. Editing one of the three therefore does not force a change in the others,
                // since each passes its own arguments.
                case FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                case FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The air-temperature table's triple is identical to the engine-temperature case
                // just above.
                case FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The name string keeps the member's spelling, Inj_FirtPulse_Table, even though
                // the enum value reads FirstPulse. Renaming either side alone would break the
                // match between string and member. The last argument here is M_1, not M_10.
                case FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;
                // Engine start follows the auxiliary-table triple M_1, M_10, M_10.
                case FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;
                // Post-start enrichment leads with M_10 and puts M_1 in the middle, the reverse of
                // most tables here, which start with M_1.
                case FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Cylinder trim by RPM uses M_1, M_1, M_10, the same triple as the auxiliary RPM
                // legacy table.
                case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Cylinder trim by MAP moves M_1000 to the first argument, M_1000, M_1, M_10. The
                // MAP tables above carry it in the middle instead.
                case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The fast-pulse and decay-pulse tables share M_10, M_1, M_1000. Their first
                // argument is M_10, the same lead as post-start enrichment.
                case FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // Decay pulse is argument-for-argument identical to the fast-pulse case above.
                // Only the member and its name string differ.
                case FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // Dead-time tables carry M_100 in the middle, which none of the injection tables
                // above use. Banks A and B pass identical triples.
                case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // Inj_Fase is passed under that name as it stands, with M_1, M_1, M_10.
                case FTAdjust.Adjust.RamParameterType.Inj_Fase:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The MAP lambda target uses the same triple as the main MAP fuel tables, M_1,
                // M_1000, M_1000.
                case FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The TPS lambda target pairs with the MAP lambda one by changing only the middle
                // argument to M_10.
                case FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table",
                    FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The lambda limit tables end in M_10, unlike the lambda target tables, which end
                // in M_1000. Their middle arguments still follow the MAP/TPS split, M_1000 versus
                // M_10.
                case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Lambda limits by TPS use the auxiliary-table triple M_1, M_10, M_10.
                case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The lambda time table puts M_100 in the middle and M_1000 last, the same triple
                // as the dead-time tables.
                case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The lambda RPM-stage table uses M_1, M_1, M_1000.
                case FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The time-stage table is the one lambda table that leads with M_100, which moves
                // it to the first argument.
                case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The lambda time limits use M_1, M_100, M_10, sharing their middle argument with
                // the lambda time table but ending in M_10.
                case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The ProNitro injection tables are read from Ajuste.InjTables, not FuncTables.
                // Table A ends in M_1000.
                case FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The ProNitro pressure table uses M_1, M_10, M_10.
                case FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The ProNitro per-cylinder table uses M_1, M_1, M_10, the same as the injection
                // cylinder trim by RPM.
                case FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion

                #region RamParameterType.EcuFuncTables

                // This case sits under the EcuFuncTables region label but reads from
                // Ajuste.IgnTables. The region name does not decide the data source; the member
                // path in the call does.
                case FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion

                #region RamParameterType.ProNitroTables

                // These ProNitro stage and cut tables come from Ajuste.FuncTables. The time-stage
                // table ends in M_100, a value that sits last only in this group and the
                // waste-gate dead-time case.
                case FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                    break;

                // The RPM-stage table passes M_1 for all three arguments, the only table in this
                // switch besides the idle post-start RPM table to do so.
                case FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                // Injection cut-off and ignition cut-off for ProNitro share M_1, M_1, M_100.
                case FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                    break;

                // The ignition cut-off table has the same triple as the injection cut-off case
                // above.
                case FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                    break;

                #endregion


                #region TABELAS DE IGNIÇÃO

                // The legacy ignition tables follow the same layout rule as the injection legacy
                // tables. Their triples match the current ignition tables of the same axis.
                case FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The legacy auxiliary MAP ignition table uses M_1, M_1000, M_10, identical to the
                // current Ign_Aux_MAP_Table case further down.
                case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The legacy auxiliary TPS ignition table matches the current auxiliary TPS case,
                // M_1, M_10, M_10.
                case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The main ignition MAP table ends in M_10, whereas the main injection MAP tables
                // end in M_1000. The middle M_1000 is the same in both.
                case FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The main ignition TPS table uses M_1, M_10, M_10, which pairs with the MAP table
                // above through the middle argument.
                case FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The current auxiliary ignition MAP case has the same triple as its legacy
                // counterpart.
                case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The current auxiliary ignition TPS case has the same triple as its legacy
                // counterpart.
                case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The ignition engine- and air-temperature tables use the same M_1, M_10, M_10 as
                // their injection counterparts.
                case FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                case FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Ignition cylinder trim uses M_1, M_1, M_10, the same as injection cylinder trim
                // by RPM.
                case FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The dwell table passes M_1, M_100, M_1000, the same triple as the injector
                // dead-time tables.
                case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The rotary time-split tables follow the MAP/TPS pattern of the ignition main
                // tables: M_1000 in the middle for MAP and M_10 for TPS, both ending in M_10.
                case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The TPS time-split triple equals Ign_Main_TPS_Table's.
                case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion

                #region TABELAS DE DWELL

                // Dwell by MAP and voltage starts with M_1000, one of two tables here with that
                // lead; the other is injection cylinder trim by MAP.
                case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // Dwell by RPM and voltage differs from the MAP variant only in its first
                // argument, M_1 instead of M_1000.
                case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                #endregion


                #region FUNÇÕES - REV_LIMITER

                // The time-based tables in this region share M_100 as the middle argument. The
                // rev-limiter table ends in M_1, while the retard and enrichment tables end in
                // M_10.
                case FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                // Timing retard by time uses M_1, M_100, M_10.
                case FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Enrichment by time has the same triple as timing retard by time.
                case FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The nitro and boost controls come in RPM, time and speed variants. RPM and speed
                // use M_1, M_1, M_10, and time uses M_1, M_100, M_10.
                case FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Nitro control by time takes the M_100 middle argument shared by the other
                // time-based tables.
                case FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Nitro control by speed has the same triple as nitro control by RPM.
                case FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The boost controls repeat the nitro controls' triples one for one, so the three
                // boost cases mirror the three nitro cases.
                case FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Boost control by time matches nitro control by time.
                case FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Boost control by speed matches nitro control by speed.
                case FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The two-step spool table takes the MAP-style middle argument, M_1000, and ends
                // in M_10.
                case FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Nitro timing retard uses M_1, M_1, M_10, the same as gear retard and gear
                // enrichment below.
                case FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Nitro enrichment by MAP and by TPS split on the middle argument, M_1000 versus
                // M_10, and both end in M_10.
                case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Nitro enrichment by TPS uses the auxiliary-table triple M_1, M_10, M_10.
                case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion

                #region FUNÇÕES - ETC

                // The throttle slew and reference tables both use M_1, M_10, M_10.
                case FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                case FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion

                #region FUNÇÕES - IDLE CONTROL

                // The idle position tables end in M_10 and the idle RPM tables end in M_1. The
                // middle argument is M_10 for the target tables and M_1 for the post-start ones.
                case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // Idle post-start position uses M_1, M_1, M_10.
                case FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The idle target RPM table uses M_1, M_10, M_1.
                case FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                // Idle post-start RPM passes M_1 in all three positions.
                case FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                #endregion

                #region FUNÇÕES - GEAR RETARD

                // Gear retard uses M_1, M_1, M_10.
                case FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion

                #region FUNÇÕES - CRANKSHAFT RETARD

                // The crankshaft retard value table ends in M_10, while its RPM table ends in M_1.
                // Both take M_100 in the middle.
                case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The crankshaft retard RPM table uses M_1, M_100, M_1, the triple also used by
                // the cut-count and speed tables below.
                case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                #endregion


                #region FUNÇÕES - DRIVESHAFT RETARD

                // The driveshaft Sup and Inf tables come in pairs that pass identical triples. A
                // change to one side of a pair normally goes with the same change to the other.
                case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The Inf value table matches the Sup value case above.
                case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                // The driveshaft retard RPM tables use M_1, M_100, M_1, like the crankshaft RPM
                // table.
                case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                // The Inf RPM table matches the Sup RPM case above.
                case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                #endregion

                #region FUNÇÕES - REV LIMITER BY RPM

                // The driveshaft rev limiter by RPM uses the same M_1, M_100, M_1 as the retard
                // RPM tables.
                case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                #endregion

                #region FUNÇÕES - GEAR ENRICH

                // Gear enrichment uses M_1, M_1, M_10, the same as gear retard.
                case FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion

                #region FUNÇÕES - DRIVESHAFT RETARD - SPEED

                // The speed-based driveshaft retard tables use M_1, M_100, M_1, identical to the
                // RPM-based ones.
                case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                // The Inf speed table matches the Sup speed case above.
                case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                #endregion


                #region FUNÇÕES - REV LIMITER BY SPEED

                // The rev limiter by speed has the same triple as the rev limiter by RPM.
                case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                #endregion


                #region FUNÇÕES - GEAR CHANGE ENRICH

                // Gear-change enrichment uses M_1, M_100, M_10, the same as the time-based
                // enrichment table.
                case FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion



                #region FUNÇÕES - PWM BASED NITRO

                // The PWM-based nitro enrichment and retard tables both use M_1, M_10, M_10.
                case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion



                #region FUNÇÕES - Nº de Cortes - Crank Shaft

                // The crankshaft cut-count table uses M_1, M_100, M_1.
                case FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;

                #endregion

                #region FUNÇÕES - Nº de Cortes - Drive Shaft - REV_LIM

                // The driveshaft rev-limiter cut table has the same triple as the crankshaft cut
                // table.
                case FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;


                #endregion




                #region FUNÇÕES - Nº de Cortes - Drive Shaft - SPD_LIM

                // The driveshaft speed-limiter cut table has the same triple as the two cut tables
                // above.
                case FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table",
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                    break;


                #endregion



                #region TABELAS INICIAIS - WESTGATE CONTROL

                // In the waste-gate cases the name string adds a Func_ prefix that the member name
                // does not have, for example Func_Wstgt_Target_Time_Table for the member
                // Wstgt_Target_Time_Table. The string passed is the one EcuTableGetBuffer
                // receives, so keep it as written.
                case FTAdjust.Adjust.RamParameterType.Wstgt_Target_Time_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", 
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The gear-RPM waste-gate target uses M_1, M_1, M_1000. It differs from the
                // gear-time target below only in the middle argument.
                case FTAdjust.Adjust.RamParameterType.Wstgt_Target_Gear_RPM_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table, "Func_Wstgt_Target_Gear_RPM_Table", 
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The gear-time waste-gate target uses M_1, M_100, M_1000, the same as the time
                // target above.
                case FTAdjust.Adjust.RamParameterType.Wstgt_Target_Gear_Time_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table, "Func_Wstgt_Target_Gear_Time_Table", 
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The waste-gate dead-time table is the only case here that passes no M_1 at all:
                // M_100, M_1000, M_100.
                case FTAdjust.Adjust.RamParameterType.Wstgt_DeadTime_Table:
                    ByteArray.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", 
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                        FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                    break;

                #endregion

                // This branch catches every RamParameterType without a case above, including
                // values added to the enum later.
                default:
                    // The empty buffer created at the start is dropped, so the caller can tell an
                    // unsupported type (null) apart from a parameter whose builder returned no
                    // bytes.
                    ByteArray = null;
                    break;
            }

            // The buffer holds exactly one case's output, or is null when no case matched.
            return ByteArray;
        }
        #endregion
    }


    #endregion
}
