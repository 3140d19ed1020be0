/*
 * Packs several configuration blocks from Ajuste.Config into ByteArray buffers, one method per
 * block: alert enables, alert actions, wheel, pro-nitro, auxiliary outputs, lambda sensors and two
 * wastegate blocks, plus the gear ramp table. Each flag method starts an all-false BitArray of
 * fixed length and sets each position from a boolean, from an enum equality test, or from a few
 * low bits of an enum value. Multi-bit fields are written with their most significant bit at the
 * lowest index. Every block except the lambda sensors goes through BitMisc.FromReverseBitArray to
 * become bytes. The methods only read Ajuste.Config and share no state, so they can be called in
 * any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Configuration = FTManager_Bll.FTAdjust.Configuration;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        /// <summary>
        /// Builds the alert-enable block with one boolean per alert, in a fixed order, at positions
        /// 0 to 19.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // The array length comes from AlertEnabledFlagsType.SIZE_BITS and is all false at
            // first. BitArray.Set throws ArgumentOutOfRangeException for an index at or beyond
            // Length, so SIZE_BITS must be at least 20 for the calls below to succeed. Any
            // positions past 19 stay false.
            BitArray AlertEnabledFlags = new BitArray(Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            // The index of each alert here is its position in the output. AlertActions_GetBuffer
            // uses the same order of alerts, with three bits per alert, so the two methods must be
            // changed together when alerts are added or reordered.
            AlertEnabledFlags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            AlertEnabledFlags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            AlertEnabledFlags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            AlertEnabledFlags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            AlertEnabledFlags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            AlertEnabledFlags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            AlertEnabledFlags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            AlertEnabledFlags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            AlertEnabledFlags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            AlertEnabledFlags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            AlertEnabledFlags.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            AlertEnabledFlags.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            AlertEnabledFlags.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            AlertEnabledFlags.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            AlertEnabledFlags.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            AlertEnabledFlags.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            AlertEnabledFlags.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            AlertEnabledFlags.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            AlertEnabledFlags.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            AlertEnabledFlags.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);

            // Byte order and bit order within each byte are decided by
            // BitMisc.FromReverseBitArray, not here. The same helper is used by every flag block
            // in this class except InjLambdaSensorsFlags.
            byte[] b = BitMisc.FromReverseBitArray(AlertEnabledFlags);

            // The caller gets a new ByteArray that holds only this block's bytes.
            result.Add(b);

            return result;
        }

        /// <summary>
        /// Encodes a 3-bit action value for each alert, in the same alert order as
        /// AlertEnabledFlags_GetBuffer. The first ten alerts fill positions 0 to 29 and the next
        /// ten fill 32 to 61.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // Positions up to 61 are written, so AlertActionsFlagsType.SIZE_BITS must be at least
            // 62 or Set throws. Every position not written stays false.
            BitArray BitAlertActionsFlags = new BitArray(Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // Convert.ToInt16 turns the enum into its numeric value, and the single-int BitArray
            // exposes its bits with Get(0) as the least significant. Only bits 0 to 2 are read, so
            // higher bits of the value are dropped. The most significant of the three goes to the
            // lowest output index: a value of 6 (binary 110) sets positions 0 and 1 and clears 2,
            // and a value of 1 sets only position 2.
            BitArray DummyExcessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            BitAlertActionsFlags.Set(0, DummyExcessRPM.Get(2));
            BitAlertActionsFlags.Set(1, DummyExcessRPM.Get(1));
            BitAlertActionsFlags.Set(2, DummyExcessRPM.Get(0));

            BitArray DummyInjBreak = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            BitAlertActionsFlags.Set(3, DummyInjBreak.Get(2));
            BitAlertActionsFlags.Set(4, DummyInjBreak.Get(1));
            BitAlertActionsFlags.Set(5, DummyInjBreak.Get(0));

            BitArray DummyMinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            BitAlertActionsFlags.Set(6, DummyMinOilPressRPM.Get(2));
            BitAlertActionsFlags.Set(7, DummyMinOilPressRPM.Get(1));
            BitAlertActionsFlags.Set(8, DummyMinOilPressRPM.Get(0));

            BitArray DummyExcessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            BitAlertActionsFlags.Set(9, DummyExcessMAP.Get(2));
            BitAlertActionsFlags.Set(10, DummyExcessMAP.Get(1));
            BitAlertActionsFlags.Set(11, DummyExcessMAP.Get(0));

            BitArray DummyHighOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            BitAlertActionsFlags.Set(12, DummyHighOilPress.Get(2));
            BitAlertActionsFlags.Set(13, DummyHighOilPress.Get(1));
            BitAlertActionsFlags.Set(14, DummyHighOilPress.Get(0));

            BitArray DummyLowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            BitAlertActionsFlags.Set(15, DummyLowOilPress.Get(2));
            BitAlertActionsFlags.Set(16, DummyLowOilPress.Get(1));
            BitAlertActionsFlags.Set(17, DummyLowOilPress.Get(0));

            BitArray DummyLowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            BitAlertActionsFlags.Set(18, DummyLowFuelPress.Get(2));
            BitAlertActionsFlags.Set(19, DummyLowFuelPress.Get(1));
            BitAlertActionsFlags.Set(20, DummyLowFuelPress.Get(0));

            BitArray DummyHighEngTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            BitAlertActionsFlags.Set(21, DummyHighEngTemp.Get(2));
            BitAlertActionsFlags.Set(22, DummyHighEngTemp.Get(1));
            BitAlertActionsFlags.Set(23, DummyHighEngTemp.Get(0));

            BitArray DummyDiffPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            BitAlertActionsFlags.Set(24, DummyDiffPress.Get(2));
            BitAlertActionsFlags.Set(25, DummyDiffPress.Get(1));
            BitAlertActionsFlags.Set(26, DummyDiffPress.Get(0));

            // This is the tenth alert, ending at position 29. Positions 30 and 31 are never set
            // and stay false.
            BitArray DummyInjFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            BitAlertActionsFlags.Set(27, DummyInjFail.Get(2));
            BitAlertActionsFlags.Set(28, DummyInjFail.Get(1));
            BitAlertActionsFlags.Set(29, DummyInjFail.Get(0));

            // The second group of ten alerts starts at position 32 instead of 30, so the 2-bit gap
            // before it is part of the layout and must be kept.
            BitArray DummyEGT_HI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            BitAlertActionsFlags.Set(32, DummyEGT_HI.Get(2));
            BitAlertActionsFlags.Set(33, DummyEGT_HI.Get(1));
            BitAlertActionsFlags.Set(34, DummyEGT_HI.Get(0));

            BitArray DummyEGT_LO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            BitAlertActionsFlags.Set(35, DummyEGT_LO.Get(2));
            BitAlertActionsFlags.Set(36, DummyEGT_LO.Get(1));
            BitAlertActionsFlags.Set(37, DummyEGT_LO.Get(0));

            BitArray DummyMF_Limit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            BitAlertActionsFlags.Set(38, DummyMF_Limit.Get(2));
            BitAlertActionsFlags.Set(39, DummyMF_Limit.Get(1));
            BitAlertActionsFlags.Set(40, DummyMF_Limit.Get(0));

            BitArray DummyFlexFuelMaxPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            BitAlertActionsFlags.Set(41, DummyFlexFuelMaxPress.Get(2));
            BitAlertActionsFlags.Set(42, DummyFlexFuelMaxPress.Get(1));
            BitAlertActionsFlags.Set(43, DummyFlexFuelMaxPress.Get(0));

            BitArray DummyFlexFuelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            BitAlertActionsFlags.Set(44, DummyFlexFuelSensor.Get(2));
            BitAlertActionsFlags.Set(45, DummyFlexFuelSensor.Get(1));
            BitAlertActionsFlags.Set(46, DummyFlexFuelSensor.Get(0));

            BitArray DummyRPMReadError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            BitAlertActionsFlags.Set(47, DummyRPMReadError.Get(2));
            BitAlertActionsFlags.Set(48, DummyRPMReadError.Get(1));
            BitAlertActionsFlags.Set(49, DummyRPMReadError.Get(0));

            BitArray DummyTurboOverspeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            BitAlertActionsFlags.Set(50, DummyTurboOverspeed.Get(2));
            BitAlertActionsFlags.Set(51, DummyTurboOverspeed.Get(1));
            BitAlertActionsFlags.Set(52, DummyTurboOverspeed.Get(0));

            BitArray DummyPanVacuummPressLost = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            BitAlertActionsFlags.Set(53, DummyPanVacuummPressLost.Get(2));
            BitAlertActionsFlags.Set(54, DummyPanVacuummPressLost.Get(1));
            BitAlertActionsFlags.Set(55, DummyPanVacuummPressLost.Get(0));

            BitArray DummyEGT_CylOverheat = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            BitAlertActionsFlags.Set(56, DummyEGT_CylOverheat.Get(2));
            BitAlertActionsFlags.Set(57, DummyEGT_CylOverheat.Get(1));
            BitAlertActionsFlags.Set(58, DummyEGT_CylOverheat.Get(0));

            // This is the last alert, ending at position 61. Any positions after it stay false.
            BitArray DummyEGateOvertemperature = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            BitAlertActionsFlags.Set(59, DummyEGateOvertemperature.Get(2));
            BitAlertActionsFlags.Set(60, DummyEGateOvertemperature.Get(1));
            BitAlertActionsFlags.Set(61, DummyEGateOvertemperature.Get(0));

            // The finished actions bit set becomes bytes in the same way as the enable block.
            byte[] b = BitMisc.FromReverseBitArray(BitAlertActionsFlags);

            result.Add(b);

            return result;
        }

        /// <summary>
        /// Packs wheel and driveshaft settings into 16 bits. Positions 6, 7, 14 and 15 are never
        /// set and stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray BitWheelFlags = new BitArray(16, false);

            // Each tire type is stored as one bit that is true only for Slick. Every other
            // WheelTireTypeEnum value stores false, so types other than Slick cannot be told apart
            // in this block.
            BitWheelFlags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            BitWheelFlags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType takes two bits, most significant first. For example, a value of 2 sets
            // position 2 and clears position 3, and only bits 0 and 1 of the value are kept.
            BitArray DummyTractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            BitWheelFlags.Set(2, DummyTractionType.Get(1));
            BitWheelFlags.Set(3, DummyTractionType.Get(0));

            BitWheelFlags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            // The driveshaft tire type uses the same Slick-only test as the front and rear wheels.
            BitWheelFlags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // Front and rear data sources take three bits each, at 8 to 10 and 11 to 13, most
            // significant first. Positions 6 and 7 are skipped before them.
            BitArray DummyFrontDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            BitWheelFlags.Set(8, DummyFrontDataSource.Get(2));
            BitWheelFlags.Set(9, DummyFrontDataSource.Get(1));
            BitWheelFlags.Set(10, DummyFrontDataSource.Get(0));

            BitArray DummyRearDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            BitWheelFlags.Set(11, DummyRearDataSource.Get(2));
            BitWheelFlags.Set(12, DummyRearDataSource.Get(1));
            BitWheelFlags.Set(13, DummyRearDataSource.Get(0));

            // The 16-bit set becomes bytes through the shared helper.
            byte[] b = BitMisc.FromReverseBitArray(BitWheelFlags);

            result.Add(b);

            return result;
        }

        /// <summary>
        /// Writes the gear ramp table as pairs of Int16 values, Atraso scaled by 10 and then Tempo
        /// scaled by 100, followed by default items up to GEARRAMPTABLECAPACITY pairs.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray Result = new ByteArray();

            Configuration.Gear.GearRampItem Dummy = null;

            // Items are written in the order that Table.Keys enumerates. The key values themselves
            // are not written, so the receiving side sees only the position of each pair.
            foreach (int Key in Ajuste.Config.GearRamps.Table.Keys)
            {
                Dummy = Ajuste.Config.GearRamps.Table[Key];

                // For example, an Atraso of 1.5 becomes 15 and a Tempo of 0.25 becomes 25.
                // Convert.ToInt16 throws OverflowException when a scaled value falls outside
                // -32768 to 32767, for instance a Tempo above 327.67.
                Result.Add(Convert.ToInt16(Dummy.Atraso * 10));
                Result.Add(Convert.ToInt16(Dummy.Tempo * 100));
            }

            // The padding count is capacity minus the table count. When the table holds as many
            // items as the capacity or more, this loop does not run, and the buffer then has one
            // pair per table item rather than a fixed length.
            for (int i = 0; i < (Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                // Each padding pair is scaled from a new GearRampItem in the same way as a real
                // item, so padding takes whatever defaults that constructor gives.
                Dummy = new Configuration.Gear.GearRampItem();
                Result.Add(Convert.ToInt16(Dummy.Atraso * 10));
                Result.Add(Convert.ToInt16(Dummy.Tempo * 100));
            }

            return Result;
        }

        /// <summary>
        /// Packs the pro-nitro settings into 16 bits. Only positions 0 to 3 are set and the rest
        /// stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray BitProNitroFlags = new BitArray(16, false);

            BitProNitroFlags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode takes two bits, positions 1 and 2, most significant first. Bits of the
            // value above bit 1 are dropped.
            BitArray DummyStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            BitProNitroFlags.Set(1, DummyStartMode.Get(1));
            BitProNitroFlags.Set(2, DummyStartMode.Get(0));

            // The output mode is one bit that is true only for Invertida. Any other
            // ProNitroOutputModeEnum value stores false.
            BitProNitroFlags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] b = BitMisc.FromReverseBitArray(BitProNitroFlags);

            result.Add(b);


            return result;
        }

        /// <summary>
        /// Packs the auxiliary-output settings into 64 bits, mixing booleans with 2-bit and 3-bit
        /// enum fields. Every position from 0 to 63 is assigned, so a new setting cannot be added
        /// here without moving others or growing the array.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray BitAuxOutFlags = new BitArray(64, false);

            BitAuxOutFlags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes three bits, positions 1 to 3, most significant first. A value of
            // 4 sets position 1 only.
            BitArray DummyAuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            BitAuxOutFlags.Set(1, DummyAuxLambdaType.Get(2));
            BitAuxOutFlags.Set(2, DummyAuxLambdaType.Get(1));
            BitAuxOutFlags.Set(3, DummyAuxLambdaType.Get(0));

            BitAuxOutFlags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            BitAuxOutFlags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // This and the other 2-bit fields below keep only bits 0 and 1 of their enum value.
            // They are written with bit 1 at the lower position, so a value of 1 sets only the
            // second position of the pair.
            BitArray DummyTimeBasedOutputActMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            BitAuxOutFlags.Set(6, DummyTimeBasedOutputActMode.Get(1));
            BitAuxOutFlags.Set(7, DummyTimeBasedOutputActMode.Get(0));

            BitAuxOutFlags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            BitAuxOutFlags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            BitAuxOutFlags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            BitAuxOutFlags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray DummyMapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            BitAuxOutFlags.Set(12, DummyMapOutputMode.Get(1));
            BitAuxOutFlags.Set(13, DummyMapOutputMode.Get(0));

            BitAuxOutFlags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            BitAuxOutFlags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            BitAuxOutFlags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            BitAuxOutFlags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray DummyNitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            BitAuxOutFlags.Set(18, DummyNitroSwitchMode.Get(1));
            BitAuxOutFlags.Set(19, DummyNitroSwitchMode.Get(0));

            BitAuxOutFlags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            BitAuxOutFlags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            BitAuxOutFlags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            BitAuxOutFlags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            BitAuxOutFlags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            BitAuxOutFlags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            BitAuxOutFlags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            BitAuxOutFlags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            BitAuxOutFlags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            BitAuxOutFlags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            BitArray DummyWheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            BitAuxOutFlags.Set(30, DummyWheelie_Stages_Mode.Get(1));
            BitAuxOutFlags.Set(31, DummyWheelie_Stages_Mode.Get(0));

            BitArray DummyLambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            BitAuxOutFlags.Set(32, DummyLambdaClosedLoopOnCutMode.Get(1));
            BitAuxOutFlags.Set(33, DummyLambdaClosedLoopOnCutMode.Get(0));

            BitAuxOutFlags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray DummyBurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            BitAuxOutFlags.Set(35, DummyBurnoutSwitchMode.Get(1));
            BitAuxOutFlags.Set(36, DummyBurnoutSwitchMode.Get(0));

            BitArray DummyInj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            BitAuxOutFlags.Set(37, DummyInj_BankA_FuelFlow_DecQtty.Get(1));
            BitAuxOutFlags.Set(38, DummyInj_BankA_FuelFlow_DecQtty.Get(0));

            BitArray DummyInj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            BitAuxOutFlags.Set(39, DummyInj_BankB_FuelFlow_DecQtty.Get(1));
            BitAuxOutFlags.Set(40, DummyInj_BankB_FuelFlow_DecQtty.Get(0));

            BitArray DummyGearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            BitAuxOutFlags.Set(41, DummyGearChangeOut_Mode.Get(1));
            BitAuxOutFlags.Set(42, DummyGearChangeOut_Mode.Get(0));

            BitAuxOutFlags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray DummyGearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            BitAuxOutFlags.Set(44, DummyGearChangeOut_ResetSource.Get(1));
            BitAuxOutFlags.Set(45, DummyGearChangeOut_ResetSource.Get(0));

            BitAuxOutFlags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            BitAuxOutFlags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray DummyGearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            BitAuxOutFlags.Set(48, DummyGearChangeOut_MultiOutMode.Get(1));
            BitAuxOutFlags.Set(49, DummyGearChangeOut_MultiOutMode.Get(0));

            // The duration mode is reduced to one bit that is true only for KeepActive. Any other
            // GearChangeOutDurationModeEnum value stores false.
            BitAuxOutFlags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            BitAuxOutFlags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            BitAuxOutFlags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            BitAuxOutFlags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type is the only 3-bit field in the upper half of this block, at
            // positions 54 to 56, most significant first.
            BitArray DummyGearController_StGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            BitAuxOutFlags.Set(54, DummyGearController_StGage_Shifter_Type.Get(2));
            BitAuxOutFlags.Set(55, DummyGearController_StGage_Shifter_Type.Get(1));
            BitAuxOutFlags.Set(56, DummyGearController_StGage_Shifter_Type.Get(0));

            BitAuxOutFlags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            BitAuxOutFlags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            BitAuxOutFlags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            BitAuxOutFlags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            BitAuxOutFlags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            BitAuxOutFlags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            // Position 63 is the last bit of the 64-bit array, so the block is full.
            BitAuxOutFlags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // All 64 positions become bytes through the shared helper.
            byte[] b = BitMisc.FromReverseBitArray(BitAuxOutFlags);

            result.Add(b);

            return result;
        }
        /// <summary>
        /// Packs the lambda-sensor selections into 32 bits: sixteen per-cylinder flags at 0 to 15,
        /// then left bank, right bank and exhaust at 16 to 18. Positions 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray BitSensorFlags = new BitArray(32, false);

            BitSensorFlags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            BitSensorFlags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            BitSensorFlags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            BitSensorFlags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            BitSensorFlags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            BitSensorFlags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            BitSensorFlags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            BitSensorFlags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            BitSensorFlags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            BitSensorFlags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            BitSensorFlags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            BitSensorFlags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            BitSensorFlags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            BitSensorFlags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            BitSensorFlags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            BitSensorFlags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            BitSensorFlags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            BitSensorFlags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            BitSensorFlags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // This block does not use BitMisc.FromReverseBitArray. BitArray.CopyTo into a byte
            // array stores position i in byte i/8 at bit i%8, least significant first. So only
            // Cil1 and Cil9 set gives bytes 0x01, 0x01, 0x00, 0x00. The 32-bit length divides
            // evenly into the 4 bytes allocated here.
            byte[] b = new byte[BitSensorFlags.Count / 8];
            BitSensorFlags.CopyTo(b, 0);
            result.Add(b);

            return result;
        }

        /// <summary>
        /// Packs the first wastegate's settings into 32 bits. Positions 16 to 19, 30 and 31 are
        /// never set and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray BitWstgtFlags = new BitArray(32, false);

            BitWstgtFlags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits, positions 1 to 3, most significant first. Only bits 0 to 2 of
            // the enum value are kept.
            BitArray DummyMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            BitWstgtFlags.Set(1, DummyMode.Get(2));
            BitWstgtFlags.Set(2, DummyMode.Get(1));
            BitWstgtFlags.Set(3, DummyMode.Get(0));

            BitWstgtFlags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            BitWstgtFlags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            BitWstgtFlags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            BitWstgtFlags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            BitWstgtFlags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            BitWstgtFlags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed take two bits each at 10 to 15, most
            // significant first.
            BitArray DummySystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            BitWstgtFlags.Set(10, DummySystemPressure.Get(1));
            BitWstgtFlags.Set(11, DummySystemPressure.Get(0));

            BitArray DummyValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            BitWstgtFlags.Set(12, DummyValveType.Get(1));
            BitWstgtFlags.Set(13, DummyValveType.Get(0));

            BitArray DummyValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            BitWstgtFlags.Set(14, DummyValveSpeed.Get(1));
            BitWstgtFlags.Set(15, DummyValveSpeed.Get(0));

            // Type

            BitWstgtFlags.Set(20, Ajuste.Config.WstgtFlags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            // Positions 16 to 19 are skipped, so the control-type bit is at position 20.
            BitWstgtFlags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            BitWstgtFlags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes six bits, most significant at position 23. For example, 37
            // (binary 100101) sets positions 23, 26 and 28. Values of 64 or more lose their high
            // bits, so 64 is written as all zeros.
            BitArray DummyControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            BitWstgtFlags.Set(23, DummyControlReaction.Get(5));
            BitWstgtFlags.Set(24, DummyControlReaction.Get(4));
            BitWstgtFlags.Set(25, DummyControlReaction.Get(3));
            BitWstgtFlags.Set(26, DummyControlReaction.Get(2));
            BitWstgtFlags.Set(27, DummyControlReaction.Get(1));
            BitWstgtFlags.Set(28, DummyControlReaction.Get(0));

            // ALS_En is the last bit used, at position 29.
            BitWstgtFlags.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            // The finished 32-bit set becomes bytes through the shared helper.
            byte[] b = BitMisc.FromReverseBitArray(BitWstgtFlags);

            result.Add(b);

            return result;
        }
        /// <summary>
        /// Produces the same 32-bit layout as WstgtFlags_GetBuffer, reading from Wstgt2Flags
        /// instead, so a layout change in one method has to be copied to the other.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray BitWstgt2Flags = new BitArray(32, false);

            BitWstgt2Flags.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            // One temporary BitArray variable is reassigned for each enum field. Every field
            // builds a new array from its own value, so no bits carry over from the previous
            // field.
            BitArray Dummy = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            BitWstgt2Flags.Set(1, Dummy.Get(2));
            BitWstgt2Flags.Set(2, Dummy.Get(1));
            BitWstgt2Flags.Set(3, Dummy.Get(0));

            BitWstgt2Flags.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            BitWstgt2Flags.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            BitWstgt2Flags.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            BitWstgt2Flags.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            BitWstgt2Flags.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            BitWstgt2Flags.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            Dummy = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            BitWstgt2Flags.Set(10, Dummy.Get(1));
            BitWstgt2Flags.Set(11, Dummy.Get(0));

            Dummy = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            BitWstgt2Flags.Set(12, Dummy.Get(1));
            BitWstgt2Flags.Set(13, Dummy.Get(0));

            Dummy = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            BitWstgt2Flags.Set(14, Dummy.Get(1));
            BitWstgt2Flags.Set(15, Dummy.Get(0));

            // Type

            BitWstgt2Flags.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            BitWstgt2Flags.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            BitWstgt2Flags.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // Six bits of ControlReaction fill positions 23 to 28, most significant first, as in
            // the first wastegate block.
            Dummy = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            BitWstgt2Flags.Set(23, Dummy.Get(5));
            BitWstgt2Flags.Set(24, Dummy.Get(4));
            BitWstgt2Flags.Set(25, Dummy.Get(3));
            BitWstgt2Flags.Set(26, Dummy.Get(2));
            BitWstgt2Flags.Set(27, Dummy.Get(1));
            BitWstgt2Flags.Set(28, Dummy.Get(0));

            BitWstgt2Flags.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            // The bytes come from the same helper and bit positions as the first wastegate, so
            // both blocks have the same size and layout.
            byte[] b = BitMisc.FromReverseBitArray(BitWstgt2Flags);

            result.Add(b);

            return result;
        }
    }
}
