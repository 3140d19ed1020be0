/*
 * Turns sections of Ajuste.Config into ByteArray buffers, with one private method per section.
 * Each method builds and returns a new buffer from its section. Flag sections are built as
 * fixed-width BitArrays in which each bit index is a fixed slot. Multi-bit enum fields are copied
 * into the array with their most significant bit at the lowest index, and the finished array is
 * packed by BitMisc.FromReverseBitArray. Table sections write each entry as ushort values, scaling
 * fractional fields to integers, and pad up to the table's fixed capacity. The alert buffer
 * appends two further flag buffers, then scaled Int16 thresholds.
 */
using System;
using System.Collections;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {

        /// <summary>
        /// Packs the engine flags into a 64-bit array. Bit 19 is always 1, bits 30 and 31 are
        /// always 0, and bit 63 is never set, so it stays 0. Every other bit comes from
        /// EngineFlags.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            // All 64 bits start false, so any index not set below goes out as 0.
            BitArray bArray = new BitArray(64, false);

            // Two-valued flags here compare against one named value. That value gives 0, and any
            // other value, including one not named in the enum, gives 1.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                bArray.Set(0, false);
            else
                bArray.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                bArray.Set(1, false);
            else
                bArray.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                bArray.Set(2, false);
            else
                bArray.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                bArray.Set(3, false);
            else
                bArray.Set(3, true);

            // BitArray(int[]) puts the integer's least significant bit at index 0, and the field
            // is copied most significant bit first. For example, WheelSensor = 2 (binary 10) sets
            // bit 4 true and bit 5 false. Only the low two bits are copied, so a value of 5 would
            // go out as 01. Convert.ToInt16 throws OverflowException for an enum value outside the
            // short range.
            var WheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            bArray.Set(4, WheelSensor[1]);
            bArray.Set(5, WheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bArray.Set(6, false);
            else
                bArray.Set(6, true);

            // Three-bit field at bits 7 to 9, in the same order: CamSensor = 3 (binary 011) gives
            // bit 7 false and bits 8 and 9 true.
            var CamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bArray.Set(7, CamSensor[2]);
            bArray.Set(8, CamSensor[1]);
            bArray.Set(9, CamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                bArray.Set(10, false);
            else
                bArray.Set(10, true);

            bArray.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                bArray.Set(12, false);
            else
                bArray.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                bArray.Set(13, false);
            else
                bArray.Set(13, true);

            bArray.Set(14, Ajuste.Config.EngineFlags.Distributor);

            var IgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bArray.Set(15, IgnOutputEdge[2]);
            bArray.Set(16, IgnOutputEdge[1]);
            bArray.Set(17, IgnOutputEdge[0]);

            bArray.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is written as 1 whatever the configuration holds.
            bArray.Set(19, true);

            bArray.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            var BankA_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bArray.Set(21, BankA_Mode[2]);
            bArray.Set(22, BankA_Mode[1]);
            bArray.Set(23, BankA_Mode[0]);

            bArray.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            var BankB_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bArray.Set(25, BankB_Mode[2]);
            bArray.Set(26, BankB_Mode[1]);
            bArray.Set(27, BankB_Mode[0]);

            // From here on the byte[] constructor is used. The bit order is the same, with index 0
            // as the byte's least significant bit, but Convert.ToByte throws OverflowException for
            // an enum value below 0 or above 255.
            var AngleMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bArray.Set(28, AngleMode[1]);
            bArray.Set(29, AngleMode[0]);

            bArray.Set(30, false);
            bArray.Set(31, false);

            bArray.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bArray.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bArray.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bArray.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            var CondMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bArray.Set(36, CondMode[1]);
            bArray.Set(37, CondMode[0]);

            bArray.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three bits, 39 to 41: WheelType = 5 (binary 101) sets bits 39 and 41
            // and clears bit 40.
            var WheelType = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bArray.Set(39, WheelType[2]);
            bArray.Set(40, WheelType[1]);
            bArray.Set(41, WheelType[0]);

            bArray.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            var HardCutMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bArray.Set(43, HardCutMode[1]);
            bArray.Set(44, HardCutMode[0]);

            bArray.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            bArray.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bArray.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            bArray.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            var MSDCutType = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bArray.Set(49, MSDCutType[1]);
            bArray.Set(50, MSDCutType[0]);

            bArray.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bArray.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            bArray.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            var DwellMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bArray.Set(54, DwellMode[1]);
            bArray.Set(55, DwellMode[0]);

            bArray.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bArray.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            bArray.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bArray.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            var HardCutValueMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bArray.Set(60, HardCutValueMode[1]);
            bArray.Set(61, HardCutValueMode[0]);

            // Bit 62 is the last one set; bit 63 keeps its initial 0.
            bArray.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // The whole 64-bit array is passed to BitMisc.FromReverseBitArray, and its result is
            // the buffer's only content. How bit indices map to bytes is decided there, so the
            // indices above only mean something together with that routine.
            arrResult.Add(BitMisc.FromReverseBitArray(bArray));

            return arrResult;
        }
        /// <summary>
        /// Writes three ushort values per injection angle entry: Saida, Bancada, and the angle
        /// times 10. It then pads to INJANGLETABLECAPACITY entries. After the loop, itemTemp still
        /// holds the last entry visited, and that is what the padding repeats.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            InjectionAngleItem itemTemp = null;

            // Entries are written in the order Table.Keys enumerates them. The keys are only used
            // for lookup and are not written.
            foreach (int nOrdem in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                itemTemp = Ajuste.Config.InjAngleTable.Table[nOrdem];
                // Saida and Bancada are boxed so that Convert.ToUInt16(object) can convert them
                // through IConvertible. A value below 0 or above 65535 throws OverflowException.
                arrResult.Add(Convert.ToUInt16((object)itemTemp.Saida));
                arrResult.Add(Convert.ToUInt16((object)itemTemp.Bancada));
                // Angles are sent in tenths, so 25.5 becomes 255. Convert.ToUInt16(double) rounds
                // to the nearest integer, with halves going to even. It throws OverflowException
                // when the scaled angle rounds below 0 or above 65535.
                arrResult.Add(Convert.ToUInt16(itemTemp.Angulo * 10d));
            }

            // Empty slots are filled with copies of the last entry written, or with zeros when the
            // table is empty. If
            // Count is above capacity the loop does not run, and the buffer comes out longer than
            // the fixed size.
            for (int nC = 0; nC < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; nC++)
            {
                arrResult.Add(itemTemp == null ? (ushort)0 : Convert.ToUInt16((object)itemTemp.Saida));
                arrResult.Add(itemTemp == null ? (ushort)0 : Convert.ToUInt16((object)itemTemp.Bancada));
                arrResult.Add(itemTemp == null ? (ushort)0 : Convert.ToUInt16(itemTemp.Angulo * 10d));
            }

            return arrResult;
        }
        /// <summary>
        /// Same layout as the injection table but with two ushort values per entry, the output and
        /// the angle times 10. The table is padded to IGNANGLETABLECAPACITY entries.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            IgnitionAngleItem itemTemp = null;

            foreach (int nOrdem in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                itemTemp = Ajuste.Config.IgnAngleTable.Table[nOrdem];
                arrResult.Add(Convert.ToUInt16((object)itemTemp.Saida));
                // Scaled by 10 as in the injection table, so 10 degrees is sent as 100, and a
                // negative angle that rounds below 0 throws.
                arrResult.Add(Convert.ToUInt16(itemTemp.Angulo * 10d));
            }

            // Padding repeats the last entry written, so the unused slots carry real-looking data.
            // An empty table is padded with zeros.
            for (int nC = 0; nC < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; nC++)
            {
                arrResult.Add(itemTemp == null ? (ushort)0 : Convert.ToUInt16((object)itemTemp.Saida));
                arrResult.Add(itemTemp == null ? (ushort)0 : Convert.ToUInt16(itemTemp.Angulo * 10d));
            }

            return arrResult;
        }
        /// <summary>
        /// Writes three ushort values per gap entry: GapTeeth, TeethNextGap, and Threshold in
        /// thousandths. Entries follow Table.Keys order and are padded to
        /// WHEELGAPSETUPTABLECAPACITY entries.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            WheelGapSetupItem itemTemp = null;

            foreach (int nOrdem in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                itemTemp = Ajuste.Config.WheelGapTable.Table[nOrdem];
                arrResult.Add(Convert.ToUInt16(itemTemp.GapTeeth));
                arrResult.Add(Convert.ToUInt16(itemTemp.TeethNextGap));
                // A threshold of 0.5 is sent as 500. A threshold that scales below 0 or above
                // 65535, about 65.535, throws OverflowException.
                arrResult.Add(Convert.ToUInt16(itemTemp.Threshold * 1000d));
            }

            // Unused slots repeat the last gap entry up to the fixed capacity, or hold zeros when
            // the table is empty.
            for (int nC = 0; nC < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; nC++)
            {
                arrResult.Add(itemTemp == null ? (ushort)0 : Convert.ToUInt16(itemTemp.GapTeeth));
                arrResult.Add(itemTemp == null ? (ushort)0 : Convert.ToUInt16(itemTemp.TeethNextGap));
                arrResult.Add(itemTemp == null ? (ushort)0 : Convert.ToUInt16(itemTemp.Threshold * 1000d));
            }

            return arrResult;
        }

        /// <summary>
        /// Packs thirteen edition-mode choices into bits 0 to 12 of a 16-bit array, leaving bits 13
        /// to 15 at 0. In each case the named default gives 0 and any other value gives 1.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            BitArray bArray = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(0, false);
            else
                bArray.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(1, false);
            else
                bArray.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(2, false);
            else
                bArray.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(3, false);
            else
                bArray.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(4, false);
            else
                bArray.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(5, false);
            else
                bArray.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(6, false);
            else
                bArray.Set(6, true);

            // The two pin-mode flags compare against PinModeEnum.Auto rather than
            // EditionModeEnum.Simples, so Auto is the value that gives 0.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bArray.Set(7, false);
            else
                bArray.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bArray.Set(8, false);
            else
                bArray.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(9, false);
            else
                bArray.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(10, false);
            else
                bArray.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(11, false);
            else
                bArray.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bArray.Set(12, false);
            else
                bArray.Set(12, true);

            // Packed by the same BitMisc.FromReverseBitArray routine as the other flag arrays,
            // here from 16 bits.
            arrResult.Add(BitMisc.FromReverseBitArray(bArray));

            return arrResult;
        }
        /// <summary>
        /// Uses all sixteen bits. Bits 0 to 5, 11 and 15 copy booleans. Bits 6 to 10 and 12 compare
        /// an enum against one named value. Bits 13 and 14 carry the two-bit TwoStepInputMode.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            BitArray bArray = new BitArray(16, false);

            bArray.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bArray.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bArray.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            
            bArray.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bArray.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            
            bArray.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Here a match gives 1: only Avancado sets the bit and every other value clears it.
            // EngineFlags_GetBuffer uses the opposite sense, where the named value gives 0.
            bArray.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bArray.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            bArray.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            bArray.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bArray.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            bArray.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bArray.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // TwoStepInputMode = 1 (binary 01) gives bit 13 false and bit 14 true. Any bits above
            // the low two are dropped.
            var testTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bArray.Set(13, testTemp[1]);
            bArray.Set(14, testTemp[0]);
            
            bArray.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            arrResult.Add(BitMisc.FromReverseBitArray(bArray));

            return arrResult;
        }
        /// <summary>
        /// Packs throttle and pedal settings into bits 0 to 19 of a 32-bit array, leaving bits 20
        /// to 31 at 0. Two- and three-bit enum fields are written most significant bit first.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            BitArray bArray = new BitArray(32, false);

            // TpsType = 2 (binary 10) gives bit 0 true and bit 1 false.
            var TpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bArray.Set(0, TpsType[1]);
            bArray.Set(1, TpsType[0]);

            var ThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bArray.Set(2, ThrottleSpeed[2]);
            bArray.Set(3, ThrottleSpeed[1]);
            bArray.Set(4, ThrottleSpeed[0]);

            var PedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bArray.Set(5, PedalMode[1]);
            bArray.Set(6, PedalMode[0]);

            bArray.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            var PedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bArray.Set(8, PedalType[1]);
            bArray.Set(9, PedalType[0]);

            var Throttle_1_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bArray.Set(10, Throttle_1_Type[2]);
            bArray.Set(11, Throttle_1_Type[1]);
            bArray.Set(12, Throttle_1_Type[0]);

            bArray.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bArray.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bArray.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bArray.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle 2's type sits at bits 17 to 19, after the calibration and wiring bits. It
            // is not next to Throttle 1's type at bits 10 to 12.
            var Throttle_2_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bArray.Set(17, Throttle_2_Type[2]);
            bArray.Set(18, Throttle_2_Type[1]);
            bArray.Set(19, Throttle_2_Type[0]);

            arrResult.Add(BitMisc.FromReverseBitArray(bArray));

            return arrResult;
        }

        /// <summary>
        /// Uses bits 0 to 11 of a 16-bit array, and bits 12 to 15 stay 0. ActuatorType and
        /// StepMotorType are three-bit fields written most significant bit first.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            BitArray bArray = new BitArray(16, false);
            
            bArray.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType = 4 (binary 100) sets bit 1 and clears bits 2 and 3.
            var ActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bArray.Set(1, ActuatorType[2]);
            bArray.Set(2, ActuatorType[1]);
            bArray.Set(3, ActuatorType[0]);

            bArray.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            var StepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bArray.Set(5, StepMotorType[2]);
            bArray.Set(6, StepMotorType[1]);
            bArray.Set(7, StepMotorType[0]);

            bArray.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);

            bArray.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bArray.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bArray.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            
            arrResult.Add(BitMisc.FromReverseBitArray(bArray));
            
            return arrResult;
        }
        /// <summary>
        /// Sets every one of the 64 bits. The indices are grouped eight at a time under the Byte
        /// markers. Enum fields become two- or three-bit groups written most significant bit first,
        /// and single-value comparisons set the bit only for the named value.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            BitArray bArray = new BitArray(64, false);

            // Byte 0
            var EletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bArray.Set(00, EletroMode_1[1]);
            bArray.Set(01, EletroMode_1[0]);

            bArray.Set(02, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bArray.Set(03, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            var EletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bArray.Set(04, EletroMode_2[1]);
            bArray.Set(05, EletroMode_2[0]);
            
            bArray.Set(06, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bArray.Set(07, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
 
            // Byte 1
            var FuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bArray.Set(08, FuelPumpMode[1]);
            bArray.Set(09, FuelPumpMode[0]);

            bArray.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            var AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bArray.Set(11, AC_Actuation[1]);
            bArray.Set(12, AC_Actuation[0]);

            bArray.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bArray.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bArray.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            bArray.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bArray.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode = 6 (binary 110) gives bits 18 and 19 true and bit 20 false.
            var BOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bArray.Set(18, BOOST_Mode[2]);
            bArray.Set(19, BOOST_Mode[1]);
            bArray.Set(20, BOOST_Mode[0]);

            bArray.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // BOOST and NITRO share BOOST_NITRO_SinalSaidaEnum. Invertida sets the bit and any
            // other value clears it, as at bit 29.
            bArray.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            bArray.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            bArray.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            
            var NITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bArray.Set(25, NITRO_Mode[2]);
            bArray.Set(26, NITRO_Mode[1]);
            bArray.Set(27, NITRO_Mode[0]);

            bArray.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bArray.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bArray.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bArray.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            bArray.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bArray.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bArray.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bArray.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bArray.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bArray.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bArray.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bArray.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            var GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bArray.Set(40, GearDetectionMode[2]);
            bArray.Set(41, GearDetectionMode[1]);
            bArray.Set(42, GearDetectionMode[0]);
          
            bArray.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bArray.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bArray.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            var DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bArray.Set(46, DriveShaftTimeBasedRetardMode[1]);
            bArray.Set(47, DriveShaftTimeBasedRetardMode[0]);

            var DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bArray.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            bArray.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            bArray.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bArray.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // GearChangeOutMode is compared against ShiftAlertModeEnum, the same enum
            // ShiftAlertMode uses at bit 59.
            bArray.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bArray.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bArray.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bArray.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);

            bArray.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bArray.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bArray.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bArray.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bArray.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bArray.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bArray.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Bit 63 is 1 only for Subida. EngineFlags_GetBuffer uses the opposite sense, where
            // Subida gives 0 for the wheel and cam edge bits.
            bArray.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            arrResult.Add(BitMisc.FromReverseBitArray(bArray));

            return arrResult;
        }

        /// <summary>
        /// Appends the alert-enabled and alert-action buffers, then eleven Int16 thresholds and a
        /// final zero, in a fixed order. Adding or moving a value shifts the position of every
        /// later one.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray arrResult = new ByteArray();
            arrResult.Add(AlertEnabledFlags_GetBuffer());
            arrResult.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM and MinOilPressRPM_RPM are sent unscaled, and Convert.ToInt16 throws
            // OverflowException if they fall outside the short range.
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 sends tenths, so 85.5 percent becomes 855. Convert.ToInt16(double)
            // rounds to the nearest integer, which also absorbs the small floating-point error of
            // dividing by 0.1.
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 sends thousandths, so 2.5 becomes 2500. The result must fit in a
            // short, so any pressure above about 32.767 throws OverflowException.
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is sent in tenths, so the largest value that fits is 3276.7.
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            arrResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));

            arrResult.Add(Convert.ToInt16(0)); // Empty

            return arrResult;
        }
    }
}
