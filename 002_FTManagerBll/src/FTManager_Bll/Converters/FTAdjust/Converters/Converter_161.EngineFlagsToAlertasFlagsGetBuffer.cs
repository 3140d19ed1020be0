/*
 * Serializes the configuration read through Ajuste.Config into ByteArray buffers, one method per
 * section: engine, edition-mode, launch, throttle, idle and auxiliary-output flag words, the
 * injection-angle, ignition-angle and wheel-gap tables, and the alert block. The flag methods fill
 * a fixed-width BitArray slot by slot, reduce two-valued enums to one bit, and copy multi-bit enum
 * values with the most significant kept bit at the lowest slot index. They then pass the array to
 * BitMisc.FromReverseBitArray and add its result. The table methods write fixed-size UInt16 rows
 * and pad up to each table's capacity constant. Each method starts a fresh buffer; only
 * AlertasFlags_GetBuffer calls other builders, appending the alert enabled and action buffers
 * before its own values.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_161 : IConverter
    {
        // Properties:

        // Methods:
        private ByteArray EngineFlags_GetBuffer()
        {

            // Packs the engine configuration into 64 slots, and every index from 0 to 63 is
            // assigned. Bit 19 is forced on and bits 30 and 31 are forced off regardless of
            // configuration.
            var r_byteArray = new ByteArray();
            var bitArr = new BitArray(64, false);
            // Two-valued settings compare against a single enum member. That member gives false,
            // and any other value gives true, including one with no named member.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao) { bitArr.Set(0, false); } else { bitArr.Set(0, true); }
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) { bitArr.Set(1, false); } else { bitArr.Set(1, true); }
            // The sense here is inverted compared with the plain boolean fields such as bit 11.
            // Bit 2 is cleared when TpsIdleMap is Enabled and set otherwise.
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled) { bitArr.Set(2, false); } else { bitArr.Set(2, true); }
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS) { bitArr.Set(3, false); } else { bitArr.Set(3, true); }
            // Multi-bit enums go through a 32-bit BitArray whose index 0 is the least significant
            // bit. The bits are copied with the higher bit at the lower slot. For WheelSensor = 2
            // (binary 10), bit 4 gets true and bit 5 gets false. Only the low two bits are kept,
            // so a value of 4 or more loses its upper bits.
            var wheelsensorArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            bitArr.Set(4, wheelsensorArr[1]);
            bitArr.Set(5, wheelsensorArr[0]);
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida) { bitArr.Set(6, false); } else { bitArr.Set(6, true); }
            // This three-bit field fills slots 7 to 9. CamSensor = 5 (binary 101) sets bits 7 and
            // 9 and clears bit 8.
            var camsensorArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bitArr.Set(7, camsensorArr[2]);
            bitArr.Set(8, camsensorArr[1]);
            bitArr.Set(9, camsensorArr[0]);
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida) { bitArr.Set(10, false); } else { bitArr.Set(10, true); }
            // Boolean properties are copied straight into their slot, so true always sets the bit.
            bitArr.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal) { bitArr.Set(12, false); } else { bitArr.Set(12, true); }
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single) { bitArr.Set(13, false); } else { bitArr.Set(13, true); }
            bitArr.Set(14, Ajuste.Config.EngineFlags.Distributor);
            var igOutputArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bitArr.Set(15, igOutputArr[2]);
            bitArr.Set(16, igOutputArr[1]);
            bitArr.Set(17, igOutputArr[0]);
            bitArr.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            bitArr.Set(19, true);
            bitArr.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            // Bank A uses an enable bit at slot 20 followed by a three-bit mode at 21 to 23. Bank
            // B repeats this pattern at 24 to 27.
            var bankAArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bitArr.Set(21, bankAArr[2]);
            bitArr.Set(22, bankAArr[1]);
            bitArr.Set(23, bankAArr[0]);
            bitArr.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            var bankBArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bitArr.Set(25, bankBArr[2]);
            bitArr.Set(26, bankBArr[1]);
            bitArr.Set(27, bankBArr[0]);
            // From here several fields go through Convert.ToByte rather than Convert.ToInt16. The
            // bit order is unchanged, but an enum value outside 0 to 255 makes the conversion
            // throw OverflowException instead of being truncated.
            var angleModeArr = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bitArr.Set(28, angleModeArr[1]);
            bitArr.Set(29, angleModeArr[0]);
            // These two slots carry no setting and are written false explicitly, matching the
            // constructor default.
            bitArr.Set(30, false);
            bitArr.Set(31, false);
            bitArr.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bitArr.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bitArr.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bitArr.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
            var syncSensorModeArr = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bitArr.Set(36, syncSensorModeArr[1]);
            bitArr.Set(37, syncSensorModeArr[0]);
            bitArr.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            var wheelTypeArr = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bitArr.Set(39, wheelTypeArr[2]);
            bitArr.Set(40, wheelTypeArr[1]);
            bitArr.Set(41, wheelTypeArr[0]);
            bitArr.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            var hardCutArr = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bitArr.Set(43, hardCutArr[1]);
            bitArr.Set(44, hardCutArr[0]);
            bitArr.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bitArr.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bitArr.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bitArr.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            var msdCutArr = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bitArr.Set(49, msdCutArr[1]);
            bitArr.Set(50, msdCutArr[0]);
            bitArr.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bitArr.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bitArr.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
            var DwellCtrlModeArr = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bitArr.Set(54, DwellCtrlModeArr[1]);
            bitArr.Set(55, DwellCtrlModeArr[0]);
            bitArr.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bitArr.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bitArr.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bitArr.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
            var hardCutValueArr = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bitArr.Set(60, hardCutValueArr[1]);
            bitArr.Set(61, hardCutValueArr[0]);
            bitArr.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Bit 63 is set only when the decoder mode is Multiplos. Any other mode clears it.
            bitArr.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);


            // The whole 64-slot array goes to BitMisc.FromReverseBitArray, and its single result
            // is the only value added to the buffer. The slot layout above therefore relies on how
            // that helper orders the bits.
            var engineFlags = BitMisc.FromReverseBitArray(bitArr);
            r_byteArray.Add(engineFlags);
            return r_byteArray;
        }


        /// <summary>
        /// Writes one row of three UInt16 words per injection-angle entry: Saida, Bancada, and
        /// Angulo times ten. It then pads with extra rows up to INJANGLETABLECAPACITY, so a table
        /// with fewer entries still yields exactly capacity rows.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            var r_byteArray = new ByteArray();
            // dataitem holds the last enumerated row after the loop, and the padding loop repeats
            // it. With an empty table dataitem stays null, and the padding writes
            // zeros.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem dataitem = null;
            // Rows are emitted in the enumeration order of Table.Keys, and each row's item is
            // fetched by its key.
            foreach (var row in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                dataitem = Ajuste.Config.InjAngleTable.Table[row];
                r_byteArray.Add(Convert.ToUInt16(dataitem.Saida));
                r_byteArray.Add(Convert.ToUInt16(dataitem.Bancada));
                // The angle is scaled to tenths, so an angle of 12 is written as 120.
                // Convert.ToUInt16 throws OverflowException when the scaled value is below 0 or
                // above 65535, so a negative angle stops the whole buffer.
                r_byteArray.Add(Convert.ToUInt16(dataitem.Angulo * 10));
            }

            // The padding count is the capacity minus the entry count. If the capacity were 20 and
            // the table held 3 entries, 17 copies would follow. When the count reaches or exceeds
            // the capacity, the condition is false from the start and nothing is padded.
            for (int counter = 0; counter < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; counter++)
            {
                r_byteArray.Add(dataitem == null ? (UInt16)0 : Convert.ToUInt16(dataitem.Saida));
                r_byteArray.Add(dataitem == null ? (UInt16)0 : Convert.ToUInt16(dataitem.Bancada));
                r_byteArray.Add(dataitem == null ? (UInt16)0 : Convert.ToUInt16(dataitem.Angulo * 10));
            }

            return r_byteArray;
        }

        /// <summary>
        /// Same layout rule as the injection table, with two UInt16 words per row: output, and
        /// angle in tenths of a degree. The table is padded to IGNANGLETABLECAPACITY rows by
        /// repeating the last row, or with zero rows when the table is empty.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            var r_byteArray = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem dataitem = null;
            foreach (var row in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                dataitem = Ajuste.Config.IgnAngleTable.Table[row];
                r_byteArray.Add(Convert.ToUInt16(dataitem.Saida));
                // Angulo is scaled to tenths here as well. The same UInt16 range applies, so
                // negative or oversized angles throw.
                r_byteArray.Add(Convert.ToUInt16(dataitem.Angulo * 10));
            }

            // As with the injection table, an entry count at or above IGNANGLETABLECAPACITY adds
            // no padding rows, and the buffer then holds every entry.
            for (int counter = 0; counter < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; counter++)
            {
                r_byteArray.Add(dataitem == null ? (UInt16)0 : Convert.ToUInt16(dataitem.Saida));
                r_byteArray.Add(dataitem == null ? (UInt16)0 : Convert.ToUInt16(dataitem.Angulo * 10));
            }

            return r_byteArray;
        }

        /// <summary>
        /// Serializes the wheel-gap setup as three UInt16 words per row: GapTeeth, TeethNextGap,
        /// and Threshold scaled by 1000. It pads to WHEELGAPSETUPTABLECAPACITY rows by repeating
        /// the last enumerated row, or with zero rows when the table is empty.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            var r_byteArray = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem dataitem = null;
            foreach (var row in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                dataitem = Ajuste.Config.WheelGapTable.Table[row];
                r_byteArray.Add(Convert.ToUInt16(dataitem.GapTeeth));
                r_byteArray.Add(Convert.ToUInt16(dataitem.TeethNextGap));
                // Threshold is sent in thousandths, so 0.75 becomes 750. A threshold below zero or
                // above 65.535 overflows the UInt16 conversion and throws.
                r_byteArray.Add(Convert.ToUInt16(dataitem.Threshold * 1000));
            }

            // This is the same padding rule as the angle tables. Nothing is added once the entry
            // count reaches WHEELGAPSETUPTABLECAPACITY.
            for (int counter = 0; counter < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; counter++)
            {
                r_byteArray.Add(dataitem == null ? (UInt16)0 : Convert.ToUInt16(dataitem.GapTeeth));
                r_byteArray.Add(dataitem == null ? (UInt16)0 : Convert.ToUInt16(dataitem.TeethNextGap));
                r_byteArray.Add(dataitem == null ? (UInt16)0 : Convert.ToUInt16(dataitem.Threshold * 1000));
            }

            return r_byteArray;
        }

        /// <summary>
        /// Packs fourteen edition-mode settings into bits 0 to 13 of a 16-slot array. Simples, or
        /// Auto for the two pin-mode fields, clears the bit, and any other value sets it. Bits 14
        /// and 15 keep the false value given by the constructor.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray r_byteArray = new ByteArray();
            BitArray bitArr = new BitArray(16, false);
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(0, false); } else { bitArr.Set(0, true); }
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(1, false); } else { bitArr.Set(1, true); }
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(2, false); } else { bitArr.Set(2, true); }
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(3, false); } else { bitArr.Set(3, true); }
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(4, false); } else { bitArr.Set(4, true); }
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(5, false); } else { bitArr.Set(5, true); }
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(6, false); } else { bitArr.Set(6, true); }
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) { bitArr.Set(7, false); } else { bitArr.Set(7, true); }
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) { bitArr.Set(8, false); } else { bitArr.Set(8, true); }
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(9, false); } else { bitArr.Set(9, true); }
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(10, false); } else { bitArr.Set(10, true); }
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(11, false); } else { bitArr.Set(11, true); }
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(12, false); } else { bitArr.Set(12, true); }
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples) { bitArr.Set(13, false); } else { bitArr.Set(13, true); }
            // The same conversion helper as for the engine flags is used, here on a 16-slot array.
            var editionModeFlags = BitMisc.FromReverseBitArray(bitArr);

            r_byteArray.Add(editionModeFlags);
            return r_byteArray;
        }

        /// <summary>
        /// All sixteen slots carry a launch-control setting. Each mode enum becomes one bit that is
        /// true only for the member it is compared with: Avancado, AcimaCal, Roda_Traseira or
        /// Automatico.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray r_byteArray = new ByteArray();
            BitArray bitArr = new BitArray(16, false);
            bitArr.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bitArr.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bitArr.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bitArr.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bitArr.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bitArr.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            bitArr.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bitArr.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            bitArr.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            bitArr.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bitArr.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            bitArr.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bitArr.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // TwoStepInputMode keeps its low two bits, with the higher bit at slot 13. A value of
            // 1 clears bit 13 and sets bit 14, and a value of 2 does the opposite.
            var twoStepInputModeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bitArr.Set(13, twoStepInputModeArr[1]);
            bitArr.Set(14, twoStepInputModeArr[0]);
            bitArr.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);
            var LaunchFlags = BitMisc.FromReverseBitArray(bitArr);

            r_byteArray.Add(LaunchFlags);
            return r_byteArray;
        }


        /// <summary>
        /// Allocates 32 slots but assigns only 0 to 19. Bits 20 to 31 stay false, so they reach
        /// FromReverseBitArray as zeros.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray r_byteArray = new ByteArray();
            BitArray bitArr = new BitArray(32, false);

            var tpsTypeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bitArr.Set(0, tpsTypeArr[1]);
            bitArr.Set(1, tpsTypeArr[0]);

            // ThrottleSpeed keeps three bits across slots 2 to 4. A value of 6 (binary 110) sets
            // bits 2 and 3 and clears bit 4.
            var throttleSpeedArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bitArr.Set(2, throttleSpeedArr[2]);
            bitArr.Set(3, throttleSpeedArr[1]);
            bitArr.Set(4, throttleSpeedArr[0]);

            var pedalModeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bitArr.Set(5, pedalModeArr[1]);
            bitArr.Set(6, pedalModeArr[0]);

            bitArr.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            var pedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bitArr.Set(8, pedalType[1]);
            bitArr.Set(9, pedalType[0]);

            // Both throttle types are three-bit fields, but they are not adjacent. Throttle 1 sits
            // at 10 to 12, and throttle 2 sits at 17 to 19 after the four calibration and wiring
            // bits.
            var throttle1Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bitArr.Set(10, throttle1Type[2]);
            bitArr.Set(11, throttle1Type[1]);
            bitArr.Set(12, throttle1Type[0]);

            bitArr.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bitArr.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bitArr.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bitArr.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            var throttle2Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bitArr.Set(17, throttle2Type[2]);
            bitArr.Set(18, throttle2Type[1]);
            bitArr.Set(19, throttle2Type[0]);

            var ThrottleFlags = BitMisc.FromReverseBitArray(bitArr);

            r_byteArray.Add(ThrottleFlags);
            return r_byteArray;
        }

        /// <summary>
        /// Fills slots 0 to 14 of a 16-slot array, leaving bit 15 false. ActuatorType and
        /// StepMotorType each take three slots, most significant bit first.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray r_byteArray = new ByteArray();
            BitArray bitArr = new BitArray(16, false);
            bitArr.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            // ActuatorType = 3 (binary 011) clears bit 1 and sets bits 2 and 3. Values of 8 or
            // more lose their upper bits.
            var actTypeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bitArr.Set(1, actTypeArr[2]);
            bitArr.Set(2, actTypeArr[1]);
            bitArr.Set(3, actTypeArr[0]);
            bitArr.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            var motorTypeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bitArr.Set(5, motorTypeArr[2]);
            bitArr.Set(6, motorTypeArr[1]);
            bitArr.Set(7, motorTypeArr[0]);
            bitArr.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bitArr.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bitArr.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bitArr.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            bitArr.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            bitArr.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            bitArr.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            var IdleFlags = BitMisc.FromReverseBitArray(bitArr);

            r_byteArray.Add(IdleFlags);
            return r_byteArray;
        }

        /// <summary>
        /// All 64 slots hold an auxiliary-output setting. Two-bit and three-bit enums use the same
        /// most-significant-first copy, and comparisons against a single enum member give one bit
        /// each.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray r_byteArray = new ByteArray();
            BitArray bitArr = new BitArray(64, false);

            var eleroModeArr_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bitArr.Set(0, eleroModeArr_1[1]);
            bitArr.Set(1, eleroModeArr_1[0]);
            bitArr.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bitArr.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            var eleroModeArr_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bitArr.Set(4, eleroModeArr_2[1]);
            bitArr.Set(5, eleroModeArr_2[0]);
            bitArr.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bitArr.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);


            // FuelPumpMode and AC_Actuation each keep only their low two bits. A value of 3 sets
            // both slots of its field.
            var fuelPumpModeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bitArr.Set(8, fuelPumpModeArr[1]);
            bitArr.Set(9, fuelPumpModeArr[0]);
            bitArr.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            var actuationModeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bitArr.Set(11, actuationModeArr[1]);
            bitArr.Set(12, actuationModeArr[0]);
            bitArr.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bitArr.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bitArr.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bitArr.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bitArr.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            var boostModeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bitArr.Set(18, boostModeArr[2]);
            bitArr.Set(19, boostModeArr[1]);
            bitArr.Set(20, boostModeArr[0]);

            bitArr.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output-signal bits for boost (slot 22) and nitro (slot 29) are true only for
            // Invertida.
            bitArr.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArr.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            bitArr.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            var NitroModeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bitArr.Set(25, NitroModeArr[2]);
            bitArr.Set(26, NitroModeArr[1]);
            bitArr.Set(27, NitroModeArr[0]);

            bitArr.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bitArr.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArr.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bitArr.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            bitArr.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bitArr.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bitArr.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bitArr.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bitArr.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bitArr.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bitArr.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bitArr.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            var gearDetectModeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bitArr.Set(40, gearDetectModeArr[2]);
            bitArr.Set(41, gearDetectModeArr[1]);
            bitArr.Set(42, gearDetectModeArr[0]);
            bitArr.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bitArr.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bitArr.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            var driveShaftBasedRetardArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bitArr.Set(46, driveShaftBasedRetardArr[1]);
            bitArr.Set(47, driveShaftBasedRetardArr[0]);
            var driveShaftBasedRevLimiterArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bitArr.Set(48, driveShaftBasedRevLimiterArr[1]);
            bitArr.Set(49, driveShaftBasedRevLimiterArr[0]);
            bitArr.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bitArr.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is tested against ShiftAlertModeEnum.PorMarcha. This is the same
            // enum and member used for ShiftAlertMode at slot 59.
            bitArr.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bitArr.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bitArr.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bitArr.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bitArr.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bitArr.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bitArr.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bitArr.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bitArr.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bitArr.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bitArr.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Bit 63 is true only for Subida. By contrast, EngineFlags_GetBuffer clears its edge
            // bits 6 and 10 for Subida, so the two methods use opposite senses for the same edge
            // name.
            bitArr.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // As for the engine flags, the full 64-slot array becomes the single value added to
            // this buffer.
            var extendedOutputFlags = BitMisc.FromReverseBitArray(bitArr);

            r_byteArray.Add(extendedOutputFlags);
            return r_byteArray;
        }

        /// <summary>
        /// Builds the alert block in a fixed order. The enabled-flag buffer comes first, then the
        /// action-flag buffer, then eleven Int16 limit words and a trailing zero word.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            var r_byteArray = new ByteArray();
            r_byteArray.Add(AlertEnabledFlags_GetBuffer());
            r_byteArray.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM and MinOilPressRPM_RPM are written unscaled. Convert.ToInt16 throws
            // OverflowException outside -32768 to 32767.
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by a double literal yields a double, so Convert.ToInt16 rounds to the
            // nearest integer, with ties to even, rather than truncating. This matters because 0.1
            // and 0.001 are inexact in binary: 0.3 / 0.1 is 2.9999999999999996 yet is still
            // written as 3. Percentages are sent in tenths, so 85.5 becomes 855.
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are sent in thousandths, so 1.5 becomes 1500. Any pressure above 32.767 or
            // below -32.768 overflows Int16 and throws, aborting the whole buffer.
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is sent in tenths, so 105.5 becomes 1055.
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            r_byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A constant zero word ends the block after the eleven configured values.
            r_byteArray.Add(Convert.ToInt16(0));

            return r_byteArray;
        }

    }
}
