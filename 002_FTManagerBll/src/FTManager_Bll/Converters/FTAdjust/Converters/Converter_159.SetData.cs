/*
 * Decodes one raw byte block for a given RAM parameter kind and stores the result in the matching
 * part of the shared Ajuste settings object. SetData is a single dispatch on RamParameterType, and
 * exactly one branch handles each listed kind. A branch either hands the whole buffer to a
 * dedicated decoder, cuts it into fixed-size output-slot records, scales one integer into a
 * fast-adjust proportion, or passes it to EcuTableSetData with the target table and three
 * ValueTypeEnum arguments. Kinds without a case leave every setting untouched. Any exception
 * raised while decoding is rewrapped with the kind's name so the caller can tell which block
 * failed.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        #region IConverter Membros

        /// <summary>
        /// Entry point for loading one parameter block. ramParameter alone decides how buffer is
        /// read and which settings object receives it. Nothing is returned, so the only effect is
        /// the writes into Ajuste. The method never checks buffer's length itself; each branch
        /// relies on its decoder, and a short or malformed block surfaces as an exception that is
        /// rewrapped at the end. Ajuste and whichever sub-object a branch touches (InjTables,
        /// IgnTables, FuncTables or IOSensors) must already exist, because reading a member through
        /// a null reference throws before any value is stored.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The try spans the whole switch, so every branch reports failures the same way,
            // including the inline fast-adjust assignments. One catch wraps whatever was thrown
            // with the name of the kind being decoded. Writes made before the failing step are not
            // undone, so a block that fails halfway can leave Ajuste partly updated.
            try
            {
                // Exactly one section runs per call, and C# forbids fall-through, so each section
                // ends in break. There is no default section. A RamParameterType value not listed
                // here passes through without reading buffer, without touching Ajuste and without
                // raising an error, so a kind must have a case before its block is stored.
                switch (ramParameter)
                {
                    // The two engine-config kinds are separate enum values routed to separate
                    // decoders. This method never inspects the bytes to choose between the two
                    // layouts, so the kind the caller passes is the only thing that decides
                    // whether ConfigSetData or Config_V2_SetData parses the block.
                    case RamParameterType.EngineConfig:
                        //Configurações da aba engine config
                        ConfigSetData(buffer);
                        break;

                    case RamParameterType.EngineConfig_v2:
                        //Configurações da aba engine config - versão 2
                        Config_V2_SetData(buffer);
                        break;

                    // An OutputConfig block carries all output-slot records back to back in one
                    // buffer. The 32 calls below cut it into consecutive pieces of
                    // InOutSensors.SENSOR_OUT_SIZE bytes and hand each piece to OutSensorSetData,
                    // together with its slot object under Ajuste.IOSensors and a label string
                    // naming that slot.
                    case RamParameterType.OutputConfig:
                        //Array de bytes indicando a configuração da função a ser realizada no arduino 
                        int i = 0;
                        // i starts at 0 and is passed by ref to every SubArrayFromRefIdx call, and
                        // this method never changes it. Any move from one record to the next
                        // therefore happens inside that call. If each call advances i by
                        // SENSOR_OUT_SIZE (call it S), the k-th call reads from byte (k-1)*S, so
                        // Config_A1 starts at 0 and Config_A2 at S. Because i is declared directly
                        // in a switch section, its name belongs to the whole switch block and
                        // cannot be declared again in another case.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // Each line both reads through the shared index and moves it on. The order
                        // of these lines is therefore the byte layout of the block, and moving a
                        // line changes which record its slot receives.
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // The B slots follow the eighth A slot, so Config_B1 is the ninth record.
                        // With record size S and the per-call advance above, it starts at 8*S.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // Only C1 to C4 follow B8, not the whole C group, so the layout is not
                        // grouped by letter. Config_C1 is the 17th record and starts at 16*S.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // A9 to A16 come after C4 rather than after A8. Config_A9 is the 21st
                        // record and starts at 20*S; with S = 4 it would cover bytes 80 to 83.
                        // Keeping this order is what keeps each slot matched to its own bytes.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // C5 to C8 are the last four records, numbers 29 to 32. Config_C8 starts
                        // at 31*S, so with a per-call advance of S a full OutputConfig block spans
                        // 32*S bytes.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // Bytes after the 32nd record are not read in this branch. If a slice or
                        // decode fails partway, every slot handled by an earlier call has already
                        // gone through OutSensorSetData before the exception reaches the catch.
                        break;
                    // Each input-sensor kind arrives in its own block, so unlike OutputConfig the
                    // whole buffer goes to InSensorSetData without slicing. Kind SensorNConfig
                    // targets slot Config_In_N and passes the label with the same number.
                    case RamParameterType.Sensor1Config:
                        //Array de bytes indicando a configuração do sensor a ser utilizado no modulo PWM
                        InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;
                    case RamParameterType.Sensor2Config:
                        // Only the slot object and the label change from one sensor case to the
                        // next; the buffer is passed through unchanged each time.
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
                    // The number in the case name, the slot property and the label string must
                    // agree. If they disagree, the block is stored in another slot and no error is
                    // raised.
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
                    // Sensor20Config is the highest input kind handled. Twenty cases map to
                    // Config_In_1 through Config_In_20, and each takes a whole block.
                    case RamParameterType.Sensor20Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;

                    // The main interface settings and the three secondary dashboards are four
                    // distinct kinds, each with its own decoder that receives the whole buffer.
                    // This switch only routes blocks and shares no bytes between them.
                    case RamParameterType.InterfaceConfig:
                        //Configurações dos dashboards                    
                        InterfaceSetData(buffer);
                        break;

                    // Each secondary dashboard has its own kind and decoder, so loading dashboard
                    // 1 leaves the selections of dashboards 2 and 3 as they were.
                    case RamParameterType.Dashboard_Secondary_1:
                        //Selecção dos parâmetros do dashboard secundário 1
                        DashSecondary_1_SetData(buffer);
                        break;

                    case RamParameterType.Dashboard_Secondary_2:
                        //Selecção dos parâmetros do dashboard secundário 2
                        DashSecondary_2_SetData(buffer);
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        //Selecção dos parâmetros do dashboard secundário 3
                        DashSecondary_3_SetData(buffer);
                        break;

                    // The CAN, sensor calibration and datalogger blocks each go whole to their own
                    // decoder. Any length or format rule for these blocks is applied by that
                    // decoder, not by this method.
                    case RamParameterType.CanSettings:
                        //Configuração do CAN Bus
                        CanSettingsSetData(buffer);
                        break;

                    case RamParameterType.SensorsSettings:
                        //Calibração dos sensores da placa do arduino
                        SensorsSettingsSetData(buffer);
                        break;

                    case RamParameterType.LogConfig:
                        //Configurações do datalogger
                        DataloggerSetData(buffer);
                        break;

                    // The fast-adjust proportion is one integer from ToShort, converted to double
                    // and scaled by 0.1. A raw 125 becomes 12.5, and a raw -30 becomes -3.0. The
                    // result is a binary double, so a raw 3 gives 0.30000000000000004 rather than
                    // exactly 0.3. No other part of the buffer is used in this branch.
                    case RamParameterType.InjFastAdjustA:
                        //Configuração da proporção do ajuste rápido do mapa A
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // Map B's proportion is decoded exactly like map A's but stored in its own
                    // field, so the two maps can hold different values. With the same factor, a
                    // raw 80 becomes 8.0.
                    case RamParameterType.InjFastAdjustB:
                        //Configuração da proporção do ajuste rápido do mapa B
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;


                    // Every table case from here on has the same shape. EcuTableSetData receives
                    // the target table object, the parameter kind itself and three ValueTypeEnum
                    // arguments chosen for that table. The three arguments are positional:
                    // swapping two of them still compiles but changes what EcuTableSetData is
                    // given for each position. This legacy map-A table passes M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        //Tabela principal de injeção-A (legado)
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The legacy B table uses the same three arguments as legacy A. Every A/B pair
                    // in this switch passes identical arguments, so editing one side without the
                    // other makes the pair differ.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        //Tabela principal de injeção-B (legado)
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The TPS-based main tables put M_10 in the middle position where the
                    // MAP-based ones put M_1000. The first and third positions stay M_1 and
                    // M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        //Tabela principal do TPS de injeção-A (legado)
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // Legacy TPS table B mirrors TPS table A exactly, so it is decoded the same
                    // way and stored in its own object.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        //Tabela principal do TPS de injeção-B (legado)
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The current map-A table passes exactly the arguments of its legacy
                    // counterpart. The two are separate kinds writing separate table objects, so
                    // which one is filled depends only on the kind the caller sends.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        //Tabela principal de injeção-A
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // Map-B current mirrors map-A current. Both keep M_1000 in the last two
                    // positions, unlike the TPS tables, which use M_10 in the middle.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        //Tabela principal de injeção-B
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The current TPS tables repeat the legacy TPS arguments M_1, M_10, M_1000.
                    // Only the target object distinguishes the legacy path from the current one.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        //Tabela principal do TPS de injeção-A
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // TPS table B closes the four current main-injection tables. Its arguments
                    // equal those of TPS table A.
                    case RamParameterType.Inj_Main_TPS_TableB:
                        //Tabela principal do TPS de injeção-B
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The legacy auxiliary RPM table ends in M_10 instead of M_1000. The arguments
                    // M_1, M_1, M_10 recur below for Inj_CylinderTrim_RPM_Table, Inj_Fase,
                    // Ign_Main_RPM_Table_Legacy and Ign_CylinderTrim_Table, among others.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        //Tabela auxiliar das rotações
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The injection auxiliary MAP and TPS tables pass the same arguments as their
                    // ignition counterparts further down: M_1, M_1000, M_10 for MAP and M_1, M_10,
                    // M_10 for TPS. They still write different objects, InjTables here and
                    // IgnTables there.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        //Tabela auxiliar do sensor MAP
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The auxiliary TPS table differs from the auxiliary MAP table only in the
                    // middle argument, M_10 against M_1000.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        //Tabela auxiliar do sensor TPS
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The engine-temperature and air-temperature auxiliary tables share M_1, M_10,
                    // M_10. So do Ign_Aux_EngineTemp_Table and Ign_Aux_AirTemp_Table further down.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        //Tabela auxiliar da temperatura de motor
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        //Tabela auxiliar da temperatura dos gases admitidos
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // This case writes the table object named Inj_FirtPulse_Table, a name that
                    // differs from the case label, so a search by the case name alone will not
                    // find the property. Its arguments M_1, M_10, M_1 end in M_1 rather than the
                    // M_10 of the neighbouring temperature tables.
                    case RamParameterType.Inj_FirstPulse_Table:
                        //Tabela de ajuste do pulso inicial para a abertura das injetoras
                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    // The engine-start table passes M_1, M_10, M_10, the same arguments later used
                    // by Inj_FlexFuel_StartPrime_Table and Inj_FlexFuel_Fast_Table.
                    case RamParameterType.Inj_EngineStart_Table:
                        //Tabela de ajuste da largura de pulso de injeção do motor na partida
                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // Post-start enrichment is one of the tables whose first argument is not M_1.
                    // It passes M_10, M_1, M_10, so copying arguments from a neighbouring case
                    // would not reproduce it.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        //Tabela de ajuste do enriquecimento no período de pós partida
                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The two cylinder-trim tables share M_1 and M_10 in the last two positions.
                    // The RPM table has M_1 first, while the MAP table in the next case has M_1000
                    // first.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        //Tabela de ajuste da rotação para correção de largura de pulso na partida
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // Only the first argument separates this MAP cylinder-trim table from the RPM
                    // one above: M_1000 instead of M_1.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        //Tabela de ajuste da pressão do coletor para correção de largura de pulso na partida
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The fast-pulse and decay-pulse tables pass identical arguments, M_10, M_1,
                    // M_1000. Each writes its own table object.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        //Tabela de ajuste do pulso rápido de injeção
                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The decay pulse keeps the fast pulse's arguments, so the two tables are
                    // decoded the same way and differ only in where the values land.
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        //Tabela de ajuste do pulso de queda de injeção
                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // Dead-time tables A and B pass M_1, M_100, M_1000. The same arguments appear
                    // for Inj_Lambda_Time_Tbl, Ign_Dwell_Table, Ign_Dwell_Rpm_Volt_Table,
                    // Wstgt_Target_Time_Table and the ten per-gear time tables.
                    case RamParameterType.Inj_DeadTime_TableA:
                        //Tabela de ajuste do tempo morto de injeção-A
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:
                        //Tabela de ajuste do tempo morto de injeção-B
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The injection-angle table uses M_1, M_1, M_10, the same arguments as the
                    // cylinder-trim RPM table.
                    case RamParameterType.Inj_Fase:
                        //Tabela de ajuste do ângulo de injeção
                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The lambda-correction MAP and TPS tables reuse the main-table arguments:
                    // M_1, M_1000, M_1000 for MAP and M_1, M_10, M_1000 for TPS.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        //Tabela auxiliar da pressão do coletor para correção de lambda
                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    case RamParameterType.Inj_Tps_Lambda_Table:
                        //Tabela auxiliar do TPS para correção de lambda
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    // The closed-loop MAP tables differ from the main MAP tables only in the last
                    // argument, M_10 instead of M_1000. A and B are identical.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        //Tabela de lambda alvo para malha fechada com sensor MAP-A
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        //Tabela de lambda alvo para malha fechada com sensor MAP-B
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The closed-loop TPS tables pass M_1, M_10, M_10, where the main TPS tables
                    // end in M_1000.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        //Tabela de lambda alvo para malha fechada com sensor TPS-A
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        //Tabela de lambda alvo para malha fechada com sensor TPS-B
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The idle TPS table passes M_1, M_1, M_1000, with M_1 in the middle where the
                    // other TPS tables use M_10.
                    case RamParameterType.Inj_TPSIdle_Table:
                        //Tabela de tps para ajuste de marcha lenta
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    // The lambda-limit tables repeat the closed-loop arguments: the MAP one passes
                    // M_1, M_1000, M_10 and the TPS one passes M_1, M_10, M_10.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        //Tabela auxiliar de correcão máxima de lambda para sensor MAP 
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        //Tabela auxiliar de correcão máxima de lambda para sensor TPS 
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The four lambda time and stage tables each use different arguments. Time
                    // passes M_1, M_100, M_1000. RPM stage passes M_1, M_1, M_1000. Time stage
                    // moves M_100 to the front: M_100, M_1, M_1000. Time limits pass M_1, M_100,
                    // M_10.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        //Tabela de tempo de correção da consertina de lambda
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        //Tabela de escala da consertina de lambda por estagio de rotação
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    // Time stage is the only lambda table here with M_100 in the first position.
                    // The remaining two positions match the RPM-stage table.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        //Tabela de escala da consertina de lambda por estagio de tempo
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        //Tabela de limite de tempo de correção da consertina de lambda
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The flex MAP table passes M_1000, M_10, M_10 and the flex TPS table passes
                    // M_10, M_10, M_10. The ignition flex tables further down pass the same two
                    // sets of arguments.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        //Tabela de ajuste do sensor MAP para sistemas flex
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        //Tabela de ajuste do sensor TPS para sistemas flex
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The flex start-prime and flex fast tables share M_1, M_10, M_10 with
                    // Inj_EngineStart_Table, yet each writes its own object.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        //Tabela de ajuste do primer de partida para sistemas flex
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        //Tabela de ajuste do pulso rápido para sistemas flex
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The flex lambda tables end in M_1000, unlike the main flex tables, which end
                    // in M_10. The MAP one passes M_1000, M_10, M_1000 and the TPS one passes
                    // M_10, M_10, M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        //Tabela auxiliar do sensor de pressão para correção de lambda para sistemas flex
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        //Tabela auxiliar do sensor TPS para correção de lambda para sistemas flex
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    // The gearbox and lockup tables live under FuncTables rather than InjTables.
                    // The gear-change and lockup tables pass M_1, M_10, M_1, while the
                    // line-pressure, both trim and accumulator tables pass M_1, M_10, M_10.
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        //Tabela de função do carregador autonomo entre trocas
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1
                                        );
                        break;

                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        //Tabela de função da linha de pressão do carregador autonomo
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The temperature-trim and change-trim line-pressure tables use the
                    // line-pressure table's arguments unchanged.
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        //Tabela de função de compensação temperatura na linha de pressão do carregador autonomo
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        //Tabela de função de compensação troca na linha de pressão do carregador autonomo
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        //Tabela de função da linha de pressão nos acumuladores do carregador autonomo
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // Lockup ends in M_1 like the gear-change table, not in M_10 like the pressure
                    // tables between them.
                    case RamParameterType.Lockup_Tbl:
                        //Tabela de função de controle de lockup
                        EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1
                                        );
                        break;

                    // The nitro-kit tables are spread over three objects. The injection ones go
                    // into InjTables, the timing table into IgnTables, and the stage and shut-off
                    // tables into FuncTables. The case names do not show this split, so check the
                    // target object when adding one.
                    case RamParameterType.Inj_ProN_TableA:
                        //Tabela de função de injeção (SAE) para o kit de óxido nitroso
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    // The nitro pressure table passes M_1, M_10, M_10, while the nitro cylinder
                    // table passes M_1, M_1, M_10.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        //Tabela de função de compensação de pressão na injeção para o kit de óxido nitroso
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        //Tabela de função de compensação de nitro por cilindro na injeção para o kit de óxido nitroso
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The nitro timing table writes IgnTables with M_1, M_1, M_10, the same
                    // arguments as the nitro cylinder injection table.
                    case RamParameterType.Ign_ProN_Tbl:
                        //Tabela de função de timming para o kit de óxido nitroso
                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The stage-time table passes M_1, M_1, M_100, and the stage-RPM table passes
                    // M_1 in all three positions. The injection and ignition shut-off tables
                    // repeat the stage-time arguments.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        //Tabela de tempo de estagio para o kit de nitro
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100
                                        );
                        break;

                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        //Tabela de rpm de estagio para o kit de nitro
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1
                                        );
                        break;

                    // The injection and ignition shut-off tables are identical in arguments and go
                    // to separate FuncTables objects.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        //Tabela de tempo de desarme x RPM de estagio da injeção para o kit de nitro
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100
                                        );
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        //Tabela de tempo de desarme x RPM de estagio da ignição para o kit de nitro
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100
                                        );
                        break;

                    // The ignition fast-adjust proportion uses the same 0.1 scaling as the
                    // injection ones: a raw 25 becomes 2.5. It is stored in IgnTables and is
                    // separate from the injection A and B proportions.
                    case RamParameterType.IgnFastAdjust:
                        //Proporção de ajuste rápido de ignição   
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // The legacy ignition tables pass M_1, M_1, M_10 for RPM, M_1, M_1000, M_10
                    // for MAP and M_1, M_10, M_10 for TPS, and they write the _Legacy objects.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        //Tabela principal de ignição (legado)
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        //Tabela auxiliar do sensor MAP (legado)
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        //Tabela auxiliar do sensor TPS (legado)
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The current main ignition MAP and TPS tables use the same arguments as the
                    // legacy and auxiliary ignition MAP and TPS tables. Only the target object
                    // changes.
                    case RamParameterType.Ign_Main_MAP_Table:
                        //Tabela principal de ignição por pressão do coletor
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:
                        //Tabela principal de ignição por TPS
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:
                        //Tabela auxiliar do sensor MAP
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table:
                        //Tabela auxiliar do sensor TPS
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The ignition temperature tables pass M_1, M_10, M_10, matching the injection
                    // temperature tables.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        //Tabela auxiliar da temperatura de motor
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        //Tabela auxiliar da temperatura dos gases admitidos
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // Ignition cylinder trim passes M_1, M_1, M_10, the same as the injection
                    // cylinder-trim RPM table.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        //Tabela de ajuste de ignição por cilindro
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The dwell table passes M_1, M_100, M_1000, the same arguments as the
                    // injection dead-time tables.
                    case RamParameterType.Ign_Dwell_Table:
                        //Tabela de ajuste do ângulo de carga da bobina
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    // The two rotary split tables follow the main ignition pattern: M_1000 in the
                    // middle for MAP and M_10 for TPS, with M_10 last in both.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        //Tabela de ajuste da repartição de ignição entre a velha e a nova bobina para motor rotativo
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        //Tabela de ajuste da repartição de ignição entre a velha e a nova bobina para motor rotativo
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The two voltage dwell tables differ only in the first argument: M_1000 for
                    // the pressure version and M_1 for the RPM version. Both keep M_100, M_1000
                    // after it.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        //Tabela de ajuste do ângulo de carga da bobina, por pressão e tensão
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        //Tabela de ajuste do ângulo de carga da bobina, por RPM e tensão
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    // The spark-energy table passes M_1, M_1000, M_1 and ends in M_1, unlike the
                    // other MAP-based ignition tables, which end in M_10.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        //Tabela de ajuste da energia da fagulha, por RPM e pressão, compatível somente com bobinas digitais
                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_1
                                        );
                        break;

                    // The Ign_Startup_Table kind writes the object named Ign_Startup_Temp_Table;
                    // the label and the target name differ. It passes M_1, M_10, M_10.
                    case RamParameterType.Ign_Startup_Table:
                        //Tabela de ajuste do ângulo em porcentagem da ignição tardia na partida
                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The ignition flex MAP and TPS tables pass exactly the arguments of the
                    // injection flex MAP and TPS tables but write IgnTables.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        //Tabela de ajuste do sensor MAP para sistemas flex
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        //Tabela de ajuste do sensor TPS para sistemas flex
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The mechanical stage compensation table passes M_1, M_1, M_10 and is stored
                    // in IgnTables.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        //Tabela de compensação mecanica por estagio para sistemas flex
                        EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The time-based rev limiter passes M_1, M_100, M_1. The time-based retard and
                    // enrichment tables in the next two cases pass M_1, M_100, M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        //Tabela de tempo do rosca fina
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                        );
                        break;

                    case RamParameterType.Time_TimingRetard_Table:
                        //Tabela de tempo do retardo de ignição para sistemas baseados em tempo
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Time_Enrichment_Table:
                        //Tabela de tempo do enriquecimento para sistemas baseados em tempo
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The nitro arming tables pass M_1, M_1, M_10 for RPM and speed, and M_1,
                    // M_100, M_10 for time. The boost arming tables and the Nitro2 arming tables
                    // repeat these arguments.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        //Tabela de limite de RPM para arme do controle do NOS.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        //Tabela de limite de velocidade para arme do controle do NOS.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        //Tabela de tempo para arme do controle do NOS.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Boost arming by RPM, speed and time mirrors the nitro arming arguments one
                    // for one, each writing its own FuncTables object.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        //Tabela de limite de RPM para arme do controle do Boost.
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        //Tabela de limite de velocidade para arme do controle do Boost.
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Time_Ctrl_Table:
                        //Tabela de tempo para arme do controle do Boost.
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The two-step spool table passes M_1, M_1000, M_10, the same as the nitro MAP
                    // enrichment and generic PWM MAP tables.
                    case RamParameterType.Two_Step_Spool_Table:
                        //Tabela de rpm para arme do controle de two step spool.
                        EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The nitro retard table passes M_1, M_1, M_10. The MAP and TPS enrichment
                    // tables that follow pass M_1, M_1000, M_10 and M_1, M_10, M_10.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        //Tabela de porcentagem de retardo de ignição do NOS.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        //Tabela de porcentagem de enriquecimento do NOS através do sensor MAP
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        //Tabela de porcentagem de enriquecimento do NOS através do sensor TPS
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // Both PWM-based nitro tables pass M_1, M_10, M_10, and so do the Nitro2
                    // PWM-based tables.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        //Tabela de porcentagem de enriquecimento do NOS através do sensor PWM
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        //Tabela de porcentagem de retardo de ignição do NOS através do sensor PWM
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The electronic throttle tables and both idle target-position tables share
                    // M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        //Tabela de controle de resposta do acelerador eletrônico
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.ETC_Ref_Control_Table:
                        //Tabela de referência de controle de posição do acelerador eletrônico
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Idle_Target_Pos_Table:
                        //Tabela alvo de posição do controle de marcha lenta por servo motor
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        //Tabela alvo de posição do controle de marcha lenta por acelerador eletrônico
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The post-start idle position table uses M_1 in the middle, M_1, M_1, M_10,
                    // where the other position tables use M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        //Tabela alvo de posição do controle de marcha lenta durante o período de pós-partida
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The idle target RPM table passes M_1, M_10, M_1. The post-start idle RPM
                    // table passes M_1 in all three positions.
                    case RamParameterType.Idle_Target_RPM_Table:
                        //Tabela alvo de RPM do controle de marcha lenta
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:
                        //Tabela alvo de RPM do controle de marcha lenta durante o período de pós-partida
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    // Several kinds write objects whose names carry _NEW_: Gear_Retard_Table,
                    // Gear_Enrich_Table, Gear_Change_Enrichment_Table, Gear_Change_Retard_Table
                    // and LedBar_RPM_Tbl. The case label alone does not name the target. This one
                    // passes M_1, M_1, M_10.
                    case RamParameterType.Gear_Retard_Table:
                        //Tabela de porcentagem do corte de ignição por trocas
                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The crankshaft retard-value table passes M_1, M_100, M_10. The crankshaft
                    // RPM table in the next case ends in M_1 instead.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        //Tabela de tempo de retardo no corte de ignição por RPM de virabrequin
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        //Tabela de tempo de retardo de corte de ignição por RPM
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    // The drive-shaft upper and lower value tables pass identical arguments, M_1,
                    // M_100, M_10. Sup and Inf differ only in the target object.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        //Tabela de tempo de retardo no corte de ignição por rotação de roda - limiar superior
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        //Tabela de tempo de retardo no corte de ignição por rotação de roda - limiar inferior
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The drive-shaft RPM tables, both thresholds and the rev-limiter RPM table,
                    // pass M_1, M_100, M_1.
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        //Tabela de RPM do virabrequin por RPM de roda - limiar superior
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        //Tabela de RPM do virabrequin por RPM de roda - limiar inferior
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        //Tabela de RPM do virabrequin por RPM de roda 
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    // Gear enrichment passes M_1, M_1, M_10, the same as Gear_Retard_Table.
                    case RamParameterType.Gear_Enrich_Table:
                        //Tabela de porcentagem do enriquecimento por trocas
                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The drive-shaft speed tables, upper, lower and rev-limiter, repeat the RPM
                    // tables' arguments M_1, M_100, M_1.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        //Tabela de velocidade do veículo por RPM de roda - limiar superior
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        //Tabela de velocidade do veículo por RPM de roda - limiar inferior
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        //Tabela de velocidade do veículo por RPM de roda 
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    // The advanced gear-change enrichment table passes M_1, M_100, M_10, the same
                    // as Gear_Change_Retard_Table.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        //Tabela avançada de porcentagem do enriquecimento por trocas
                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The three rev- and speed-limiter cut tables each pass M_1, M_100, M_1 and
                    // write separate FuncTables objects.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        //Tabela avançada de porcentagem do corte de ignição por trocas
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        //Tabela avançada de porcentagem do corte de ignição por trocas
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        //Tabela avançada de porcentagem do corte de ignição por trocas
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    // The wastegate target-time table passes M_1, M_100, M_1000, the same as each
                    // of the ten per-gear time tables below.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The wastegate dead-time table passes M_100, M_1000, M_100. Every position
                    // differs from the target-time table above it.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        //Tabela de pressão alvo do turbocompressor durante o período do delay de atuação do controle
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_100
                                         );
                        break;

                    // The wastegate target-RPM table passes M_1, M_1, M_1000, the same as the ten
                    // per-gear RPM tables and the target-speed table.
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The generic PWM table by manifold pressure passes M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        //Tabela de saída de PWM genérico por pressão do coletor
                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The ten per-gear time cases map WstgtCtrl_Tar_GN_Time_Table to
                    // Wstgt_Target_Gear_N_Time_Table. All ten pass the same arguments, so only the
                    // gear number in the kind and in the target must line up.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 1
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 2
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 3
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 4
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 5
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 6
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 7
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 8
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 9
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // Gear 10 is the last per-gear time table handled. No kind beyond G10 has a
                    // case.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        //Tabela de pressão alvo do turbocompressor por tempo - Marcha 10
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The wheelie retard tables, by height and by yaw rate, pass M_10, M_100,
                    // M_10. The same arguments appear in the six traction-control time tables.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        //Tabela de tempo de retardo por altura de roda dianteira - Wheelie
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        //Tabela de tempo de retardo por rotação do veículo - Wheelie
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The wheelie cut tables differ from the wheelie retard tables only in the
                    // last argument, M_1 instead of M_10.
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        //Tabela de tempo de corte no retardo de ignição por altura de roda dianteira - Wheelie
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                        );
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        //Tabela de tempo de corte no retardo de ignição por rotação do veículo - Wheelie
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    // The ten per-gear RPM cases map WstgtCtrl_Tar_GN_RPM_Table to
                    // Wstgt_Target_Gear_N_RPM_Table, all with M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 1
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 2
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 3
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 4
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 5
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 6
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 7
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 8
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 9
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // Gear 10 closes the per-gear RPM tables, matching the ten per-gear time
                    // tables above.
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        //Tabela de pressão alvo do turbocompressor por RPM - Marcha 10
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    // The hard-cut RPM table passes M_1, M_10, M_1, the same as the idle target
                    // RPM and gear-change tables.
                    case RamParameterType.HardCut_RPM_Tbl:
                        //Tabela de limite de RPM pós controle de overspeed
                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    // The auxiliary pump pulse table passes M_1, M_10, M_100 and ends in M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        //Tabela de período do pulso na bomba auxiliar
                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100
                                         );
                        break;

                    // The line-lock PWM table and the electro-output duty table that follows share
                    // M_1, M_10, M_10.
                    case RamParameterType.LineLock_PWM_Table:
                        //Tabela do pulso na linha de pressão para a derrapagem
                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The throttle-limit table passes M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        //Tabela de ajuste do limitador do TPS por RPM
                        EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    // The gear-change retard table writes Gear_Change_Retard_NEW_Table with M_1,
                    // M_100, M_10.
                    case RamParameterType.Gear_Change_Retard_Table:
                        //Tabela de ajuste do retardo na troca de marchas
                        EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        //Tabela de abertura das saídas PWM versus temperatura de motor
                        EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    //Configuração do sistema do controle de tração
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        //Tabela de tempo de retardo do controle de tração estágio 1
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // Six traction-control stages each have time, RPM and speed tables. Time
                    // tables pass M_10, M_100, M_10. RPM and speed tables share M_10, M_1, M_10.
                    // The stage number in each kind must match the one in the target property
                    // name.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        //Tabela de tempo de retardo do controle de tração estágio 2
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        //Tabela de tempo de retardo do controle de tração estágio 3
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        //Tabela de tempo de retardo do controle de tração estágio 4
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        //Tabela de tempo de retardo do controle de tração estágio 5
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        //Tabela de tempo de retardo do controle de tração estágio 6
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The traction RPM tables differ from the traction time tables only in the
                    // middle argument, M_1 instead of M_100.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        //Tabela de RPM por posição do TPS do controle de tração estágio 1
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        //Tabela de RPM por posição do TPS do controle de tração estágio 2
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        //Tabela de RPM por posição do TPS do controle de tração estágio 3
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        //Tabela de RPM por posição do TPS do controle de tração estágio 4
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        //Tabela de RPM por posição do TPS do controle de tração estágio 5
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        //Tabela de RPM por posição do TPS do controle de tração estágio 6
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The traction speed tables repeat the RPM tables' arguments exactly, so only
                    // the target object tells speed from RPM.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        //Tabela de velocidade por posição do TPS do controle de tração estágio 1
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        //Tabela de velocidade por posição do TPS do controle de tração estágio 2
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        //Tabela de velocidade por posição do TPS do controle de tração estágio 3
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        //Tabela de velocidade por posição do TPS do controle de tração estágio 4
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        //Tabela de velocidade por posição do TPS do controle de tração estágio 5
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // Stage 6 speed is the last traction table handled.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        //Tabela de velocidade por posição do TPS do controle de tração estágio 6
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10
                                        );
                        break;

                    // The ethanol wastegate table passes M_1, M_10, M_1000, the same as the
                    // maximum-pressure alert table. The ethanol generic PWM table ends in M_10
                    // instead.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        //Tabela de controle de PMS por etanol
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1000
                                         );
                        break;

                    case RamParameterType.FlexFuel_GenPWM_Table:
                        //Tabela de controle do PWM genérico por etanol
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10
                                         );
                        break;

                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        //Tabela de alerta de pressão máxima de controle do PMS em etanol
                        EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1000
                                        );
                        break;

                    // The Nitro2 tables repeat the first nitro system's arguments one for one and
                    // write the separate Nitro2 objects in FuncTables.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        //NOS2 Arming RPM (by position)
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        //NOS2 Arming Speed (by position)
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Nitro2 arming time passes M_1, M_100, M_10, the same as
                    // Nitro_Time_Ctrl_Table.
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        //NOS2 Arming Time (by position)
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_100,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        //NOS2 Timing retard (by position)
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Nitro2 enrichment by MAP passes M_1, M_1000, M_10, and Nitro2 enrichment by
                    // TPS passes M_1, M_10, M_10.
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        // NOS2 Enrichment by MAP sensor
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        //NOS2 Enrichment by TPS sensor
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Both Nitro2 PWM-based tables pass M_1, M_10, M_10.
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        //NOS2 PWM based Enrichment (by position)
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_PWMBased_Retard:
                        //NOS2 PWM based Retard (by position)
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The valve-timing tables pass M_1000, M_1, M_10 for MAP and M_10, M_1, M_10
                    // for TPS. The intake and exhaust sides use the same pair of argument sets.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        //VVTI Intake Target Angle by MAP
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        //VVTI Intake Target Angle by TPS
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The exhaust tables repeat the intake tables' arguments, and their target
                    // names are spelled Exaust, as in the case labels.
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        //VVTI Exhaust Target Angle by MAP
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1000,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        //VVTI Exhaust Target Angle by TPS
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The wastegate target-speed table passes M_1, M_1, M_1000, the same as the
                    // target-RPM tables.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        //WasteGate Target PWM by Speed
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The RPM LED settings block goes whole to its own decoder. The two LED bar
                    // tables that follow are separate kinds.
                    case RamParameterType.LedsConfig:
                        //Configurações das leds de RPM do display
                        LedsConfigSetData(buffer);
                        break;

                    // The colour and RPM LED bar tables pass M_1 in all three positions. The RPM
                    // kind writes LedBar_RPM_NEW_Table.
                    case RamParameterType.LedBar_Color_Tbl:
                        //Tabela de cor de cada led por rotação
                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;

                    case RamParameterType.LedBar_RPM_Tbl:
                        //Tabela de rotações de cada led
                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1,
                                        EcuTable.ValueTypeEnum.M_1
                                         );
                        break;


                    // The security settings block goes whole to SecurityConfigSetData with no
                    // processing in this method.
                    case RamParameterType.SecurityConfig:
                        //Configurações da abra security config
                        SecurityConfigSetData(buffer);
                        break;

                    // This is a separate kind from LogConfig. FTManager_DataloggerSettings goes to
                    // DataloggerFTManagerSettingsSetData and LogConfig goes to DataloggerSetData,
                    // so each block fills its own settings.
                    case RamParameterType.FTManager_DataloggerSettings:
                        //Configurações do datalogger do programa de ajuste
                        DataloggerFTManagerSettingsSetData(buffer);
                        break;

                }
            }
            catch (Exception error)
            {
                // The wrapper's message names the kind being decoded, for example "SetData error
                // in Inj_Fase", and keeps the original exception as InnerException, together with
                // its own stack trace.
                Exception fatherError = new Exception("SetData error in " + ramParameter.ToString(), error);
                // Callers always receive a plain Exception from this method. Code that needs the
                // original type, such as an index or format error, has to inspect InnerException.
                throw fatherError;
            }
        }

        #endregion
    }
}
