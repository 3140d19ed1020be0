/*
 * Turns sections of the adjustment configuration in Ajuste.Config into ByteArray blocks laid out
 * for the 1.6.x firmware. Flag sections are packed into a fixed-width BitArray: each boolean or
 * comparison takes one position, and each multi-bit enum takes a run of adjacent positions,
 * written most significant bit first. BitMisc.FromReverseBitArray then turns the bits into bytes.
 * Table sections write two or three 16-bit values per entry and pad up to a fixed capacity, and
 * the alert section joins two flag sub-buffers with scaled 16-bit thresholds. Each method builds a
 * new ByteArray only from the configuration, so the methods share no state except what they read
 * through Ajuste.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Classe que converte a classe de armazenamento do ajuste para buffer de bytes de acordo com o firmware 1.6.x
    /// </summary>
    public partial class Converter_160 : IConverter
    {
        #region EngineFlags

        /// <summary>
        /// Obtém as flags do ajuste convertidas em buffer de bytes.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // Sixty-four positions start false. Every position from 0 to 63 is assigned below, so
            // no bit of this block is left at its initial value.
            BitArray bitArray = new BitArray(64, false);

            // A two-valued setting becomes one bit: false for the named member (here Pistao) and
            // true for any other member. An enum with more than two members still collapses to
            // true for all the others.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao) bitArray.Set(0, false); else bitArray.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) bitArray.Set(1, false);  else bitArray.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled) bitArray.Set(2, false); else bitArray.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS) bitArray.Set(3, false); else bitArray.Set(3, true);
            // A BitArray built from an int array stores bit 0 of the integer at index 0, so
            // wheelSensor[0] is the least significant bit. Convert.ToInt16 throws
            // OverflowException if the enum's numeric value lies outside the Int16 range.
            var wheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // The field's two low bits are written high bit first. A WheelSensor value of 2
            // (binary 10) sets position 4 true and position 5 false. Any bits above bit 1 are
            // dropped without error.
            bitArray.Set(4, wheelSensor[1]); bitArray.Set(5, wheelSensor[0]);
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida) bitArray.Set(6, false); else bitArray.Set(6, true);
            var camSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // This three-bit field is also written high bit first. A CamSensor value of 5 (binary
            // 101) gives positions 7, 8 and 9 as true, false, true. A value of 9 (binary 1001)
            // keeps only the low bits 001.
            bitArray.Set(7, camSensor[2]); bitArray.Set(8, camSensor[1]); bitArray.Set(9, camSensor[0]);
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida) bitArray.Set(10, false); else bitArray.Set(10, true);
            bitArray.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal) bitArray.Set(12, false); else bitArray.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single) bitArray.Set(13, false); else bitArray.Set(13, true);
            bitArray.Set(14, Ajuste.Config.EngineFlags.Distributor);
            var ignOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            // IgnOutputEdge uses the same three-bit pattern at positions 15 to 17. A value of 3
            // (binary 011) leaves 15 false and sets 16 and 17.
            bitArray.Set(15, ignOutputEdge[2]); bitArray.Set(16, ignOutputEdge[1]); bitArray.Set(17, ignOutputEdge[0]);
            bitArray.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is always set true, whatever the configuration holds.
            bitArray.Set(19, true);
            bitArray.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            var bankAMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            // Bank modes take three bits each, A at 21 to 23 and B at 25 to 27, and each sits just
            // after its bank's enable bit.
            bitArray.Set(21, bankAMode[2]); bitArray.Set(22, bankAMode[1]); bitArray.Set(23, bankAMode[0]);
            bitArray.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            var bankBMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bitArray.Set(25, bankBMode[2]); bitArray.Set(26, bankBMode[1]); bitArray.Set(27, bankBMode[0]);
            // In the byte-based form, Convert.ToByte throws OverflowException for negative values
            // or values above 255, while the Int16 form accepts up to 32767. The resulting
            // BitArray holds eight bits, and only the two lowest are copied.
            var angleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bitArray.Set(28, angleMode[1]); bitArray.Set(29, angleMode[0]);
            // Positions 30 and 31 are always false, whatever the configuration holds.
            bitArray.Set(30, false);
            bitArray.Set(31, false);

            bitArray.Set(32, Ajuste.Config.EngineFlags.StartUpA); 
            bitArray.Set(33, Ajuste.Config.EngineFlags.StartUpB); 
            bitArray.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bitArray.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
            var wheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bitArray.Set(36, wheelCamSensorCondMode[1]); bitArray.Set(37, wheelCamSensorCondMode[0]);
            bitArray.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            var wheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            // WheelType occupies three positions, 39 to 41. A value of 6 (binary 110) sets 39 and
            // 40 and clears 41.
            bitArray.Set(39, wheelType[2]); bitArray.Set(40, wheelType[1]); bitArray.Set(41, wheelType[0]);
            bitArray.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            var hardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bitArray.Set(43, hardCutMode[1]); bitArray.Set(44, hardCutMode[0]);
            bitArray.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bitArray.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bitArray.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bitArray.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            var msdCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bitArray.Set(49, msdCutType[1]); bitArray.Set(50, msdCutType[0]);
            bitArray.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bitArray.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bitArray.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
            var dwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bitArray.Set(54, dwellMode[1]); bitArray.Set(55, dwellMode[0]);

            bitArray.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bitArray.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bitArray.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bitArray.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
            var hardCut_ValueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bitArray.Set(60, hardCut_ValueMode[1]); bitArray.Set(61, hardCut_ValueMode[0]);
            bitArray.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // The comparison result is stored directly, so this bit is true only for Multiplos.
            bitArray.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // BitMisc.FromReverseBitArray decides how positions map to bytes. The position numbers
            // above only mean something through that helper, so shifting or inserting a position
            // moves every later field in the firmware block.
            byte[] valueBytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(valueBytes);

            return ret;
        }

        #endregion EngineFlags

        #region InjAngleTable

        /// <summary>
        /// Obtém o dicionário de tabela de ângulo de injeção convertido em buffer de bytes.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // This is declared outside the loop so that afterwards it holds the last entry
            // visited, which the padding loop reuses. It stays null when the table is empty.
            InjectionAngleItem injItem = null;

            // Entries are written in whatever order the Keys collection enumerates; nothing here
            // sorts them.
            foreach (var key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                injItem = Ajuste.Config.InjAngleTable.Table[key];

                // Each entry becomes three unsigned 16-bit values: output, bank, then angle.
                // Convert.ToUInt16 throws OverflowException for any negative value or any value
                // above 65535.
                ret.Add(Convert.ToUInt16(injItem.Saida));
                ret.Add(Convert.ToUInt16(injItem.Bancada));
                // The angle is stored in tenths. For example, 12.5 becomes 125. A negative angle,
                // or one of 6553.6 or more, makes the conversion throw.
                ret.Add(Convert.ToUInt16(injItem.Angulo * 10));
            }

            // The loop runs capacity minus entry count times. With three entries it adds capacity
            // − 3 copies. When the count equals or exceeds the capacity, the condition fails at
            // once and no padding is added, so a larger table produces a longer block.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // Padding repeats the last entry read by the loop above, or zeros when the table is empty.
                ret.Add(injItem == null ? (ushort)0 : Convert.ToUInt16(injItem.Saida));
                ret.Add(injItem == null ? (ushort)0 : Convert.ToUInt16(injItem.Bancada));
                ret.Add(injItem == null ? (ushort)0 : Convert.ToUInt16(injItem.Angulo * 10));
            }

            return ret;
        }

        #endregion InjAngleTable

        #region IgnAngleTable

        /// <summary>
        /// Obtém o dicionário de tabela de ângulo de ignição convertido em buffer de bytes.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // This holds the last entry read, or stays null for an empty table; the padding loop
            // below depends on that.
            IgnitionAngleItem ignItem = null;

            foreach (var key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                ignItem = Ajuste.Config.IgnAngleTable.Table[key];

                ret.Add(Convert.ToUInt16(ignItem.Saida));
                // Unlike the injection table, there is no bank value, so each entry is two 16-bit
                // values: output, then angle in tenths. An angle of 8.5 becomes 85, and negative
                // angles throw.
                ret.Add(Convert.ToUInt16(ignItem.Angulo * 10));
            }

            // Pads up to IGNANGLETABLECAPACITY by repeating the last entry (zeros when the table is
            // empty), keeping a fixed-length block.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                ret.Add(ignItem == null ? (ushort)0 : Convert.ToUInt16(ignItem.Saida));
                ret.Add(ignItem == null ? (ushort)0 : Convert.ToUInt16(ignItem.Angulo * 10));
            }

            return ret;
        }

        #endregion IgnAngleTable

        #region WheelGapTable

        /// <summary>
        /// Obtém o dicionário de tabela de falha de dente convertido em buffer de bytes.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // After the loop this holds the last entry visited, or null when the table is empty,
            // for use by the padding below.
            WheelGapSetupItem wheelItem = null;

            foreach (var key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                wheelItem = Ajuste.Config.WheelGapTable.Table[key];

                // Each entry is three 16-bit values: gap teeth, teeth to the next gap, then
                // threshold.
                ret.Add(Convert.ToUInt16(wheelItem.GapTeeth));
                ret.Add(Convert.ToUInt16(wheelItem.TeethNextGap));
                // The threshold is scaled to thousandths. For example, 0.45 becomes 450. A
                // negative threshold, or one of 65.536 or more, makes Convert.ToUInt16 throw.
                ret.Add(Convert.ToUInt16(wheelItem.Threshold * 1000));
            }

            // Pads up to WHEELGAPSETUPTABLECAPACITY with copies of the last entry (zeros when the
            // table is empty), so the block length is constant.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                ret.Add(wheelItem == null ? (ushort)0 : Convert.ToUInt16(wheelItem.GapTeeth));
                ret.Add(wheelItem == null ? (ushort)0 : Convert.ToUInt16(wheelItem.TeethNextGap));
                ret.Add(wheelItem == null ? (ushort)0 : Convert.ToUInt16(wheelItem.Threshold * 1000));
            }

            return ret;
        }

        #endregion WheelGapTable

        #region EditionModeFlags

        /// <summary>
        /// Obtém as flags de modos de edição do ajuste convertidas em buffer de bytes.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // There are sixteen positions, but only 0 to 13 are assigned, so 14 and 15 stay false
            // from the constructor.
            BitArray bitArray = new BitArray(16, false);

            // Each editing mode maps Simples to false and any other member to true.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(0, false); else bitArray.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(1, false); else bitArray.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(2, false); else bitArray.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(3, false); else bitArray.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(4, false); else bitArray.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(5, false); else bitArray.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(6, false); else bitArray.Set(6, true);
            // The two pin-mode settings use PinModeEnum instead: Auto gives false and any other
            // member gives true.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) bitArray.Set(7, false); else bitArray.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) bitArray.Set(8, false); else bitArray.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(9, false); else bitArray.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(10, false); else bitArray.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(11, false); else bitArray.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(12, false); else bitArray.Set(12, true);
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(13, false); else bitArray.Set(13, true);

            // The two-byte-wide bit set goes through the same helper as the other flag sections,
            // so the helper alone fixes its byte layout.
            byte[] valueBytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(valueBytes);

            return ret;
        }

        #endregion EditionModeFlags

        #region LaunchControlFlags

        /// <summary>
        /// Obtém as flags do Launch Control do ajuste convertidas em buffer de bytes.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // All sixteen positions are assigned below, so nothing depends on the initial false.
            BitArray bitArray = new BitArray(16, false);

            // Byte A
            bitArray.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bitArray.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bitArray.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bitArray.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bitArray.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bitArray.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Each comparison is true only for the named member (here Avancado). Every other
            // member, including any third one, gives false.
            bitArray.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bitArray.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);

            // Byte B
            bitArray.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            bitArray.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bitArray.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            bitArray.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bitArray.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            var twoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // The two-bit input mode is written high bit first. A value of 3 sets both 13 and 14,
            // while a value of 1 sets only 14.
            bitArray.Set(13, twoStepInputMode[1]); bitArray.Set(14, twoStepInputMode[0]);
            bitArray.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] valueBytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(valueBytes);

            return ret;
        }

        #endregion LaunchControlFlags

        #region ThrottleEtcFlags

        /// <summary>
        /// Obtém as flags do PV/TBI/ETC do ajuste convertidas em buffer de bytes.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // There are thirty-two positions, but only 0 to 19 are assigned below, so positions 20
            // to 31 always stay false.
            BitArray bitArray = new BitArray(32, false);

            // Byte A
            var tpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            // TpsType takes two positions, high bit first. A value of 2 sets position 0 and clears
            // position 1.
            bitArray.Set(0, tpsType[1]); bitArray.Set(1, tpsType[0]);

            var thrSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            // ThrottleSpeed takes three positions. A value of 6 (binary 110) gives positions 2, 3
            // and 4 as true, true, false.
            bitArray.Set(2, thrSpeed[2]); bitArray.Set(3, thrSpeed[1]); bitArray.Set(4, thrSpeed[0]);

            var pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bitArray.Set(5, pedalMode[1]); bitArray.Set(6, pedalMode[0]);
            bitArray.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            // Byte B
            var pedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bitArray.Set(8, pedalType[1]); bitArray.Set(9, pedalType[0]);

            var thr1Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            // Throttle_1_Type uses positions 10 to 12, high bit first. A value of 1 sets only
            // position 12.
            bitArray.Set(10, thr1Type[2]); bitArray.Set(11, thr1Type[1]); bitArray.Set(12, thr1Type[0]);
            bitArray.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bitArray.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bitArray.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            // Byte C
            bitArray.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            var thr2Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            // Throttle_2_Type uses the same three-bit pattern at 17 to 19, just after the second
            // motor's wire-inversion bit.
            bitArray.Set(17, thr2Type[2]); bitArray.Set(18, thr2Type[1]); bitArray.Set(19, thr2Type[0]);

            // Only the first twenty positions carry configuration, but the helper still receives
            // all thirty-two.
            byte[] valueBytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(valueBytes);

            return ret;
        }

        #endregion ThrottleEtcFlags

        #region IdleFlags

        /// <summary>
        /// Obtém as flags de Idle do ajuste convertidas em buffer de bytes.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // There are sixteen positions. Only 0 to 13 are assigned, so 14 and 15 stay false.
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            var actuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            // ActuatorType takes positions 1 to 3, high bit first. A value of 4 (binary 100) sets
            // only position 1, and bits above bit 2 are dropped.
            bitArray.Set(1, actuatorType[2]); bitArray.Set(2, actuatorType[1]); bitArray.Set(3, actuatorType[0]);
            bitArray.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            var StepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            // StepMotorType uses the same three-bit pattern at positions 5 to 7.
            bitArray.Set(5, StepMotorType[2]); bitArray.Set(6, StepMotorType[1]); bitArray.Set(7, StepMotorType[0]);
            bitArray.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bitArray.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bitArray.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bitArray.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            bitArray.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            bitArray.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);

            // The bit set is turned into bytes by the shared helper and added to the buffer as one
            // block.
            byte[] valueBytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(valueBytes);

            return ret;
        }

        #endregion IdleFlags

        #region AuxOutFlags

        /// <summary>
        /// Obtém as flags de saídas auxiliares do ajuste convertidas em buffer de bytes.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // All sixty-four positions are assigned below.
            BitArray bitArray = new BitArray(64, false);

            // Byte A
            var eletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            // Each electric-fan mode takes two positions, high bit first. A value of 1 sets only
            // the second of its pair.
            bitArray.Set(0, eletroMode_1[1]); bitArray.Set(1, eletroMode_1[0]);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bitArray.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            var eletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bitArray.Set(4, eletroMode_2[1]); bitArray.Set(5, eletroMode_2[0]);
            bitArray.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bitArray.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // Byte B
            var fuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            // FuelPumpMode fills positions 8 and 9, high bit first.
            bitArray.Set(8, fuelPumpMode[1]); bitArray.Set(9, fuelPumpMode[0]);
            
            bitArray.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            var ac_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            // AC_Actuation takes positions 11 and 12. A value of 2 sets 11 and clears 12.
            bitArray.Set(11, ac_Actuation[1]); bitArray.Set(12, ac_Actuation[0]);
            bitArray.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bitArray.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            // Byte C
            bitArray.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bitArray.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            var bOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            // BOOST_Mode takes three positions, 18 to 20. A value of 5 (binary 101) gives true,
            // false, true.
            bitArray.Set(18, bOOST_Mode[2]); bitArray.Set(19, bOOST_Mode[1]); bitArray.Set(20, bOOST_Mode[0]);
            bitArray.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // This is true only for Invertida. Any other output-signal member gives false.
            bitArray.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArray.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // This is true only for Speed, and false for every other rev-limiter mode.
            bitArray.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            var nITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            // NITRO_Mode uses the same three-bit layout as BOOST_Mode, at positions 25 to 27.
            bitArray.Set(25, nITRO_Mode[2]); bitArray.Set(26, nITRO_Mode[1]); bitArray.Set(27, nITRO_Mode[0]);

            bitArray.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bitArray.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArray.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            // Byte E
            bitArray.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bitArray.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bitArray.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bitArray.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bitArray.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bitArray.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // Byte F
            var gMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            // GearDetectionMode takes positions 40 to 42, high bit first.
            bitArray.Set(40, gMode[2]); bitArray.Set(41, gMode[1]); bitArray.Set(42, gMode[0]);
            bitArray.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bitArray.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bitArray.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            var driveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            // The two drive-shaft mode fields take two bits each, at 46 and 47 and then 48 and 49.
            bitArray.Set(46, driveShaftTimeBasedRetardMode[1]); bitArray.Set(47, driveShaftTimeBasedRetardMode[0]);
            var driveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bitArray.Set(48, driveShaftTimeBasedRevLimiterMode[1]); bitArray.Set(49, driveShaftTimeBasedRevLimiterMode[0]);
            bitArray.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bitArray.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // This is true only when the gear-change output mode is PorMarcha.
            bitArray.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            bitArray.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bitArray.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bitArray.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bitArray.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bitArray.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bitArray.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bitArray.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bitArray.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bitArray.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bitArray.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // This is true only for Subida. That is the opposite of the EngineFlags edge bits,
            // where Subida gives false.
            bitArray.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // All 64 positions go through the shared helper, so the final block uses the same
            // bit-to-byte mapping as EngineFlags.
            byte[] valueBytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(valueBytes);

            return ret;
        }

        #endregion AuxOutFlags

        #region AlertasFlags

        /// <summary>
        /// Obtém as flags de Alerta do ajuste convertidas em buffer de bytes.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            // The block joins two flag sub-buffers with thirteen 16-bit values in a fixed order.
            // The trailing hex comments give each value's offset. Because ExcessRPM sits at 0x04,
            // those offsets imply the two flag buffers together fill four bytes.
            ByteArray ret = new ByteArray();

            ret.Add(AlertEnabledFlags_GetBuffer());
            ret.Add(AlertActionsFlags_GetBuffer());
            // RPM is written unscaled as a signed 16-bit value, so a setting above 32767 throws
            // OverflowException.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM)); // 0x04
            // Dividing by 0.1 scales to tenths, so 85.5 becomes 855. Division by a double literal
            // always yields a double, and Convert.ToInt16 rounds that to the nearest integer
            // instead of truncating, which absorbs small floating-point error.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1)); // 0x06
            // Pressures are scaled to thousandths, so 3.5 becomes 3500. A quotient that lands just
            // under an integer because of floating-point error rounds up instead of losing one.
            // Pressures above about 32.767 exceed Int16 and throw.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001)); // 0x08
            // The RPM paired with the minimum oil pressure is written unscaled, like ExcessRPM.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM)); // 0x0A
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001)); // 0x0C
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001)); //0x0E
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001)); // 0x10
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));  // 0x12
            // Temperature is scaled to tenths, so 105.3 becomes 1053. Values above about 3276.7
            // overflow and throw.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1)); // 0x14
            // The differential fuel pressure and its error margin use the same thousandths scale
            // as the other pressures.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001)); // 0x16
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001)); // 0x18
            // Offset 0x1A is filled with a constant zero whatever the configuration holds, and the
            // block ends at 0x1C.
            ret.Add(Convert.ToInt16(0x0000)); // 0x1A

            return ret;
        }

        #endregion AlertasFlags
    }
}
