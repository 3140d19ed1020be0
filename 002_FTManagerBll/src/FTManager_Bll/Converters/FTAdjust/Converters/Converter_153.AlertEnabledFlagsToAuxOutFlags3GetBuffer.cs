/*
 * Packs groups of engine-setup settings read from Ajuste.Config into ByteArray segments: alert
 * enables and alert actions, wheel options, gear ramp times, ProNitro, two 64-bit auxiliary-output
 * groups, lambda sensor selection and wastegate options. Each method is independent: it starts
 * from a new ByteArray, reads only Ajuste.Config, and returns the segment, so the methods need no
 * particular call order and share no state with each other. Booleans take one bit each. Enum
 * settings are turned into their numeric value and spread over two, three or six consecutive
 * positions, with the highest bit at the lowest index. Every bit-packing method except
 * InjLambdaSensorsFlags_GetBuffer hands its finished BitArray to BitMisc.FromReverseBitArray.
 * InjLambdaSensorsFlags_GetBuffer copies its bits with BitArray.CopyTo instead, and
 * GearRamps_GetBuffer emits a sequence of scaled Int16 pairs.
 */
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_153 : IConverter{

        /// <summary>
        /// Places the 13 alert-enable booleans at positions 0 to 12 in the fixed order below. Any
        /// positions from 13 up to SIZE_BITS - 1 stay false. SIZE_BITS must be greater than 12, or
        /// BitArray.Set throws ArgumentOutOfRangeException.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer(){
            ByteArray result = new ByteArray();

            // examina AlertEnabledFlagsType
            // cria BitArray (deve ser 16 Bits)
            BitArray buffer = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            // Each index fixes where a flag lands in the packed output, so moving a flag to
            // another index changes the bytes produced for every configuration that has it
            // enabled.
            buffer.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            buffer.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            buffer.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            buffer.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            buffer.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            buffer.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            buffer.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            buffer.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            buffer.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            buffer.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            buffer.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            buffer.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            buffer.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // inverte a ordem
            var result_2 = BitMisc.FromReverseBitArray(buffer);

            result.Add(result_2);
            return result;
        }

        /// <summary>
        /// Each of the 13 alerts gets a three-bit action code. The first ten codes fill positions 0
        /// to 29, positions 30 and 31 are never set, and the last three codes fill 32 to 40.
        /// Anything from 41 up stays false, so SIZE_BITS must be at least 41 or Set throws.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer(){
            ByteArray result = new ByteArray();

            // examina AlertActionsFlagsType (3 Bit por Item)
            // cria BitArray (deve ser 48 Bits)
            BitArray buffer = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            // Convert.ToInt16 yields the enum's numeric value, which is widened to int so the
            // BitArray holds 32 bits with aux_1[0] as the least significant. Only the low three
            // bits are read, highest first: value 5 (binary 101) sets positions 0, 1, 2 to true,
            // false, true, and value 6 (110) sets them to true, true, false. A value of 9 would be
            // written as 1.
            BitArray aux_1 = new BitArray(new int[] {System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM)});
            buffer.Set(0, aux_1[2]);
            buffer.Set(1, aux_1[1]);
            buffer.Set(2, aux_1[0]);

            BitArray aux_2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            buffer.Set(3, aux_2[2]);
            buffer.Set(4, aux_2[1]);
            buffer.Set(5, aux_2[0]);

            BitArray aux_3 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            buffer.Set(6, aux_3[2]);
            buffer.Set(7, aux_3[1]);
            buffer.Set(8, aux_3[0]);

            BitArray aux_4 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            buffer.Set(9, aux_4[2]);
            buffer.Set(10, aux_4[1]);
            buffer.Set(11, aux_4[0]);

            BitArray aux_5 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            buffer.Set(12, aux_5[2]);
            buffer.Set(13, aux_5[1]);
            buffer.Set(14, aux_5[0]);

            BitArray aux_6 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            buffer.Set(15, aux_6[2]);
            buffer.Set(16, aux_6[1]);
            buffer.Set(17, aux_6[0]);

            BitArray aux_7 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            buffer.Set(18, aux_7[2]);
            buffer.Set(19, aux_7[1]);
            buffer.Set(20, aux_7[0]);

            BitArray aux_8 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            buffer.Set(21, aux_8[2]);
            buffer.Set(22, aux_8[1]);
            buffer.Set(23, aux_8[0]);

            BitArray aux_9 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            buffer.Set(24, aux_9[2]);
            buffer.Set(25, aux_9[1]);
            buffer.Set(26, aux_9[0]);

            BitArray aux_10 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            buffer.Set(27, aux_10[2]);
            buffer.Set(28, aux_10[1]);
            buffer.Set(29, aux_10[0]);

            BitArray aux_11 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // EGT_HI starts at 32 rather than 30, so positions 30 and 31 stay false. The three
            // codes after this one keep that offset of two.
            buffer.Set(32, aux_11[2]);
            buffer.Set(33, aux_11[1]);
            buffer.Set(34, aux_11[0]);

            BitArray aux_12 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            buffer.Set(35, aux_12[2]);
            buffer.Set(36, aux_12[1]);
            buffer.Set(37, aux_12[0]);

            BitArray aux_13 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            buffer.Set(38, aux_13[2]);
            buffer.Set(39, aux_13[1]);
            buffer.Set(40, aux_13[0]);

            // inverte a ordem
            var result_2 = BitMisc.FromReverseBitArray(buffer);
            result.Add(result_2);
            return result;
        }

        /// <summary>
        /// Fills 16 positions: tire types and the driveshaft flags in 0 to 5, traction type as two
        /// bits, and front and rear data sources as three bits each. Positions 6, 7, 14 and 15 stay
        /// false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer(){
            ByteArray result = new ByteArray();

            // examina WheelFlagsType
            // cria BitArray (deve ser 16 Bits)
            BitArray buffer = new BitArray(16, false);
            // Each tire-type setting becomes a single bit that is true only for Slick; every other
            // enum value gives false.
            buffer.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            buffer.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType keeps only its two low bits, highest at position 2: value 2 (binary 10)
            // sets position 2 true and position 3 false, and a value of 4 would be written as 0.
            BitArray aux_1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            buffer.Set(2, aux_1[1]);
            buffer.Set(3, aux_1[0]);

            buffer.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            buffer.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // bits 6 e 7 não utilizados
            BitArray aux_2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // FrontDataSource fills 8 to 10 and RearDataSource fills 11 to 13, highest bit first.
            // For example, FrontDataSource 3 (binary 011) gives false, true, true at 8, 9, 10.
            buffer.Set(8, aux_2[2]);
            buffer.Set(9, aux_2[1]);
            buffer.Set(10, aux_2[0]);

            BitArray aux_3 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            buffer.Set(11, aux_3[2]);
            buffer.Set(12, aux_3[1]);
            buffer.Set(13, aux_3[0]);

            // bits 14 e 15 não utilizados

            // inverte a ordem
            var result_2 = BitMisc.FromReverseBitArray(buffer);
            result.Add(result_2);
            return result;
        }

        /// <summary>
        /// Emits two Int16 values per ramp, delay first and then time. It does this for every entry
        /// in the table, then for freshly constructed default items until the table capacity is
        /// reached.
        /// </summary>
        private ByteArray GearRamps_GetBuffer(){
            ByteArray result = new ByteArray();

            // examina Ajuste.Config.GearRamps.Table
            // cria buffer de 32 Byts (16 ramp times, delay)

            GearRampItem aux = null;
            // itera sobre os itens da tabela atual
            foreach(int index in Ajuste.Config.GearRamps.Table.Keys){
                // Entries go out in whatever order the Keys collection enumerates them; nothing
                // here sorts them. Each entry adds Atraso × 10 and then Tempo × 100: Atraso 1.5
                // and Tempo 0.25 give 15 and 25. Convert.ToInt16 rounds a fractional product to
                // the nearest integer, with ties going to even, and throws OverflowException
                // outside -32768 to 32767.
                aux = Ajuste.Config.GearRamps.Table[index];
                // os valores são enviados em milessegundos
                // atraso
                result.Add(System.Convert.ToInt16(aux.Atraso * 10));
                // tempo
                result.Add(System.Convert.ToInt16(aux.Tempo * 100));
            }
            // emplementa o numero de itens útilizados
            for(int i=0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++){
                // The loop runs capacity minus Count times. With a capacity of 16 and 5 entries it
                // would add 11 default pairs, for 16 pairs in total. When Count is at least the
                // capacity, the loop runs zero times and all Count pairs are kept, with no
                // truncation. Padding values come from a new GearRampItem's defaults, scaled in
                // the same way.
                aux = new GearRampItem();
                // os tempos são enviados em milessegundos                
                // atraso
                result.Add(System.Convert.ToInt16(aux.Atraso * 10));
                // tempo
                result.Add(System.Convert.ToInt16(aux.Tempo * 100));
            }

            return result;
        }

        /// <summary>
        /// Fills 16 positions: Enabled at 0, StartMode in 1 and 2 with its highest bit first, and 3
        /// true only when OutputMode is Invertida. Positions 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer(){
            ByteArray result = new ByteArray();

            // examina ProNitroFlagsType
            // cria BitArray (deve ser 16 Bits)
            BitArray buffer = new BitArray(16, false);

            buffer.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // Only the two low bits of StartMode are kept: value 1 gives false at position 1 and
            // true at position 2.
            BitArray aux_1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            buffer.Set(1, aux_1[1]);
            buffer.Set(2, aux_1[0]);

            buffer.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            // inverte a ordem
            var result_2 = BitMisc.FromReverseBitArray(buffer);
            result.Add(result_2);
            return result;
        }

        /// <summary>
        /// Every one of the 64 positions from 0 to 63 is assigned, so there is no free position in
        /// this group. AuxLambdaType and GearController_StGage_Shifter_Type take three bits each;
        /// the other enum settings take two bits, highest bit first.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer() {
            ByteArray result = new ByteArray();

            // examina AuxOutFlags2 (64 Bit, 8 Bytes)
            // cria BitArray (deve ser 64 Bits)
            BitArray buffer = new BitArray(64, false);

            buffer.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType occupies 1 to 3 between the enable bit at 0 and the next boolean at 4.
            // For example, value 2 (binary 010) gives false, true, false.
            BitArray aux_1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            buffer.Set(1, aux_1[2]);
            buffer.Set(2, aux_1[1]);
            buffer.Set(3, aux_1[0]);

            buffer.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            buffer.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            BitArray aux_2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            buffer.Set(6, aux_2[1]);
            buffer.Set(7, aux_2[0]);

            buffer.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            buffer.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            buffer.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            buffer.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray aux_3 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            buffer.Set(12, aux_3[1]);
            buffer.Set(13, aux_3[0]);


            buffer.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            buffer.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            buffer.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            buffer.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray aux_4 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            buffer.Set(18, aux_4[1]);
            buffer.Set(19, aux_4[0]);

            buffer.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            buffer.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            buffer.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            buffer.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            buffer.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            buffer.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            buffer.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            buffer.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            buffer.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            buffer.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            BitArray aux_5 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            buffer.Set(30, aux_5[1]);
            buffer.Set(31, aux_5[0]);

            BitArray aux_6 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            buffer.Set(32, aux_6[1]);
            buffer.Set(33, aux_6[0]);

            buffer.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray aux_7 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            buffer.Set(35, aux_7[1]);
            buffer.Set(36, aux_7[0]);

            BitArray aux_8 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            buffer.Set(37, aux_8[1]);
            buffer.Set(38, aux_8[0]);

            BitArray aux_9 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            buffer.Set(39, aux_9[1]);
            buffer.Set(40, aux_9[0]);

            BitArray aux_10 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            buffer.Set(41, aux_10[1]);
            buffer.Set(42, aux_10[0]);

            buffer.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray aux_11 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            buffer.Set(44, aux_11[1]);
            buffer.Set(45, aux_11[0]);

            buffer.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            buffer.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray aux_12 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            buffer.Set(48, aux_12[1]);
            buffer.Set(49, aux_12[0]);

            // GearChangeOut_DurationMode is reduced to one bit, true only for KeepActive; every
            // other mode gives false.
            buffer.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            buffer.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            buffer.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            buffer.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type keeps its three low bits at 54 to 56: value 4 (binary 100) sets 54
            // true and 55 and 56 false.
            BitArray aux_13 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            buffer.Set(54, aux_13[2]);
            buffer.Set(55, aux_13[1]);
            buffer.Set(56, aux_13[0]);

            buffer.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            buffer.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            buffer.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            buffer.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            buffer.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            buffer.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            buffer.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // inverte a ordem
            result.Add(BitMisc.FromReverseBitArray(buffer));
            return result;
        }

        /// <summary>
        /// Places 19 sensor-selection flags at positions 0 to 18 and leaves 19 to 31 false. Unlike
        /// the other bit-packing methods, this one does not pass through
        /// BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer() {
            ByteArray result = new ByteArray();
            BitArray buffer = new BitArray(32, false);
            buffer.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            buffer.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            buffer.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            buffer.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            buffer.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            buffer.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            buffer.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            buffer.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            buffer.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            buffer.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            buffer.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            buffer.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            buffer.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            buffer.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            buffer.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            buffer.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            buffer.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            buffer.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            buffer.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Count / 8 gives 4 bytes, which is exactly the room CopyTo needs. CopyTo puts
            // position n into bit n % 8 of byte n / 8, least significant first. Byte 0 holds Cil1
            // to Cil8, byte 1 holds Cil9 to Cil16, bits 0 to 2 of byte 2 hold left bank, right
            // bank and exhaust, and byte 3 is zero. For example, only Cil1 and Left_Bank set gives
            // {0x01, 0x00, 0x01, 0x00}.
            var bytes = new byte[buffer.Count / 8];
            buffer.CopyTo(bytes, 0);

            result.Add(bytes);
            return result;
        }

        /// <summary>
        /// Fills selected positions of 32. The gaps at 16 to 19 and 29 to 31 are never set and stay
        /// false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer() {
            ByteArray result = new ByteArray();

            // examina WstgtFlags (32 Bit)
            // cria BitArray (deve ser 32 Bits)
            BitArray buffer = new BitArray(32, false);
            buffer.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            // Mode keeps its three low bits at 1 to 3, highest first: value 3 (binary 011) gives
            // false, true, true.
            BitArray aux_1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            buffer.Set(1, aux_1[2]);
            buffer.Set(2, aux_1[1]);
            buffer.Set(3, aux_1[0]);

            buffer.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            buffer.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            buffer.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            buffer.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            buffer.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            buffer.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed each keep two bits, filling 10 to 15 back
            // to back.
            BitArray aux_2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            buffer.Set(10, aux_2[1]);
            buffer.Set(11, aux_2[0]);

            BitArray aux_3 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            buffer.Set(12, aux_3[1]);
            buffer.Set(13, aux_3[0]);

            BitArray aux_4 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            buffer.Set(14, aux_4[1]);
            buffer.Set(15, aux_4[0]);

            // ControlType becomes one bit that is true only for PID. Positions 16 to 19 before it
            // are left false.
            buffer.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            buffer.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            buffer.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction is the only six-bit field here and fills 23 to 28, highest bit
            // first. Value 37 (binary 100101) gives true, false, false, true, false, true, and
            // values above 63 lose their upper bits.
            BitArray aux_5 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            buffer.Set(23, aux_5[5]);
            buffer.Set(24, aux_5[4]);
            buffer.Set(25, aux_5[3]);
            buffer.Set(26, aux_5[2]);
            buffer.Set(27, aux_5[1]);
            buffer.Set(28, aux_5[0]);

            // inverte a ordem
            var result_2 = BitMisc.FromReverseBitArray(buffer);
            result.Add(result_2);
            return result;
        }

        /// <summary>
        /// Every one of the 64 positions is assigned. GearController_SensorType is the only
        /// three-bit field; the enum settings further down take two bits each, highest bit first.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer() {
            ByteArray result = new ByteArray();

            // examina AuxOutFlags3 (64 Bit, 8 Bytes)
            // cria BitArray (deve ser 64 Bits)
            BitArray buffer = new BitArray(64, false);

            buffer.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            buffer.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            buffer.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            buffer.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // Value 4 (binary 100) sets position 4 true and positions 5 and 6 false. Higher bits
            // of the sensor type are dropped.
            BitArray aux_1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            buffer.Set(4, aux_1[2]);
            buffer.Set(5, aux_1[1]);
            buffer.Set(6, aux_1[0]);

            buffer.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            buffer.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            buffer.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            buffer.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            buffer.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            buffer.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            buffer.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            buffer.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // This two-bit mode spans positions 15 and 16, across the boundary between the first
            // and second group of eight positions.
            BitArray aux_2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            buffer.Set(15, aux_2[1]);
            buffer.Set(16, aux_2[0]);

            buffer.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            buffer.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            buffer.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            buffer.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            buffer.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            buffer.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            buffer.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            buffer.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            buffer.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode sit back to back at 26 to 29. Value 2
            // (binary 10) of either gives true then false.
            BitArray aux_3 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            buffer.Set(26, aux_3[1]);
            buffer.Set(27, aux_3[0]);

            BitArray aux_4 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            buffer.Set(28, aux_4[1]);
            buffer.Set(29, aux_4[0]);

            buffer.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            buffer.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            buffer.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            buffer.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            buffer.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            BitArray aux_5 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            buffer.Set(35, aux_5[1]);
            buffer.Set(36, aux_5[0]);

            buffer.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            buffer.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            buffer.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            buffer.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            buffer.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            buffer.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            buffer.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            buffer.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            buffer.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Adjust_Changer_Mode takes 46 and 47, just before the button inversion flags at 48 to
            // 53 and the enable at 54.
            BitArray aux_6 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            buffer.Set(46, aux_6[1]);
            buffer.Set(47, aux_6[0]);

            buffer.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            buffer.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            buffer.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            buffer.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            buffer.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            buffer.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            buffer.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            buffer.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // PitLimit_SwitchMode keeps two bits at 56 and 57: value 1 gives false, true.
            BitArray aux_7 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            buffer.Set(56, aux_7[1]);
            buffer.Set(57, aux_7[0]);

            buffer.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            buffer.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            buffer.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            buffer.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            buffer.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            buffer.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // inverte a ordem
            result.Add(BitMisc.FromReverseBitArray(buffer));
            return result;
        }

    }
}
