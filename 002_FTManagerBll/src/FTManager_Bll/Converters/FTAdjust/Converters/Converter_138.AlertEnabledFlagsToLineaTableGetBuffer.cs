/*
 * Packs the adjustment held in Ajuste.Config into ByteArray buffers, one private method per
 * configuration block. The flag methods each map booleans and small enum codes onto fixed bit
 * positions of a BitArray, then append the result of BitMisc.FromReverseBitArray.
 * InjLambdaSensorsFlags_GetBuffer is the exception: it copies its bits straight into bytes with
 * BitArray.CopyTo. Sensor records are built field by field in a fixed order. InSensorGetBuffer
 * nests the output of ChConfig_GetBuffer and LineaTable_GetBuffer between its own fields, so the
 * position of each call inside it fixes where those bytes land.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        /// <summary>
        /// Packs one enable bit per alert, from bit 0 (ExcessRPM) to bit 12 (MF_Limit). Any bits
        /// from 13 up to SIZE_BITS - 1 stay false.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // SIZE_BITS must be at least 13, or the Set call for bit 12 throws
            // ArgumentOutOfRangeException.
            BitArray bits = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);            
            bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            // The bit indices used above, not the property order, decide each flag's place in the
            // packed value, so a new alert needs its own unused index.
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        /// <summary>
        /// Packs a 3-bit action code per alert, written most significant bit first: bits[n] takes
        /// bit 2 of the code, bits[n+1] bit 1 and bits[n+2] bit 0. For example, code 6 (binary 110)
        /// gives bits[0]=1, bits[1]=1, bits[2]=0. Only the low three bits of each code are kept, so
        /// code 9 (1001) is written as 001.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // SIZE_BITS must be at least 41, because MF_Limit writes up to bit 40.
            BitArray bits = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);            
            BitArray auxBits;
            // new BitArray(int[]) puts the least significant bit of the integer at index 0, which
            // is why the indices are read back as 2, 1, 0 to get most-significant-first order.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            bits.Set(0, auxBits[2]);
            bits.Set(1, auxBits[1]);
            bits.Set(2, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bits.Set(3, auxBits[2]);
            bits.Set(4, auxBits[1]);
            bits.Set(5, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bits.Set(6, auxBits[2]);
            bits.Set(7, auxBits[1]);
            bits.Set(8, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bits.Set(9, auxBits[2]);
            bits.Set(10, auxBits[1]);
            bits.Set(11, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bits.Set(12, auxBits[2]);
            bits.Set(13, auxBits[1]);
            bits.Set(14, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bits.Set(15, auxBits[2]);
            bits.Set(16, auxBits[1]);
            bits.Set(17, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bits.Set(18, auxBits[2]);
            bits.Set(19, auxBits[1]);
            bits.Set(20, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bits.Set(21, auxBits[2]);
            bits.Set(22, auxBits[1]);
            bits.Set(23, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bits.Set(24, auxBits[2]);
            bits.Set(25, auxBits[1]);
            bits.Set(26, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bits.Set(27, auxBits[2]);
            bits.Set(28, auxBits[1]);
            bits.Set(29, auxBits[0]);

            // Bits 30 and 31 are never set and stay false. EGT_HI starts the next group at bit 32,
            // not at bit 30.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            bits.Set(32, auxBits[2]);
            bits.Set(33, auxBits[1]);
            bits.Set(34, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bits.Set(35, auxBits[2]);
            bits.Set(36, auxBits[1]);
            bits.Set(37, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bits.Set(38, auxBits[2]);
            bits.Set(39, auxBits[1]);
            bits.Set(40, auxBits[0]);
            
            // Any bits from 41 up to SIZE_BITS - 1 stay false.
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        /// <summary>
        /// Packs the tyre, traction and speed-source options into the low 8 bits of a 16-bit field.
        /// Bits 8 to 15 stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            //Preenche o array pelo inicio, ao inves do fim.
            BitArray bits = new BitArray(16, false);
            // Each tyre bit is true only for Slick, so every other tyre type packs as 0.
            bits.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bits.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            BitArray auxBits;
            // TractionType takes two bits, most significant first. Value 2 (binary 10) sets bit 2
            // and clears bit 3, and any bits above the lowest two are dropped.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            bits.Set(2, auxBits[1]);
            bits.Set(3, auxBits[0]);

            bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bits.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // The source bits are true only for CAN, so every other source packs as 0.
            bits.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            bits.Set(7, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        /// <summary>
        /// Writes every gear ramp as two Int16 values, Atraso scaled by 10 and Tempo scaled by 100.
        /// It then pads with default GearRampItem entries until GEARRAMPTABLECAPACITY entries are
        /// written.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            GearRampItem item = null;
            // Entries follow the enumeration order of Table.Keys, not the numeric order of the key
            // values.
            foreach (int gr in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[gr];
                // Convert.ToInt16 rounds a fractional product to the nearest integer and throws
                // OverflowException outside -32768..32767. Tempo 0.5, for example, becomes 50.
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }

            // The padding count is capacity minus the table size. When the table is exactly full
            // nothing is added, and when it holds more than the capacity the loop does not run, so
            // the buffer carries all the entries.
            for (int gr = 0; gr < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; gr++)
            {
                // Padding entries carry whatever values the GearRampItem constructor gives them,
                // scaled the same way as the real entries.
                item = new GearRampItem();
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }
            return buffer;
        }

        /// <summary>
        /// Packs the nitro options into a 16-bit field: bit 0 enable, bits 1 and 2 the start mode,
        /// bit 3 the output mode. Bits 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            //Preenche o array pelo inicio, ao inves do fim.
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            BitArray auxBits;
            // StartMode is two bits, most significant first. Value 1 gives bit 1 = 0 and bit 2 =
            // 1.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bits.Set(1, auxBits[1]);
            bits.Set(2, auxBits[0]);
            // Only the Invertida output mode sets this bit; every other mode leaves it 0.
            bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);
            
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        /// <summary>
        /// Packs the auxiliary output, wheelie, gear-change, two-step and transbrake options.
        /// Together they fill every one of the 64 bits.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            //Preenche o array pelo inicio, ao inves do fim.
            BitArray bits = new BitArray(64, false);
         
            bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            BitArray auxBits;
            // AuxLambdaType is three bits at 1 to 3, most significant first. The other enum fields
            // in this method use two bits each, except GearController_StGage_Shifter_Type, which
            // uses three.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bits.Set(1, auxBits[2]);
            bits.Set(2, auxBits[1]);
            bits.Set(3, auxBits[0]);
            bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bits.Set(6, auxBits[1]);
            bits.Set(7, auxBits[0]);
            bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bits.Set(12, auxBits[1]);
            bits.Set(13, auxBits[0]);
            bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bits.Set(18, auxBits[1]);
            bits.Set(19, auxBits[0]);
            bits.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bits.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bits.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bits.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bits.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bits.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bits.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bits.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bits.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            // Wheelie_Stages_Mode occupies bits 30 and 31. A new field here would have to move to
            // a free position, since none is left in the 64 bits.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bits.Set(30, auxBits[1]);
            bits.Set(31, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bits.Set(32, auxBits[1]);
            bits.Set(33, auxBits[0]);
            bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bits.Set(35, auxBits[1]);
            bits.Set(36, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bits.Set(37, auxBits[1]);
            bits.Set(38, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bits.Set(39, auxBits[1]);
            bits.Set(40, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bits.Set(41, auxBits[1]);
            bits.Set(42, auxBits[0]);
            bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bits.Set(44, auxBits[1]);
            bits.Set(45, auxBits[0]);
            bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bits.Set(48, auxBits[1]);
            bits.Set(49, auxBits[0]);
            // Only KeepActive sets this bit; every other duration mode packs as 0.
            bits.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);
            bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // The shifter type is three bits (54 to 56), most significant first. Value 4 (binary
            // 100) sets bit 54 and clears 55 and 56.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bits.Set(54, auxBits[2]);
            bits.Set(55, auxBits[1]);
            bits.Set(56, auxBits[0]);
            bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        /// <summary>
        /// Packs one bit per cylinder lambda sensor (bits 0 to 15) and three bank or exhaust bits
        /// (16 to 18) into four bytes. Bits 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // This block does not use BitMisc.FromReverseBitArray. Its bit order comes from
            // BitArray.CopyTo instead.
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bits.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bits.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bits.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bits.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bits.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bits.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bits.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bits.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bits.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bits.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bits.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bits.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bits.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bits.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bits.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bits.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bits.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bits.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);
            // 32 bits divided by 8 gives a 4-byte array, exactly large enough for CopyTo.
            byte[] bytes = new byte[bits.Count / 8];
            // CopyTo places bit 0 in the least significant bit of byte 0. So cylinder 1 becomes
            // byte 0 value 0x01, cylinder 9 becomes byte 1 value 0x01, and Inj_Lambda_O2_Exhaust
            // (bit 18) becomes byte 2 value 0x04.
            bits.CopyTo(bytes, 0);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Packs the wastegate options into 32 bits. Bits 23 to 31 stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            //Preenche o array pelo inicio, ao inves do fim.
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            BitArray auxBits;
            // Mode is three bits (1 to 3), most significant first, and anything above the lowest
            // three bits is dropped.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bits.Set(1, auxBits[2]);
            bits.Set(2, auxBits[1]);
            bits.Set(3, auxBits[0]);
            bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bits.Set(10, auxBits[1]);
            bits.Set(11, auxBits[0]);
           
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bits.Set(12, auxBits[1]);
            bits.Set(13, auxBits[0]);
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bits.Set(14, auxBits[1]);
            bits.Set(15, auxBits[0]);

            // ControlReaction is the only four-bit field in this file: bits 16 to 19, most
            // significant first. Value 11 (binary 1011) gives 1, 0, 1, 1.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bits.Set(16, auxBits[3]);
            bits.Set(17, auxBits[2]);
            bits.Set(18, auxBits[1]);
            bits.Set(19, auxBits[0]);
            // This bit is true only for PID; every other control type packs as 0.
            bits.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        /// <summary>
        /// Packs the third auxiliary output block into a 64-bit field that uses only bits 0 to 16.
        /// Bits 17 to 63 stay false.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            //Preenche o array pelo inicio, ao inves do fim.
            BitArray bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            BitArray auxBits;
            // GearController_SensorType is three bits (4 to 6), most significant first.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bits.Set(4, auxBits[2]);
            bits.Set(5, auxBits[1]);
            bits.Set(6, auxBits[0]);
            bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            // Wheelie_CutStages_Mode is two bits at 15 and 16. Here the mode straddles the 16-bit
            // boundary, unlike the two-bit fields in the other blocks.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bits.Set(15, auxBits[1]);
            bits.Set(16, auxBits[0]);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        /// <summary>
        /// Writes an output sensor as the function code, the mode code and PWMTimeBase, in that
        /// order. The enum codes pass through Convert.ToUInt16, which throws OverflowException for
        /// negative or oversized values.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();
            // An exception from any conversion is thrown on to the caller, so no partial buffer is
            // returned.
            try
            {
                //FTFunction
                buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
                //OutMode
                buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
                //PWMTimeBase
                buffer.Add(outSensor.PWMTimeBase);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }

        /// <summary>
        /// Writes one input sensor record. The order of the Add calls is the record layout, so
        /// moving one shifts every field after it.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();
            // Setting LineaTableSize here changes the caller's InSensor object itself, so after
            // serialization a table size of 0 is left stored as 1.
            try
            {
                //Evita a divisão por 0.
                if (inSensor.LineaTableSize == 0)
                    inSensor.LineaTableSize = 1;

                // Enum-valued fields go through Convert.ToUInt16 and throw OverflowException when
                // the code is negative or larger than 65535.
                buffer.Add(Convert.ToUInt16(inSensor.SensorType));
                buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
                buffer.Add(Convert.ToInt16(inSensor.OffSet));

                //ChConfig[16] (Controle de caracteristicas do canal)
                buffer.Add(ChConfig_GetBuffer(inSensor));
                
                buffer.Add(Convert.ToInt16(inSensor.Maximum));
                buffer.Add(Convert.ToInt16(inSensor.Minimum));

                //Tabela de linearização
                buffer.Add(LineaTable_GetBuffer(inSensor));
                //Tamanho da tabela (para discretização dos dados)
                buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
                // AvrgPoints and DeltaPercentSamples each take a single byte, so values outside
                // 0..255 throw OverflowException.
                buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
                buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));

                //Disparo Max/Min "COM VAR"
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));

                // DigitalFrequency is the only 32-bit field in the record.
                buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig) );
                
                //SensorUnit
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                //SensorDescription
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                //SensorShortDesc
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                //SensorDivider
                buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
                //DigFilterFc
                buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
                //DigFilterQ
                buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
                //CalibrationConstant
                buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
                // Vago_01 is appended as it stands, with no conversion, as the last field of the
                // record.
                buffer.Add(inSensor.Vago_01);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }

        /// <summary>
        /// Packs the channel configuration into 16 bits: ChMode at 0 and 1, the table-enable bit at
        /// 2, ChOffSet at 3 and 4, then one bit each for flags 5 to 10. Bits 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            // This uses a byte array rather than an int array, so ChMode and ChOffSet must fit in
            // 0..255 or Convert.ToByte throws. Only their lowest two bits are written, most
            // significant first.
            BitArray auxBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bits.Set(0, auxBits[1]);
            bits.Set(1, auxBits[0]);
            bits.Set(2, inSensor.ChConfig.LineaTableEnabled);
            auxBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bits.Set(3, auxBits[1]);
            bits.Set(4, auxBits[0]);
            bits.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bits.Set(6, inSensor.ChConfig.PercentMode);
            bits.Set(7, inSensor.ChConfig.PuSel);
            bits.Set(8, inSensor.ChConfig.DigitalInverted);
            bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bits.Set(10, inSensor.ChConfig.Calibrated);

            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        /// <summary>
        /// Writes the linearisation table as every tension value first and then every output value,
        /// not as interleaved pairs. Each list has exactly IN_SENSOR_SIZE entries.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            // Tensions are converted to unsigned and values to signed 16-bit numbers. A negative
            // tension or an out-of-range value throws OverflowException.
            ushort[] tableTension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] tableValue = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Array.Resize pads a short table with zeros and cuts a long one. With 3 points, for
            // example, the tension list is t1, t2, t3 followed by zeros up to IN_SENSOR_SIZE.
            Array.Resize(ref tableTension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref tableValue, InSensorLineaTable.IN_SENSOR_SIZE);
            buffer.Add(tableTension);
            buffer.Add(tableValue);
            return buffer;
        }

    }
}
