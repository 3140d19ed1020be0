/*
 * Packs sections of the adjustment settings in Ajuste.Config into ByteArray buffers, with one
 * private method per section. Each flags method fills a fixed-length BitArray, one index per
 * boolean option, and splits each enum option into its low bits, written most-significant first
 * into consecutive indices. It then turns the bits into bytes and appends them to a new buffer.
 * GearRamps_GetBuffer instead writes two scaled Int16 values per ramp slot, padded up to the table
 * capacity. The methods share no state besides reading Ajuste.Config, so no call order between
 * them is required.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {
        #region Properties
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds a 16-bit word: tire types in bits 0–1, traction in 2–3, driveshaft options in
        /// 4–5, and front and rear data sources in 8–10 and 11–13. Bits 6, 7, 14 and 15 are never
        /// set, so they go out as zero.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray __buffer = new ByteArray();

            // The length of 16 fixes the output at two bytes. Every index not set below keeps the
            // false it starts with.
            System.Collections.BitArray flags = new System.Collections.BitArray(16, false);
            // A tire type counts as set only when it is Slick. Any other enum value gives 0, so
            // the wire format can't tell non-slick types apart.
            flags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            flags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // BitConverter.GetBytes on a short gives two bytes in machine order. A BitArray built
            // from them indexes bit 0 as the lowest bit of the first byte, so on a little-endian
            // machine traction[0] is the value's least significant bit. Only bits 1 and 0 are
            // copied, so TractionType 2 (binary 10) sets flag 2 and clears flag 3. A value above 3
            // loses its higher bits without any error.
            System.Collections.BitArray traction = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType)));
            flags.Set(2, traction[1]);//Bit 2
            flags.Set(3, traction[0]);//Bit 1

            flags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            flags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // Three bits, most significant first: FrontDataSource 5 (binary 101) sets flags 8 and
            // 10 and clears flag 9. A value of 8 or more wraps into these three bits.
            System.Collections.BitArray frontDatasource = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource)));
            flags.Set(8, frontDatasource[2]);
            flags.Set(9, frontDatasource[1]);
            flags.Set(10, frontDatasource[0]);

            // Uses the same three-bit, most-significant-first layout as the front source, placed
            // directly after it in bits 11–13.
            System.Collections.BitArray rearDataSource = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource)));
            flags.Set(11, rearDataSource[2]);
            flags.Set(12, rearDataSource[1]);
            flags.Set(13, rearDataSource[0]);

            // Bit-to-byte ordering is left to BitMisc.FromReverseBitArray. The sensor-flags method
            // below uses BitArray.CopyTo instead, so the two do not necessarily lay out bits the
            // same way.
            var _byts = BitMisc.FromReverseBitArray(flags);
            __buffer.Add(_byts);

            return __buffer;
        }
        /// <summary>
        /// Emits a fixed-size ramp table. Each stored item becomes a delay value times 10 and a
        /// time value times 100, both as Int16. The rest of the table capacity is filled with
        /// default items, so the size stays the same however many ramps are configured.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray __buffer = new ByteArray();

            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = null;

            // Items are written in whatever order the Table's Keys enumerate. The key values
            // themselves are not written; only the position in the buffer carries the ordering.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];
                // Convert.ToInt16 rounds a fractional result to the nearest integer, with ties
                // going to the even neighbour. A delay of 1.25 gives 12.5 and is written as 12,
                // while 2.34 gives 23.4 and is written as 23. A result outside the Int16 range
                // throws OverflowException.
                __buffer.Add(Convert.ToInt16(item.Atraso*10));
                // The time is scaled by 100, so a time of 0.35 is written as 35 and anything above
                // 327.67 overflows Int16 and throws.
                __buffer.Add(Convert.ToInt16(item.Tempo*100));
            }

            // Pads the table to GEARRAMPTABLECAPACITY slots. If the table already holds that many
            // items or more, the bound is zero or negative and the loop does not run, so the
            // buffer then holds one pair per stored item.
            for (int x = 0; x < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; x++)
            {
                // A new default item per slot makes each padding pair whatever GearRampItem's
                // defaults scale to.
                item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                __buffer.Add(Convert.ToInt16(item.Atraso*10));
                __buffer.Add(Convert.ToInt16(item.Tempo*100));
            }

            return __buffer;
        }
        /// <summary>
        /// Builds a 16-bit word with only bits 0–3 in use: enable in bit 0, start mode in bits 1–2
        /// (most significant first) and output mode in bit 3. The upper 12 bits are always zero.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray __buffer = new ByteArray();

            System.Collections.BitArray flags = new System.Collections.BitArray(16, false);
            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            System.Collections.BitArray startMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode)));
            flags.Set(1, startMode[1]);
            flags.Set(2, startMode[0]);

            // The output mode bit is 1 only for Invertida. Every other output mode value encodes
            // as 0.
            flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            var _byts = BitMisc.FromReverseBitArray(flags);
            __buffer.Add(_byts);

            return __buffer;
        }
        /// <summary>
        /// Builds a 64-bit block, eight bytes, in which every index from 0 to 63 is assigned. Any
        /// new option needs a larger array or must take a position already in use. Multi-bit enums
        /// follow the file's rule: the value's highest kept bit goes to the lowest flag index of
        /// its field.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray __buffer = new ByteArray();

            System.Collections.BitArray flags = new System.Collections.BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // A three-bit field in indices 1–3. AuxLambdaType 6 (binary 110) sets flags 1 and 2
            // and clears 3.
            System.Collections.BitArray auxLambdaType = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType)));
            flags.Set(1, auxLambdaType[2]);//Bit 3
            flags.Set(2, auxLambdaType[1]);//Bit 2
            flags.Set(3, auxLambdaType[0]);//Bit 1

            flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            System.Collections.BitArray timeBasedOutputActivationMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode)));
            // This and the two-bit fields that follow each keep only bits 1 and 0 of their enum. A
            // value such as 4 (binary 100) therefore encodes as 00.
            flags.Set(6, timeBasedOutputActivationMode[1]);
            flags.Set(7, timeBasedOutputActivationMode[0]);

            flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            System.Collections.BitArray mapOutputMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode)));
            flags.Set(12, mapOutputMode[1]);//Bit 13
            flags.Set(13, mapOutputMode[0]);//Bit 12

            flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            System.Collections.BitArray nitroSwitchMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode)));
            flags.Set(18, nitroSwitchMode[1]);
            flags.Set(19, nitroSwitchMode[0]);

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

            System.Collections.BitArray wheelieStagesMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode)));
            flags.Set(30, wheelieStagesMode[1]);
            flags.Set(31, wheelieStagesMode[0]);

            // The value read here is LambdaClosedLoopOnCutMode, encoded in bits 32–33. Bit 34
            // holds the separate AvrProtec enable.
            System.Collections.BitArray lambdaClosedLoopAvrProtecMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode)));
            flags.Set(32, lambdaClosedLoopAvrProtecMode[1]);
            flags.Set(33, lambdaClosedLoopAvrProtecMode[0]);

            flags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            System.Collections.BitArray burnOutMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode)));
            flags.Set(35, burnOutMode[1]);
            flags.Set(36, burnOutMode[0]);

            System.Collections.BitArray fuelFlowBankADecrement = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty)));
            flags.Set(37, fuelFlowBankADecrement[1]);
            flags.Set(38, fuelFlowBankADecrement[0]);

            System.Collections.BitArray fuelFlowBankBDecrement = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty)));
            flags.Set(39, fuelFlowBankBDecrement[1]);
            flags.Set(40, fuelFlowBankBDecrement[0]);

            System.Collections.BitArray gearChangeOut_Mode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode)));
            flags.Set(41, gearChangeOut_Mode[1]);
            flags.Set(42, gearChangeOut_Mode[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            System.Collections.BitArray gearChangeOut_ResetSource = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource)));
            flags.Set(44, gearChangeOut_ResetSource[1]);
            flags.Set(45, gearChangeOut_ResetSource[0]);

            flags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            flags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            System.Collections.BitArray gearChangeOut_MultiOutMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode)));
            flags.Set(48, gearChangeOut_MultiOutMode[1]);
            flags.Set(49, gearChangeOut_MultiOutMode[0]);

            // Bit 50 is 1 only for KeepActive. Any other duration mode encodes as 0.
            flags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);
            flags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            flags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            flags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // A three-bit shifter type in indices 54–56, most significant bit first. Type 3
            // (binary 011) clears 54 and sets 55 and 56.
            System.Collections.BitArray gearController_StGage_Shifter_Type = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type)));
            flags.Set(54, gearController_StGage_Shifter_Type[2]);//Bit 3
            flags.Set(55, gearController_StGage_Shifter_Type[1]);//Bit 2
            flags.Set(56, gearController_StGage_Shifter_Type[0]);//Bit 1

            flags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            flags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            flags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            flags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // The same helper as the other words turns all 64 bits into eight bytes.
            var _byts = BitMisc.FromReverseBitArray(flags);
            __buffer.Add(_byts);

            return __buffer;
        }
        /// <summary>
        /// Writes one bit per lambda sensor: cylinders 1–16 in bits 0–15, then left bank, right
        /// bank and exhaust in 16–18. Bits 19–31 stay zero. Unlike the other flags methods, this
        /// one packs with BitArray.CopyTo rather than the reverse helper.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray __buffer = new ByteArray();

            System.Collections.BitArray flags = new System.Collections.BitArray(32, false);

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

            // Count / 8 is 4 here, exactly the room CopyTo needs for 32 bits. CopyTo puts bit i
            // into byte i / 8 at bit position i % 8, starting from the lowest bit. So Cil9 (index
            // 8) becomes the lowest bit of the second byte, and the left bank (index 16) the
            // lowest bit of the third byte.
            byte[] _byts = new byte[flags.Count / 8];
            flags.CopyTo(_byts, 0);
            __buffer.Add(_byts);

            return __buffer;
        }
        /// <summary>
        /// Builds a 32-bit word for the wastegate settings. It has the enable, a three-bit mode,
        /// six booleans, three two-bit enums in 10–15, control options in 20–22, a six-bit control
        /// reaction in 23–28 and ALS in 29. Indices 16–19 and 30–31 are never set and go out as
        /// zero.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray __buffer = new ByteArray();

            System.Collections.BitArray flags = new System.Collections.BitArray(32, false);

            flags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode occupies indices 1–3, most significant first, so Mode 1 (binary 001) sets only
            // flag 3.
            System.Collections.BitArray modo = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode)));
            flags.Set(1, modo[2]);//Bit 3
            flags.Set(2, modo[1]);//Bit 2
            flags.Set(3, modo[0]);//Bit 1

            flags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            flags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            flags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            flags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            flags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            flags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            System.Collections.BitArray systemPressure = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure)));
            flags.Set(10, systemPressure[1]);//Bit 11
            flags.Set(11, systemPressure[0]);//Bit 10

            System.Collections.BitArray modoValvula = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType)));
            flags.Set(12, modoValvula[1]);//Bit 13
            flags.Set(13, modoValvula[0]);//Bit 12

            System.Collections.BitArray velocidadeValvula = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed)));
            flags.Set(14, velocidadeValvula[1]);//Bit 15
            flags.Set(15, velocidadeValvula[0]);//Bit 14

            // Bit 20 is 1 only for PID. Every other control type encodes as 0.
            flags.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            flags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            flags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // A six-bit field written most significant first into 23–28. ControlReaction 37
            // (binary 100101) sets flags 23, 26 and 28 and clears 24, 25 and 27. A value of 64 or
            // more keeps only its low six bits.
            System.Collections.BitArray controlReaction = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction)));
            flags.Set(23, controlReaction[5]);
            flags.Set(24, controlReaction[4]);
            flags.Set(25, controlReaction[3]);
            flags.Set(26, controlReaction[2]);
            flags.Set(27, controlReaction[1]);
            flags.Set(28, controlReaction[0]);

            // This is the last index set. Indices 30 and 31 remain zero before the word is
            // converted.
            flags.Set(29, Ajuste.Config.WstgtFlags.ALS_En);
            var _byts = BitMisc.FromReverseBitArray(flags);
            __buffer.Add(_byts);

            return __buffer;
        }
        /// <summary>
        /// Builds the same 32-bit layout as WstgtFlags_GetBuffer, reading Wstgt2Flags, and even
        /// compares its ControlType against WstgtFlagsType's PID. A layout change made in one of
        /// the two methods has to be mirrored in the other for both words to keep matching.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray __buffer = new ByteArray();

            System.Collections.BitArray flags = new System.Collections.BitArray(32, false);

            flags.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);
            System.Collections.BitArray modo = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode)));
            flags.Set(1, modo[2]);//Bit 3
            flags.Set(2, modo[1]);//Bit 2
            flags.Set(3, modo[0]);//Bit 1

            flags.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            flags.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            flags.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            flags.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            flags.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            flags.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            // Like the first wastegate word, the system pressure, valve type and valve speed each
            // keep only bits 1 and 0 of their enum.
            System.Collections.BitArray systemPressure = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure)));
            flags.Set(10, systemPressure[1]);//Bit 11
            flags.Set(11, systemPressure[0]);//Bit 10

            System.Collections.BitArray modoValvula = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType)));
            flags.Set(12, modoValvula[1]);//Bit 13
            flags.Set(13, modoValvula[0]);//Bit 12

            System.Collections.BitArray velocidadeValvula = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed)));
            flags.Set(14, velocidadeValvula[1]);//Bit 15
            flags.Set(15, velocidadeValvula[0]);//Bit 14

            flags.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            flags.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            flags.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // ControlReaction uses the same six-bit, most-significant-first encoding as the first
            // wastegate word, so values above 63 lose their higher bits here too.
            System.Collections.BitArray controlReaction = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction)));
            flags.Set(23, controlReaction[5]);
            flags.Set(24, controlReaction[4]);
            flags.Set(25, controlReaction[3]);
            flags.Set(26, controlReaction[2]);
            flags.Set(27, controlReaction[1]);
            flags.Set(28, controlReaction[0]);

            flags.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);
            var _byts = BitMisc.FromReverseBitArray(flags);
            __buffer.Add(_byts);

            return __buffer;
        }
        /// <summary>
        /// Builds a second 64-bit block, eight bytes, where every index from 0 to 63 is assigned.
        /// It covers booleans for outputs and inputs, a three-bit sensor type in 4–6, and two-bit
        /// enums at 15–16, 26–27, 28–29, 35–36, 46–47 and 56–57, each written most significant bit
        /// first.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray __buffer = new ByteArray();

            System.Collections.BitArray flags = new System.Collections.BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            flags.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            flags.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            flags.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // GearController_SensorType keeps its low three bits in indices 4–6. A value of 4
            // (binary 100) sets only flag 4.
            System.Collections.BitArray gearController_SensorType = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType)));
            flags.Set(4, gearController_SensorType[2]);//Bit 3
            flags.Set(5, gearController_SensorType[1]);//Bit 2
            flags.Set(6, gearController_SensorType[0]);//Bit 1

            flags.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            flags.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            flags.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            flags.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            flags.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            flags.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            flags.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            flags.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            System.Collections.BitArray wheelie_CutStages_Mode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode)));
            flags.Set(15, wheelie_CutStages_Mode[1]);//Bit 16
            flags.Set(16, wheelie_CutStages_Mode[0]);//Bit 15

            flags.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            flags.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            flags.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            flags.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            flags.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            flags.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            flags.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            flags.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // The button mode and H-bridge mode are both two-bit fields that keep only bits 1 and
            // 0. A value of 2 sets the first index of its pair and clears the second.
            System.Collections.BitArray diffCtrl_BtnMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode)));
            flags.Set(26, diffCtrl_BtnMode[1]);
            flags.Set(27, diffCtrl_BtnMode[0]);

            System.Collections.BitArray diffCtrl_HBridgeMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode)));
            flags.Set(28, diffCtrl_HBridgeMode[1]);
            flags.Set(29, diffCtrl_HBridgeMode[0]);

            flags.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            flags.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            flags.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            flags.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            flags.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            System.Collections.BitArray twoStep_CANSource = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource)));
            flags.Set(35, twoStep_CANSource[1]);//Bit 36
            flags.Set(36, twoStep_CANSource[0]);//Bit 35

            flags.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            flags.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            flags.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            flags.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            flags.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            flags.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            flags.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            flags.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Adjust_Changer_Mode 1 (binary 01) clears flag 46 and sets flag 47. The button invert
            // flags that follow take one index each, from 48 to 53.
            System.Collections.BitArray adjust_Changer_Mode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode)));
            flags.Set(46, adjust_Changer_Mode[1]);
            flags.Set(47, adjust_Changer_Mode[0]);

            flags.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            flags.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            flags.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            flags.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            flags.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            flags.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            flags.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            flags.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // PitLimit_SwitchMode is packed the same way into 56–57. The remaining indices 58–63
            // are single booleans that complete the 64 bits.
            System.Collections.BitArray pitLimit_SwitchMode = new System.Collections.BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode)));
            flags.Set(56, pitLimit_SwitchMode[1]);
            flags.Set(57, pitLimit_SwitchMode[0]);

            flags.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            flags.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            flags.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            flags.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // The conversion goes through the same reverse helper as the other flag words, giving
            // eight bytes that are appended as one block.
            var _byts = BitMisc.FromReverseBitArray(flags);
            __buffer.Add(_byts);

            return __buffer;
        }
        #endregion
    }
}
