/*
 * Turns the tune settings held in Ajuste.Config into the byte blocks for each configuration
 * section. Flag sections pack booleans and enum values into a fixed-width BitArray and hand it to
 * BitMisc.FromReverseBitArray. Multi-bit enum values are written most significant bit first, at
 * rising indices. The angle and wheel-gap tables become runs of UInt16 words, padded up to a fixed
 * capacity. The alert section chains two flag blocks and then appends scaled Int16 thresholds. The
 * methods only read Ajuste.Config and keep no state of their own, so they can be called in any
 * order; each call returns a new ByteArray.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_137 : IConverter
    {
        /// <summary>
        /// Builds the engine flag block, a 64-bit field of which indices 0 to 55 are assigned.
        /// Two-value enums map their named value to false and anything else to true. Booleans are
        /// copied as they are. Multi-bit enums are split into their low bits.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            // Every bit starts false, so indices 56 to 63, which are never set below, stay zero in
            // the output.
            BitArray lBitVals = new BitArray(64, false);
            // A Pistao engine type leaves bit 0 at 0, and any other engine type value sets it to
            // 1. The same if/else pattern repeats for the other two-way settings below.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
            {
                lBitVals.Set(0, false);
            }
            else
            {
                lBitVals.Set(0, true);
            }

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
            {
                lBitVals.Set(1, false);
            }
            else
            {
                lBitVals.Set(1, true);
            }

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
            {
                lBitVals.Set(2, false);
            }
            else
            {
                lBitVals.Set(2, true);
            }

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
            {
                lBitVals.Set(3, false);
            }
            else
            {
                lBitVals.Set(3, true);
            }

            // The enum is converted to its numeric value and loaded into a 32-bit BitArray, where
            // index 0 is the least significant bit. Only the low two bits are used, so a value of
            // 4 or more loses its upper bits.
            BitArray lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });

            // Bits are copied high-to-low into ascending indices. WheelSensor = 2 (binary 10)
            // gives bit 4 = 1 and bit 5 = 0.
            lBitVals.Set(4, lTempBits[1]);
            lBitVals.Set(5, lTempBits[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
            {
                lBitVals.Set(6, false);
            }
            else
            {
                lBitVals.Set(6, true);
            }

            // Three-bit field for CamSensor. A value of 5 (binary 101) gives bits 7, 8 and 9 the
            // values 1, 0 and 1.
            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });

            lBitVals.Set(7, lTempBits[2]);
            lBitVals.Set(8, lTempBits[1]);
            lBitVals.Set(9, lTempBits[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
            {
                lBitVals.Set(10, false);
            }
            else
            {
                lBitVals.Set(10, true);
            }

            lBitVals.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
            {
                lBitVals.Set(12, false);
            }
            else
            {
                lBitVals.Set(12, true);
            }

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
            {
                lBitVals.Set(13, false);
            }
            else
            {
                lBitVals.Set(13, true);
            }

            lBitVals.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge takes three bits, placed at 15, 16 and 17 with the most significant
            // first.
            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });

            lBitVals.Set(15, lTempBits[2]);
            lBitVals.Set(16, lTempBits[1]);
            lBitVals.Set(17, lTempBits[0]);

            lBitVals.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is set to true whatever the configuration says.
            lBitVals.Set(19, true);
            lBitVals.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // Bank A and Bank B modes use the same three-bit layout, at 21 to 23 and at 25 to 27.
            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });

            lBitVals.Set(21, lTempBits[2]);
            lBitVals.Set(22, lTempBits[1]);
            lBitVals.Set(23, lTempBits[0]);

            lBitVals.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });

            lBitVals.Set(25, lTempBits[2]);
            lBitVals.Set(26, lTempBits[1]);
            lBitVals.Set(27, lTempBits[0]);

            // From here on, some fields use Convert.ToByte and an 8-bit BitArray instead of Int16.
            // An enum value above 255 or below 0 makes Convert.ToByte throw OverflowException. The
            // bit order is the same as for the int-based fields.
            lTempBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });

            lBitVals.Set(28, lTempBits[1]);
            lBitVals.Set(29, lTempBits[0]);

            // Bits 30 and 31 are written explicitly as zero; the array already starts false.
            lBitVals.Set(30, false);
            lBitVals.Set(31, false);

            lBitVals.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            lBitVals.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            lBitVals.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            lBitVals.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // The two-bit condition mode goes to bits 36 and 37, high bit first.
            lTempBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });

            lBitVals.Set(36, lTempBits[1]);
            lBitVals.Set(37, lTempBits[0]);

            lBitVals.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three bits, 39 to 41.
            lTempBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });

            lBitVals.Set(39, lTempBits[2]);
            lBitVals.Set(40, lTempBits[1]);
            lBitVals.Set(41, lTempBits[0]);

            lBitVals.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            lTempBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });

            lBitVals.Set(43, lTempBits[1]);
            lBitVals.Set(44, lTempBits[0]);

            lBitVals.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            lBitVals.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            lBitVals.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            lBitVals.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            lTempBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });

            lBitVals.Set(49, lTempBits[1]);
            lBitVals.Set(50, lTempBits[0]);

            lBitVals.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            lBitVals.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            lBitVals.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // DwellMode fills bits 54 and 55, which are the last bits assigned in this block.
            lTempBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });

            lBitVals.Set(54, lTempBits[1]);
            lBitVals.Set(55, lTempBits[0]);

            // The whole 64-bit array goes through BitMisc.FromReverseBitArray, and its result is
            // added to the returned ByteArray.
            lRetorno.Add(BitMisc.FromReverseBitArray(lBitVals));

            return lRetorno;

        }

        /// <summary>
        /// Writes three UInt16 words for each injection angle entry: output, bank and angle times
        /// ten. The entries are then padded up to INJANGLETABLECAPACITY.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();
            InjectionAngleItem lItem = null;
            // Entries are written in whatever order Table.Keys yields them. The last one visited
            // stays in lItem for the padding loop.
            foreach (int lKey in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                lItem = Ajuste.Config.InjAngleTable.Table[lKey];
                lRetorno.Add(Convert.ToUInt16(lItem.Saida));
                lRetorno.Add(Convert.ToUInt16(lItem.Bancada));
                // The angle is stored in tenths, so 12.5 becomes 125. A product below zero or
                // above 65535 makes Convert.ToUInt16 throw OverflowException.
                lRetorno.Add(Convert.ToUInt16(lItem.Angulo * 10));
            }
            // The padding reuses lItem, or writes zeros when the table is empty and lItem is still
            // null. If Count exceeds the capacity the loop does not run and the
            // buffer is longer than the fixed size.
            for (int loop = 0; loop < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; loop++)
            {
                if (lItem == null) { lRetorno.Add(Convert.ToUInt16(0)); lRetorno.Add(Convert.ToUInt16(0)); lRetorno.Add(Convert.ToUInt16(0)); continue; }
                lRetorno.Add(Convert.ToUInt16(lItem.Saida));
                lRetorno.Add(Convert.ToUInt16(lItem.Bancada));
                lRetorno.Add(Convert.ToUInt16(lItem.Angulo * 10));
            }

            return lRetorno;
        }

        /// <summary>
        /// Two UInt16 words per entry (output, angle in tenths of a degree), padded to
        /// IGNANGLETABLECAPACITY by repeating the last entry, or zeros for an empty table, as in
        /// the injection angle table.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            // Same build pattern as the injection table, but with two words per entry and no bank
            // word.
            ByteArray lRetorno = new ByteArray();
            IgnitionAngleItem lItem = null;
            foreach (int lKey in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                lItem = Ajuste.Config.IgnAngleTable.Table[lKey];
                lRetorno.Add(Convert.ToUInt16(lItem.Saida));
                // An angle of 7.5 is written as 75.
                lRetorno.Add(Convert.ToUInt16(lItem.Angulo * 10));
            }
            // The loop runs capacity minus count times. With an assumed capacity of 8 and 3
            // entries, five more copies of the last-visited entry follow.
            for (int loop = 0; loop < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; loop++)
            {
                if (lItem == null) { lRetorno.Add(Convert.ToUInt16(0)); lRetorno.Add(Convert.ToUInt16(0)); continue; }
                lRetorno.Add(Convert.ToUInt16(lItem.Saida));
                lRetorno.Add(Convert.ToUInt16(lItem.Angulo * 10));
            }

            return lRetorno;
        }

        /// <summary>
        /// Three UInt16 words per gap: gap teeth, teeth to next gap, and threshold. The table is
        /// padded to WHEELGAPSETUPTABLECAPACITY with copies of the last gap, or zeros for an empty
        /// table.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();
            WheelGapSetupItem lItem = null;
            foreach (int lKey in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                // Each gap entry contributes its two tooth counts unscaled, followed by a
                // threshold in thousandths.
                lItem = Ajuste.Config.WheelGapTable.Table[lKey];
                lRetorno.Add(Convert.ToUInt16(lItem.GapTeeth));
                lRetorno.Add(Convert.ToUInt16(lItem.TeethNextGap));
                // A threshold of 0.5 becomes 500. Anything at or above about 65.5 overflows UInt16
                // and throws.
                lRetorno.Add(Convert.ToUInt16(lItem.Threshold * 1000));
            }
            // The padding copies whichever entry Table.Keys yielded last, so it depends on the
            // table's enumeration order.
            for (int loop = 0; loop < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; loop++)
            {
                if (lItem == null) { lRetorno.Add(Convert.ToUInt16(0)); lRetorno.Add(Convert.ToUInt16(0)); lRetorno.Add(Convert.ToUInt16(0)); continue; }
                lRetorno.Add(Convert.ToUInt16(lItem.GapTeeth));
                lRetorno.Add(Convert.ToUInt16(lItem.TeethNextGap));
                lRetorno.Add(Convert.ToUInt16(lItem.Threshold * 1000));
            }

            return lRetorno;
        }

        /// <summary>
        /// Packs the editor mode choices into a 16-bit field. Bits 0 to 12 are assigned, and 13 to
        /// 15 stay zero.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            BitArray lBitVals = new BitArray(16, false);

            // Simples gives 0, and any other EditionModeEnum value gives 1. Bits 1 to 6 and 9 to
            // 12 follow the same rule for their own settings.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(0, false);
            }
            else
            {
                lBitVals.Set(0, true);
            }

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(1, false);
            }
            else
            {
                lBitVals.Set(1, true);
            }

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(2, false);
            }
            else
            {
                lBitVals.Set(2, true);
            }

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(3, false);
            }
            else
            {
                lBitVals.Set(3, true);
            }

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(4, false);
            }
            else
            {
                lBitVals.Set(4, true);
            }

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(5, false);
            }
            else
            {
                lBitVals.Set(5, true);
            }

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(6, false);
            }
            else
            {
                lBitVals.Set(6, true);
            }

            // The pin-mode bits use a different enum: Auto gives 0 and any other PinModeEnum value
            // gives 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
            {
                lBitVals.Set(7, false);
            }
            else
            {
                lBitVals.Set(7, true);
            }

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
            {
                lBitVals.Set(8, false);
            }
            else
            {
                lBitVals.Set(8, true);
            }

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(9, false);
            }
            else
            {
                lBitVals.Set(9, true);
            }

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(10, false);
            }
            else
            {
                lBitVals.Set(10, true);
            }

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(11, false);
            }
            else
            {
                lBitVals.Set(11, true);
            }

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
            {
                lBitVals.Set(12, false);
            }
            else
            {
                lBitVals.Set(12, true);
            }

            lRetorno.Add(BitMisc.FromReverseBitArray(lBitVals));

            return lRetorno;
        }

        /// <summary>
        /// Launch control flags fill all 16 bits of their field. Booleans are copied directly, and
        /// each two-way enum is reduced to a comparison against one named value.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            BitArray lBitVals = new BitArray(16, false);

            lBitVals.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            lBitVals.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            lBitVals.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            lBitVals.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            lBitVals.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            lBitVals.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // The comparison result is the bit, so only Avancado sets it; every other mode value
            // writes 0.
            lBitVals.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode ==
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            lBitVals.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef ==
                LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            // Only Roda_Traseira sets bit 8; any other speed reference writes 0.
            lBitVals.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference ==
                LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            lBitVals.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode ==
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            lBitVals.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode ==
                LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            lBitVals.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            lBitVals.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode ==
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // TwoStepInputMode takes two bits. A value of 3 sets both bits 13 and 14, and a value
            // of 1 sets only bit 14.
            BitArray lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });

            lBitVals.Set(13, lTempBits[1]);
            lBitVals.Set(14, lTempBits[0]);
            lBitVals.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            lRetorno.Add(BitMisc.FromReverseBitArray(lBitVals));

            return lRetorno;
        }

        /// <summary>
        /// Throttle and pedal settings go into a 32-bit field. Bits 0 to 19 are assigned and 20 to
        /// 31 remain zero.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            BitArray lBitVals = new BitArray(32, false);
            BitArray lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });

            lBitVals.Set(0, lTempBits[1]);
            lBitVals.Set(1, lTempBits[0]);

            // ThrottleSpeed takes three bits, 2 to 4, so values from 0 to 7 fit without losing
            // bits.
            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });

            lBitVals.Set(2, lTempBits[2]);
            lBitVals.Set(3, lTempBits[1]);
            lBitVals.Set(4, lTempBits[0]);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });

            lBitVals.Set(5, lTempBits[1]);
            lBitVals.Set(6, lTempBits[0]);

            lBitVals.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });

            lBitVals.Set(8, lTempBits[1]);
            lBitVals.Set(9, lTempBits[0]);

            // Throttle 1 type uses bits 10 to 12 and Throttle 2 type uses bits 17 to 19. The
            // calibration and motor-wiring booleans sit between them.
            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });

            lBitVals.Set(10, lTempBits[2]);
            lBitVals.Set(11, lTempBits[1]);
            lBitVals.Set(12, lTempBits[0]);

            lBitVals.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            lBitVals.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            lBitVals.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            lBitVals.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });

            lBitVals.Set(17, lTempBits[2]);
            lBitVals.Set(18, lTempBits[1]);
            lBitVals.Set(19, lTempBits[0]);

            lRetorno.Add(BitMisc.FromReverseBitArray(lBitVals));

            return lRetorno;
        }

        /// <summary>
        /// Idle settings use the low 12 bits of a 16-bit field. Bits 12 to 15 stay zero.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            BitArray lBitVals = new BitArray(16, false);
            lBitVals.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            // ActuatorType takes three bits at 1 to 3, with the most significant first.
            // StepMotorType uses the same layout at 5 to 7.
            BitArray lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });

            lBitVals.Set(1, lTempBits[2]);
            lBitVals.Set(2, lTempBits[1]);
            lBitVals.Set(3, lTempBits[0]);

            lBitVals.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });

            lBitVals.Set(5, lTempBits[2]);
            lBitVals.Set(6, lTempBits[1]);
            lBitVals.Set(7, lTempBits[0]);
            lBitVals.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            lBitVals.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            lBitVals.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            lBitVals.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            lRetorno.Add(BitMisc.FromReverseBitArray(lBitVals));

            return lRetorno;
        }

        /// <summary>
        /// Auxiliary output flags use every one of the 64 bits. Changing a position here shifts
        /// nothing else, because each index is assigned explicitly.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            BitArray lBitVals = new BitArray(64, false);
            // Each of the two electro-fan groups is four bits: a two-bit mode, then the AC and
            // temperature enable flags.
            BitArray lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });

            lBitVals.Set(0, lTempBits[1]);
            lBitVals.Set(1, lTempBits[0]);
            lBitVals.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            lBitVals.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });

            lBitVals.Set(4, lTempBits[1]);
            lBitVals.Set(5, lTempBits[0]);
            lBitVals.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            lBitVals.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });

            lBitVals.Set(8, lTempBits[1]);
            lBitVals.Set(9, lTempBits[0]);

            lBitVals.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });

            lBitVals.Set(11, lTempBits[1]);
            lBitVals.Set(12, lTempBits[0]);
            lBitVals.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            lBitVals.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            lBitVals.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            lBitVals.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            lBitVals.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode and NITRO_Mode each take three bits, at 18 to 20 and at 25 to 27.
            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });

            lBitVals.Set(18, lTempBits[2]);
            lBitVals.Set(19, lTempBits[1]);
            lBitVals.Set(20, lTempBits[0]);

            lBitVals.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output-signal bit is 1 only for Invertida. Nitro uses the same test at bit 29.
            lBitVals.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            lBitVals.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            lBitVals.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });

            lBitVals.Set(25, lTempBits[2]);
            lBitVals.Set(26, lTempBits[1]);
            lBitVals.Set(27, lTempBits[0]);

            lBitVals.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            lBitVals.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            lBitVals.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            lBitVals.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            lBitVals.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            lBitVals.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            lBitVals.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            lBitVals.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            lBitVals.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            lBitVals.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            lBitVals.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            lBitVals.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode takes three bits, 40 to 42, high bit first.
            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });

            lBitVals.Set(40, lTempBits[2]);
            lBitVals.Set(41, lTempBits[1]);
            lBitVals.Set(42, lTempBits[0]);

            lBitVals.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            lBitVals.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            lBitVals.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The drive-shaft retard mode and rev-limiter mode are two-bit fields, at 46 to 47 and
            // at 48 to 49.
            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });

            lBitVals.Set(46, lTempBits[1]);
            lBitVals.Set(47, lTempBits[0]);

            lTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });

            lBitVals.Set(48, lTempBits[1]);
            lBitVals.Set(49, lTempBits[0]);

            lBitVals.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            lBitVals.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Bits 52 and 59 are both set only when their mode equals PorMarcha from
            // ShiftAlertModeEnum.
            lBitVals.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            lBitVals.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            lBitVals.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            lBitVals.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            lBitVals.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            lBitVals.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            lBitVals.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            lBitVals.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            lBitVals.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            lBitVals.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            lBitVals.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Here Subida sets the bit to 1. The EngineFlags edge bits use the opposite rule,
            // where Subida gives 0.
            lBitVals.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            lRetorno.Add(BitMisc.FromReverseBitArray(lBitVals));

            return lRetorno;
        }

        /// <summary>
        /// Builds the alert section in a fixed order. First come the enabled-flags block and then
        /// the action-flags block. After them come eleven Int16 thresholds and a final zero word.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();
            lRetorno.Add(this.AlertEnabledFlags_GetBuffer());
            lRetorno.Add(this.AlertActionsFlags_GetBuffer());

            // ExcessRPM is written unscaled, so a limit above 32767 makes Convert.ToInt16 throw
            // OverflowException.
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths, so 85.5 becomes 855. Convert.ToInt16 rounds to the
            // nearest integer instead of truncating, so a quotient a hair below a whole number
            // still yields that number.
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths, so 2.5 becomes 2500. These pressure fields
            // overflow Int16 and throw above about 32.767.
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is stored in tenths, so 105.0 becomes 1050.
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            lRetorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A trailing zero word closes the block after the eleven scaled values.
            lRetorno.Add(Convert.ToInt16(0));

            return lRetorno;
        }

        /// <summary>
        /// Packs the thirteen alert-enable booleans into bits 0 to 12 of a field
        /// AlertEnabledFlagsType.SIZE_BITS wide. Any bits past 12 stay false. A SIZE_BITS below 13
        /// would make BitArray.Set throw ArgumentOutOfRangeException.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            BitArray lBitVals = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            lBitVals.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            lBitVals.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            lBitVals.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            lBitVals.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            lBitVals.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            lBitVals.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            lBitVals.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            lBitVals.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            lBitVals.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            lBitVals.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            lBitVals.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            lBitVals.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            lBitVals.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // This goes through the same BitMisc.FromReverseBitArray step as the other flag
            // blocks. AlertasFlags_GetBuffer places the result first in its buffer.
            lRetorno.Add(BitMisc.FromReverseBitArray(lBitVals));

            return lRetorno;
        }
    }
}
