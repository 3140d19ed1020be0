/*
 * Packs sections of the adjustment in Ajuste.Config into ByteArray buffers for the 151 format,
 * with one private method per block of flags or per table. Most methods start from a zero-filled
 * bit array and set booleans at fixed indices. Each enum value is converted to Int16, split into
 * bits through a System.Collections.BitArray, and written with its highest used bit at the lowest
 * index. The bits are then turned into bytes. The gear ramp method instead writes pairs of scaled
 * Int16 values and pads them up to the table capacity. Every method only reads Ajuste.Config and
 * returns a new buffer, so the methods share no state with each other.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor para o ajuste no formato 151
    /// </summary>
    public partial class Converter_151 : IConverter
    {

        //~~~~~ Byte 6537-6538 - Alerts_EnabledFlags - Habilitação de Alertas ~~~~~
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            // The returned buffer holds only the packed flag bytes; any index not set below stays
            // false because the bit array starts zero-filled.
            ByteArray ret = new ByteArray();
            // AlertEnabledFlagsType.SIZE_BITS must be at least 13, because the highest index
            // written below is 12.
            BitArray flags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            //1902
            flags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            flags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            flags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            flags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            flags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            flags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            flags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            flags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            flags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            flags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);

            //2050
            flags.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            // The later alerts continue straight after index 9, so indices 0 to 12 form one
            // contiguous run with one enable bit per alert.
            flags.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            flags.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);


            // FromReverseBitArray defines how the bit indices map onto bytes; most methods here
            // use the same call, so they share one bit layout.
            byte[] buffAux = flags.FromReverseBitArray();
            ret.Add(buffAux);
            return ret;
        }

        //~~~~~ Byte 6539-6540 - Alerts_ActionsFlags - Flags de Ações dos Alertas ~~~~~
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            // Each alert gets a three-bit action code instead of a single bit, so this block is
            // about three times as wide as the enable flags.
            ByteArray ret = new ByteArray();
            // SIZE_BITS must reach at least index 40, the last bit written by the MF_Limit code.
            BitArray flags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            // The Int16 from Convert.ToInt16 widens to int, and in the new BitArray index 0 is the
            // lowest bit of that int; Convert.ToInt16 throws OverflowException if the enum value
            // does not fit in a short.
            var aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            flags.Set(0, aux[2]); //bit 0 começa a ler bit zero e vai somar até chegar na precisão necessária, no caso 2, para obter o dado desejado
            flags.Set(1, aux[1]); // primeiro bit para leitura, no caso o 0, o segundo, 1, o terceiro 2 e assim sucessivamente até atingir a precisão desejada
            // Example: an action value of 5 (binary 101) sets indices 0, 1 and 2 to 1, 0, 1, and 6
            // (binary 110) gives 1, 1, 0. Only the three lowest bits are read, so 9 (binary 1001)
            // packs as 0, 0, 1.
            flags.Set(2, aux[0]);

            // 1902
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            flags.Set(3, aux[2]);
            flags.Set(4, aux[1]);
            flags.Set(5, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            flags.Set(6, aux[2]);
            flags.Set(7, aux[1]);
            flags.Set(8, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            flags.Set(9, aux[2]);
            flags.Set(10, aux[1]);
            flags.Set(11, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            flags.Set(12, aux[2]);
            flags.Set(13, aux[1]);
            flags.Set(14, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            flags.Set(15, aux[2]);
            flags.Set(16, aux[1]);
            flags.Set(17, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            flags.Set(18, aux[2]);
            flags.Set(19, aux[1]);
            flags.Set(20, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            flags.Set(21, aux[2]);
            flags.Set(22, aux[1]);
            flags.Set(23, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            flags.Set(24, aux[2]);
            flags.Set(25, aux[1]);
            flags.Set(26, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            flags.Set(27, aux[2]);
            flags.Set(28, aux[1]);
            flags.Set(29, aux[0]);

            // 2050
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Indices 30 and 31 are skipped and stay false, so the EGT_HI code starts at 32 and
            // the three codes from here fill 32 to 40.
            flags.Set(32, aux[2]);
            flags.Set(33, aux[1]);
            flags.Set(34, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            flags.Set(35, aux[2]);
            flags.Set(36, aux[1]);
            flags.Set(37, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            flags.Set(38, aux[2]);
            flags.Set(39, aux[1]);
            flags.Set(40, aux[0]);

            // Packed with the same call as the enable flags, so the action codes follow the same
            // bit layout.
            byte[] buffAux = flags.FromReverseBitArray();
            ret.Add(buffAux);
            return ret;
        }

        //~~~~~ Byte 6569-6570 - Wheel_Flags - Velocidades de Roda e Tração ~~~~~
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // The width is fixed at 16 bits; indices 6, 7, 14 and 15 are never set and stay false.
            BitArray flags = new BitArray(16, false);

            // Each tyre flag is 1 only for Slick, and any other WheelTireTypeEnum value writes 0;
            // the same test is used for the driveshaft wheel at index 5.
            flags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            flags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType takes two bits with the high bit at index 2; a value of 2 (binary 10)
            // sets index 2 and clears index 3, and any bits above the second are not written.
            var aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            flags.Set(2, aux[1]);
            flags.Set(3, aux[0]);

            flags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            flags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // bits 6 e 7 reservados para os sensores de rotações
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // FrontDataSource is three bits at indices 8 to 10, high bit first; a value of 3
            // (binary 011) gives 0, 1, 1.
            flags.Set(8, aux[2]);
            flags.Set(9, aux[1]);
            flags.Set(10, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            // RearDataSource uses the same three-bit layout at indices 11 to 13.
            flags.Set(11, aux[2]);
            flags.Set(12, aux[1]);
            flags.Set(13, aux[0]);

            // bits 14 e 15 sem usos

            byte[] buffAux = flags.FromReverseBitArray();
            ret.Add(buffAux);
            return ret;
        }

        //~~~~~ Byte 7650-7680 - GearRamps - Retardos e Tempos das Rampas de Troca de Marchas ~~~~~
        private ByteArray GearRamps_GetBuffer()
        {
            // The buffer grows by two Int16 values per ramp, delay first and time second, with no
            // key or count written.
            ByteArray ret = new ByteArray();

            // aux is reused by both loops and is reassigned before every use.
            GearRampItem aux = null;
            // Entries are written in whatever order Table.Keys enumerates. The gear number is not
            // stored, so each entry's position in the buffer is its only link to its gear.
            foreach (int gear in Ajuste.Config.GearRamps.Table.Keys)
            {
                aux = Ajuste.Config.GearRamps.Table[gear];

                // Convert.ToInt16(double) rounds to the nearest integer, with halves going to the
                // even neighbour, and throws OverflowException outside the Int16 range. For
                // example, Atraso 2.37 becomes 23.7 and is written as 24.
                ret.Add(Convert.ToInt16(aux.Atraso * 10d));           // retardo (armazenado em bytes com uma casa decimal)
                // For example, Tempo 1.234 becomes 123.4 and is written as 123, and Tempo 0.125
                // becomes 12.5 and is written as 12 because halves round to even. Values above
                // 327.67 overflow Int16.
                ret.Add(Convert.ToInt16(aux.Tempo * 100d));          // tempo    (armazenado em segundos com duas casas decimais)                
            }

            // Preenche o restante com valores nulos
            for (int i = 0; i < (GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                // The loop runs capacity minus Count times, so the block holds exactly
                // GEARRAMPTABLECAPACITY entries when the table is not larger. With a capacity of 8
                // and 5 entries, 3 padding entries follow. If Count exceeds the capacity, the loop
                // does not run and every entry is still written.
                aux = new GearRampItem();

                // Padding entries carry whatever a newly constructed GearRampItem holds, scaled
                // exactly like the real entries.
                ret.Add(Convert.ToInt16(aux.Atraso * 10d));           // retardo (armazenado em bytes com uma casa decimal)
                ret.Add(Convert.ToInt16(aux.Tempo * 100d));          // tempo    (armazenado em segundos com duas casas decimais)                
            }

            return ret;
        }

        //~~~~~ Byte 8158-8159 - ProNitro_Flags - Flags de Controle do Pro Nitro ~~~~~
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Only indices 0 to 3 are written, and the remaining 12 bits stay false.
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode takes two bits with the high bit at index 1; a value of 1 clears index 1
            // and sets index 2.
            var aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            flags.Set(1, aux[1]);
            flags.Set(2, aux[0]);

            // This bit is 1 only for the Invertida output mode, and any other
            // ProNitroOutputModeEnum value writes 0.
            flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            // O resto para reservado

            byte[] buffAux = flags.FromReverseBitArray();
            ret.Add(buffAux);
            return ret;
        }

        //~~~~~ Byte 8160-8169 - AuxOutFlags2 - Flags de Controles Auxiliares ~~~~~
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // All 64 indices from 0 to 63 are written below, so this block has no spare bits.
            BitArray flags = new BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes three bits at indices 1 to 3, high bit first; values above 7
            // lose their higher bits.
            var aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            flags.Set(1, aux[2]);
            flags.Set(2, aux[1]);
            flags.Set(3, aux[0]);

            flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // The activation mode takes two bits at 6 and 7, inside the run of time-based output
            // settings from index 5 to 11.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            flags.Set(6, aux[1]);
            flags.Set(7, aux[0]);
            flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            // MapOutputMode takes two bits at 12 and 13, followed by its RPM and TPS enables at 14
            // and 15.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            flags.Set(12, aux[1]);
            flags.Set(13, aux[0]);
            flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            flags.Set(18, aux[1]);
            flags.Set(19, aux[0]);

            // Era reservado, passou a ser usado na versão fw151-SNAP-1-5-64. Modo de entrada do sinal do nitro não-sequencial,
            // 1 se contínuo e zero se pulsado.
            flags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            flags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            flags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            flags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            flags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            flags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            flags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            flags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            flags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // The two-bit stages mode at 30 and 31 follows the eight wheelie booleans at 22 to 29:
            // four for the retard stage and four for the cut stage.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            flags.Set(30, aux[1]);
            flags.Set(31, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            flags.Set(32, aux[1]);
            flags.Set(33, aux[0]);

            flags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            flags.Set(35, aux[1]);
            flags.Set(36, aux[0]);

            // Each bank's fuel flow quantity takes two bits, bank A at 37 and 38 and bank B at 39
            // and 40, so only values 0 to 3 survive intact.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            flags.Set(37, aux[1]);
            flags.Set(38, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            flags.Set(39, aux[1]);
            flags.Set(40, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            flags.Set(41, aux[1]);
            flags.Set(42, aux[0]);
            flags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            flags.Set(44, aux[1]);
            flags.Set(45, aux[0]);
            flags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            flags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            flags.Set(48, aux[1]);
            flags.Set(49, aux[0]);
            // This bit is 1 only for KeepActive, and any other GearChangeOutDurationModeEnum value
            // writes 0.
            flags.Set(50, (Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ));
            flags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            flags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            flags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            // The shifter type is the only three-bit field in the upper half, at indices 54 to 56,
            // and its inversion flag follows at 57.
            flags.Set(54, aux[2]);
            flags.Set(55, aux[1]);
            flags.Set(56, aux[0]);
            flags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            flags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            flags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            flags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);

            flags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // The 64 bits go through the same FromReverseBitArray packing as the other flag
            // blocks.
            byte[] buffAux = flags.FromReverseBitArray();
            ret.Add(buffAux);
            return ret;
        }

        //~~~~~ Byte 8180-8183 - Injection_Lambda_Flags - Habilitação dos Sensores Lambda das Bancadas de Injetores - fw151-SNAP-1-5-63  ~~~~~
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // The array is 32 bits wide; only indices 0 to 18 are set and 19 to 31 stay false.
            BitArray flags = new BitArray(32, false);

            // Cylinder n maps to index n minus 1 for cylinders 1 to 16; the bank and exhaust
            // sensors follow at 16 to 18.
            flags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            flags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            flags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            flags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            flags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            flags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            flags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            flags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            flags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            flags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            flags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            flags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            flags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            flags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            flags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            flags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            flags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            flags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            flags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // O resto reservado.
            byte[] buffAux = new byte[flags.Count / 8];
            // Unlike the other methods, this one packs bytes with BitArray.CopyTo, which fills
            // bytes in index order with index 0 in the lowest bit of the first byte. Since 32 is a
            // multiple of 8, four bytes hold every flag. Enabling only cylinders 1 and 3 gives a
            // first byte of 0x05.
            flags.CopyTo(buffAux, 0);
            ret.Add(buffAux);

            return ret;
        }

        //~~~~~ Byte 8161-8166 - ActiveWstgt_Flags - - fw151-SNAP-1-5-64  ~~~~~
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // The array is 32 bits wide; indices 16 to 19 and 29 to 31 are never set and stay
            // false.
            BitArray flags = new BitArray(32, false);

            flags.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            // Mode takes three bits at indices 1 to 3, high bit first, right after the enable bit.
            var aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            flags.Set(1, aux[2]);
            flags.Set(2, aux[1]);
            flags.Set(3, aux[0]);

            flags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            flags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            flags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            flags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            flags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            flags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed take two bits each, filling indices 10 to
            // 15 in that order.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            flags.Set(10, aux[1]);
            flags.Set(11, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            flags.Set(12, aux[1]);
            flags.Set(13, aux[0]);

            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            flags.Set(14, aux[1]);
            flags.Set(15, aux[0]);

            // This bit is 1 only for the PID control type, and any other ControlTypeEnum value
            // writes 0.
            flags.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            flags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            flags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction uses six bits, so values 0 to 63 are stored intact and any higher
            // bits are dropped.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction)});
            // indexAux is the first index of the field; adding offsets 0 to 5 writes aux[5] down
            // to aux[0] into indices 23 to 28. For example, 10 (binary 001010) gives 0, 0, 1, 0,
            // 1, 0.
            var indexAux = 23;

            flags.Set(indexAux, aux[5]);
            flags.Set(1 + indexAux, aux[4]);
            flags.Set(2 + indexAux, aux[3]);
            flags.Set(3 + indexAux, aux[2]);
            flags.Set(4 + indexAux, aux[1]);
            flags.Set(5 + indexAux, aux[0]);

            // O resto reservado.
            byte[] buffAux = flags.FromReverseBitArray();
            // The bytes come from FromReverseBitArray, as in the other flag blocks except the
            // lambda sensor flags.
            ret.Add(buffAux);

            return ret;
        }

        //~~~~~ Byte 8184-8191 - AuxOutFlags3 - Flags de Controles Auxiliares ~~~~~
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // All 64 indices from 0 to 63 are written below, so this block has no spare bits.
            BitArray flags = new BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            flags.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            flags.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            flags.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // The gear controller sensor type takes three bits at 4 to 6, high bit first.
            var aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            flags.Set(4, aux[2]);
            flags.Set(5, aux[1]);
            flags.Set(6, aux[0]);

            flags.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            flags.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            flags.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            flags.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            flags.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            flags.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            flags.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            flags.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            // Wheelie_CutStages_Mode takes two bits at 15 and 16; it is separate from
            // Wheelie_Stages_Mode in AuxOutFlags2.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            flags.Set(15, aux[1]);
            flags.Set(16, aux[0]);

            flags.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            flags.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            flags.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            flags.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            flags.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            flags.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);

            flags.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            flags.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            // The differential control button mode and H-bridge mode take two bits each, at 26–27
            // and 28–29.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            flags.Set(26, aux[1]);
            flags.Set(27, aux[0]);
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            flags.Set(28, aux[1]);
            flags.Set(29, aux[0]);

            flags.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            flags.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            flags.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            flags.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            flags.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // TwoStep_CANSource takes two bits at 35 and 36, between the line lock flags and the
            // air conditioning flags.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            flags.Set(35, aux[1]);
            flags.Set(36, aux[0]);

            flags.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            flags.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            flags.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            flags.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            flags.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            flags.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            flags.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            flags.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
            // Adjust_Changer_Mode takes two bits at 46 and 47, followed by the inversion flags for
            // button A and buttons 1 to 5 at 48 to 53.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            flags.Set(46, aux[1]);
            flags.Set(47, aux[0]);
            flags.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            flags.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            flags.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            flags.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            flags.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            flags.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);

            flags.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            flags.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);
            // PitLimit_SwitchMode takes two bits at 56 and 57, between the pit limit enable and
            // its input inversion flag.
            aux = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            flags.Set(56, aux[1]);
            flags.Set(57, aux[0]);
            flags.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);

            flags.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);

            // Alterações de layout a partir da fw151-SNAP-1-5-72
            flags.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            // These four flags take indices 60 to 63 and complete the 64 bits.
            flags.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            flags.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);
            //alterações fw151-SNAP-1-5-72         

            byte[] buffAux = flags.FromReverseBitArray();
            // The packed bytes are added to a fresh ByteArray, as in every flag method here.
            ret.Add(buffAux);
            return ret;
        }

       
    }
}
