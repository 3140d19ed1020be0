/*
 * Serializes sections of the adjustment held in Ajuste.Config into ByteArray blocks, with one
 * private method per section. Flag sections are packed into a fixed-length BitArray, where a
 * boolean option takes one bit and an enum option takes one or more bits with its most significant
 * bit at the lowest position. Each finished BitArray is handed to BitMisc.FromReverseBitArray in a
 * single call. Table sections write each entry as UInt16 fields with scaled angles or thresholds,
 * then pad the block out to the table's capacity. AlertasFlags_GetBuffer combines the alert
 * enabled bits, the alert action bits and twelve scaled Int16 limits into one block.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {
        #region "Propriedades"


        #endregion

        #region "Métodos"

        /// <summary>
        /// Packs the engine options into a 64-bit array. Bits 0 to 55 are assigned, and bits 56 to
        /// 63 keep the false value the constructor gives them. Each if/else test against a single
        /// enum member sets the bit false for that member and true for every other value, so a
        /// member added to one of these enums would encode as true.
        /// </summary>
        private FTManager_Bll.Util.ByteArray EngineFlags_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            var flags = new BitArray(64, false);

            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                flags.Set(0, false);
            else
                flags.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                flags.Set(1, false);
            else
                flags.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                flags.Set(2, false);
            else
                flags.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                flags.Set(3, false);
            else
                flags.Set(3, true);

            // Copies the low two bits of the enum's integer value, with the higher bit first. For
            // example, WheelSensor = 2 (binary 10) gives bit 4 true and bit 5 false. Bits above
            // bit 1 are dropped, so a value of 4 encodes the same as 0. Convert.ToInt16 throws
            // OverflowException if the enum's value lies outside the Int16 range.
            var wheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            flags.Set(4, wheelSensor[1]);
            flags.Set(5, wheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                flags.Set(6, false);
            else
                flags.Set(6, true);

            // Three-bit field in the same order. For example, CamSensor = 5 (binary 101) sets bits
            // 7 and 9 true and bit 8 false. A value of 8 or more loses its higher bits.
            var camSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            flags.Set(7, camSensor[2]);
            flags.Set(8, camSensor[1]);
            flags.Set(9, camSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                flags.Set(10, false);
            else
                flags.Set(10, true);

            // Boolean options map straight onto their bit with no inversion.
            flags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                flags.Set(12, false);
            else
                flags.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                flags.Set(13, false);
            else
                flags.Set(13, true);

            flags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            var ignOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            flags.Set(15, ignOutputEdge[2]);
            flags.Set(16, ignOutputEdge[1]);
            flags.Set(17, ignOutputEdge[0]);

            flags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is set true whatever the configuration holds.
            flags.Set(19, true);
            flags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            var bankA_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            flags.Set(21, bankA_Mode[2]);
            flags.Set(22, bankA_Mode[1]);
            flags.Set(23, bankA_Mode[0]);

            flags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            var bankB_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            flags.Set(25, bankB_Mode[2]);
            flags.Set(26, bankB_Mode[1]);
            flags.Set(27, bankB_Mode[0]);

            // Byte-based variant of the same layout. Convert.ToByte throws OverflowException for a
            // negative value or one above 255, and only the low two bits reach the flags.
            var angleMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            flags.Set(28, angleMode[1]);
            flags.Set(29, angleMode[0]);

            // Bits 30 and 31 stay false in every case. The array already starts all false, so
            // these calls leave it unchanged.
            flags.Set(30, false);
            flags.Set(31, false);

            flags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            flags.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            flags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            flags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            var wheelCamSensorCondMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            flags.Set(36, wheelCamSensorCondMode[1]);
            flags.Set(37, wheelCamSensorCondMode[0]);

            flags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            var wheelType = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            flags.Set(39, wheelType[2]);
            flags.Set(40, wheelType[1]);
            flags.Set(41, wheelType[0]);

            flags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            var hardCutMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            flags.Set(43, hardCutMode[1]);
            flags.Set(44, hardCutMode[0]);

            flags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            flags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            flags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            flags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            var msdCutType = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            flags.Set(49, msdCutType[1]);
            flags.Set(50, msdCutType[0]);

            flags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            flags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            flags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            var dwellMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            flags.Set(54, dwellMode[1]);
            flags.Set(55, dwellMode[0]);

            // The whole 64-bit array is converted in one call and added as a single item, so the
            // block's contents depend entirely on how BitMisc.FromReverseBitArray orders the bits.
            resultado.Add(BitMisc.FromReverseBitArray(flags));

            return resultado;
        }

        /// <summary>
        /// Writes each injection-angle entry as three UInt16 values: Saida, Bancada and Angulo
        /// times ten. For example, an angle of 37.5 is written as 375. Convert.ToUInt16 rounds a
        /// fractional result to the nearest whole number and throws OverflowException for a
        /// negative angle or a result above 65535. The keys themselves are not written; the records
        /// follow the order in which Keys enumerates.
        /// </summary>
        private FTManager_Bll.Util.ByteArray InjAngleTable_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            // Declared outside the loop so the padding loop below can reuse the last entry the
            // loop read.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem item = null;

            foreach (var key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];
                resultado.Add(Convert.ToUInt16(item.Saida));
                resultado.Add(Convert.ToUInt16(item.Bancada));
                resultado.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // The padding repeats the last entry the loop above read, or zeros when the table is
            // empty. When Count is at or above capacity the
            // loop does not run, and the block is longer than capacity records rather than being
            // cut.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i += 1)
            {
                // An empty table leaves item null, so every padding record is written as three
                // zeros.
                if (item == null) { resultado.Add(Convert.ToUInt16(0)); resultado.Add(Convert.ToUInt16(0)); resultado.Add(Convert.ToUInt16(0)); continue; }
                resultado.Add(Convert.ToUInt16(item.Saida));
                resultado.Add(Convert.ToUInt16(item.Bancada));
                resultado.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            return resultado;
        }

        /// <summary>
        /// Same scheme as the injection-angle table, but each record is a pair: Saida and Angulo
        /// times ten. An angle of 12.3 becomes 123, and a negative angle throws OverflowException.
        /// </summary>
        private FTManager_Bll.Util.ByteArray IgnAngleTable_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem item = null;

            foreach (var key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];
                resultado.Add(Convert.ToUInt16(item.Saida));
                resultado.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Padding reuses the last item read, or zeros when the table is empty.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i += 1)
            {
                // Worked count: with a capacity of 8 and 3 entries, five more pairs are written,
                // each a copy of the third entry. As with the injection table, a count at or above
                // capacity writes no padding and does not cut the block.
                if (item == null) { resultado.Add(Convert.ToUInt16(0)); resultado.Add(Convert.ToUInt16(0)); continue; }
                resultado.Add(Convert.ToUInt16(item.Saida));
                resultado.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            return resultado;
        }

        /// <summary>
        /// Each gap record is three UInt16 values: GapTeeth, TeethNextGap and Threshold times 1000.
        /// For example, a threshold of 0.35 is written as 350. A threshold above 65.535, or a
        /// negative one, throws OverflowException.
        /// </summary>
        private FTManager_Bll.Util.ByteArray WheelGapTable_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem item = null;

            foreach (var key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];
                resultado.Add(Convert.ToUInt16(item.GapTeeth));
                resultado.Add(Convert.ToUInt16(item.TeethNextGap));
                resultado.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // As with the other tables, the padding copies the last gap entry, or zeros when the
            // table is empty.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i += 1)
            {
                // When the table holds at least WHEELGAPSETUPTABLECAPACITY entries, this loop runs
                // zero times and every entry is still written, so the block can be longer than the
                // capacity.
                if (item == null) { resultado.Add(Convert.ToUInt16(0)); resultado.Add(Convert.ToUInt16(0)); resultado.Add(Convert.ToUInt16(0)); continue; }
                resultado.Add(Convert.ToUInt16(item.GapTeeth));
                resultado.Add(Convert.ToUInt16(item.TeethNextGap));
                resultado.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            return resultado;
        }

        /// <summary>
        /// Packs the edition-mode choices into 16 bits. Bits 0 to 12 are assigned and bits 13 to 15
        /// stay false. Each bit is false for Simples (or Auto, for the two pin modes) and true for
        /// any other value of the enum.
        /// </summary>
        private FTManager_Bll.Util.ByteArray EditionModeFlags_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            var flags = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(0, false);
            else
                flags.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(1, false);
            else
                flags.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(2, false);
            else
                flags.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(3, false);
            else
                flags.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(4, false);
            else
                flags.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(5, false);
            else
                flags.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(6, false);
            else
                flags.Set(6, true);

            // The two pin-mode bits compare against PinModeEnum.Auto rather than
            // EditionModeEnum.Simples.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(7, false);
            else
                flags.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(8, false);
            else
                flags.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(9, false);
            else
                flags.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(10, false);
            else
                flags.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(11, false);
            else
                flags.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(12, false);
            else
                flags.Set(12, true);

            // All 16 bits go to FromReverseBitArray together, including the three that are never
            // set.
            resultado.Add(BitMisc.FromReverseBitArray(flags));

            return resultado;
        }

        /// <summary>
        /// Fills all 16 bits with launch-control options. Unlike EngineFlags, each enum comparison
        /// here is written as an equality test, so the bit is true only for the named member and
        /// false for every other value.
        /// </summary>
        private FTManager_Bll.Util.ByteArray LaunchControlFlags_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            flags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            flags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            flags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            flags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            flags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            flags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // Two-bit input mode in bits 13 and 14, higher bit first. A value of 3 sets both bits
            // true, and values of 4 or more lose their higher bits.
            var twoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            flags.Set(13, twoStepInputMode[1]);
            flags.Set(14, twoStepInputMode[0]);

            flags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            resultado.Add(BitMisc.FromReverseBitArray(flags));

            return resultado;
        }

        /// <summary>
        /// Packs throttle and pedal settings into 32 bits. Bits 0 to 19 are assigned and bits 20 to
        /// 31 stay false.
        /// </summary>
        private FTManager_Bll.Util.ByteArray ThrottleEtcFlags_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            var flags = new BitArray(32, false);

            // Two-bit and three-bit enums follow the same order as elsewhere in this class. For
            // example, TpsType = 1 gives bit 0 false and bit 1 true.
            var tpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flags.Set(0, tpsType[1]);
            flags.Set(1, tpsType[0]);

            var throttleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flags.Set(2, throttleSpeed[2]);
            flags.Set(3, throttleSpeed[1]);
            flags.Set(4, throttleSpeed[0]);

            var pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flags.Set(5, pedalMode[1]);
            flags.Set(6, pedalMode[0]);

            flags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            var pedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flags.Set(8, pedalType[1]);
            flags.Set(9, pedalType[0]);

            // Throttle 1's type occupies bits 10 to 12, while throttle 2's type sits at bits 17 to
            // 19, after the calibration and wiring bits. The two type fields are therefore not
            // adjacent.
            var throttle_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flags.Set(10, throttle_1[2]);
            flags.Set(11, throttle_1[1]);
            flags.Set(12, throttle_1[0]);

            flags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            var throttle_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flags.Set(17, throttle_2[2]);
            flags.Set(18, throttle_2[1]);
            flags.Set(19, throttle_2[0]);

            resultado.Add(BitMisc.FromReverseBitArray(flags));

            return resultado;
        }

        /// <summary>
        /// Packs idle-control settings into 16 bits. Bits 0 to 11 are assigned and bits 12 to 15
        /// stay false.
        /// </summary>
        private FTManager_Bll.Util.ByteArray IdleFlags_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // Three-bit field in bits 1 to 3, higher bit first. For example, ActuatorType = 6
            // (binary 110) gives bits 1 and 2 true and bit 3 false.
            var actuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            flags.Set(1, actuatorType[2]);
            flags.Set(2, actuatorType[1]);
            flags.Set(3, actuatorType[0]);

            flags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            var stepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            flags.Set(5, stepMotorType[2]);
            flags.Set(6, stepMotorType[1]);
            flags.Set(7, stepMotorType[0]);

            flags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            flags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            resultado.Add(BitMisc.FromReverseBitArray(flags));

            return resultado;
        }

        /// <summary>
        /// Packs the auxiliary-output options into 64 bits. Every bit from 0 to 63 is assigned, so
        /// a new option cannot be added here without widening the array and the block it produces.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AuxOutFlags_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            var flags = new BitArray(64, false);

            var eletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            flags.Set(0, eletroMode_1[1]);
            flags.Set(1, eletroMode_1[0]);
            flags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            var eletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flags.Set(4, eletroMode_2[1]);
            flags.Set(5, eletroMode_2[0]);
            flags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            var fuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flags.Set(8, fuelPumpMode[1]);
            flags.Set(9, fuelPumpMode[0]);

            flags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            var ac_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flags.Set(11, ac_Actuation[1]);
            flags.Set(12, ac_Actuation[0]);
            // These three AC conditions, and the two VTEC conditions after them, are plain
            // booleans, each taking one bit.
            flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            var boostMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, boostMode[2]);
            flags.Set(19, boostMode[1]);
            flags.Set(20, boostMode[0]);

            flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output-signal bit is true only for Invertida. NITRO_SinalSaida uses the same
            // enum for bit 29.
            flags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            flags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            var nitroMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, nitroMode[2]);
            flags.Set(26, nitroMode[1]);
            flags.Set(27, nitroMode[0]);

            flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            flags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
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

            var gearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flags.Set(40, gearDetectionMode[2]);
            flags.Set(41, gearDetectionMode[1]);
            flags.Set(42, gearDetectionMode[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            var driveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flags.Set(46, driveShaftTimeBasedRetardMode[1]);
            flags.Set(47, driveShaftTimeBasedRetardMode[0]);

            var driveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            flags.Set(48, driveShaftTimeBasedRevLimiterMode[1]);
            flags.Set(49, driveShaftTimeBasedRevLimiterMode[0]);
            flags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            flags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            flags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            flags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            flags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            flags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            flags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            flags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Bit 63 is true for Subida, which is the opposite of EngineFlags, where Subida
            // encodes as false.
            flags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            resultado.Add(BitMisc.FromReverseBitArray(flags));

            return resultado;
        }

        /// <summary>
        /// Builds the alert block in this order: the enabled bits, then the action bits, then
        /// twelve Int16 values. ExcessRPM and MinOilPressRPM_RPM are written unscaled. The other
        /// values are divided by 0.1 (multiplied by ten) or by 0.001 (multiplied by a thousand).
        /// </summary>
        private FTManager_Bll.Util.ByteArray AlertasFlags_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            resultado.Add(AlertEnabledFlags_GetBuffer());
            resultado.Add(AlertActionsFlags_GetBuffer());

            // The RPM is written as Int16, so an ExcessRPM above 32767 throws OverflowException.
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 scales by ten. Convert.ToInt16 rounds the quotient to the nearest
            // whole number rather than truncating it, so 98.56 / 0.1 = 985.6 is written as 986.
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are scaled by a thousand. For example, 2.5 is written as 2500, and
            // anything above 32.767 exceeds Int16 and throws OverflowException.
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            resultado.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // The block always ends with a constant zero after the eleven configured values.
            resultado.Add(Convert.ToInt16(0));

            return resultado;
        }

        /// <summary>
        /// The array length comes from AlertEnabledFlagsType.SIZE_BITS and bits 0 to 12 are
        /// assigned. If SIZE_BITS were below 13, BitArray.Set would throw
        /// ArgumentOutOfRangeException. Any bits above 12 stay false.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AlertEnabledFlags_GetBuffer()
        {
            var resultado = new FTManager_Bll.Util.ByteArray();

            var flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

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
            flags.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            flags.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            flags.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // The complete SIZE_BITS array is converted at once. AlertasFlags_GetBuffer then
            // places the result at the start of the alert block.
            resultado.Add(BitMisc.FromReverseBitArray(flags));

            return resultado;
        }

        #endregion

    }
}
