/*
 * Serializes the tuning held in Ajuste.Config into byte buffers, one private method per settings
 * group, each returning a new ByteArray built only by reading that shared configuration. Flag
 * groups are packed into a fixed-width BitArray: booleans take one position each, and enum-backed
 * fields are converted to an integer whose low two, three or six bits are copied in from most
 * significant to least. Most groups pass the finished BitArray to BitMisc.FromReverseBitArray,
 * while the lambda sensor group copies its bits straight into bytes. Gear ramps instead become
 * pairs of scaled 16-bit integers padded out to the table capacity, and an output sensor becomes
 * three values in a fixed order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Decodificador do arquivo binário da versão 1.45 do firmware
    /// </summary>
    public partial class Converter_145 : IConverter
    {

        /// <summary>
        /// Retorna um buffer para o método Alert Enabled Flags
        /// </summary>
        /// <returns>Retorna um buffer para o método Alert Enabled Flags</returns>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // primeira flag de alertas
            BitArray ba = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            // Position n holds the enabled state of the n-th alert, for positions 0 through 12.
            // AlertEnabledFlagsType.SIZE_BITS must be at least 13 or BitArray.Set throws
            // ArgumentOutOfRangeException, and any positions above 12 stay false.
            ba.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            ba.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            ba.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            ba.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            ba.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            ba.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            ba.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            ba.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            ba.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            ba.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            ba.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            ba.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            ba.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            // The whole bitmap is converted in one call, so the alert order above fixes the layout
            // of the bytes added here; reordering these Set calls changes what each output bit
            // means.
            buffer.Add(BitMisc.FromReverseBitArray(ba));

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer para o método Alert Actions Flags
        /// </summary>
        /// <returns>Retorna um buffer para o método Alert Actions Flags</returns>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // bitmap das configurações
            BitArray ba = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // primeira ação de alerta
            BitArray ex = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // Each action is an enum passed through Convert.ToInt16 into a 32-bit BitArray whose
            // index 0 is the least significant bit. Only its low three bits are copied, most
            // significant first: an action of 5 (binary 101) makes positions 0, 1 and 2 true,
            // false, true, and 6 (binary 110) makes them true, true, false. Values of 8 or more
            // keep only their low three bits.
            ba.Set(0, ex[2]);
            ba.Set(1, ex[1]);
            ba.Set(2, ex[0]);

            // segunda ação de alerta
            BitArray io = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            // Every later action follows the same three-bit pattern, each one starting three
            // positions after the previous one: 3, 6, 9 and so on.
            ba.Set(3, io[2]);
            ba.Set(4, io[1]);
            ba.Set(5, io[0]);

            // terceira ação de alerta
            BitArray mp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            ba.Set(6, mp[2]);
            ba.Set(7, mp[1]);
            ba.Set(8, mp[0]);

            // quarta ação de alerta
            BitArray em = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            ba.Set(9, em[2]);
            ba.Set(10, em[1]);
            ba.Set(11, em[0]);

            // quinta ação de alerta
            BitArray hop = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            ba.Set(12, hop[2]);
            ba.Set(13, hop[1]);
            ba.Set(14, hop[0]);

            // sexta ação de alerta
            BitArray lop = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            ba.Set(15, lop[2]);
            ba.Set(16, lop[1]);
            ba.Set(17, lop[0]);

            // sétima ação de alerta
            BitArray lfp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            ba.Set(18, lfp[2]);
            ba.Set(19, lfp[1]);
            ba.Set(20, lfp[0]);

            // oitava ação de alerta
            BitArray het = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            ba.Set(21, het[2]);
            ba.Set(22, het[1]);
            ba.Set(23, het[0]);

            // nona ação de alerta
            BitArray dfp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            ba.Set(24, dfp[2]);
            ba.Set(25, dfp[1]);
            ba.Set(26, dfp[0]);

            // décima ação de alerta
            BitArray inj = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            ba.Set(27, inj[2]);
            ba.Set(28, inj[1]);
            ba.Set(29, inj[0]);

            // décima segunda ação de alerta
            BitArray eh = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Positions 30 and 31 are never set and stay false, so EGT_HI starts at 32 and the
            // remaining actions continue at 35 and 38.
            ba.Set(32, eh[2]);
            ba.Set(33, eh[1]);
            ba.Set(34, eh[0]);

            // décima terceira ação de alerta
            BitArray el = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            ba.Set(35, el[2]);
            ba.Set(36, el[1]);
            ba.Set(37, el[0]);

            // décima quarta ação de alerta
            BitArray mfl = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            ba.Set(38, mfl[2]);
            ba.Set(39, mfl[1]);
            ba.Set(40, mfl[0]);

            // The highest position written is 40, so AlertActionsFlagsType.SIZE_BITS must be at
            // least 41 for these Set calls not to throw.
            buffer.Add(BitMisc.FromReverseBitArray(ba));

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer para o método Wheel Flags
        /// </summary>
        /// <returns>Retorna um buffer para o método Wheel Flags</returns>
        private ByteArray WheelFlags_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // 2 bytes de flags
            BitArray ba = new BitArray(16, false);

            // Bits 0 and 1 are true only when the front or rear tyre type equals Slick; any other
            // value of the enum encodes as false.
            ba.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            ba.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType gets two bits, written most significant first: a value of 2 (binary 10)
            // sets position 2 and clears position 3, and any bits above the low two are dropped.
            BitArray tr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            ba.Set(2, tr[1]);
            ba.Set(3, tr[0]);

            // Positions 6 and 7 are never written and stay false, so the data source fields begin
            // at position 8.
            ba.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            ba.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // FrontDataSource takes three bits, most significant first; a source of 4 (binary 100)
            // sets position 8 and clears positions 9 and 10.
            BitArray fir = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            ba.Set(8, fir[2]);
            ba.Set(9, fir[1]);
            ba.Set(10, fir[0]);

            // RearDataSource follows directly at positions 11 to 13, again using only its low
            // three bits, and positions 14 and 15 stay false.
            BitArray rr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            ba.Set(11, rr[2]);
            ba.Set(12, rr[1]);
            ba.Set(13, rr[0]);

            buffer.Add(BitMisc.FromReverseBitArray(ba));

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer para o método Gear Ramps
        /// </summary>
        /// <returns>Retorna um buffer para o método Gear Ramps</returns>
        private ByteArray GearRamps_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // escreve as configurações na origem
            GearRampItem g = null;
            // Entries are written in the order the table's Keys enumerate, with no sorting here,
            // and each entry adds two Int16 values: Atraso scaled by 10, then Tempo scaled by 100.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                // The scaled values go through Convert.ToInt16, which rounds a fractional product
                // to the nearest integer and throws OverflowException outside -32768 to 32767. For
                // example, an Atraso of 1.5 becomes 15 and a Tempo of 0.25 becomes 25.
                g = Ajuste.Config.GearRamps.Table[key];

                // atraso em décimos de segundo
                buffer.Add(Convert.ToInt16(g.Atraso * 10));

                // tempo em milissegundos
                buffer.Add(Convert.ToInt16(g.Tempo * 100));
            }

            // completa o buffer
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // The padding loop fills the remaining slots up to
                // GearRampTable.GEARRAMPTABLECAPACITY, so the buffer holds exactly that many pairs
                // whenever the table is no larger; with a capacity of 10 and 3 entries, seven
                // default pairs follow. If Count exceeds the capacity the loop runs zero times and
                // nothing is padded.
                g = new GearRampItem();
                // Default items go through the same scaling as real entries, so each padding pair
                // reflects whatever Atraso and Tempo the GearRampItem constructor sets.
                buffer.Add(Convert.ToInt16(g.Atraso * 10));
                buffer.Add(Convert.ToInt16(g.Tempo * 100));
            }

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer para o método Pro Nitro Flags
        /// </summary>
        /// <returns>Retorna um buffer para o método Pro Nitro Flags</returns>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // 2 bytes de flags
            BitArray ba = new BitArray(16, false);

            // Position 0 is the enable switch, and positions 4 to 15 are never written and stay
            // false.
            ba.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode supplies its low two bits, most significant first: mode 1 (binary 01)
            // leaves position 1 false and sets position 2.
            BitArray amo = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            ba.Set(1, amo[1]);
            ba.Set(2, amo[0]);

            // Only the Invertida output mode sets bit 3; every other mode encodes as false.
            ba.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] value = BitMisc.FromReverseBitArray(ba);
            buffer.Add(value);

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer para o método Aux OutFlags2
        /// </summary>
        /// <returns>Retorna um buffer para o método Aux OutFlags2</returns>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // 8 bytes de flags
            BitArray ba = new BitArray(64, false);

            // Every one of the 64 positions is written below, so no spare bit remains in this map.
            ba.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType uses three bits at positions 1 to 3, most significant first; a type of
            // 3 (binary 011) gives false, true, true.
            BitArray tl = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            ba.Set(1, tl[2]);
            ba.Set(2, tl[1]);
            ba.Set(3, tl[0]);

            ba.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            ba.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // The two-bit fields from here on, starting with the activation mode at 6 and 7, keep
            // the same most-significant-first order and drop any bits above the low two.
            BitArray amo = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            ba.Set(6, amo[1]);
            ba.Set(7, amo[0]);

            ba.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            ba.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            ba.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            ba.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            // MapOutputMode sits at positions 12 and 13: mode 2 (binary 10) sets 12 and clears 13.
            BitArray mo = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            ba.Set(12, mo[1]);
            ba.Set(13, mo[0]);

            ba.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            ba.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            ba.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);

            ba.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray ns = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            ba.Set(18, ns[1]);
            ba.Set(19, ns[0]);

            ba.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            ba.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            ba.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            ba.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            ba.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            ba.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            ba.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            ba.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            ba.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            ba.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Wheelie_Stages_Mode fills positions 30 and 31, which ends the first 32 bits; the
            // lambda closed-loop cut mode continues at 32.
            BitArray wsm = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            ba.Set(30, wsm[1]);
            ba.Set(31, wsm[0]);

            BitArray lcm = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            ba.Set(32, lcm[1]);
            ba.Set(33, lcm[0]);
            ba.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray bsm = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            ba.Set(35, bsm[1]);
            ba.Set(36, bsm[0]);

            // The bank A and bank B fuel-flow fields each take two bits, at 37 to 38 and 39 to 40.
            BitArray iba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            ba.Set(37, iba[1]);
            ba.Set(38, iba[0]);

            BitArray ibb = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            ba.Set(39, ibb[1]);
            ba.Set(40, ibb[0]);

            BitArray qt = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            ba.Set(41, qt[1]);
            ba.Set(42, qt[0]);
            ba.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray gor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            ba.Set(44, gor[1]);
            ba.Set(45, gor[0]);
            ba.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            ba.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray gmom = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            ba.Set(48, gmom[1]);
            ba.Set(49, gmom[0]);
            // Bit 50 is true only for the KeepActive duration mode; any other mode encodes as
            // false.
            ba.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            ba.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            ba.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            ba.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type is the only three-bit field after position 3, filling positions 54
            // to 56 most significant first.
            BitArray got = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            ba.Set(54, got[2]);
            ba.Set(55, got[1]);
            ba.Set(56, got[0]);
            ba.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            // The last six booleans take positions 58 to 63, so position 63 is the final bit of
            // the map.
            ba.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            ba.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            ba.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            ba.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            ba.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            ba.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            byte[] value = BitMisc.FromReverseBitArray(ba);
            buffer.Add(value);

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer para o método InjLambdaSensorsFlags
        /// </summary>
        /// <returns>Retorna um buffer para o método InjLambdaSensorsFlags</returns>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // 4 bytes de flags
            BitArray ba = new BitArray(32, false);

            // Positions 0 to 15 hold cylinders 1 to 16 in order, followed by the left bank, right
            // bank and exhaust sensors at 16, 17 and 18; positions 19 to 31 stay false.
            ba.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            ba.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            ba.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            ba.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            ba.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            ba.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            ba.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            ba.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            ba.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            ba.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            ba.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            ba.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            ba.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            ba.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            ba.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            ba.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            ba.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            ba.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            ba.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike the other groups, this map is not passed to BitMisc.FromReverseBitArray;
            // instead a byte array of Count / 8 = 4 elements is sized to receive it.
            byte[] value = new byte[ba.Count / 8];
            // BitArray.CopyTo packs position i into byte i / 8 at bit i % 8, least significant
            // first. So cylinder 9 at position 8 lands in bit 0 of the second byte, and the
            // exhaust sensor at 18 lands in bit 2 of the third.
            ba.CopyTo(value, 0);
            buffer.Add(value);

            return buffer;
        }
        /// <summary>
        /// Retorna um buffer para o método Wstgt Flags
        /// </summary>
        /// <returns>Retorna um buffer para o método Wstgt Flags</returns>
        private ByteArray WstgtFlags_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // 4 bytes de flags
            BitArray ba = new BitArray(32, false);

            ba.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits at positions 1 to 3, most significant first: mode 4 (binary
            // 100) sets position 1 and clears 2 and 3.
            BitArray wm = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            ba.Set(1, wm[2]);
            ba.Set(2, wm[1]);
            ba.Set(3, wm[0]);

            ba.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            ba.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            ba.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            ba.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            ba.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            ba.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed each take their low two bits, most
            // significant first, together filling positions 10 through 15.
            BitArray pres = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            ba.Set(10, pres[1]);
            ba.Set(11, pres[0]);

            BitArray vt = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            ba.Set(12, vt[1]);
            ba.Set(13, vt[0]);

            BitArray vs = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            ba.Set(14, vs[1]);
            ba.Set(15, vs[0]);

            // Positions 16 to 19 are never written and stay false. Bit 20 is true only when
            // ControlType is PID.
            ba.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            ba.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            ba.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction is the widest field, six bits at positions 23 to 28, most
            // significant first; a reaction of 37 (binary 100101) writes true, false, false, true,
            // false, true. Values of 64 or more keep only their low six bits, and positions 29 to
            // 31 stay false.
            BitArray cr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            ba.Set(23, cr[5]);
            ba.Set(24, cr[4]);
            ba.Set(25, cr[3]);
            ba.Set(26, cr[2]);
            ba.Set(27, cr[1]);
            ba.Set(28, cr[0]);

            buffer.Add(BitMisc.FromReverseBitArray(ba));

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer para o método Aux OutFlags3
        /// </summary>
        /// <returns>Retorna um buffer para o método Aux OutFlags3</returns>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // 8 bytes de flags
            BitArray ba = new BitArray(64, false);
            // All 64 positions are written, so this map has no spare bits, and the booleans and
            // two- or three-bit enum fields keep a fixed interleaved order that the output depends
            // on.
            ba.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            ba.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            ba.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            ba.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // GearController_SensorType takes three bits at positions 4 to 6, most significant
            // first; type 2 (binary 010) gives false, true, false.
            BitArray gsv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            ba.Set(4, gsv[2]);
            ba.Set(5, gsv[1]);
            ba.Set(6, gsv[0]);
            ba.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            ba.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            ba.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            ba.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            ba.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            ba.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            ba.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            ba.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            // Wheelie_CutStages_Mode takes positions 15 and 16, so it spans the boundary between
            // the first and second groups of eight positions.
            BitArray wcsm = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            ba.Set(15, wcsm[1]);
            ba.Set(16, wcsm[0]);
            ba.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            ba.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            ba.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            ba.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            ba.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            ba.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            ba.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            ba.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            ba.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            // The differential control button mode and H-bridge mode take positions 26 to 27 and
            // 28 to 29, each as its low two bits, most significant first.
            BitArray diffctrlbtnmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            ba.Set(26, diffctrlbtnmode[1]);
            ba.Set(27, diffctrlbtnmode[0]);
            BitArray diffctrlhbrmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            ba.Set(28, diffctrlhbrmode[1]);
            ba.Set(29, diffctrlhbrmode[0]);
            ba.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            ba.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            ba.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            ba.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            ba.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            // TwoStep_CANSource sits at positions 35 and 36: a source of 3 sets both, and 0 clears
            // both.
            BitArray two = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            ba.Set(35, two[1]);
            ba.Set(36, two[0]);
            ba.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            ba.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            ba.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            ba.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            ba.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            ba.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            ba.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            ba.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            ba.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
            // Adjust_Changer_Mode at positions 46 and 47 comes before the six button inversion
            // flags at 48 to 53.
            BitArray adjustchchm = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            ba.Set(46, adjustchchm[1]);
            ba.Set(47, adjustchchm[0]);
            ba.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            ba.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            ba.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            ba.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            ba.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            ba.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            ba.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            ba.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);
            // PitLimit_SwitchMode sits at positions 56 and 57, and any bits above its low two are
            // dropped.
            BitArray pitlimitmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            ba.Set(56, pitlimitmode[1]);
            ba.Set(57, pitlimitmode[0]);
            ba.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            ba.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            ba.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            ba.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            ba.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            ba.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // bytes das flags
            buffer.Add(BitMisc.FromReverseBitArray(ba));

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer para o método Aux OutFlags4
        /// </summary>
        /// <returns>Retorna um buffer para o método Aux OutFlags4</returns>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // 8 bytes de flags
            BitArray ba = new BitArray(64, false);
            // Only positions 0 to 2 are written and the other 61 stay false, yet the array is
            // still 64 bits wide like the other AuxOutFlags groups. Inj_Lambda_FastProt_Mode
            // supplies its low two bits, most significant first.
            BitArray ilpmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            ba.Set(0, ilpmode[1]);
            ba.Set(1, ilpmode[0]);
            ba.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);

            buffer.Add(BitMisc.FromReverseBitArray(ba));

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer para o método OutSensorFunction
        /// </summary>
        /// <returns>Retorna um buffer para o método OutSensorFunction</returns>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            // guarda a lista sendo construída
            ByteArray buffer = new ByteArray();

            // Values are appended in a fixed order: output function, output mode, then the PWM
            // time base. The two enum values go through Convert.ToUInt16, which throws
            // OverflowException for a negative value or one above 65535.
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            // PWMTimeBase is added without conversion, so its width in the buffer follows the
            // property's type and the ByteArray.Add overload that type selects.
            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }
    }
}
