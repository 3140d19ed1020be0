/*
 * Serializes parts of the configuration in Ajuste.Config into ByteArray buffers: packed flag words
 * for engine, edition mode, launch control, throttle, idle and auxiliary outputs; fixed-size
 * tables for injection angles, ignition angles and wheel gaps; and a block of alert settings. The
 * flag methods set booleans and enum comparisons into a System.Collections.BitArray by index. They
 * copy multi-bit enum values most significant bit first, then pass the array to
 * BitMisc.FromReverseBitArray for the bytes. The table methods write each entry's fields as
 * unsigned 16-bit values, scale fractional fields to integers, and pad to the table's capacity.
 * Each shown method reads its values from Ajuste.Config and returns a new ByteArray, and
 * AlertasFlags_GetBuffer embeds the buffers of two other methods.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {

        /// <summary>
        /// Fills indices 0 to 62 of a 64-bit array with engine settings. Index 63 is never assigned
        /// and keeps its initial false. Two-valued enums are written as a comparison against one
        /// member, so any other value, including a value outside the enum, lands as 1. Index 19 is
        /// written as a constant 1 and indices 30 and 31 as constant 0, whatever the configuration
        /// holds.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            // All 64 bits start false, so any index not set below is 0 in the output.
            System.Collections.BitArray arrEngineFlags = new System.Collections.BitArray(64, false);

            // Pistao gives 0 and every other engine type gives 1; the TPS, Enabled and Subida
            // comparisons below follow the same pattern, with the named member mapped to 0.
            if (Ajuste.Config.EngineFlags.EngineType == Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                arrEngineFlags.Set(0, false);
            else
                arrEngineFlags.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                arrEngineFlags.Set(1, false);
            else
                arrEngineFlags.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                arrEngineFlags.Set(2, false);
            else
                arrEngineFlags.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                arrEngineFlags.Set(3, false);
            else
                arrEngineFlags.Set(3, true);

            // BitArray(int[]) exposes each int's bits with index 0 as the least significant bit,
            // so tmpWheelSensor[1] and tmpWheelSensor[0] are the two low bits of WheelSensor.
            // Convert.ToInt16 throws OverflowException for enum values outside the Int16 range.
            BitArray tmpWheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });

            // The two-bit value is copied high bit first: WheelSensor = 2 (binary 10) sets index 4
            // to true and index 5 to false. Bits above bit 1 are dropped, so a value of 5 (101)
            // goes out as 1.
            arrEngineFlags.Set(4, tmpWheelSensor[1]);
            arrEngineFlags.Set(5, tmpWheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                arrEngineFlags.Set(6, false);
            else
                arrEngineFlags.Set(6, true);

            // Three-bit field, again high bit first at the lowest index: CamSensor = 6 (110) sets
            // indices 7, 8 and 9 to true, true, false. Values above 7 lose their upper bits.
            BitArray tmpCamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });

            arrEngineFlags.Set(7, tmpCamSensor[2]);
            arrEngineFlags.Set(8, tmpCamSensor[1]);
            arrEngineFlags.Set(9, tmpCamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                arrEngineFlags.Set(10, false);
            else
                arrEngineFlags.Set(10, true);

            // Boolean settings are stored directly, with true giving a 1 bit.
            arrEngineFlags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            // Normal gives 0 and Single below gives 0; any other wasted-spark or coil value gives
            // 1.
            if (Ajuste.Config.EngineFlags.WastedSpark == Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                arrEngineFlags.Set(12, false);
            else
                arrEngineFlags.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                arrEngineFlags.Set(13, false);
            else
                arrEngineFlags.Set(13, true);

            arrEngineFlags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // Same three-bit high-bit-first layout as CamSensor, filling indices 15 to 17.
            BitArray tmpIgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            arrEngineFlags.Set(15, tmpIgnOutputEdge[2]);
            arrEngineFlags.Set(16, tmpIgnOutputEdge[1]);
            arrEngineFlags.Set(17, tmpIgnOutputEdge[0]);

            arrEngineFlags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Index 19 is always 1, independent of the configuration.
            arrEngineFlags.Set(19, true);
            arrEngineFlags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // BankA_Mode takes indices 21 to 23, high bit first. BankB_Mode below repeats the
            // layout at 25 to 27, after its enable bit at 24.
            BitArray tmpBankA_Mode = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode)
            });

            arrEngineFlags.Set(21, tmpBankA_Mode[2]);
            arrEngineFlags.Set(22, tmpBankA_Mode[1]);
            arrEngineFlags.Set(23, tmpBankA_Mode[0]);

            arrEngineFlags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray tmpBankB_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });

            arrEngineFlags.Set(25, tmpBankB_Mode[2]);
            arrEngineFlags.Set(26, tmpBankB_Mode[1]);
            arrEngineFlags.Set(27, tmpBankB_Mode[0]);

            // From here most enums go through Convert.ToByte and the byte[] constructor, which
            // gives an 8-bit array with the same least-significant-first indexing. Convert.ToByte
            // throws OverflowException for values outside 0 to 255. Values between 4 and 255 lose
            // their upper bits here, because only two bits are copied.
            BitArray tmpAngleMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });

            arrEngineFlags.Set(28, tmpAngleMode[1]);
            arrEngineFlags.Set(29, tmpAngleMode[0]);

            // Indices 30 and 31 are always 0.
            arrEngineFlags.Set(30, false);
            arrEngineFlags.Set(31, false);

            // The start-up and first-pulse switches for banks A and B fill indices 32 to 35, with
            // A before B in each pair.
            arrEngineFlags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            arrEngineFlags.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            arrEngineFlags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            arrEngineFlags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit field at indices 36 and 37: a value of 1 gives false, true.
            BitArray tmpWheelCamSensorCondMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });

            arrEngineFlags.Set(36, tmpWheelCamSensorCondMode[1]);
            arrEngineFlags.Set(37, tmpWheelCamSensorCondMode[0]);

            arrEngineFlags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // Three-bit WheelType at indices 39 to 41: WheelType = 3 (011) gives false, true,
            // true.
            BitArray tmpWheelType = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });

            arrEngineFlags.Set(39, tmpWheelType[2]);
            arrEngineFlags.Set(40, tmpWheelType[1]);
            arrEngineFlags.Set(41, tmpWheelType[0]);

            arrEngineFlags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode takes indices 43 and 44. It follows its enable bit at 42 and precedes
            // the cut-off and timing-limit switches at 45 to 47.
            BitArray tmpHardCutMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });

            arrEngineFlags.Set(43, tmpHardCutMode[1]);
            arrEngineFlags.Set(44, tmpHardCutMode[0]);

            arrEngineFlags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            arrEngineFlags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            arrEngineFlags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            arrEngineFlags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // The two-bit MSDCutType at 49 and 50 follows its enable bit at 48.
            BitArray tmpMSDCutType = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });

            arrEngineFlags.Set(49, tmpMSDCutType[1]);
            arrEngineFlags.Set(50, tmpMSDCutType[0]);

            arrEngineFlags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            arrEngineFlags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            arrEngineFlags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // DwellMode takes indices 54 and 55, high bit first.
            BitArray tmpDwellMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });

            arrEngineFlags.Set(54, tmpDwellMode[1]);
            arrEngineFlags.Set(55, tmpDwellMode[0]);

            arrEngineFlags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            arrEngineFlags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            arrEngineFlags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            arrEngineFlags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // HardCut_ValueMode takes indices 60 and 61. The CamSensor_SyncOnly switch at 62 is
            // the last index set in this array.
            BitArray tmpHardCut_ValueMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });

            arrEngineFlags.Set(60, tmpHardCut_ValueMode[1]);
            arrEngineFlags.Set(61, tmpHardCut_ValueMode[0]);
            arrEngineFlags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // BitMisc.FromReverseBitArray decides how the 64 indices are grouped and ordered into
            // bytes, so the index chosen for each setting above fixes where it appears in the
            // output. Changing an index moves that setting.
            byte[] bitBytes_1 = BitMisc.FromReverseBitArray(arrEngineFlags);

            bitBytes.Add(bitBytes_1);

            return bitBytes;
        }
        /// <summary>
        /// Writes three unsigned 16-bit values for each injection angle entry: Saida, Bancada, and
        /// Angulo in tenths. Entries follow the enumeration order of the table's Keys. The method
        /// then pads with copies of the last written entry until INJANGLETABLECAPACITY entries
        /// exist. With 3 entries and a capacity of 8, five more copies of the third entry follow.
        /// With an empty table the padding is all zeros. If Count exceeds the capacity, the padding
        /// loop does not run and every entry is still written.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            // Declared outside the loop so that, once the loop ends, it holds the last entry for
            // the padding to reuse. It stays null when the table is empty.
            Configuration.Injection.InjectionAngleItem tipInjectionAngleItem = null;

            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                tipInjectionAngleItem = Ajuste.Config.InjAngleTable.Table[key];

                bitBytes.Add(Convert.ToUInt16(tipInjectionAngleItem.Saida));
                bitBytes.Add(Convert.ToUInt16(tipInjectionAngleItem.Bancada));
                // Angles are sent as tenths, so an angle of 30 is written as 300. Convert.ToUInt16
                // throws OverflowException when the scaled value, after rounding, is below 0 or
                // above 65535.
                bitBytes.Add(Convert.ToUInt16(tipInjectionAngleItem.Angulo * 10));
            }

            // The number of padding entries is the capacity minus Count, re-evaluated on each
            // pass.
            for (int i = 0; i < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // The null-conditional operators cover the empty-table case, where every padding
                // field is 0.
                bitBytes.Add(Convert.ToUInt16(tipInjectionAngleItem?.Saida ?? 0));
                bitBytes.Add(Convert.ToUInt16(tipInjectionAngleItem?.Bancada ?? 0));
                bitBytes.Add(Convert.ToUInt16((tipInjectionAngleItem?.Angulo ?? 0) * 10));
            }

            return bitBytes;
        }
        /// <summary>
        /// Uses the same scheme as InjAngleTable_GetBuffer with two values per entry, Saida and
        /// Angulo in tenths. It pads to IGNANGLETABLECAPACITY with the last entry, or with zeros
        /// when the table is empty.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            Configuration.Ignition.IgnitionAngleItem tipIgnitionAngleItem = null;

            // The entry variable above is reassigned on each pass, so after the loop it holds the
            // last enumerated entry.
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                tipIgnitionAngleItem = Ajuste.Config.IgnAngleTable.Table[key];

                bitBytes.Add(Convert.ToUInt16(tipIgnitionAngleItem.Saida));
                // An angle of 15 goes out as 150. Scaled values outside 0 to 65535 make
                // Convert.ToUInt16 throw OverflowException.
                bitBytes.Add(Convert.ToUInt16(tipIgnitionAngleItem.Angulo * 10));
            }

            // Padding count is IGNANGLETABLECAPACITY minus Count. The loop does nothing when the
            // table is already full or larger.
            for (int i = 0; i < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                bitBytes.Add(Convert.ToUInt16(tipIgnitionAngleItem?.Saida ?? 0));
                bitBytes.Add(Convert.ToUInt16((tipIgnitionAngleItem?.Angulo ?? 0) * 10));
            }

            return bitBytes;
        }
        /// <summary>
        /// For each wheel gap entry, writes GapTeeth, TeethNextGap, and Threshold in thousandths as
        /// unsigned 16-bit values. It then pads to WHEELGAPSETUPTABLECAPACITY with the last entry,
        /// or with zeros when the table is empty.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            Configuration.WheelGapSetupItem tipWheelGapSetupItem = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                tipWheelGapSetupItem = Ajuste.Config.WheelGapTable.Table[key];

                bitBytes.Add(Convert.ToUInt16(tipWheelGapSetupItem.GapTeeth));
                bitBytes.Add(Convert.ToUInt16(tipWheelGapSetupItem.TeethNextGap));
                // Threshold is scaled by 1000, so 0.5 becomes 500 and the largest value that fits
                // is 65.535. Negative or larger scaled values make Convert.ToUInt16 throw.
                bitBytes.Add(Convert.ToUInt16(tipWheelGapSetupItem.Threshold * 1000));
            }

            for (int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                bitBytes.Add(Convert.ToUInt16(tipWheelGapSetupItem?.GapTeeth ?? 0));
                bitBytes.Add(Convert.ToUInt16(tipWheelGapSetupItem?.TeethNextGap ?? 0));
                // The padding applies the same factor of 1000 to the repeated last threshold, so
                // every padding entry matches that entry exactly.
                bitBytes.Add(Convert.ToUInt16((tipWheelGapSetupItem?.Threshold ?? 0) * 1000));
            }

            return bitBytes;
        }
        /// <summary>
        /// Packs thirteen edition-mode choices into indices 0 to 12 of a 16-bit array. Indices 13
        /// to 15 stay false. For each choice, Simples gives 0 (Auto for the two pin modes) and any
        /// other value gives 1.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            System.Collections.BitArray arrEditionModeFlags = new System.Collections.BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(0, false);
            else
                arrEditionModeFlags.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(1, false);
            else
                arrEditionModeFlags.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(2, false);
            else
                arrEditionModeFlags.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(3, false);
            else
                arrEditionModeFlags.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(4, false);
            else
                arrEditionModeFlags.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(5, false);
            else
                arrEditionModeFlags.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(6, false);
            else
                arrEditionModeFlags.Set(6, true);

            // The two pin modes are compared with PinModeEnum.Auto rather than
            // EditionModeEnum.Simples. Auto gives 0.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                arrEditionModeFlags.Set(7, false);
            else
                arrEditionModeFlags.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                arrEditionModeFlags.Set(8, false);
            else
                arrEditionModeFlags.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(9, false);
            else
                arrEditionModeFlags.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(10, false);
            else
                arrEditionModeFlags.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(11, false);
            else
                arrEditionModeFlags.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                arrEditionModeFlags.Set(12, false);
            else
                arrEditionModeFlags.Set(12, true);

            // The 16-bit array goes through the same BitMisc.FromReverseBitArray conversion as the
            // engine flags.
            byte[] bitBytes_1 = BitMisc.FromReverseBitArray(arrEditionModeFlags);

            bitBytes.Add(bitBytes_1);

            return bitBytes;
        }
        /// <summary>
        /// Fills all 16 indices with launch-control settings. Unlike the engine and edition-mode
        /// flags, the enum comparisons here set the bit to 1 when the named member matches
        /// (Avancado, AcimaCal, Roda_Traseira, Automatico) and to 0 for every other value.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            System.Collections.BitArray arrLaunchControlFlags = new System.Collections.BitArray(16, false);

            // Indices 0 to 5 hold the two-step, burnout and three-step switches directly.
            arrLaunchControlFlags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            arrLaunchControlFlags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            arrLaunchControlFlags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            arrLaunchControlFlags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            arrLaunchControlFlags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);

            arrLaunchControlFlags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                arrLaunchControlFlags.Set(6, true);
            else
                arrLaunchControlFlags.Set(6, false);

            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                arrLaunchControlFlags.Set(7, true);
            else
                arrLaunchControlFlags.Set(7, false);

            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                arrLaunchControlFlags.Set(8, true);
            else
                arrLaunchControlFlags.Set(8, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                arrLaunchControlFlags.Set(9, true);
            else
                arrLaunchControlFlags.Set(9, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                arrLaunchControlFlags.Set(10, true);
            else
                arrLaunchControlFlags.Set(10, false);

            arrLaunchControlFlags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                arrLaunchControlFlags.Set(12, true);
            else
                arrLaunchControlFlags.Set(12, false);

            // Two-bit TwoStepInputMode at indices 13 and 14, high bit first: a value of 2 gives
            // true, false. Values above 3 lose their upper bits.
            BitArray tmpTwoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });

            arrLaunchControlFlags.Set(13, tmpTwoStepInputMode[1]);
            arrLaunchControlFlags.Set(14, tmpTwoStepInputMode[0]);

            // Index 15 is the last bit, so no position in this buffer is left at its default.
            arrLaunchControlFlags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] bitBytes_1 = BitMisc.FromReverseBitArray(arrLaunchControlFlags);

            bitBytes.Add(bitBytes_1);

            return bitBytes;
        }
        /// <summary>
        /// Packs throttle and pedal settings into indices 0 to 19 of a 32-bit array, leaving 20 to
        /// 31 false. Multi-bit enums are laid out high bit first, as in EngineFlags_GetBuffer.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            System.Collections.BitArray arrThrottleEtcFlags = new System.Collections.BitArray(32, false);

            System.Collections.BitArray tmpTpsType = new System.Collections.BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType)
            });

            // TpsType takes two bits, with its high bit at index 0.
            arrThrottleEtcFlags.Set(0, tmpTpsType[1]);
            arrThrottleEtcFlags.Set(1, tmpTpsType[0]);

            BitArray tmpThrottleSpeed = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed)
            });

            // ThrottleSpeed takes three bits at indices 2 to 4: ThrottleSpeed = 4 (100) gives
            // true, false, false.
            arrThrottleEtcFlags.Set(2, tmpThrottleSpeed[2]);
            arrThrottleEtcFlags.Set(3, tmpThrottleSpeed[1]);
            arrThrottleEtcFlags.Set(4, tmpThrottleSpeed[0]);

            BitArray tmpPedalMode = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode)
            });

            // PedalMode at 5 and 6 and PedalType at 8 and 9 are two-bit fields, separated by the
            // PedalCalibrated switch at 7.
            arrThrottleEtcFlags.Set(5, tmpPedalMode[1]);
            arrThrottleEtcFlags.Set(6, tmpPedalMode[0]);

            arrThrottleEtcFlags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray tmpPedalType = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType)
            });

            arrThrottleEtcFlags.Set(8, tmpPedalType[1]);
            arrThrottleEtcFlags.Set(9, tmpPedalType[0]);

            BitArray tmpThrottle1Type = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type)
            });

            // Throttle_1_Type takes indices 10 to 12 and Throttle_2_Type takes 17 to 19. The
            // calibration and motor wiring switches sit between them.
            arrThrottleEtcFlags.Set(10, tmpThrottle1Type[2]);
            arrThrottleEtcFlags.Set(11, tmpThrottle1Type[1]);
            arrThrottleEtcFlags.Set(12, tmpThrottle1Type[0]);

            arrThrottleEtcFlags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            arrThrottleEtcFlags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            arrThrottleEtcFlags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            arrThrottleEtcFlags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            BitArray tmpThrottleType2 = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type)
            });

            arrThrottleEtcFlags.Set(17, tmpThrottleType2[2]);
            arrThrottleEtcFlags.Set(18, tmpThrottleType2[1]);
            arrThrottleEtcFlags.Set(19, tmpThrottleType2[0]);

            byte[] bitBytes_1 = BitMisc.FromReverseBitArray(arrThrottleEtcFlags);

            bitBytes.Add(bitBytes_1);

            return bitBytes;
        }
        /// <summary>
        /// Packs idle-control settings into indices 0 to 11 of a 16-bit array. Indices 12 to 15
        /// stay false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            System.Collections.BitArray arrIdleFlags = new System.Collections.BitArray(16, false);

            arrIdleFlags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            BitArray tmpActuatorType = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType)
            });

            // Three-bit ActuatorType at indices 1 to 3, high bit first. Values above 7 lose their
            // upper bits.
            arrIdleFlags.Set(1, tmpActuatorType[2]);
            arrIdleFlags.Set(2, tmpActuatorType[1]);
            arrIdleFlags.Set(3, tmpActuatorType[0]);
            arrIdleFlags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            BitArray tmpStepMotorType = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType)
            });

            // StepMotorType uses the same three-bit layout at indices 5 to 7.
            arrIdleFlags.Set(5, tmpStepMotorType[2]);
            arrIdleFlags.Set(6, tmpStepMotorType[1]);
            arrIdleFlags.Set(7, tmpStepMotorType[0]);

            // The TPS-open switch and the three idle corrections fill indices 8 to 11.
            arrIdleFlags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            arrIdleFlags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            arrIdleFlags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            arrIdleFlags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            byte[] bitBytes_1 = BitMisc.FromReverseBitArray(arrIdleFlags);

            bitBytes.Add(bitBytes_1);

            return bitBytes;
        }
        /// <summary>
        /// Fills all 64 indices with auxiliary output settings: electro outputs, fuel pump, shift
        /// output, air conditioning, boost, nitro, gear detection, time-based retard, lambda closed
        /// loop and shift alert. The enum comparisons here set 1 when the named member matches, the
        /// reverse of the engine-flags convention. At index 63, Subida gives 1, while in
        /// EngineFlags_GetBuffer a Subida edge gives 0.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            System.Collections.BitArray arrAuxOutFlags = new System.Collections.BitArray(64, false);

            BitArray tmpEletroMode1 = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1)
            });

            // EletroMode_1 takes two bits at 0 and 1, followed by its AC and temperature switches.
            // The second electro output repeats this layout at indices 4 to 7.
            arrAuxOutFlags.Set(0, tmpEletroMode1[1]);
            arrAuxOutFlags.Set(1, tmpEletroMode1[0]);
            arrAuxOutFlags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            arrAuxOutFlags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray tmpEletroMode2 = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2)
            });

            arrAuxOutFlags.Set(4, tmpEletroMode2[1]);
            arrAuxOutFlags.Set(5, tmpEletroMode2[0]);
            arrAuxOutFlags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            arrAuxOutFlags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray tmpFuelPumpMode = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode)
            });

            // FuelPumpMode takes indices 8 and 9, and AC_Actuation takes 11 and 12. The shift
            // output switch sits at 10 between them.
            arrAuxOutFlags.Set(8, tmpFuelPumpMode[1]);
            arrAuxOutFlags.Set(9, tmpFuelPumpMode[0]);

            arrAuxOutFlags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            BitArray tmpAC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });

            arrAuxOutFlags.Set(11, tmpAC_Actuation[1]);
            arrAuxOutFlags.Set(12, tmpAC_Actuation[0]);

            // The AC switch-off and VTEC activation limits fill indices 13 to 17 as direct
            // booleans.
            arrAuxOutFlags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            arrAuxOutFlags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            arrAuxOutFlags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            arrAuxOutFlags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            arrAuxOutFlags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode and NITRO_Mode each take three bits high bit first, at 18 to 20 and 25 to
            // 27. Each is followed by its progressive-output bit and its output-signal bit, where
            // Invertida gives 1.
            BitArray tmpBOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });

            arrAuxOutFlags.Set(18, tmpBOOST_Mode[2]);
            arrAuxOutFlags.Set(19, tmpBOOST_Mode[1]);
            arrAuxOutFlags.Set(20, tmpBOOST_Mode[0]);

            arrAuxOutFlags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            if (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                arrAuxOutFlags.Set(22, true);
            else
                arrAuxOutFlags.Set(22, false);

            arrAuxOutFlags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            // Speed gives 1; any other rev limiter mode gives 0.
            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed)
                arrAuxOutFlags.Set(24, true);
            else
                arrAuxOutFlags.Set(24, false);

            BitArray tmpNITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });

            arrAuxOutFlags.Set(25, tmpNITRO_Mode[2]);
            arrAuxOutFlags.Set(26, tmpNITRO_Mode[1]);
            arrAuxOutFlags.Set(27, tmpNITRO_Mode[0]);

            arrAuxOutFlags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            if (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                arrAuxOutFlags.Set(29, true);
            else
                arrAuxOutFlags.Set(29, false);

            arrAuxOutFlags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            arrAuxOutFlags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            // Indices 32 to 39 hold idle output switches and time- and gear-based retard and
            // enrichment switches, stored directly.
            arrAuxOutFlags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            arrAuxOutFlags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            arrAuxOutFlags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            arrAuxOutFlags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            arrAuxOutFlags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            arrAuxOutFlags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            arrAuxOutFlags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            arrAuxOutFlags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            BitArray tmpGearDetectionMode = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode)
            });

            // GearDetectionMode takes three bits at indices 40 to 42, high bit first.
            arrAuxOutFlags.Set(40, tmpGearDetectionMode[2]);
            arrAuxOutFlags.Set(41, tmpGearDetectionMode[1]);
            arrAuxOutFlags.Set(42, tmpGearDetectionMode[0]);

            arrAuxOutFlags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            arrAuxOutFlags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            arrAuxOutFlags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            BitArray tmpDriveShaftTimeBasedRetardMode = new BitArray(new int[] {
                Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode)
            });
            // Two-bit modes for the drive-shaft retard at indices 46 and 47, and for the rev
            // limiter at 48 and 49.
            arrAuxOutFlags.Set(46, tmpDriveShaftTimeBasedRetardMode[1]);
            arrAuxOutFlags.Set(47, tmpDriveShaftTimeBasedRetardMode[0]);

            BitArray tmpDriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });

            arrAuxOutFlags.Set(48, tmpDriveShaftTimeBasedRevLimiterMode[1]);
            arrAuxOutFlags.Set(49, tmpDriveShaftTimeBasedRevLimiterMode[0]);

            arrAuxOutFlags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            arrAuxOutFlags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // Both GearChangeOutMode here and ShiftAlertMode at index 59 are compared with
            // ShiftAlertModeEnum.PorMarcha. PorMarcha gives 1.
            if (Ajuste.Config.AuxOutFlags.GearChangeOutMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                arrAuxOutFlags.Set(52, true);
            else
                arrAuxOutFlags.Set(52, false);

            arrAuxOutFlags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            arrAuxOutFlags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            arrAuxOutFlags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            arrAuxOutFlags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            arrAuxOutFlags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            arrAuxOutFlags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            if (Ajuste.Config.AuxOutFlags.ShiftAlertMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                arrAuxOutFlags.Set(59, true);
            else
                arrAuxOutFlags.Set(59, false);

            arrAuxOutFlags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            arrAuxOutFlags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            arrAuxOutFlags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // Index 63 is the last bit, so no position of this 64-bit array keeps its default
            // without being written.
            if (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida)
                arrAuxOutFlags.Set(63, true);
            else
                arrAuxOutFlags.Set(63, false);

            byte[] bitBytes_1 = BitMisc.FromReverseBitArray(arrAuxOutFlags);

            bitBytes.Add(bitBytes_1);

            return bitBytes;
        }
        /// <summary>
        /// Builds the alert block in a fixed order: first the alert-enabled and alert-action
        /// buffers, then eleven signed 16-bit settings, then a trailing zero. Fractional settings
        /// become integers by dividing by their resolution. Convert.ToInt16 rounds the quotient to
        /// the nearest whole number, with ties to even, rather than truncating it.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray bitBytes = new ByteArray();

            // The two embedded buffers come first, in this order, ahead of the numeric values.
            bitBytes.Add(AlertEnabledFlags_GetBuffer());
            bitBytes.Add(AlertActionsFlags_GetBuffer());
            // Convert.ToInt16 throws OverflowException above 32767, so that is the largest
            // ExcessRPM that can be written.
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 gives tenths, so 85.5 becomes 855. Because 0.1 is not exact in
            // binary, the quotient can land just beside the integer, and the rounding brings it
            // back.
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are sent in thousandths, so 3.5 becomes 3500. The largest pressure that
            // fits the signed 16-bit range is 32.767; above that the conversion throws.
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // The RPM paired with the minimum oil pressure is sent unscaled.
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // The engine temperature limit is in tenths, so 105 becomes 1050.
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            // The differential fuel pressure and its allowed error both use thousandths, like the
            // other pressures.
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            bitBytes.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A zero 16-bit value always closes the block.
            bitBytes.Add(Convert.ToInt16(0));

            return bitBytes;
        }
    }
}
