/*
 * Serializes sections of Ajuste.Config into ByteArray buffers. Each method reads one section and
 * returns a new buffer, and none of them keeps state between calls. Flag sections are packed into
 * a fixed-size BitArray and handed to BitMisc.FromReverseBitArray. The angle and wheel-gap tables
 * are written as UInt16 records and padded up to their capacity constant. The alert section is
 * built by chaining the enabled-flags and action-flags buffers ahead of scaled Int16 thresholds.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_131 : IConverter
    {
        #region Subfunctions

        /// <summary>
        /// Packs the engine configuration into a 64-bit field. Single-bit options and enum choices
        /// go in first, then multi-bit enum codes. The finished BitArray is converted by
        /// BitMisc.FromReverseBitArray and becomes the buffer's only content.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Indexes 0 to 55 are written below. Bits 19, 30 and 31 are written as 0 on purpose,
            // and 56 to 63 keep their false default.
            BitArray flags = new BitArray(8 * 8, false);

            // For these two-way enums the bit is 1 for any value other than the named one. So only
            // Pistao gives 0 here, and any other engine type gives 1.
            if (Ajuste.Config.EngineFlags.EngineType != FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao) flags.Set(0, true);
            else flags.Set(0, false);

            if (Ajuste.Config.EngineFlags.MainMap != FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS) flags.Set(1, true);
            else flags.Set(1, false);

            if (Ajuste.Config.EngineFlags.TpsIdleMap != FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled) flags.Set(2, true);
            else flags.Set(2, false);

            if (Ajuste.Config.EngineFlags.FastMap != FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS) flags.Set(3, true);
            else flags.Set(3, false);

            // BitArray(int[]) stores the least significant bit at index 0, so wsTypeVal[1] is bit
            // 1 of the enum value. Writing it to the lower flag index puts the code
            // most-significant-bit first. For example, WheelSensor = 2 (binary 10) gives flag 4 =
            // 1 and flag 5 = 0. Only the low two bits are kept, so a value of 4 or more loses its
            // upper bits.
            BitArray wsTypeVal = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            flags.Set(4, wsTypeVal[1]);
            flags.Set(5, wsTypeVal[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge != FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida) flags.Set(6, true);
            else flags.Set(6, false);

            // This is a three-bit field in flags 7 to 9, again written high bit first. For
            // example, CamSensor = 5 (binary 101) gives 1, 0, 1. Convert.ToInt16 throws
            // OverflowException if the enum value falls outside the Int16 range.
            BitArray csTypeVal = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            flags.Set(7, csTypeVal[2]);
            flags.Set(8, csTypeVal[1]);
            flags.Set(9, csTypeVal[0]);

            // The edge bit is 1 for anything other than Subida, the same polarity as the
            // wheel-sensor edge in flag 6.
            if (Ajuste.Config.EngineFlags.CamSensorEdge != FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida) flags.Set(10, true);
            else flags.Set(10, false);

            // Boolean properties map straight to their bit, so true gives 1.
            flags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark != FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal) flags.Set(12, true);
            else flags.Set(12, false);

            if (Ajuste.Config.EngineFlags.Coil != FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single) flags.Set(13, true);
            else flags.Set(13, false);

            flags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // The ignition output edge is a three-bit code in flags 15 to 17, with bit 2 of the
            // enum value written first.
            BitArray ignOutPutType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            flags.Set(15, ignOutPutType[2]);
            flags.Set(16, ignOutPutType[1]);
            flags.Set(17, ignOutPutType[0]);

            flags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is always written as 0, whatever the configuration holds.
            flags.Set(19, false);

            flags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // The mode for each bank takes three bits and follows that bank's enable bit. Bank A
            // uses flags 20 (enable) and 21 to 23, and bank B uses flags 24 and 25 to 27.
            BitArray bankAMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            flags.Set(21, bankAMode[2]);
            flags.Set(22, bankAMode[1]);
            flags.Set(23, bankAMode[0]);

            flags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bankBMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            flags.Set(25, bankBMode[2]);
            flags.Set(26, bankBMode[1]);
            flags.Set(27, bankBMode[0]);

            // This field and the ones after it go through Convert.ToByte and BitArray(byte[]),
            // which also puts the least significant bit at index 0. Convert.ToByte throws
            // OverflowException for a value below 0 or above 255, while the Int16 path above
            // accepts up to 32767.
            BitArray angleMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            flags.Set(28, angleMode[1]);
            flags.Set(29, angleMode[0]);

            // Bits 30 and 31 are always written as 0.
            flags.Set(30, false);
            flags.Set(31, false);

            flags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            flags.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            flags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            flags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Like the other two-bit codes, this fills flags 36 and 37, high bit first. For
            // example, a value of 1 gives 0, 1.
            BitArray wheelCamModeType = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            flags.Set(36, wheelCamModeType[1]);
            flags.Set(37, wheelCamModeType[0]);

            flags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // The wheel type is a three-bit code in flags 39 to 41. For example, WheelType = 6
            // (binary 110) gives 1, 1, 0.
            BitArray wheelType = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            flags.Set(39, wheelType[2]);
            flags.Set(40, wheelType[1]);
            flags.Set(41, wheelType[0]);

            flags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            // The hard-cut mode follows its enable bit at 42 and occupies flags 43 and 44.
            BitArray hardCutMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            flags.Set(43, hardCutMode[1]);
            flags.Set(44, hardCutMode[0]);

            flags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            flags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            flags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            flags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            // The MSD cut type follows its enable bit at 48 and occupies flags 49 and 50.
            BitArray msdCutMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            flags.Set(49, msdCutMode[1]);
            flags.Set(50, msdCutMode[0]);
            flags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            flags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            flags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // The dwell mode fills flags 54 and 55, the last bits written. Flags 56 to 63 stay 0.
            BitArray dwellEnableMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            flags.Set(54, dwellEnableMode[1]);
            flags.Set(55, dwellEnableMode[0]);

            // The whole 64-bit array is converted in one call, so bit indexes set above are
            // positions within this single block.
            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        /// <summary>
        /// Writes each injection-angle entry as three UInt16 values: output (Saida), bank (Bancada)
        /// and angle times ten. Padding then brings the record count up to INJANGLETABLECAPACITY.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            InjectionAngleItem k = null;
            // Padding repeats the last real entry, or writes zeros when the table is empty. A
            // table larger than the capacity gives a negative count and no padding.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                // The entry is kept in k after the loop so the padding below can reuse the last
                // one visited.
                k = Ajuste.Config.InjAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(k.Saida));
                buffer.Add(Convert.ToUInt16(k.Bancada));
                // The angle is sent in tenths of a degree, so 12.5 goes out as 125.
                // Convert.ToUInt16 rounds a fractional result to the nearest integer. It throws
                // OverflowException for a negative angle or a scaled value above 65535.
                buffer.Add(Convert.ToUInt16(k.Angulo * 10));
            }

            // For example, with 3 entries the loop below adds INJANGLETABLECAPACITY − 3 copies, so
            // the total becomes exactly the capacity.
            int d = InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count;

            for (int i = 0; i < d; i++)
            {
                // When the table is empty, k is still null, so each padding record is three zeros.
                buffer.Add(Convert.ToUInt16(k != null ? k.Saida : 0));
                buffer.Add(Convert.ToUInt16(k != null ? k.Bancada : 0));
                buffer.Add(Convert.ToUInt16(k != null ? k.Angulo * 10 : 0));
            }

            return buffer;
        }

        /// <summary>
        /// Writes each ignition-angle entry as two UInt16 values, output (Saida) and angle times
        /// ten. Padding brings the record count up to IGNANGLETABLECAPACITY.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // As in the injection table, the padding copies the last entry, or writes zeros when
            // the table is empty.
            IgnitionAngleItem k = null;
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                k = Ajuste.Config.IgnAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(k.Saida));
                // The angle is scaled to tenths the same way as in the injection table, so 7.5
                // goes out as 75. Negative angles make Convert.ToUInt16 throw OverflowException.
                buffer.Add(Convert.ToUInt16(k.Angulo * 10));
            }
            
            // The number of padding records is the capacity minus the entry count. It is zero when
            // the table is full and negative, so no loop runs, when it holds more.
            int d = IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count;
            for(int i = 0; i < d; i++)
            {
                buffer.Add(Convert.ToUInt16(k != null ? k.Saida : 0));
                buffer.Add(Convert.ToUInt16(k != null ? k.Angulo * 10 : 0));
            }


            return buffer;
        }

        /// <summary>
        /// Writes each wheel-gap entry as three UInt16 values: gap teeth, teeth to the next gap,
        /// and threshold times 1000. Padding brings the record count up to
        /// WHEELGAPSETUPTABLECAPACITY.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Padding reuses the last gap entry, or writes zeros when the table is empty.
            WheelGapSetupItem k = null;
            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                k = Ajuste.Config.WheelGapTable.Table[key];
                buffer.Add(Convert.ToUInt16(k.GapTeeth));
                buffer.Add(Convert.ToUInt16(k.TeethNextGap));
                // The threshold is sent in thousandths, so 0.5 becomes 500 and 1.25 becomes 1250.
                // Anything above 65.535 overflows the UInt16 conversion.
                buffer.Add(Convert.ToUInt16(k.Threshold * 1000));
            }

            int d = WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count;
            for (int i = 0; i < d; i++)
            {
                // An empty table leaves k null, so each padding record is three zero words. The
                // continue skips the copy of k that would otherwise dereference null.
                if (k == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(k.GapTeeth));
                buffer.Add(Convert.ToUInt16(k.TeethNextGap));
                buffer.Add(Convert.ToUInt16(k.Threshold * 1000));
            }



            return buffer;
        }

        /// <summary>
        /// Packs one bit per editor section into a 16-bit field. Indexes 0 to 12 are written and 13
        /// to 15 stay 0.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(2 * 8, false);

            // Each of these bits is 1 for any mode other than Simples, so only the Simples value
            // produces 0.
            if (Ajuste.Config.EditionModeFlags.InjTableMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(0, true);
            else flags.Set(0, false);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(1, true);
            else flags.Set(1, false);

            if (Ajuste.Config.EditionModeFlags.InjFastInject != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(2, true);
            else flags.Set(2, false);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(3, true);
            else flags.Set(3, false);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(4, true);
            else flags.Set(4, false);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(5, true);
            else flags.Set(5, false);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(6, true);
            else flags.Set(6, false);

            // The two pin-mode bits, 7 and 8, test a different enum. Here any value other than
            // Auto gives 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto) flags.Set(7, true);
            else flags.Set(7, false);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto) flags.Set(8, true);
            else flags.Set(8, false);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(9, true);
            else flags.Set(9, false);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(10, true);
            else flags.Set(10, false);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(11, true);
            else flags.Set(11, false);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode != FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(12, true);
            else flags.Set(12, false);

            // The 16-bit array is converted as one block into the returned buffer.
            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        /// <summary>
        /// Packs the launch-control options into 16 bits, and indexes 0 to 15 are all written. The
        /// enum tests in this method use ==, so a bit is 1 only for the named value and every other
        /// value gives 0.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(2 * 8, false);

            flags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);

            flags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Only Avancado sets this bit. The same test is repeated for the three-step mode (bit
            // 9) and the burnout mode (bit 12).
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) flags.Set(6, true);
            else flags.Set(6, false);

            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal) flags.Set(7, true);
            else flags.Set(7, false);

            // Only Roda_Traseira sets bit 8. Any other speed reference gives 0.
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira) flags.Set(8, true);
            else flags.Set(8, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) flags.Set(9, true);
            else flags.Set(9, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico) flags.Set(10, true);
            else flags.Set(10, false);

            flags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) flags.Set(12, true);
            else flags.Set(12, false);

            // The two-step input mode is a two-bit code in flags 13 and 14, high bit first. For
            // example, a value of 2 gives 1, 0, and bits above bit 1 are dropped.
            BitArray twoStepInpt = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            flags.Set(13, twoStepInpt[1]);
            flags.Set(14, twoStepInpt[0]);

            // Bit 15 is the last of the 16 and fills the field completely.
            flags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;

        }

        /// <summary>
        /// Packs throttle and pedal settings into a 32-bit field. Indexes 0 to 19 are written and
        /// 20 to 31 stay 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(4 * 8, false);

            // The TPS type takes two bits, high bit first. For example, a value of 3 sets both
            // flag 0 and flag 1.
            BitArray tmpTPSType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flags.Set(0, tmpTPSType[1]);
            flags.Set(1, tmpTPSType[0]);

            // The throttle speed is a three-bit code in flags 2 to 4. For example, a value of 4
            // (binary 100) gives 1, 0, 0.
            BitArray tmpThrottleSpeed = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flags.Set(2, tmpThrottleSpeed[2]);
            flags.Set(3, tmpThrottleSpeed[1]);
            flags.Set(4, tmpThrottleSpeed[0]);

            BitArray tmpPedalMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flags.Set(5, tmpPedalMode[1]);
            flags.Set(6, tmpPedalMode[0]);
            flags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray tmpPedalType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flags.Set(8, tmpPedalType[1]);
            flags.Set(9, tmpPedalType[0]);

            // The throttle 1 type fills flags 10 to 12. The calibration and wire-inversion
            // booleans for both throttles come next, at 13 to 16, before the throttle 2 type.
            BitArray tmpThrottle1T = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flags.Set(10, tmpThrottle1T[2]);
            flags.Set(11, tmpThrottle1T[1]);
            flags.Set(12, tmpThrottle1T[0]);
            flags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            

            // The throttle 2 type fills flags 17 to 19, the last bits written in this field.
            BitArray tmpThrottle2T = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flags.Set(17, tmpThrottle2T[2]);
            flags.Set(18, tmpThrottle2T[1]);
            flags.Set(19, tmpThrottle2T[0]);

            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;            
        }

        /// <summary>
        /// Packs idle-control settings into 16 bits. Indexes 0 to 11 are written and 12 to 15 stay
        /// 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(2 * 8, false);

            flags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            // The actuator type is a three-bit code in flags 1 to 3, high bit first. For example,
            // a value of 1 gives 0, 0, 1.
            BitArray tmpActuatorType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            flags.Set(1, tmpActuatorType[2]);
            flags.Set(2, tmpActuatorType[1]);
            flags.Set(3, tmpActuatorType[0]);

            flags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // The step-motor type is a three-bit code in flags 5 to 7, placed after the
            // automatic-actuator bit at 4.
            BitArray tmpStepMotorType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            flags.Set(5, tmpStepMotorType[2]);
            flags.Set(6, tmpStepMotorType[1]);
            flags.Set(7, tmpStepMotorType[0]);

            // The correction enables at 8 to 11 are plain booleans.
            flags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            flags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        /// <summary>
        /// Packs the auxiliary-output configuration into a 64-bit field, and every index from 0 to
        /// 63 is written. Two-bit and three-bit enum codes are written high bit first, and the
        /// remaining bits are booleans or single-value enum tests.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(8 * 8, false);

            // Each of the two outputs at this point takes four bits: a two-bit mode followed by
            // the AC enable and temperature enable. Output 1 uses flags 0 to 3 and output 2 uses
            // flags 4 to 7.
            BitArray tmpEletroMode_1 = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            flags.Set(0, tmpEletroMode_1[1]);
            flags.Set(1, tmpEletroMode_1[0]);
            flags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray tmpEletroMode_2 = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flags.Set(4, tmpEletroMode_2[1]);
            flags.Set(5, tmpEletroMode_2[0]);
            flags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray tmpFuelPumpMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flags.Set(8, tmpFuelPumpMode[1]);
            flags.Set(9, tmpFuelPumpMode[0]);

            flags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            // The AC actuation is a two-bit code in flags 11 and 12. The three AC switch-off
            // conditions follow at 13 to 15.
            BitArray tmpAC = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flags.Set(11, tmpAC[1]);
            flags.Set(12, tmpAC[0]);
            flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // The BOOST mode is a three-bit code in flags 18 to 20. For example, a value of 2
            // gives 0, 1, 0.
            BitArray tmpBOOST = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, tmpBOOST[2]);
            flags.Set(19, tmpBOOST[1]);
            flags.Set(20, tmpBOOST[0]);

            flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            // Bit 22 is 1 only for Invertida. The nitro signal at bit 29 uses the same test.
            if (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida) flags.Set(22, true);
            else flags.Set(22, false);

            flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            // Bit 24 is 1 only when the rev limiter mode is Speed.
            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed) flags.Set(24, true);
            else flags.Set(24, false);

            BitArray tmpNITRO = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, tmpNITRO[2]);
            flags.Set(26, tmpNITRO[1]);
            flags.Set(27, tmpNITRO[0]);

            flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            if (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida) flags.Set(29, true);
            else flags.Set(29, false);

            flags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            flags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            flags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            flags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            flags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            flags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            flags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            flags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);

            flags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            // The gear detection mode is a three-bit code in flags 40 to 42.
            BitArray tmpGearDetectionMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flags.Set(40, tmpGearDetectionMode[2]);
            flags.Set(41, tmpGearDetectionMode[1]);
            flags.Set(42, tmpGearDetectionMode[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);


            // The two drive-shaft modes each take two bits: retard in flags 46 and 47, and rev
            // limiter in flags 48 and 49.
            BitArray tmpDriveShaftTimeBasedRetard = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flags.Set(46, tmpDriveShaftTimeBasedRetard[1]);
            flags.Set(47, tmpDriveShaftTimeBasedRetard[0]);

            BitArray tmpDriveShaftTimeBasedRevLimiter = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            flags.Set(48, tmpDriveShaftTimeBasedRevLimiter[1]);
            flags.Set(49, tmpDriveShaftTimeBasedRevLimiter[0]);

            flags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);

            flags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // Bit 52 is 1 only for PorMarcha. The shift alert mode at bit 59 is tested the same
            // way.
            if (Ajuste.Config.AuxOutFlags.GearChangeOutMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha) flags.Set(52, true);
            else flags.Set(52, false);

            flags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            flags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            flags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            if (Ajuste.Config.AuxOutFlags.ShiftAlertMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha) flags.Set(59, true);
            else flags.Set(59, false);

            flags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // The final bit, 63, is 1 only when the gear-detection pulse mode equals Subida.
            if (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida) flags.Set(63, true);
            else flags.Set(63, false);

            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        /// <summary>
        /// Builds the alert section in a fixed order. The enabled-flags block comes first, then the
        /// action-flags block from AlertActionsFlags_GetBuffer, then eleven Int16 threshold words,
        /// then a zero word. Changing this order moves every later value in the buffer.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());
            // ExcessRPM is sent unscaled. Convert.ToInt16 throws OverflowException above 32767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 sends the value in tenths, so 85.5 becomes 855. Convert.ToInt16
            // rounds to the nearest integer, so a result such as 854.9999999 from binary floating
            // point still becomes 855.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are divided by 0.001 and sent in thousandths, so 2.5 becomes 2500. Any
            // pressure above 32.767 exceeds the Int16 range and makes the conversion throw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // The engine temperature is sent in tenths, so 105.5 becomes 1055. The largest value
            // that fits is 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            // The differential fuel-pressure level and its allowed error both use thousandths,
            // like the other pressures.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A trailing zero word ends the alert section after the eleven thresholds.
            buffer.Add(Convert.ToInt16(0));

            return buffer;
        }

        /// <summary>
        /// Packs one bit per alert type, indexes 0 to 9, into a BitArray sized by
        /// AlertEnabledFlagsType.SIZE_BITS. SIZE_BITS must be at least 10, or Set throws
        /// ArgumentOutOfRangeException. Any bits beyond index 9 stay 0.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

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

            // The enabled flags are converted the same way as the other flag fields and become
            // this buffer's only content. AlertasFlags_GetBuffer then places this buffer first.
            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }
        #endregion
    }
}
