/*
 * Packs sections of Ajuste.Config into ByteArray buffers for Converter_168, one method per
 * section. Flag sections become fixed-size BitArrays: booleans map to single bits, two-way enums
 * to one bit, and wider enums are split into two or three bits, most significant bit first. Each
 * packed bit array is then passed to BitMisc.FromReverseBitArray, and its result is appended as
 * the section's buffer. Angle and wheel-gap tables are written as scaled UInt16 rows, padded to a
 * fixed capacity. Alert settings are scaled to Int16 fixed-point values after two nested flag
 * buffers.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable;
using static FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable;
using static FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable;
using EditionModeFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {


        /// <summary>
        /// Builds the 64-bit engine flag word. Every position from 0 to 63 is assigned once, and
        /// positions 19, 30 and 31 get constants. The #region labels group bits by feature and do
        /// not follow 8-bit boundaries: Byte 0 covers bits 0–6 and Byte 5 covers bits 39–47. Moving
        /// a bit changes where the consumer of the buffer reads it, so positions must stay fixed.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            // Starts with 64 false bits, so any bit not set later is sent as 0.
            BitArray flags = new BitArray(64, false);

            #region Byte 0
            // Two-way enums use one bit: the listed value gives 0, and any other value gives 1.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                flags.Set(0, false);
            else
                flags.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                flags.Set(1, false);
            else
                flags.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                flags.Set(2, false);
            else
                flags.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                flags.Set(3, false);
            else
                flags.Set(3, true);

            // A BitArray built from an int holds 32 bits with index 0 as the least significant
            // bit. Only the low two bits are used, and index 1 is stored first. For example,
            // WheelSensor = 2 (binary 10) gives bit 4 = 1 and bit 5 = 0. Enum values above 3 lose
            // their higher bits, and values outside the Int16 range throw OverflowException.
            var wheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            flags.Set(4, wheelSensor[1]);
            flags.Set(5, wheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                flags.Set(6, false);
            else
                flags.Set(6, true);
            #endregion Byte 0

            #region Byte 1
            // Three-bit field, most significant first. For example, CamSensor = 5 (binary 101)
            // sets bits 7, 8 and 9 to 1, 0 and 1.
            var camSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            flags.Set(7, camSensor[2]);
            flags.Set(8, camSensor[1]);
            flags.Set(9, camSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                flags.Set(10, false);
            else
                flags.Set(10, true);

            // Boolean settings are copied straight into their bit.
            flags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                flags.Set(12, false);
            else
                flags.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                flags.Set(13, false);
            else
                flags.Set(13, true);
            #endregion Byte 1

            #region Byte 2
            flags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            var outputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            flags.Set(15, outputEdge[2]);
            flags.Set(16, outputEdge[1]);
            flags.Set(17, outputEdge[0]);

            flags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is always sent as 1, whatever the configuration.
            flags.Set(19, true);
            #endregion Byte 2

            #region Byte 3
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

            // This uses the byte overload instead of the int one, and it gives the same bit order
            // for the low bits. Convert.ToByte throws OverflowException when the enum value is
            // outside 0–255.
            var angleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            flags.Set(28, angleMode[1]);
            flags.Set(29, angleMode[0]);

            // Bits 30 and 31 are always sent as 0.
            flags.Set(30, false);
            flags.Set(31, false);
            #endregion Byte 3

            #region Byte 4
            flags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            flags.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            flags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            flags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            var wheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            flags.Set(36, wheelCamSensorCondMode[1]);
            flags.Set(37, wheelCamSensorCondMode[0]);

            flags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            #endregion Byte 4

            #region Byte 5
            var wheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            flags.Set(39, wheelType[2]);
            flags.Set(40, wheelType[1]);
            flags.Set(41, wheelType[0]);

            flags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            var hardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            flags.Set(43, hardCutMode[1]);
            flags.Set(44, hardCutMode[0]);

            flags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            flags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            flags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            #endregion Byte 5

            #region Byte 6
            flags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            var msdCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            flags.Set(49, msdCutType[1]);
            flags.Set(50, msdCutType[0]);

            flags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            flags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            flags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            var dwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            flags.Set(54, dwellMode[1]);
            flags.Set(55, dwellMode[0]);
            #endregion Byte 6

            #region Byte 7
            flags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            flags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            flags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            flags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            var hardCutValueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            flags.Set(60, hardCutValueMode[1]);
            flags.Set(61, hardCutValueMode[0]);

            flags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Bit 63 is 1 only for the Multiplos decoder mode.
            flags.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);
            #endregion Byte 7

            // The whole flag word goes through BitMisc.FromReverseBitArray, and its result is
            // appended as this section's only content.
            var result = BitMisc.FromReverseBitArray(flags);
            retVal.Add(result);

            return retVal;
        }

        /// <summary>
        /// Writes one row of three UInt16 values per entry of InjAngleTable.Table: output, bank and
        /// angle. Rows come out in the order in which the table's Keys enumerate. Each value comes
        /// from a dictionary lookup by key, and the last item read is kept in itemTemp for the
        /// padding loop below.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            InjectionAngleItem itemTemp = null;

            foreach (var key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                itemTemp = Ajuste.Config.InjAngleTable.Table[key];
                retVal.Add(Convert.ToUInt16(itemTemp.Saida));
                retVal.Add(Convert.ToUInt16(itemTemp.Bancada));
                // The angle is sent in tenths: 12.5 becomes 125. Convert.ToUInt16 rounds a double
                // to the nearest integer, with halves going to even, so 12.34 becomes 123. A
                // result below 0 or above 65535 throws OverflowException. The same applies to
                // Saida and Bancada if they are non-integral numbers.
                retVal.Add(Convert.ToUInt16(itemTemp.Angulo * 10));
            }

            // Padding copies the last entry written until the table reaches INJANGLETABLECAPACITY
            // rows, because the controller reads a fixed-size table. itemTemp is still null when
            // the table is empty, and zeros are written then. If Count
            // already equals or exceeds the capacity, the loop does not run and no rows are cut,
            // so the buffer is longer than the fixed size.
            for (int a = 0; a < INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; a++)
            {
                retVal.Add(itemTemp == null ? (UInt16)0 : Convert.ToUInt16(itemTemp.Saida));
                retVal.Add(itemTemp == null ? (UInt16)0 : Convert.ToUInt16(itemTemp.Bancada));
                retVal.Add(itemTemp == null ? (UInt16)0 : Convert.ToUInt16(itemTemp.Angulo * 10));
            }

            return retVal;
        }

        /// <summary>
        /// Same scheme as the injection angle table, but each row has two UInt16 values: output and
        /// angle in tenths. There is no bank column. The row size here must match what the consumer
        /// expects for the ignition table.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            IgnitionAngleItem itemTemp = null;

            foreach (var key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                itemTemp = Ajuste.Config.IgnAngleTable.Table[key];
                retVal.Add(Convert.ToUInt16(itemTemp.Saida));
                // The angle is scaled by 10, so -5.0 would throw OverflowException in
                // Convert.ToUInt16. Only angles that round to 0–65535 fit.
                retVal.Add(Convert.ToUInt16(itemTemp.Angulo * 10));
            }

            // Unused rows are filled with copies of the last angle entry, up to
            // IGNANGLETABLECAPACITY. An empty table leaves itemTemp null, and zeros are
            // written. A table larger than the capacity is written in full and is not
            // trimmed.
            for (int a = 0; a < IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; a++)
            {
                retVal.Add(itemTemp == null ? (UInt16)0 : Convert.ToUInt16(itemTemp.Saida));
                retVal.Add(itemTemp == null ? (UInt16)0 : Convert.ToUInt16(itemTemp.Angulo * 10));
            }

            return retVal;
        }

        /// <summary>
        /// Writes three UInt16 values per wheel-gap entry: gap tooth count, teeth to the next gap,
        /// and threshold in thousandths. Rows follow the key order of WheelGapTable.Table, and the
        /// last entry seen drives the padding below.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            WheelGapSetupItem itemTemp = null;

            foreach (var key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                itemTemp = Ajuste.Config.WheelGapTable.Table[key];
                retVal.Add(Convert.ToUInt16(itemTemp.GapTeeth));
                retVal.Add(Convert.ToUInt16(itemTemp.TeethNextGap));
                // The threshold is sent in thousandths: 1.5 becomes 1500, and 0.3335 rounds to
                // 334. A threshold of 65.5355 or more (product of 65535.5 or more) exceeds the
                // UInt16 range and throws.
                retVal.Add(Convert.ToUInt16(itemTemp.Threshold * 1000));
            }

            // Unused slots are filled with copies of the last gap entry, up to
            // WHEELGAPSETUPTABLECAPACITY. An empty table leaves itemTemp null here, and zeros are written. An oversized
            // table is written in full.
            for (int a = 0; a < WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; a++)
            {
                retVal.Add(itemTemp == null ? (UInt16)0 : Convert.ToUInt16(itemTemp.GapTeeth));
                retVal.Add(itemTemp == null ? (UInt16)0 : Convert.ToUInt16(itemTemp.TeethNextGap));
                retVal.Add(itemTemp == null ? (UInt16)0 : Convert.ToUInt16(itemTemp.Threshold * 1000));
            }

            return retVal;
        }

        /// <summary>
        /// Packs sixteen editing-mode choices into a 16-bit word, one bit per setting, in positions
        /// 0–15. Every position is assigned, so the word has no fixed bits.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray flags = new BitArray(16, false);

            // 0 means Simples. Any other EditionModeEnum value becomes 1, so all non-simple modes
            // look the same in this bit.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(0, false);
            else
                flags.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(1, false);
            else
                flags.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(2, false);
            else
                flags.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(3, false);
            else
                flags.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(4, false);
            else
                flags.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(5, false);
            else
                flags.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(6, false);
            else
                flags.Set(6, true);

            // The pin-mode settings compare against PinModeEnum.Auto instead of Simples. Auto
            // gives 0, and anything else gives 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(7, false);
            else
                flags.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                flags.Set(8, false);
            else
                flags.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(9, false);
            else
                flags.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(10, false);
            else
                flags.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(11, false);
            else
                flags.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(12, false);
            else
                flags.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(13, false);
            else
                flags.Set(13, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(14, false);
            else
                flags.Set(14, true);

            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                flags.Set(15, false);
            else
                flags.Set(15, true);

            var result = BitMisc.FromReverseBitArray(flags);
            retVal.Add(result);

            return retVal;
        }

        /// <summary>
        /// Packs the launch-control flags into a 16-bit word. Positions 0–12 and 15 are single
        /// bits, and positions 13–14 hold the two-step input mode.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            flags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Enum comparisons written as boolean expressions set the bit only for the named
            // value. Here, Avancado gives 1 and every other mode gives 0.
            flags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchAdvancedModeEnum.Avancado);
            flags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == TwoSensorRefEnum.AcimaCal);

            flags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchSpeedReferenceModeEnum.Roda_Traseira);
            flags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchAdvancedModeEnum.Avancado);
            flags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == ThreeInputModeEnum.Automatico);
            flags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            flags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchAdvancedModeEnum.Avancado);

            // Only the low two bits of TwoStepInputMode are kept: value 1 gives bit 13 = 0 and bit
            // 14 = 1. Values of 4 and above wrap into the same two bits.
            var twoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            flags.Set(13, twoStepInputMode[1]);
            flags.Set(14, twoStepInputMode[0]);

            flags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            var result = BitMisc.FromReverseBitArray(flags);
            retVal.Add(result);

            return retVal;
        }

        /// <summary>
        /// Packs the throttle and pedal flags into a 32-bit array. Only positions 0–22 are written,
        /// so bits 23–31 stay 0 from the constructor.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray flags = new BitArray(32, false);

            var tpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flags.Set(0, tpsType[1]);
            flags.Set(1, tpsType[0]);

            var throttleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flags.Set(2, throttleSpeed[2]);
            flags.Set(3, throttleSpeed[1]);
            flags.Set(4, throttleSpeed[0]);
            // Bits 5 and 6 are always sent as 0 and sit between the throttle-speed field and the
            // PedalCalibrated bit.
            flags.Set(5, false);
            flags.Set(6, false);

            flags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            var pedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flags.Set(8, pedalType[1]);
            flags.Set(9, pedalType[0]);

            // Throttle_1_Type takes three bits (10–12), and Throttle_2_Type uses the same layout
            // in bits 17–19. Type values above 7 keep only their low three bits.
            var etcType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flags.Set(10, etcType[2]);
            flags.Set(11, etcType[1]);
            flags.Set(12, etcType[0]);

            flags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            var etcType2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flags.Set(17, etcType2[2]);
            flags.Set(18, etcType2[1]);
            flags.Set(19, etcType2[0]);

            var pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flags.Set(20, pedalMode[2]);
            flags.Set(21, pedalMode[1]);
            flags.Set(22, pedalMode[0]);

            var result = BitMisc.FromReverseBitArray(flags);
            retVal.Add(result);

            return retVal;
        }

        /// <summary>
        /// Packs the idle flags into a 16-bit word. Bit 15 is never written and stays 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();
            BitArray flags = new BitArray(16, false);


            flags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // Actuator type and stepper-motor type each take three bits, most significant first.
            // For example, ActuatorType = 3 (binary 011) sets bits 1, 2 and 3 to 0, 1 and 1.
            var actuadorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            flags.Set(1, actuadorType[2]);
            flags.Set(2, actuadorType[1]);
            flags.Set(3, actuadorType[0]);

            flags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            var stepMotor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            flags.Set(5, stepMotor[2]);
            flags.Set(6, stepMotor[1]);
            flags.Set(7, stepMotor[0]);

            flags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            flags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            flags.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            flags.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            flags.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            var result = BitMisc.FromReverseBitArray(flags);
            retVal.Add(result);

            return retVal;
        }

        /// <summary>
        /// Packs the auxiliary-output flags into a 64-bit word that covers electro fans, the fuel
        /// pump, A/C, VTEC, boost, nitro, shift alerts, gear detection and lambda closed loop.
        /// Every position from 0 to 63 is assigned, so adding a flag needs a new word or a
        /// repurposed bit.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();

            BitArray flags = new BitArray(64, false);

            // The two electro outputs use the same four-bit layout: a two-bit mode followed by the
            // A/C and temperature enable bits. Output 1 is in bits 0–3 and output 2 in bits 4–7.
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

            var acActuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flags.Set(11, acActuation[1]);
            flags.Set(12, acActuation[0]);

            flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            var bOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, bOOST_Mode[2]);
            flags.Set(19, bOOST_Mode[1]);
            flags.Set(20, bOOST_Mode[0]);

            flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The bit is 1 only when the boost output signal is Invertida. The nitro signal at bit
            // 29 uses the same rule.
            flags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == BOOST_NITRO_SinalSaidaEnum.Invertida);
            flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            flags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == LaunchRevLimiterModeEnum.Speed);


            var nitro_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, nitro_Mode[2]);
            flags.Set(26, nitro_Mode[1]);
            flags.Set(27, nitro_Mode[0]);
            flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            flags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == BOOST_NITRO_SinalSaidaEnum.Invertida);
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
            // Bits 52 and 59 both compare against ShiftAlertModeEnum.PorMarcha, the first for
            // GearChangeOutMode and the second for ShiftAlertMode.
            flags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == ShiftAlertModeEnum.PorMarcha);
            flags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            flags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            flags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            flags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == ShiftAlertModeEnum.PorMarcha);
            flags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Bit 63 is 1 for rising-edge (Subida) gear detection pulses.
            flags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == GearDetectionPulseModeEnum.Subida);


            var result = BitMisc.FromReverseBitArray(flags);
            retVal.Add(result);

            return retVal;
        }

        /// <summary>
        /// Builds the alert section. The enabled-flags and action-flags buffers come first, in that
        /// order, followed by twelve Int16 thresholds. The consumer reads the thresholds by
        /// position, so their order must not change.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray retVal = new ByteArray();

            retVal.Add(AlertEnabledFlags_GetBuffer());
            retVal.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM is sent unscaled, so an RPM above 32767 throws OverflowException in
            // Convert.ToInt16.
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 sends tenths: 85.3 becomes 853. Floating-point results such as
            // 852.9999 are rounded back by Convert.ToInt16. Values above 3276.7 overflow.
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 sends thousandths: 2.5 becomes 2500. Each pressure sent this way
            // must stay within ±32.767, or Convert.ToInt16 throws.
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is sent in tenths, like the injector percentage: 105.0 becomes
            // 1050.
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001 instead of divided, so it is sent in thousands of
            // its configured unit: 150000 becomes 150, and 1499 rounds to 1.
            retVal.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return retVal;
        }
    }
}
