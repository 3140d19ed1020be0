/*
 * Serializes sections of the adjustment configuration held in Ajuste.Config into ByteArray
 * buffers, one private builder per section, each returning a new buffer and touching no state
 * other than the config it reads. The flag sections pack booleans and small enum values into a
 * fixed-width BitArray at hard-coded positions, then turn it into bytes with FromReverseBitArray.
 * The angle and wheel-gap tables write each entry as UInt16 values and pad up to the table's
 * capacity, so the buffer length does not depend on how many entries are filled. The alert section
 * appends two flag buffers and then scaled Int16 thresholds in a fixed order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Engine;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {

        /// <summary>
        /// Packs the engine flags into 64 bits; positions 0 through 62 are written and 63 keeps the
        /// false it was created with. Two-valued settings are tested against one enum member, which
        /// gives false, and any other value gives true. Multi-bit enums are split into their low 2
        /// or 3 bits, written most significant bit first.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // Starting from all false matters: any position not set below, such as 63, goes out as
            // zero.
            var temp = new BitArray(64, false);

            // Every two-way test in this method follows the same rule: the named member gives
            // false and any other value, including one outside the enum, gives true.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                temp.Set(0, false);
            else
                temp.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                temp.Set(1, false);
            else
                temp.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                temp.Set(2, false);
            else
                temp.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                temp.Set(3, false);
            else
                temp.Set(3, true);

            // Convert.ToInt16 takes the enum's numeric value, and the single-int BitArray exposes
            // its 32 bits with index 0 as the least significant. For example, WheelSensor equal to
            // 2 (binary 10) gives bit 4 true and bit 5 false.
            var tempBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });

            // Only the low two bits are written, so a value of 4 or more loses its upper bits and
            // packs as its remainder modulo 4.
            temp.Set(4, tempBitArray[1]);
            temp.Set(5, tempBitArray[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                temp.Set(6, false);
            else
                temp.Set(6, true);

            // Three-bit field, most significant first: CamSensor equal to 5 (binary 101) sets bit
            // 7, clears bit 8 and sets bit 9, while a value of 8 packs as 000.
            BitArray camSensorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            temp.Set(7, camSensorBits[2]);
            temp.Set(8, camSensorBits[1]);
            temp.Set(9, camSensorBits[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                temp.Set(10, false);
            else
                temp.Set(10, true);

            // Plain booleans go straight into their position with no mapping.
            temp.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                temp.Set(12, false);
            else
                temp.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                temp.Set(13, false);
            else
                temp.Set(13, true);

            temp.Set(14, Ajuste.Config.EngineFlags.Distributor);

            BitArray ignOutputEdgeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            temp.Set(15, ignOutputEdgeBits[2]);
            temp.Set(16, ignOutputEdgeBits[1]);
            temp.Set(17, ignOutputEdgeBits[0]);


            temp.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is written as true whatever the configuration holds.
            temp.Set(19, true);

            temp.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            BitArray bankAModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            temp.Set(21, bankAModeBits[2]);
            temp.Set(22, bankAModeBits[1]);
            temp.Set(23, bankAModeBits[0]);


            temp.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bankBModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            temp.Set(25, bankBModeBits[2]);
            temp.Set(26, bankBModeBits[1]);
            temp.Set(27, bankBModeBits[0]);

            // This and the later byte-based fields go through Convert.ToByte, which throws
            // OverflowException for an enum value outside 0 to 255. The 8-bit BitArray still puts
            // the least significant bit at index 0, so bit order matches the int-based fields.
            BitArray angleModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            temp.Set(28, angleModeBits[1]);
            temp.Set(29, angleModeBits[0]);

            // Positions 30 and 31 are written as false whatever the configuration holds.
            temp.Set(30, false);
            temp.Set(31, false);

            temp.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            temp.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            temp.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            temp.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Same two-bit rule: a WheelCamSensorCondMode of 3 sets both bit 36 and bit 37.
            BitArray wheelCamSensorCondModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            temp.Set(36, wheelCamSensorCondModeBits[1]);
            temp.Set(37, wheelCamSensorCondModeBits[0]);

            temp.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            BitArray wheelTypeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            temp.Set(39, wheelTypeBits[2]);
            temp.Set(40, wheelTypeBits[1]);
            temp.Set(41, wheelTypeBits[0]);

            temp.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            BitArray hardCutModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            temp.Set(43, hardCutModeBits[1]);
            temp.Set(44, hardCutModeBits[0]);

            temp.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            temp.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            temp.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            temp.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray msdCutTypeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            temp.Set(49, msdCutTypeBits[1]);
            temp.Set(50, msdCutTypeBits[0]);

            temp.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            temp.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            temp.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray dwellModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            temp.Set(54, dwellModeBits[1]);
            temp.Set(55, dwellModeBits[0]);

            temp.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            temp.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            temp.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            temp.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            BitArray hardCutValueModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            temp.Set(60, hardCutValueModeBits[1]);
            temp.Set(61, hardCutValueModeBits[0]);
            // Last position written; bit 63 stays false from the constructor.
            temp.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // The 64 bits are turned into bytes by FromReverseBitArray and appended as one block,
            // so the positions set above fix where each flag lands in the output.
            var tempByteArray = temp.FromReverseBitArray();
            buffer.Add(tempByteArray);

            return buffer;
        }

        /// <summary>
        /// Writes each injection angle entry as three UInt16 values (Saida, Bancada, angle times
        /// ten), in the order the table's Keys enumerate, then pads to INJANGLETABLECAPACITY
        /// entries.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();
            // Holds the last entry written so the padding can repeat it; it stays null only when
            // the table has no entries.
            InjectionAngleItem lastValue = null;

            // The value is fetched by key on each pass rather than read from the pairs; the result
            // is the same as long as the table is not changed during the loop.
            foreach (var key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                var item = Ajuste.Config.InjAngleTable.Table[key];
                lastValue = item;

                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is stored in tenths: 12.3 becomes 123. Convert.ToUInt16 rounds half to
                // even, so 12.35 gives 124, and it throws OverflowException below -0.5 or above
                // 65535.5, so a negative angle of -1 fails here.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            // When the table is empty, lastValue is still null and the padding is zeros. If Count
            // is above capacity, the loop does not
            // run and every entry is written.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // With a table of 3 entries and a capacity of 8, this loop runs 5 times, each pass
                // writing three more UInt16 values.
                if (lastValue == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(lastValue.Saida));
                buffer.Add(Convert.ToUInt16(lastValue.Bancada));
                buffer.Add(Convert.ToUInt16(lastValue.Angulo * 10.0));
            }

            return buffer;
        }

        /// <summary>
        /// Same scheme as the injection table, but each entry is only two UInt16 values (Saida,
        /// angle in tenths), padded to IGNANGLETABLECAPACITY entries.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();
            IgnitionAngleItem lastValue = null;

            foreach (var key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                var item = Ajuste.Config.IgnAngleTable.Table[key];
                lastValue = item;

                buffer.Add(Convert.ToUInt16(item.Saida));
                // Tenths again with half-to-even rounding: an angle of 10.0 is written as 100, and
                // an angle below -0.5 throws OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            // As in the injection table, an empty table is padded with zeros.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // When entries exist, each padding slot repeats the final entry's output and angle
                // instead of zeros.
                if (lastValue == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(lastValue.Saida));
                buffer.Add(Convert.ToUInt16(lastValue.Angulo * 10.0));
            }

            return buffer;
        }

        /// <summary>
        /// Writes the wheel gap entries as three UInt16 values each (GapTeeth, TeethNextGap,
        /// threshold in thousandths), padded to WHEELGAPSETUPTABLECAPACITY entries.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            var buffer = new ByteArray();
            WheelGapSetupItem lastValue = null;

            foreach (var key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                var item = Ajuste.Config.WheelGapTable.Table[key];
                lastValue = item;

                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is scaled by 1000, so 0.5 becomes 500 and 1.25 becomes 1250.
                // Anything above 65.5355 or below -0.0005 overflows UInt16 and throws.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000.0));
            }

            // An empty table with spare capacity is padded with zeros.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // A padding slot either repeats the last real entry or, for an empty table, writes
                // three zeros.
                if (lastValue == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(lastValue.GapTeeth));
                buffer.Add(Convert.ToUInt16(lastValue.TeethNextGap));
                buffer.Add(Convert.ToUInt16(lastValue.Threshold * 1000.0));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the edition mode choices into 16 bits. Positions 0 to 12 are set and 13 to 15 stay
        /// false. Each position is false for Simples (or Auto for the two pin modes) and true for
        /// any other value.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // A 16-bit array yields a two-byte block once converted.
            var temp = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(0, false);
            else
                temp.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(1, false);
            else
                temp.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(2, false);
            else
                temp.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(3, false);
            else
                temp.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(4, false);
            else
                temp.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(5, false);
            else
                temp.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(6, false);
            else
                temp.Set(6, true);

            // The pin mode flags are tested against PinModeEnum.Auto rather than
            // EditionModeEnum.Simples, but the polarity is the same: the matched value gives
            // false.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                temp.Set(7, false);
            else
                temp.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                temp.Set(8, false);
            else
                temp.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(9, false);
            else
                temp.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(10, false);
            else
                temp.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(11, false);
            else
                temp.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                temp.Set(12, false);
            else
                temp.Set(12, true);

            // All 16 bits go out as one block through the same conversion used for the engine
            // flags.
            var tempByteArray = temp.FromReverseBitArray();
            buffer.Add(tempByteArray);
            return buffer;
        }

        /// <summary>
        /// Packs the launch control flags into all 16 bits. Unlike the engine and edition flags,
        /// each two-way test here sets true when the named member matches and false for every other
        /// value.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var temp = new BitArray(16, false);

            temp.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            temp.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            temp.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            temp.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            temp.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            temp.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // The polarity is inverted compared with the engine flags: Avancado gives true, so a
            // new member added to the enum would pack as false here.
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                temp.Set(6, true);
            else
                temp.Set(6, false);

            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                temp.Set(7, true);
            else
                temp.Set(7, false);

            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                temp.Set(8, true);
            else
                temp.Set(8, false);


            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                temp.Set(9, true);
            else
                temp.Set(9, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                temp.Set(10, true);
            else
                temp.Set(10, false);

            temp.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                temp.Set(12, true);
            else
                temp.Set(12, false);

            // Two-bit field written most significant first: a TwoStepInputMode of 1 clears bit 13
            // and sets bit 14.
            BitArray tempBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            temp.Set(13, tempBitArray[1]);
            temp.Set(14, tempBitArray[0]);

            // Bit 15 is the last of the 16, so this section has no reserved zero positions.
            temp.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            var tempByteArray = temp.FromReverseBitArray();
            buffer.Add(tempByteArray);
            return buffer;
        }

        /// <summary>
        /// Packs the throttle flags into 32 bits. Positions 0 to 19 are written and 20 to 31 stay
        /// false. The multi-bit fields use the same most-significant-first split of their low 2 or
        /// 3 bits.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // Only the first 20 of these 32 bits are assigned, so the upper 12 are always zero in
            // the output.
            var temp = new BitArray(32, false);

            // The local takes the property's name but holds its bits; TpsType equal to 3 sets both
            // bit 0 and bit 1, and only the low two bits survive.
            var TpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            temp.Set(0, TpsType[1]);
            temp.Set(1, TpsType[0]);

            var ThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            temp.Set(2, ThrottleSpeed[2]);
            temp.Set(3, ThrottleSpeed[1]);
            temp.Set(4, ThrottleSpeed[0]);

            var PedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            temp.Set(5, PedalMode[1]);
            temp.Set(6, PedalMode[0]);

            temp.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            var PedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            temp.Set(8, PedalType[1]);
            temp.Set(9, PedalType[0]);

            var Throttle_1_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            temp.Set(10, Throttle_1_Type[2]);
            temp.Set(11, Throttle_1_Type[1]);
            temp.Set(12, Throttle_1_Type[0]);

            temp.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            temp.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            temp.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            temp.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            var Throttle_2_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            temp.Set(17, Throttle_2_Type[2]);
            temp.Set(18, Throttle_2_Type[1]);
            temp.Set(19, Throttle_2_Type[0]);

            var tempByteArray = temp.FromReverseBitArray();
            buffer.Add(tempByteArray);
            return buffer;
        }

        /// <summary>
        /// Packs the idle flags into 16 bits. Positions 0 to 11 are written and 12 to 15 stay
        /// false. The actuator and step motor types each take three bits, most significant first.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // Positions 12 to 15 of this array are never assigned and pack as zero.
            var temp = new BitArray(16, false);

            temp.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            var ActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            temp.Set(1, ActuatorType[2]);
            temp.Set(2, ActuatorType[1]);
            temp.Set(3, ActuatorType[0]);

            temp.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            var StepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            temp.Set(5, StepMotorType[2]);
            temp.Set(6, StepMotorType[1]);
            temp.Set(7, StepMotorType[0]);

            temp.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            temp.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            temp.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            temp.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            var tempByteArray = temp.FromReverseBitArray();
            buffer.Add(tempByteArray);

            return buffer;
        }

        /// <summary>
        /// Packs the auxiliary output flags into all 64 bits, with no reserved positions. Two-bit
        /// and three-bit enum fields are split most significant first. The two-way tests set true
        /// on the named member and false otherwise.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var temp = new BitArray(64, false);

            // EletroMode_1 equal to 2 (binary 10) sets bit 0 and clears bit 1; the second output
            // repeats this layout four positions higher.
            var EletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            temp.Set(0, EletroMode_1[1]);
            temp.Set(1, EletroMode_1[0]);
            temp.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            temp.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            var EletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            temp.Set(4, EletroMode_2[1]);
            temp.Set(5, EletroMode_2[0]);
            temp.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            temp.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            var FuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            temp.Set(8, FuelPumpMode[1]);
            temp.Set(9, FuelPumpMode[0]);

            temp.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            var AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            temp.Set(11, AC_Actuation[1]);
            temp.Set(12, AC_Actuation[0]);

            temp.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            temp.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            temp.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            temp.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            temp.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            var BOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            temp.Set(18, BOOST_Mode[2]);
            temp.Set(19, BOOST_Mode[1]);
            temp.Set(20, BOOST_Mode[0]);

            temp.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            // Invertida gives true here, and the NITRO signal at bit 29 uses the same enum and the
            // same polarity.
            if (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                temp.Set(22, true);
            else
                temp.Set(22, false);

            temp.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed)
                temp.Set(24, true);
            else
                temp.Set(24, false);

            var NITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            temp.Set(25, NITRO_Mode[2]);
            temp.Set(26, NITRO_Mode[1]);
            temp.Set(27, NITRO_Mode[0]);

            temp.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            if (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                temp.Set(29, true);
            else
                temp.Set(29, false);

            temp.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            temp.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            temp.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            temp.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            temp.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            temp.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            temp.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            temp.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            temp.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            temp.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            var GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            temp.Set(40, GearDetectionMode[2]);
            temp.Set(41, GearDetectionMode[1]);
            temp.Set(42, GearDetectionMode[0]);

            temp.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            temp.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            temp.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            var DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            temp.Set(46, DriveShaftTimeBasedRetardMode[1]);
            temp.Set(47, DriveShaftTimeBasedRetardMode[0]);

            var DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            temp.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            temp.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            temp.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            temp.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            if (Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                temp.Set(52, true);
            else
                temp.Set(52, false);


            temp.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            temp.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            temp.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            temp.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            temp.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            temp.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            if (Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                temp.Set(59, true);
            else
                temp.Set(59, false);

            temp.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            temp.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            temp.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // Subida gives true at bit 63, the opposite of the engine flags, where the edge tests
            // give false for Subida.
            if (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida)
                temp.Set(63, true);
            else
                temp.Set(63, false);

            var tempByteArray = temp.FromReverseBitArray();
            buffer.Add(tempByteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the alert section: the enabled-flags buffer, then the actions-flags buffer, then
        /// twelve Int16 values, the last of them zero. Convert.ToInt16 rounds doubles half to even
        /// and throws OverflowException outside -32768 to 32767, so each scaled threshold must fit
        /// that range.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            // These two flag buffers come first, so the numeric fields start right after however
            // many bytes they produce.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM goes in unscaled, so an RPM above 32767 overflows Int16 and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths: 85.5 percent becomes 855.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));

            // Pressures divided by 0.001 are stored in thousandths: 3.5 becomes 3500, and any
            // pressure above 32.767 throws on conversion.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));

            // Temperature in tenths: 105.5 becomes 1055, so the largest value that fits is 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));

            // Closes the section with a fixed zero Int16 after the twelve values above.
            buffer.Add(Convert.ToInt16(0));

            return buffer;
        }
    }
}
