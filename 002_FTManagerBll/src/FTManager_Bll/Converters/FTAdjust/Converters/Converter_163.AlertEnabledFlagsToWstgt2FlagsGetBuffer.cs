/*
 * Serializes adjustment settings read from Ajuste.Config into byte buffers, one private method per
 * flag group or table. Each flag method builds a fixed-width BitArray, places booleans at fixed
 * indices, and writes enum values across several bits with the value's most significant bit at the
 * lowest index. Most methods then convert the array with BitMisc.FromReverseBitArray, but the
 * lambda-sensor method packs its bits directly with BitArray.CopyTo. The gear ramp method instead
 * writes pairs of scaled Int16 values and pads them to the table capacity. The methods read only
 * Ajuste.Config, share no other state, need no particular call order, and each returns a new
 * ByteArray.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Packs one enable bit per alert into a single buffer; each alert keeps a fixed index from
        /// 0 to 18.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray _Result = new ByteArray();
            // The array starts all false, so bits past index 18 go out as 0. SIZE_BITS must be at
            // least 19, or Set at index 18 throws ArgumentOutOfRangeException.
            BitArray Bits = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            // Index order is the layout the receiver decodes, so reordering these lines or
            // renumbering them shifts every following alert.
            Bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            Bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            Bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            Bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            Bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            Bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            Bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            Bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            Bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            Bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            Bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            Bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            Bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            Bits.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            Bits.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            Bits.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            Bits.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            Bits.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            Bits.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);

            // Packing is left to BitMisc.FromReverseBitArray, and its bytes are appended
            // unchanged. The lambda-sensor method further down packs with BitArray.CopyTo instead,
            // so the two styles are not interchangeable.
            byte[] Tmp = BitMisc.FromReverseBitArray(Bits);

            _Result.Add(Tmp);

            return _Result;
        }

        /// <summary>
        /// Gives each alert a 3-bit action code in the same alert order as the enable flags, three
        /// consecutive indices per alert.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray _Result = new ByteArray();
            // The highest index written is 58, so SIZE_BITS must be at least 59 or Set throws.
            BitArray Bits = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);
            BitArray Bits2;

            // Excess RPM
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // The action is converted to Int16 and wrapped in a 32-bit BitArray, where index 0 is
            // the least significant bit. The three low bits are copied most significant first, so
            // action 6 (binary 110) sets indices 0, 1 and 2 to 1, 1, 0. Any bits above the third
            // are dropped, so 9 (1001) is written as 001. Convert.ToInt16 throws OverflowException
            // for values outside the Int16 range.
            Bits.Set(0, Bits2[2]);
            Bits.Set(1, Bits2[1]);
            Bits.Set(2, Bits2[0]);

            // Injection open
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            Bits.Set(3, Bits2[2]);
            Bits.Set(4, Bits2[1]);
            Bits.Set(5, Bits2[0]);

            // Minimum oil pressure by RPM
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            Bits.Set(6, Bits2[2]);
            Bits.Set(7, Bits2[1]);
            Bits.Set(8, Bits2[0]);

            // Excess MAP
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            Bits.Set(9, Bits2[2]);
            Bits.Set(10, Bits2[1]);
            Bits.Set(11, Bits2[0]);

            // Excess oil pressure
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            Bits.Set(12, Bits2[2]);
            Bits.Set(13, Bits2[1]);
            Bits.Set(14, Bits2[0]);

            // Not enough oil pressure
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            Bits.Set(15, Bits2[2]);
            Bits.Set(16, Bits2[1]);
            Bits.Set(17, Bits2[0]);

            // Not enough fluel pressure
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            Bits.Set(18, Bits2[2]);
            Bits.Set(19, Bits2[1]);
            Bits.Set(20, Bits2[0]);

            // Excess engine temperature
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            Bits.Set(21, Bits2[2]);
            Bits.Set(22, Bits2[1]);
            Bits.Set(23, Bits2[0]);

            // No differencial fuel pressure
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            Bits.Set(24, Bits2[2]);
            Bits.Set(25, Bits2[1]);
            Bits.Set(26, Bits2[0]);

            // Injectors fail
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            Bits.Set(27, Bits2[2]);
            Bits.Set(28, Bits2[1]);
            Bits.Set(29, Bits2[0]);

            // EGT_HI
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Indices 30 and 31 are skipped, so the EGT_HI action starts at 32 and bits 30–31 stay
            // 0.
            Bits.Set(32, Bits2[2]);
            Bits.Set(33, Bits2[1]);
            Bits.Set(34, Bits2[0]);

            // EGT_LO
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            Bits.Set(35, Bits2[2]);
            Bits.Set(36, Bits2[1]);
            Bits.Set(37, Bits2[0]);

            // MF
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            Bits.Set(38, Bits2[2]);
            Bits.Set(39, Bits2[1]);
            Bits.Set(40, Bits2[0]);

            // Flexfuel max press defense
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            Bits.Set(41, Bits2[2]);
            Bits.Set(42, Bits2[1]);
            Bits.Set(43, Bits2[0]);

            // Flexfuel sensor fail
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            Bits.Set(44, Bits2[2]);
            Bits.Set(45, Bits2[1]);
            Bits.Set(46, Bits2[0]);

            // RPM Read error
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            Bits.Set(47, Bits2[2]);
            Bits.Set(48, Bits2[1]);
            Bits.Set(49, Bits2[0]);

            // Turbo overspeed
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            Bits.Set(50, Bits2[2]);
            Bits.Set(51, Bits2[1]);
            Bits.Set(52, Bits2[0]);

            // Pan-vacuum pressure lost
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            Bits.Set(53, Bits2[2]);
            Bits.Set(54, Bits2[1]);
            Bits.Set(55, Bits2[0]);

            // EGT cylinder overheat
            Bits2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            Bits.Set(56, Bits2[2]);
            Bits.Set(57, Bits2[1]);
            Bits.Set(58, Bits2[0]);

            // Same packing step as the enable flags, so both alert buffers use the same
            // bit-to-byte mapping.
            byte[] Tmp = BitMisc.FromReverseBitArray(Bits);

            _Result.Add(Tmp);

            return _Result;
        }

        /// <summary>
        /// Packs wheel and tire settings into 16 bits. Indices 6, 7, 14 and 15 are never set and go
        /// out as 0.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray _Result = new ByteArray();
            BitArray Bits = new BitArray(16, false);

            // Only the Slick tire type sets a 1 here. Any other enum value, present or future, is
            // written as 0.
            Bits.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            Bits.Set(1, Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // Traction is a 2-bit field, most significant bit first. Value 2 (binary 10) gives
            // index 2 = 1 and index 3 = 0, and anything above 3 loses its higher bits.
            BitArray Traction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            Bits.Set(2, Traction[1]);
            Bits.Set(3, Traction[0]);

            // Bit 5 compares the driveshaft tire type with Slick, just as bits 0 and 1 do for the
            // front and rear wheels.
            Bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            Bits.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            BitArray FrontDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // The front data source is a 3-bit field at indices 8–10, so values 0–7 fit. The field
            // starts at 8, leaving 6–7 as 0.
            Bits.Set(8, FrontDataSource[2]);
            Bits.Set(9, FrontDataSource[1]);
            Bits.Set(10, FrontDataSource[0]);

            BitArray RearDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            // The rear data source uses the same 3-bit layout directly after the front one, at
            // indices 11–13.
            Bits.Set(11, RearDataSource[2]);
            Bits.Set(12, RearDataSource[1]);
            Bits.Set(13, RearDataSource[0]);

            // Packed the same way as the other flag groups, giving 16 bits.
            byte[] Tmp = BitMisc.FromReverseBitArray(Bits);

            _Result.Add(Tmp);

            return _Result;
        }

        /// <summary>
        /// Serializes the gear ramp table as two Int16 values per entry, the Atraso value followed
        /// by the Tempo value. The table is padded so the receiver sees a fixed number of entries.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray _Result = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem Tmp = null;

            // Entries are written in the order the table enumerates its keys, not sorted by key,
            // and each key is looked up again through the indexer.
            foreach (int i in Ajuste.Config.GearRamps.Table.Keys)
            {
                Tmp = Ajuste.Config.GearRamps.Table[i];

                // Atraso is stored in tenths and Tempo in hundredths. Convert.ToInt16(double)
                // rounds to nearest with ties to even, so Atraso 2.5 gives 25 and Tempo 1.234
                // gives 123.4, which becomes 123. Results outside the Int16 range throw
                // OverflowException.
                _Result.Add(Convert.ToInt16(Tmp.Atraso * 10.0));
                _Result.Add(Convert.ToInt16(Tmp.Tempo * 100.0));
            }

            // The loop runs capacity minus entry count times. With a capacity of 10 and 3 entries
            // it adds 7 filler pairs, and when the count is at or above capacity it adds none.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Each filler pair comes from a freshly constructed GearRampItem, scaled exactly
                // like real entries, so the padding carries that type's default field values.
                Tmp = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();

                _Result.Add(Convert.ToInt16(Tmp.Atraso * 10.0));
                _Result.Add(Convert.ToInt16(Tmp.Tempo * 100.0));
            }

            return _Result;
        }

        /// <summary>
        /// Packs the ProNitro settings into 16 bits, and indices 4–15 are never set.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray _Result = new ByteArray();
            BitArray Bits = new BitArray(16, false);

            Bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // Start mode is a 2-bit field at indices 1–2, most significant bit first, so only the
            // two low bits of the enum value are kept.
            BitArray StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            Bits.Set(1, StartMode[1]);
            Bits.Set(2, StartMode[0]);

            // Only the Invertida output mode sets bit 3. Every other mode writes 0.
            Bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] Tmp = BitMisc.FromReverseBitArray(Bits);

            _Result.Add(Tmp);

            return _Result;
        }

        /// <summary>
        /// Packs the second auxiliary-output flag group into 64 bits. Every index from 0 to 63 is
        /// assigned, so no spare bit is left for a new setting without changing the width.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray _Result = new ByteArray();
            BitArray Bits = new BitArray(64, false);

            Bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // The lambda type takes three bits at indices 1–3, most significant first. Type 5
            // (binary 101) gives 1, 0, 1.
            BitArray AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            Bits.Set(1, AuxLambdaType[2]);
            Bits.Set(2, AuxLambdaType[1]);
            Bits.Set(3, AuxLambdaType[0]);

            Bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            Bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // This and every other 2-bit mode in this method follow the same rule: bit 1 of the
            // value goes to the lower index and bit 0 to the higher one. Value 1 therefore writes
            // 0 then 1.
            BitArray TimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            Bits.Set(6, TimeBasedOutputActivationMode[1]);
            Bits.Set(7, TimeBasedOutputActivationMode[0]);

            Bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            Bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            Bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            Bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray MapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            Bits.Set(12, MapOutputMode[1]);
            Bits.Set(13, MapOutputMode[0]);

            Bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            Bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            Bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            Bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            Bits.Set(18, NitroSwitchMode[1]);
            Bits.Set(19, NitroSwitchMode[0]);

            Bits.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            Bits.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            Bits.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            Bits.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            Bits.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            Bits.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            Bits.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            Bits.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            Bits.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            Bits.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            BitArray Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            Bits.Set(30, Wheelie_Stages_Mode[1]);
            Bits.Set(31, Wheelie_Stages_Mode[0]);

            BitArray LambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            Bits.Set(32, LambdaClosedLoopOnCutMode[1]);
            Bits.Set(33, LambdaClosedLoopOnCutMode[0]);

            Bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            Bits.Set(35, BurnoutSwitchMode[1]);
            Bits.Set(36, BurnoutSwitchMode[0]);

            // The bank A and bank B fuel-flow quantities sit in adjacent 2-bit fields at indices
            // 37–38 and 39–40.
            BitArray Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            Bits.Set(37, Inj_BankA_FuelFlow_DecQtty[1]);
            Bits.Set(38, Inj_BankA_FuelFlow_DecQtty[0]);

            BitArray Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            Bits.Set(39, Inj_BankB_FuelFlow_DecQtty[1]);
            Bits.Set(40, Inj_BankB_FuelFlow_DecQtty[0]);

            BitArray GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            Bits.Set(41, GearChangeOut_Mode[1]);
            Bits.Set(42, GearChangeOut_Mode[0]);

            Bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            Bits.Set(44, GearChangeOut_ResetSource[1]);
            Bits.Set(45, GearChangeOut_ResetSource[0]);
            // The reset-source mode fills indices 44–45, and the two button-polarity flags follow
            // directly at 46 and 47.
            Bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            Bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            Bits.Set(48, GearChangeOut_MultiOutMode[1]);
            Bits.Set(49, GearChangeOut_MultiOutMode[0]);

            // Only the KeepActive duration mode sets bit 50. Any other duration mode writes 0.
            Bits.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            Bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            Bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            Bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type is the only 3-bit field after index 3, occupying indices 54–56 most
            // significant bit first.
            BitArray GearController_StGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            Bits.Set(54, GearController_StGage_Shifter_Type[2]);
            Bits.Set(55, GearController_StGage_Shifter_Type[1]);
            Bits.Set(56, GearController_StGage_Shifter_Type[0]);

            Bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            Bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            Bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            Bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            Bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            Bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            // Index 63 is the last bit, so the packed buffer is exactly eight bytes' worth of
            // bits.
            Bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // Packed with the same helper as the other flag groups.
            byte[] Tmp = BitMisc.FromReverseBitArray(Bits);

            _Result.Add(Tmp);

            return _Result;
        }

        /// <summary>
        /// Marks which cylinders, banks and exhaust position have a lambda sensor in use, as one
        /// bit each at indices 0–18.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray _Result = new ByteArray();
            BitArray Bits = new BitArray(32, false);

            // Cylinders 1–16 map to indices 0–15 in order, followed by the left bank, right bank
            // and exhaust flags at 16, 17 and 18.
            Bits.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            Bits.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            Bits.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            Bits.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            Bits.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            Bits.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            Bits.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            Bits.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            Bits.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            Bits.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            Bits.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            Bits.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            Bits.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            Bits.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            Bits.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            Bits.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            Bits.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            Bits.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            Bits.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike the other flag methods, this one packs with BitArray.CopyTo. Index n lands in
            // byte n/8 at bit n%8, least significant first, so 32 bits give four bytes and
            // cylinder 9 (index 8) becomes bit 0 of the second byte. Indices 19–31 stay 0.
            byte[] Tmp = new byte[Bits.Count / 8];
            Bits.CopyTo(Tmp, 0);
            _Result.Add(Tmp);

            return _Result;
        }

        /// <summary>
        /// Packs the first wastegate controller's flags into 32 bits. Indices 16–19, 30 and 31 are
        /// never set.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray _Result = new ByteArray();
            BitArray Bits = new BitArray(32, false);

            Bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // The mode is a 3-bit field at indices 1–3, most significant first. Mode 4 (binary
            // 100) writes 1, 0, 0.
            BitArray Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            Bits.Set(1, Mode[2]);
            Bits.Set(2, Mode[1]);
            Bits.Set(3, Mode[0]);

            Bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            Bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            Bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            Bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            Bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            Bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // System pressure, valve type and valve speed are consecutive 2-bit fields at indices
            // 10–11, 12–13 and 14–15.
            BitArray SystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            Bits.Set(10, SystemPressure[1]);
            Bits.Set(11, SystemPressure[0]);

            BitArray ValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            Bits.Set(12, ValveType[1]);
            Bits.Set(13, ValveType[0]);

            BitArray ValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            Bits.Set(14, ValveSpeed[1]);
            Bits.Set(15, ValveSpeed[0]);

            // Indices 16–19 are skipped. Bit 20 is 1 only when the control type is PID.
            Bits.Set(20, Ajuste.Config.WstgtFlags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            Bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            Bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // The control reaction uses six bits at indices 23–28, so values 0–63 fit and higher
            // bits are dropped. Value 37 (binary 100101) writes 1, 0, 0, 1, 0, 1 from index 23 to
            // 28.
            BitArray ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            Bits.Set(23, ControlReaction[5]);
            Bits.Set(24, ControlReaction[4]);
            Bits.Set(25, ControlReaction[3]);
            Bits.Set(26, ControlReaction[2]);
            Bits.Set(27, ControlReaction[1]);
            Bits.Set(28, ControlReaction[0]);

            Bits.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            // Packed through the same helper, so this buffer and the second wastegate's share one
            // byte layout.
            byte[] Tmp = BitMisc.FromReverseBitArray(Bits);

            _Result.Add(Tmp);

            return _Result;
        }

        /// <summary>
        /// Packs the second wastegate controller's flags with the same indices and field widths as
        /// the first, reading Wstgt2Flags instead. A layout change to either method must be
        /// mirrored in the other.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray _Result = new ByteArray();
            BitArray Bits = new BitArray(32, false);

            Bits.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            BitArray Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            Bits.Set(1, Mode[2]);
            Bits.Set(2, Mode[1]);
            Bits.Set(3, Mode[0]);

            Bits.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            Bits.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            Bits.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            Bits.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            Bits.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            Bits.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            BitArray SystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            Bits.Set(10, SystemPressure[1]);
            Bits.Set(11, SystemPressure[0]);

            BitArray ValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            Bits.Set(12, ValveType[1]);
            Bits.Set(13, ValveType[0]);

            BitArray ValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            Bits.Set(14, ValveSpeed[1]);
            Bits.Set(15, ValveSpeed[0]);

            // The comparison uses the enum declared on WstgtFlagsType, the same PID value the
            // first wastegate method checks.
            Bits.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            Bits.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            Bits.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // Same 6-bit reaction field as the first wastegate, most significant bit at index 23.
            BitArray ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            Bits.Set(23, ControlReaction[5]);
            Bits.Set(24, ControlReaction[4]);
            Bits.Set(25, ControlReaction[3]);
            Bits.Set(26, ControlReaction[2]);
            Bits.Set(27, ControlReaction[1]);
            Bits.Set(28, ControlReaction[0]);

            Bits.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            // Packed identically to the first wastegate buffer.
            byte[] Tmp = BitMisc.FromReverseBitArray(Bits);

            _Result.Add(Tmp);

            return _Result;
        }
    }
}
