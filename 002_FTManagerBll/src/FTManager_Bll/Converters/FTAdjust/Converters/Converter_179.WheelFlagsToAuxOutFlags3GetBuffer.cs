/*
 * Turns the adjustment settings in Ajuste.Config into byte buffers for several flag blocks and the
 * gear ramp table. Each flag method packs boolean options and small enum values into a fixed-size
 * BitArray at fixed positions, converts it to bytes and returns them in a new ByteArray. The gear
 * ramp method instead writes pairs of scaled 16-bit values. The methods only read Ajuste.Config
 * and build local buffers, so they share no state and may be called in any order. Multi-bit enum
 * fields are written high bit first, and any position not assigned stays false.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        /// <summary>
        /// Packs the wheel options into 16 bits: tire types, traction type, driveshaft options and
        /// the front and rear data sources. Bits 6, 7, 14 and 15 are never set and go out as zero.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            // All 16 bits start false, so any position not assigned below is sent as zero.
            BitArray bits = new BitArray(16, false);
            byte[] temp;
            BitArray ba;

            // The bit is set only when the tire type is Slick; every other enum value clears it.
            bits.Set(0, Ajuste.Config.WheelFlags.FrontWheelType ==
                FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            bits.Set(1, Ajuste.Config.WheelFlags.RearWheelType ==
                FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // The enum is converted to its numeric value and wrapped in a BitArray, where index 0
            // is the least significant bit. Convert.ToInt16 throws OverflowException if the value
            // does not fit in a short.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            // The two low bits are stored high bit first. Example: a TractionType value of 2
            // (binary 10) gives ba[1] = true and ba[0] = false, so bit 2 is set and bit 3 is
            // clear. Any bits above bit 1 of the value are dropped.
            bits.Set(2, ba[1]);
            bits.Set(3, ba[0]);

            bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bits.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType ==
                FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // Three-bit field written high bit first into positions 8 to 10. Example: a value of 5
            // (binary 101) sets bits 8 and 10 and clears bit 9. A value of 8 or more loses its
            // upper bits.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            bits.Set(8, ba[2]);
            bits.Set(9, ba[1]);
            bits.Set(10, ba[0]);

            // Same three-bit layout as the front source, moved to positions 11 to 13.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bits.Set(11, ba[2]);
            bits.Set(12, ba[1]);
            bits.Set(13, ba[0]);

            // The bit set is converted through BitMisc.FromReverseBitArray rather than
            // BitArray.CopyTo, so the positions chosen above are read in that helper's order.
            // InjLambdaSensorsFlags_GetBuffer uses CopyTo instead, and moving a block from one
            // conversion to the other changes the bytes it produces.
            temp = BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);
            return buf;
        }

        /// <summary>
        /// Serializes the gear ramp table as pairs of 16-bit values, delay first and then time, for
        /// every configured entry. It then pads with default entries up to GEARRAMPTABLECAPACITY,
        /// so the pair count is fixed whenever the table is no larger than that capacity.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = null;
            // Entries are written in the order Table.Keys enumerates them. The key itself is not
            // written, so only an entry's position in the buffer identifies it.
            foreach (int col in Ajuste.Config.GearRamps.Table.Keys)
            {
                // Convert.ToInt16 on a double rounds to the nearest whole number, with ties going
                // to the even one, and throws OverflowException outside -32768 to 32767. Example:
                // an Atraso of 1.25 becomes 12.5 and is stored as 12, while a Tempo of 0.456
                // becomes 45.6 and is stored as 46.
                item = Ajuste.Config.GearRamps.Table[col];
                //<< Unidade é fixa em décimos de segundo
                buf.Add(Convert.ToInt16(item.Atraso * 10d));
                //<< Unidade é fixa em centésimos de segundo
                buf.Add(Convert.ToInt16(item.Tempo * 100d));
            }

            //<<Adiciona os valores pre definidos para as demais marchas caso nao exista intervalos definidos
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // The loop runs capacity minus the number of configured entries times. If the
                // table already holds capacity or more entries, that count is zero or negative and
                // no padding is added. Example: with a capacity of 10 and 4 entries, 6 default
                // pairs are added. Each padding pair uses the values a fresh GearRampItem starts
                // with, scaled as above.
                item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                //<< Unidade é fixa em décimos de segundo
                buf.Add(Convert.ToInt16(item.Atraso * 10d));
                //<< Unidade é fixa em centésimos de segundo
                buf.Add(Convert.ToInt16(item.Tempo * 100d));
            }
            return buf;
        }

        /// <summary>
        /// Packs the nitro options into 16 bits. The enable flag is at bit 0, the two-bit start
        /// mode is at bits 1 and 2 with the high bit first, and the inverted output mode is at bit
        /// 3. Bits 4 to 15 are left zero.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            BitArray bits = new BitArray(16, false);
            byte[] temp;
            BitArray ba;
            bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            // A start mode value of 1 (binary 01) clears bit 1 and sets bit 2. Higher bits of the
            // value are discarded.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bits.Set(1, ba[1]);
            bits.Set(2, ba[0]);
            // Set only for the Invertida output mode; any other mode clears bit 3.
            bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode ==
                FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            temp = BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);
            return buf;
        }


        /// <summary>
        /// Packs the second auxiliary output block into 64 bits, with every position from 0 to 63
        /// assigned. Two-bit enum fields take two consecutive positions with the value's high bit
        /// first, while the lambda type and the shifter type take three.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            BitArray bits = new BitArray(64, false);
            byte[] temp;
            BitArray ba;

            bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // Three-bit field at positions 1 to 3, high bit first. An AuxLambdaType value of 6
            // (binary 110) sets bits 1 and 2 and clears bit 3.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bits.Set(1, ba[2]);
            bits.Set(2, ba[1]);
            bits.Set(3, ba[0]);

            bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // Two-bit activation mode at bits 6 and 7. A value of 3 sets both bits, and a value of
            // 0 clears both.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bits.Set(6, ba[1]);
            bits.Set(7, ba[0]);
            bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bits.Set(12, ba[1]);
            bits.Set(13, ba[0]);
            bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bits.Set(18, ba[1]);
            bits.Set(19, ba[0]);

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

            // The wheelie stage mode fills bits 30 and 31, so the lambda closed-loop cut mode that
            // follows starts at bit 32.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bits.Set(30, ba[1]);
            bits.Set(31, ba[0]);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bits.Set(32, ba[1]);
            bits.Set(33, ba[0]);
            bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bits.Set(35, ba[1]);
            bits.Set(36, ba[0]);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bits.Set(37, ba[1]);
            bits.Set(38, ba[0]);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bits.Set(39, ba[1]);
            bits.Set(40, ba[0]);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bits.Set(41, ba[1]);
            bits.Set(42, ba[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bits.Set(44, ba[1]);
            bits.Set(45, ba[0]);

            bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });

            bits.Set(48, ba[1]);
            bits.Set(49, ba[0]);

            // Set only for KeepActive; any other duration mode clears bit 50.
            bits.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode
            == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);

            bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type is the only three-bit field from bit 32 onward, at positions 54 to
            // 56 with the high bit first. A value of 3 (binary 011) clears bit 54 and sets bits 55
            // and 56.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bits.Set(54, ba[2]);
            bits.Set(55, ba[1]);
            bits.Set(56, ba[0]);

            bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // The same BitMisc conversion as the smaller blocks, applied to all 64 bits.
            temp = BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);
            return buf;
        }

        /// <summary>
        /// Packs one enable bit per cylinder sensor, with cylinders 1 to 16 at bits 0 to 15. The
        /// left bank, right bank and exhaust sensors follow at bits 16 to 18, in 32 bits. Bits 19
        /// to 31 stay zero.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buf = new ByteArray();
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

            // Unlike the other flag methods, this one copies the bits with BitArray.CopyTo. CopyTo
            // puts bit 0 in the least significant bit of temp[0], bit 8 in the least significant
            // bit of temp[1], and so on, giving 4 bytes here. Dividing Count by 8 drops any
            // remainder, so a size that is not a multiple of 8 would leave the array one byte
            // short and CopyTo would throw ArgumentException.
            byte[] temp = new byte[bits.Count / 8];
            bits.CopyTo(temp, 0);
            buf.Add(temp);
            return buf;
        }

        /// <summary>
        /// Packs the first wastegate block into 32 bits. The layout is: enable and a three-bit mode
        /// at 0 to 3, option flags at 4 to 9, three two-bit settings at 10 to 15, control flags at
        /// 20 to 22, a six-bit control reaction at 23 to 28 and ALS at 29. Bits 16 to 19, 30 and 31
        /// are never set.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            BitArray bits = new BitArray(32, false);
            byte[] temp;
            BitArray ba;

            bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            // The mode is three bits, high bit first. A value of 4 (binary 100) sets bit 1 and
            // clears bits 2 and 3.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bits.Set(1, ba[2]);
            bits.Set(2, ba[1]);
            bits.Set(3, ba[0]);
            bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // System pressure, valve type and valve speed each keep only their two low bits, high
            // bit first.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bits.Set(10, ba[1]);
            bits.Set(11, ba[0]);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bits.Set(12, ba[1]);
            bits.Set(13, ba[0]);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bits.Set(14, ba[1]);
            bits.Set(15, ba[0]);

            // Set only for PID; any other control type clears bit 20.
            bits.Set(20, Ajuste.Config.WstgtFlags.ControlType ==
                FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // Six bits at positions 23 to 28, high bit first, so values from 0 to 63 fit. Example:
            // 37 (binary 100101) sets bits 23, 26 and 28 and clears bits 24, 25 and 27. A value of
            // 64 or more loses its upper bits.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bits.Set(23, ba[5]);
            bits.Set(24, ba[4]);
            bits.Set(25, ba[3]);
            bits.Set(26, ba[2]);
            bits.Set(27, ba[1]);
            bits.Set(28, ba[0]);

            bits.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            temp = BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);
            return buf;
        }

        /// <summary>
        /// Builds the second wastegate block from Wstgt2Flags with the same bit positions as
        /// WstgtFlags_GetBuffer. The two blocks stay matching only if a layout change is made in
        /// both methods.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            BitArray bits = new BitArray(32, false);
            byte[] temp;
            BitArray ba;

            bits.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            bits.Set(1, ba[2]);
            bits.Set(2, ba[1]);
            bits.Set(3, ba[0]);
            bits.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            bits.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            bits.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            bits.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            bits.Set(10, ba[1]);
            bits.Set(11, ba[0]);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            bits.Set(12, ba[1]);
            bits.Set(13, ba[0]);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            bits.Set(14, ba[1]);
            bits.Set(15, ba[0]);

            // The comparison uses the enum from WstgtFlagsType, the same one the first wastegate
            // block tests against.
            bits.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // Same six-bit control reaction layout as the first block, at positions 23 to 28 with
            // the high bit first.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            bits.Set(23, ba[5]);
            bits.Set(24, ba[4]);
            bits.Set(25, ba[3]);
            bits.Set(26, ba[2]);
            bits.Set(27, ba[1]);
            bits.Set(28, ba[0]);

            bits.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);
            temp = BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);
            return buf;
        }

        /// <summary>
        /// Packs the third auxiliary output block into 64 bits, with all positions 0 to 63
        /// assigned. Its multi-bit fields are the three-bit gear controller sensor type at 4 to 6
        /// and six two-bit fields, all written high bit first.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            BitArray bits = new BitArray(64, false);
            byte[] temp;
            BitArray ba;

            bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // A sensor type value of 2 (binary 010) clears bits 4 and 6 and sets bit 5.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bits.Set(4, ba[2]);
            bits.Set(5, ba[1]);
            bits.Set(6, ba[0]);
            bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            // This two-bit field crosses the boundary between bits 15 and 16, with its high bit at
            // 15 and its low bit at 16.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bits.Set(15, ba[1]);
            bits.Set(16, ba[0]);
            bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bits.Set(26, ba[1]);
            bits.Set(27, ba[0]);
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bits.Set(28, ba[1]);
            bits.Set(29, ba[0]);
            bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bits.Set(35, ba[1]);
            bits.Set(36, ba[0]);
            bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bits.Set(46, ba[1]);
            bits.Set(47, ba[0]);

            bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);

            bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            bits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // A pit limit switch mode value of 2 (binary 10) sets bit 56 and clears bit 57.
            ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bits.Set(56, ba[1]);
            bits.Set(57, ba[0]);

            bits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);

            bits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);

            bits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);

            bits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // The same BitMisc conversion as the other 64-bit block.
            temp = BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);
            return buf;
        }
    }
}
