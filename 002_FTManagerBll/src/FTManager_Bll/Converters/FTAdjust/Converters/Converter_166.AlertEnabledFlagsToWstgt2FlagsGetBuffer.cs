/*
 * Builds byte buffers from flag groups and the gear ramp table in Ajuste.Config. Most methods
 * start a fresh BitArray and set each boolean or small enum value at a fixed index, then pass it
 * to BitMisc.FromReverseBitArray and add the bytes to a new ByteArray. Multi-bit values are
 * written most significant bit first, so the high bit sits at the lowest index of the field. The
 * lambda sensor flags use BitArray.CopyTo instead, and the gear ramps write scaled integers padded
 * to a fixed number of entries. Each method only reads Ajuste.Config and returns its own buffer,
 * so they can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {        
        /// <summary>
        /// Packs one enable bit per alert into a bitmap of AlertEnabledFlagsType.SIZE_BITS bits.
        /// Indices 0 to 19 follow the alert order below, and any higher index stays false.
        /// SIZE_BITS must be at least 20, or BitArray.Set throws ArgumentOutOfRangeException on
        /// index 19.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray bytes_alertParams = new BitArray(AlertEnabledFlagsType.SIZE_BITS);

            bytes_alertParams.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bytes_alertParams.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bytes_alertParams.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bytes_alertParams.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bytes_alertParams.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bytes_alertParams.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bytes_alertParams.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bytes_alertParams.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bytes_alertParams.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bytes_alertParams.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bytes_alertParams.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bytes_alertParams.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bytes_alertParams.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            bytes_alertParams.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            bytes_alertParams.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            bytes_alertParams.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            bytes_alertParams.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            bytes_alertParams.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            bytes_alertParams.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            bytes_alertParams.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);

            // Indices set above are BitArray positions, not byte bit numbers;
            // BitMisc.FromReverseBitArray decides how they land in the bytes, and every method
            // here except the lambda sensor one relies on it in the same way.
            byte[] bytes = BitMisc.FromReverseBitArray(bytes_alertParams);
            retVal.Add(bytes);

            return retVal;
        }
        /// <summary>
        /// Each alert's action is a 3-bit code placed in three consecutive indices, most
        /// significant bit first, in the same alert order as the enable bitmap.
        /// AlertActionsFlagsType.SIZE_BITS must be at least 62 for index 61 to be set. Indices 30,
        /// 31 and any from 62 up stay false.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray bytes_alertAction = new BitArray(AlertActionsFlagsType.SIZE_BITS);

            // The int constructor builds a 32-bit BitArray where index 0 is the least significant
            // bit of the value, so [2], [1], [0] are read high to low. For example, 5 (101) sets
            // indices 0, 1, 2 to true, false, true, and 6 (110) sets them to true, true, false.
            // Only the low three bits are read, so 9 (1001) goes out as 1. Convert.ToInt16 throws
            // OverflowException for a value outside the short range.
            BitArray ExcessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            bytes_alertAction.Set(0, ExcessRPM[2]);
            bytes_alertAction.Set(1, ExcessRPM[1]);
            bytes_alertAction.Set(2, ExcessRPM[0]);
            BitArray InjectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bytes_alertAction.Set(3, InjectionOpen[2]);
            bytes_alertAction.Set(4, InjectionOpen[1]);
            bytes_alertAction.Set(5, InjectionOpen[0]);
            BitArray MinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bytes_alertAction.Set(6, MinOilPressRPM[2]);
            bytes_alertAction.Set(7, MinOilPressRPM[1]);
            bytes_alertAction.Set(8, MinOilPressRPM[0]);
            BitArray ExcessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bytes_alertAction.Set(9, ExcessMAP[2]);
            bytes_alertAction.Set(10, ExcessMAP[1]);
            bytes_alertAction.Set(11, ExcessMAP[0]);
            BitArray HighOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bytes_alertAction.Set(12, HighOilPress[2]);
            bytes_alertAction.Set(13, HighOilPress[1]);
            bytes_alertAction.Set(14, HighOilPress[0]);
            BitArray LowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bytes_alertAction.Set(15, LowOilPress[2]);
            bytes_alertAction.Set(16, LowOilPress[1]);
            bytes_alertAction.Set(17, LowOilPress[0]);
            BitArray LowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bytes_alertAction.Set(18, LowFuelPress[2]);
            bytes_alertAction.Set(19, LowFuelPress[1]);
            bytes_alertAction.Set(20, LowFuelPress[0]);
            BitArray HighEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bytes_alertAction.Set(21, HighEngineTemp[2]);
            bytes_alertAction.Set(22, HighEngineTemp[1]);
            bytes_alertAction.Set(23, HighEngineTemp[0]);
            BitArray DiferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bytes_alertAction.Set(24, DiferentialFuelPress[2]);
            bytes_alertAction.Set(25, DiferentialFuelPress[1]);
            bytes_alertAction.Set(26, DiferentialFuelPress[0]);
            BitArray InjectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bytes_alertAction.Set(27, InjectorsFail[2]);
            bytes_alertAction.Set(28, InjectorsFail[1]);
            bytes_alertAction.Set(29, InjectorsFail[0]);

            // Indices 30 and 31 are skipped, so the second group of ten 3-bit codes starts at
            // index 32.
            BitArray EGT_HI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            bytes_alertAction.Set(32, EGT_HI[2]);
            bytes_alertAction.Set(33, EGT_HI[1]);
            bytes_alertAction.Set(34, EGT_HI[0]);
            BitArray EGT_LO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bytes_alertAction.Set(35, EGT_LO[2]);
            bytes_alertAction.Set(36, EGT_LO[1]);
            bytes_alertAction.Set(37, EGT_LO[0]);
            BitArray MF_Limit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bytes_alertAction.Set(38, MF_Limit[2]);
            bytes_alertAction.Set(39, MF_Limit[1]);
            bytes_alertAction.Set(40, MF_Limit[0]);
            BitArray FlexFuelMaxPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bytes_alertAction.Set(41, FlexFuelMaxPress[2]);
            bytes_alertAction.Set(42, FlexFuelMaxPress[1]);
            bytes_alertAction.Set(43, FlexFuelMaxPress[0]);
            BitArray FlexFuelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bytes_alertAction.Set(44, FlexFuelSensor[2]);
            bytes_alertAction.Set(45, FlexFuelSensor[1]);
            bytes_alertAction.Set(46, FlexFuelSensor[0]);
            BitArray RPMReadError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            bytes_alertAction.Set(47, RPMReadError[2]);
            bytes_alertAction.Set(48, RPMReadError[1]);
            bytes_alertAction.Set(49, RPMReadError[0]);
            BitArray TurboOverspeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            bytes_alertAction.Set(50, TurboOverspeed[2]);
            bytes_alertAction.Set(51, TurboOverspeed[1]);
            bytes_alertAction.Set(52, TurboOverspeed[0]);
            BitArray PanVacuummPressLost = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            bytes_alertAction.Set(53, PanVacuummPressLost[2]);
            bytes_alertAction.Set(54, PanVacuummPressLost[1]);
            bytes_alertAction.Set(55, PanVacuummPressLost[0]);
            BitArray EGT_CylOverheat = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            bytes_alertAction.Set(56, EGT_CylOverheat[2]);
            bytes_alertAction.Set(57, EGT_CylOverheat[1]);
            bytes_alertAction.Set(58, EGT_CylOverheat[0]);
            BitArray EGateOvertemperature = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            bytes_alertAction.Set(59, EGateOvertemperature[2]);
            bytes_alertAction.Set(60, EGateOvertemperature[1]);
            bytes_alertAction.Set(61, EGateOvertemperature[0]);

            // The whole action bitmap becomes one byte block, so the buffer length follows
            // SIZE_BITS and not the count of alerts written.
            byte[] bytes = BitMisc.FromReverseBitArray(bytes_alertAction);
            retVal.Add(bytes);

            return retVal;
        }
        /// <summary>
        /// Packs wheel settings into 16 bits. Each tire type becomes one bit that is true only for
        /// Slick, so any other tire type gives false. Indices 6, 7, 14 and 15 are never set and
        /// stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray bos1 = new BitArray(16);

            bos1.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick ? true : false);
            bos1.Set(1, Ajuste.Config.WheelFlags.RearWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick ? true : false);
            // Traction type takes two bits, high bit at index 2. A value of 2 (10) sets index 2
            // true and index 3 false. Values above 3 lose their upper bits.
            BitArray TractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });        // Traction_Type
            bos1.Set(2, TractionType[1]);
            bos1.Set(3, TractionType[0]);
            bos1.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);                      // Driveshaft_calc_speed_EN
            bos1.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick ? true : false);
            // Each data source takes three bits, most significant first: the front source uses
            // indices 8 to 10 and the rear uses 11 to 13. Values above 7 are truncated to their
            // low three bits.
            BitArray FrontDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            bos1.Set(8, FrontDataSource[2]);
            bos1.Set(9, FrontDataSource[1]);
            bos1.Set(10, FrontDataSource[0]);
            BitArray RearDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bos1.Set(11, RearDataSource[2]);
            bos1.Set(12, RearDataSource[1]);
            bos1.Set(13, RearDataSource[0]);

            byte[] bytes_bos1 = BitMisc.FromReverseBitArray(bos1);
            retVal.Add(bytes_bos1);


            return retVal;
        }
        /// <summary>
        /// Writes two scaled Int16 values per gear ramp, first Atraso then Tempo, and then pads
        /// with default items up to the table capacity.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray retVal = new ByteArray();

            GearRampItem gri = null;
            // Entries are written in the order Table.Keys yields them. The key itself is not
            // written, so an entry's place in the buffer comes only from that order.
            foreach (int rampIndex in Ajuste.Config.GearRamps.Table.Keys)
            {
                gri = Ajuste.Config.GearRamps.Table[rampIndex];

                // Atraso is scaled by 10 and Tempo by 100 before conversion, so Atraso 1.5 becomes
                // 15 and Tempo 0.25 becomes 25. If the scaled value is a fractional double or
                // decimal, Convert rounds to the nearest integer with halves going to even, so
                // Tempo 0.125 gives 12.5 and then 12. A scaled value outside -32768 to 32767
                // throws OverflowException.
                retVal.Add(Convert.ToInt16(gri.Atraso * 10));
                retVal.Add(Convert.ToInt16(gri.Tempo * 100));
            }
            // Pads the buffer so it holds GEARRAMPTABLECAPACITY pairs. For example, 3 entries and
            // a capacity of 10 add 7 default pairs. If Count exceeds the capacity, the loop does
            // not run and the buffer holds more pairs than the capacity.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // A new item is built on every pass, so the padding values are whatever the
                // GearRampItem constructor sets, scaled the same way as real entries.
                gri = new GearRampItem();
                retVal.Add(Convert.ToInt16(gri.Atraso * 10));
                retVal.Add(Convert.ToInt16(gri.Tempo * 100));
            }

            return retVal;
        }
        /// <summary>
        /// Packs nitro settings into 16 bits. Index 0 is the enable flag and indices 1 and 2 hold
        /// StartMode, high bit first. Index 3 is true only for the Invertida output mode, and
        /// indices 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray flags = new BitArray(16);

            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            // Only the low two bits of StartMode are read, so a value of 3 sets both indices and a
            // value of 4 sets neither.
            BitArray startmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            flags.Set(1, startmode[1]);
            flags.Set(2, startmode[0]);
            flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            byte[] tf_bytes = BitMisc.FromReverseBitArray(flags);
            retVal.Add(tf_bytes);

            return retVal;
        }
        /// <summary>
        /// Packs the auxiliary output settings into 64 bits and uses every index from 0 to 63.
        /// Every two-bit field is written high bit first at the lower index. The lambda type and
        /// the shifter type take three bits each.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray aof = new BitArray(64);

            aof.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // Lambda type is written high bit first into indices 1 to 3. A value of 4 (100) sets
            // only index 1.
            BitArray AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });    //3 bits Tipo Ponteira Lambda
            aof.Set(1, AuxLambdaType[2]);
            aof.Set(2, AuxLambdaType[1]);
            aof.Set(3, AuxLambdaType[0]);
            aof.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            aof.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // For this field and each later two-bit field, values above 3 keep only their low two
            // bits.
            BitArray TimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });    //2 bits Tipo Ativacao Saida Temporizadora (Tempo Total  / Zona de GigaTorque)
            aof.Set(6, TimeBasedOutputActivationMode[1]);
            aof.Set(7, TimeBasedOutputActivationMode[0]);
            aof.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            aof.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            aof.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            aof.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            BitArray MapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });    //2 bits Tipo Ativacao Saida MAP (Over Boost, Comparador com Boost Ref, Máximo MAP)
            aof.Set(12, MapOutputMode[1]);
            aof.Set(13, MapOutputMode[0]);
            aof.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            aof.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            aof.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            aof.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            BitArray NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) }); //2 bits Tipo Ativacao Saida Nitro (Alavanca Input10 / Spray Switch)
            aof.Set(18, NitroSwitchMode[1]);
            aof.Set(19, NitroSwitchMode[0]);
            aof.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            aof.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            aof.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            aof.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            aof.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            aof.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            aof.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            aof.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            aof.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            aof.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            BitArray Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });        //2 bits Modo de Ativacao dos Estagios de Wheelie (=Then / OR)
            aof.Set(30, Wheelie_Stages_Mode[1]);
            aof.Set(31, Wheelie_Stages_Mode[0]);
            BitArray LambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });      //2 bits Modo de Ativacao Lambda Closed Loop on Turbo Cut (Boost Maior Que Boost Ref/ Boost Igual Boost Ref)
            aof.Set(32, LambdaClosedLoopOnCutMode[1]);
            aof.Set(33, LambdaClosedLoopOnCutMode[0]);
            aof.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            BitArray BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });      //2 bits Modo de Ativacao Burnout (RearTraction/InlaneSpin)
            aof.Set(35, BurnoutSwitchMode[1]);
            aof.Set(36, BurnoutSwitchMode[0]);
            BitArray Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });       //2 bits Quantidade Repetições Redução Bico Injetor Banco A (+18% +12% +6% OFF)
            aof.Set(37, Inj_BankA_FuelFlow_DecQtty[1]);
            aof.Set(38, Inj_BankA_FuelFlow_DecQtty[0]);
            BitArray Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });       //2 bits Quantidade Repetições Redução Bico Injetor Banco B (+18% +12% +6% OFF)
            aof.Set(39, Inj_BankB_FuelFlow_DecQtty[1]);
            aof.Set(40, Inj_BankB_FuelFlow_DecQtty[0]);
            BitArray GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });  //Modo de funcionamento da saída de comando de troca de marcha. Default = OFF
            aof.Set(41, GearChangeOut_Mode[1]);
            aof.Set(42, GearChangeOut_Mode[0]);
            aof.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            // Reset source uses indices 44 and 45, high bit first. A value of 1 sets only index
            // 45.
            BitArray GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });    //Origem da lógica de reset da marcha do soft (Default = OFF / Fixo (Hardware))
            aof.Set(44, GearChangeOut_ResetSource[1]);
            aof.Set(45, GearChangeOut_ResetSource[0]);
            aof.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);                 //Tipo do sinal utilizado para botao de reset (0 = por terra. 1 = por 12V)
            aof.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);               //[Reservado] - Não necessário, pois funciona como o Nitrometro (12V ON, GND Off)

            BitArray GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });  //Modo de atuação da saída múltipla
            aof.Set(48, GearChangeOut_MultiOutMode[1]);
            aof.Set(49, GearChangeOut_MultiOutMode[0]);
            // This bit is true only for the KeepActive duration mode; every other mode gives
            // false.
            aof.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);     //Modo de duração do controlador de marcha.
            aof.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);                   //Sinal de saída do terra (0) ou da saída 12V (1)
            aof.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);                             //Ativa as funcionalidades de movimentação de Shifter
            aof.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);                       //Habilita verificação de throttle mínimo para permitir shifts
            // The shifter type takes three bits in indices 54 to 56, high bit first. A value of 3
            // (011) sets 55 and 56 and leaves 54 false.
            BitArray SST_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) }); //Tipo de Shifter: OFF / Nitrometro (ON e OFF) / Alta / Baixa / Troca (Nitrometro passa por 0º, Alta e Baixa são estáticos)
            aof.Set(54, SST_Shifter_Type[2]);
            aof.Set(55, SST_Shifter_Type[1]);
            aof.Set(56, SST_Shifter_Type[0]);
            aof.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);                      //Inversão das saídas de Shifter
            aof.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);        //0 - Botão por terra (padrão). 1- Por 12V
            aof.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);     //0 - Botão aberta (padrão). 1- Por fechada
            aof.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);     //0 - Por terra (padrão). 1- Por 12V
            aof.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);           //Habilita o delay de entrada da marcha 2 nos modos turbo e macanico
            aof.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);                   // Enable Transbreak Pulse Mode (350ms). OFF (PRO-Shift) / ON (Transbreak)
            aof.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);          //Invert Transbreak Pulse Input


            // All 64 indices feed one byte block, so moving any field means its neighbours'
            // indices must stay unique within 0 to 63.
            byte[] aof_bytes = BitMisc.FromReverseBitArray(aof);
            retVal.Add(aof_bytes);

            return retVal;
        }
        /// <summary>
        /// Packs one bit per lambda sensor position into 32 bits. Indices 0 to 18 are set, and 19
        /// to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray lrsf = new BitArray(32);

            lrsf.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            lrsf.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            lrsf.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            lrsf.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            lrsf.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            lrsf.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            lrsf.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            lrsf.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            lrsf.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            lrsf.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            lrsf.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            lrsf.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            lrsf.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            lrsf.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            lrsf.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            lrsf.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            lrsf.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            lrsf.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            lrsf.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Count / 8 gives 4 bytes, which covers the 32 bits exactly. If the BitArray size were
            // not a multiple of 8, the array would be a byte short and CopyTo would throw
            // ArgumentException.
            byte[] lrsf_bytes = new byte[lrsf.Count / 8];
            // Unlike the other methods, this uses CopyTo instead of BitMisc.FromReverseBitArray.
            // CopyTo puts index i in byte i / 8 at bit i % 8, counting from the least significant
            // bit. Cil1 alone gives a first byte of 0x01, and Left_Bank at index 16 alone gives a
            // third byte of 0x01.
            lrsf.CopyTo(lrsf_bytes, 0);

            retVal.Add(lrsf_bytes);

            return retVal;
        }
        /// <summary>
        /// Packs the first wastegate controller settings into 32 bits. Indices 16 to 19, 30 and 31
        /// are never set and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();

            BitArray flags = new BitArray(32);
            flags.Set(0, this.Ajuste.Config.WstgtFlags.Enabled);
            // Mode takes three bits in indices 1 to 3, high bit first. A value of 5 (101) sets 1
            // and 3 and leaves 2 false. Values above 7 keep only their low three bits.
            BitArray mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.Mode) });
            flags.Set(1, mode[2]);
            flags.Set(2, mode[1]);
            flags.Set(3, mode[0]);
            flags.Set(4, this.Ajuste.Config.WstgtFlags.MinTPS_En);
            flags.Set(5, this.Ajuste.Config.WstgtFlags.MinMAP_En);
            flags.Set(6, this.Ajuste.Config.WstgtFlags.BoostPlus_En);
            flags.Set(7, this.Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            flags.Set(8, this.Ajuste.Config.WstgtFlags.InvertOutputs);
            flags.Set(9, this.Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            // System pressure, valve type and valve speed each take two bits, high bit first, in
            // indices 10-11, 12-13 and 14-15. Values above 3 are truncated.
            BitArray SystemPressure = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.SystemPressure) });
            flags.Set(10, SystemPressure[1]);
            flags.Set(11, SystemPressure[0]);

            BitArray ValveType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveType) }); //Tipo de Hardware Controlador
            flags.Set(12, ValveType[1]);
            flags.Set(13, ValveType[0]);
            BitArray ValveSpeed = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveSpeed) }); //Taxa de Variação possível para o conjunto Controlador + Motor
            flags.Set(14, ValveSpeed[1]);
            flags.Set(15, ValveSpeed[0]);
            // Index 20 is true only for the PID control type, so any other control type is sent as
            // false.
            flags.Set(20, this.Ajuste.Config.WstgtFlags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID ? true : false);
            flags.Set(21, this.Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            flags.Set(22, this.Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            // Control reaction is a 6-bit field in indices 23 to 28, high bit first. A value of 37
            // (100101) sets indices 23, 26 and 28 and leaves 24, 25 and 27 false. Values above 63
            // keep only their low six bits.
            BitArray ControlReaction = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ControlReaction) });
            flags.Set(23, ControlReaction[5]);
            flags.Set(24, ControlReaction[4]);
            flags.Set(25, ControlReaction[3]);
            flags.Set(26, ControlReaction[2]);
            flags.Set(27, ControlReaction[1]);
            flags.Set(28, ControlReaction[0]);
            flags.Set(29, this.Ajuste.Config.WstgtFlags.ALS_En);

            // The 32-bit bitmap becomes one byte block through the same conversion used by the
            // other flag methods.
            byte[] flags_bytes = BitMisc.FromReverseBitArray(flags);
            retVal.Add(flags_bytes);

            return retVal;
        }
        /// <summary>
        /// Uses the same bit layout as WstgtFlags_GetBuffer, index for index, but reads
        /// Wstgt2Flags. A change to one layout has to be made in both methods for them to stay
        /// aligned.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();

            BitArray flags = new BitArray(32);
            flags.Set(0, this.Ajuste.Config.Wstgt2Flags.Enabled);
            BitArray mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.Mode) });
            flags.Set(1, mode[2]);
            flags.Set(2, mode[1]);
            flags.Set(3, mode[0]);
            flags.Set(4, this.Ajuste.Config.Wstgt2Flags.MinTPS_En);
            flags.Set(5, this.Ajuste.Config.Wstgt2Flags.MinMAP_En);
            flags.Set(6, this.Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            flags.Set(7, this.Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            flags.Set(8, this.Ajuste.Config.Wstgt2Flags.InvertOutputs);
            flags.Set(9, this.Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);
            BitArray SystemPressure = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.SystemPressure) });
            flags.Set(10, SystemPressure[1]);
            flags.Set(11, SystemPressure[0]);

            BitArray ValveType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ValveType) });  //Tipo de Hardware Controlador
            flags.Set(12, ValveType[1]);
            flags.Set(13, ValveType[0]);
            BitArray ValveSpeed = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ValveSpeed) });  //Taxa de Variação possível para o conjunto Controlador + Motor
            flags.Set(14, ValveSpeed[1]);
            flags.Set(15, ValveSpeed[0]);
            // Wstgt2Flags.ControlType is compared against the WstgtFlagsType enum, the same PID
            // value used for the first controller. Index 20 is true only for PID.
            flags.Set(20, this.Ajuste.Config.Wstgt2Flags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID ? true : false);
            flags.Set(21, this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            flags.Set(22, this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);
            // Same 6-bit packing as the first controller. For example, 37 sets indices 23, 26 and
            // 28.
            BitArray ControlReaction = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ControlReaction) });
            flags.Set(23, ControlReaction[5]);
            flags.Set(24, ControlReaction[4]);
            flags.Set(25, ControlReaction[3]);
            flags.Set(26, ControlReaction[2]);
            flags.Set(27, ControlReaction[1]);
            flags.Set(28, ControlReaction[0]);
            flags.Set(29, this.Ajuste.Config.Wstgt2Flags.ALS_En);

            byte[] flags_bytes = BitMisc.FromReverseBitArray(flags);
            retVal.Add(flags_bytes);

            return retVal;
        }
    }
}
