/*
 * Turns the adjustment settings held in Ajuste.Config into ByteArray buffers, one method per
 * settings group. Each flag group is packed into a fixed-width BitArray, and the array goes
 * through BitMisc.FromReverseBitArray. The injection-angle, ignition-angle and wheel-gap tables
 * become runs of scaled UInt16 values, padded out to each table's capacity constant. The alert
 * settings become two flag buffers followed by scaled Int16 values. Each method reads
 * Ajuste.Config and builds a new ByteArray, and none of them depends on another having run first.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_147 : IConverter
    {

        /// <summary>
        /// Fills a 64-position BitArray in which each setting owns fixed positions. Most two-valued
        /// enums are compared against one named value: the bit is clear when they match and set for
        /// any other value. For example, EngineType Pistao clears bit 0 and any other engine type
        /// sets it. Boolean settings are copied into their bit unchanged.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            BitArray n = new BitArray(64, false);

            if (Ajuste.Config.EngineFlags.EngineType == Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao) n.Set(0, false); else n.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == Configuration.Engine.EngineFlagsType.MainMapEnum.TPS) n.Set(1, false); else n.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled) n.Set(2, false); else n.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == Configuration.Engine.EngineFlagsType.FastMapEnum.TPS) n.Set(3, false); else n.Set(3, true);
            // A multi-bit enum is split by loading its numeric value into a 32-bit BitArray, low
            // bit at index 0, and copying the needed low bits highest first. For example,
            // WheelSensor 2 (binary 10) sets bit 4 and clears bit 5. Only the two low bits are
            // used, so any higher bits of the value are dropped.
            BitArray WheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            n.Set(4, WheelSensor[1]);
            n.Set(5, WheelSensor[0]);
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida) n.Set(6, false); else n.Set(6, true);
            // The same split with three bits, which fill positions 7 to 9. For example, CamSensor
            // 5 (binary 101) sets bit 7, clears bit 8 and sets bit 9.
            BitArray CamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            n.Set(7, CamSensor[2]);
            n.Set(8, CamSensor[1]);
            n.Set(9, CamSensor[0]);
            if (Ajuste.Config.EngineFlags.CamSensorEdge == Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida) n.Set(10, false); else n.Set(10, true);
            n.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            if (Ajuste.Config.EngineFlags.WastedSpark == Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal) n.Set(12, false); else n.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == Configuration.Engine.EngineFlagsType.CoilEnum.Single) n.Set(13, false); else n.Set(13, true);
            n.Set(14, Ajuste.Config.EngineFlags.Distributor);
            BitArray IgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            n.Set(15, IgnOutputEdge[2]);
            n.Set(16, IgnOutputEdge[1]);
            n.Set(17, IgnOutputEdge[0]);
            n.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is set on every call and does not depend on any setting.
            n.Set(19, true);
            n.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            BitArray BankA_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            n.Set(21, BankA_Mode[2]);
            n.Set(22, BankA_Mode[1]);
            n.Set(23, BankA_Mode[0]);
            n.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            BitArray BankB_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            n.Set(25, BankB_Mode[2]);
            n.Set(26, BankB_Mode[1]);
            n.Set(27, BankB_Mode[0]);
            // A one-byte source array gives an 8-bit BitArray, with the same low-bit-first
            // indexing. Convert.ToByte throws an OverflowException if the enum value is negative
            // or above 255.
            BitArray AngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            n.Set(28, AngleMode[1]);
            n.Set(29, AngleMode[0]);
            // Bits 30 and 31 are written false explicitly, which matches their initial state.
            n.Set(30, false);
            n.Set(31, false);
            n.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            n.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            n.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            n.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
            BitArray CondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            n.Set(36, CondMode[1]);
            n.Set(37, CondMode[0]);
            n.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            BitArray WheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            n.Set(39, WheelType[2]);
            n.Set(40, WheelType[1]);
            n.Set(41, WheelType[0]);
            n.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            BitArray HardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            n.Set(43, HardCutMode[1]);
            n.Set(44, HardCutMode[0]);
            n.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            n.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            n.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            n.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            BitArray MSDCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            n.Set(49, MSDCutMode[1]);
            n.Set(50, MSDCutMode[0]);
            n.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            n.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            n.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
            BitArray DwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            n.Set(54, DwellMode[1]);
            n.Set(55, DwellMode[0]);
            n.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            n.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            n.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            n.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
            BitArray IMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            n.Set(60, IMode[1]);
            n.Set(61, IMode[0]);
            // Bit 62 is the last position written. Bit 63 keeps the false value it was given at
            // construction.
            n.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // The filled array goes through BitMisc.FromReverseBitArray as a whole, and the
            // resulting bytes are appended as one block.
            retorno.Add(BitMisc.FromReverseBitArray(n));
            return retorno;
        }

        /// <summary>
        /// Writes three UInt16 values per table entry, in this order: output, bank, and angle times
        /// ten. For example, an angle of 12.5 becomes 125. Convert rounds any fractional product,
        /// and it throws an OverflowException when a product is negative or above 65535.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            InjectionAngleItem p = null;

            // Entries are written in whatever order the table's Keys collection returns them;
            // nothing here sorts them. The key itself is not written, so an entry's place in the
            // buffer is set only by that order.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                p = Ajuste.Config.InjAngleTable.Table[key];
                retorno.Add(Convert.ToUInt16(p.Saida));
                retorno.Add(Convert.ToUInt16(p.Bancada));
                retorno.Add(Convert.ToUInt16(p.Angulo * 10));
            }
            // Padding repeats the last item read in the loop until INJANGLETABLECAPACITY entries
            // are written, so the buffer length stays fixed whatever the table holds. With an
            // empty table p stays null and zeros are written, and if Count is above capacity the
            // loop body never runs and the buffer grows past the fixed size.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                if (p == null) { retorno.Add(Convert.ToUInt16(0)); retorno.Add(Convert.ToUInt16(0)); retorno.Add(Convert.ToUInt16(0)); continue; }
                retorno.Add(Convert.ToUInt16(p.Saida));
                retorno.Add(Convert.ToUInt16(p.Bancada));
                retorno.Add(Convert.ToUInt16(p.Angulo * 10));
            }

            return retorno;
        }

        /// <summary>
        /// Same scheme as the injection table, but with two UInt16 values per entry: output and
        /// angle times ten. For example, an angle of 7.5 is written as 75.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            IgnitionAngleItem p = null;

            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                p = Ajuste.Config.IgnAngleTable.Table[key];
                retorno.Add(Convert.ToUInt16(p.Saida));
                retorno.Add(Convert.ToUInt16(p.Angulo * 10));
            }
            // Pads to IGNANGLETABLECAPACITY by repeating the last item read, so the buffer length
            // is fixed. An empty table is padded with zeros, and a table over
            // capacity is written in full without truncation.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                if (p == null) { retorno.Add(Convert.ToUInt16(0)); retorno.Add(Convert.ToUInt16(0)); continue; }
                retorno.Add(Convert.ToUInt16(p.Saida));
                retorno.Add(Convert.ToUInt16(p.Angulo * 10));
            }

            return retorno;
        }

        /// <summary>
        /// Each gap entry becomes three UInt16 values: gap teeth, teeth to the next gap, and the
        /// threshold times 1000. For example, a threshold of 0.35 is written as 350. A threshold
        /// above 65.535 or below zero overflows the UInt16 conversion.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            Configuration.WheelGapSetupItem w = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                w = Ajuste.Config.WheelGapTable.Table[key];
                retorno.Add(Convert.ToUInt16(w.GapTeeth));
                retorno.Add(Convert.ToUInt16(w.TeethNextGap));
                retorno.Add(Convert.ToUInt16((w.Threshold * 1000)));
            }
            // Pads to WHEELGAPSETUPTABLECAPACITY by repeating the last gap entry, keeping the
            // buffer a fixed size. An empty table is padded with zeros.
            for (int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                if (w == null) { retorno.Add(Convert.ToUInt16(0)); retorno.Add(Convert.ToUInt16(0)); retorno.Add(Convert.ToUInt16(0)); continue; }
                retorno.Add(Convert.ToUInt16(w.GapTeeth));
                retorno.Add(Convert.ToUInt16(w.TeethNextGap));
                retorno.Add(Convert.ToUInt16((w.Threshold * 1000)));
            }

            return retorno;
        }

        /// <summary>
        /// Packs 13 edition-mode choices into positions 0 to 12 of a 16-bit array; positions 13 to
        /// 15 stay clear. A bit is clear when its setting is Simples, or Auto for the two pin
        /// modes. Any other value sets it.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            BitArray EditionMode = new BitArray(16, false);
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(0, false); else EditionMode.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(1, false); else EditionMode.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(2, false); else EditionMode.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(3, false); else EditionMode.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(4, false); else EditionMode.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(5, false); else EditionMode.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(6, false); else EditionMode.Set(6, true);
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) EditionMode.Set(7, false); else EditionMode.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) EditionMode.Set(8, false); else EditionMode.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(9, false); else EditionMode.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(10, false); else EditionMode.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(11, false); else EditionMode.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) EditionMode.Set(12, false); else EditionMode.Set(12, true);

            retorno.Add(BitMisc.FromReverseBitArray(EditionMode));

            return retorno;
        }

        /// <summary>
        /// Packs the launch-control settings into all 16 positions. Here the enum comparisons work
        /// the other way round from the engine flags: a bit is set when the value equals the named
        /// option (Avancado, AcimaCal, Roda_Traseira or Automatico) and clear otherwise.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            BitArray b = new BitArray(16, false);

            b.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);

            b.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            b.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            b.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            b.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            b.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) b.Set(6, true); else b.Set(6, false);
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal) b.Set(7, true); else b.Set(7, false);
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira) b.Set(8, true); else b.Set(8, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) b.Set(9, true); else b.Set(9, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico) b.Set(10, true); else b.Set(10, false);
            b.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) b.Set(12, true); else b.Set(12, false);
            // TwoStepInputMode uses its two low bits, higher bit first, in positions 13 and 14.
            // For example, a value of 1 clears bit 13 and sets bit 14.
            BitArray tsim = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            b.Set(13, tsim[1]);
            b.Set(14, tsim[0]);
            b.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] a = BitMisc.FromReverseBitArray(b);
            retorno.Add(a);

            return retorno;
        }

        /// <summary>
        /// Packs throttle and pedal settings into positions 0 to 19 of a 32-bit array, and
        /// positions 20 to 31 stay clear. Two-bit and three-bit enum fields are written highest bit
        /// first, like the engine flags.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            BitArray b = new BitArray(32, false);

            BitArray TpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            b.Set(0, TpsType[1]);
            b.Set(1, TpsType[0]);
            BitArray ThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            // ThrottleSpeed uses three bits in positions 2 to 4. For example, a value of 6 (binary
            // 110) sets bits 2 and 3 and clears bit 4.
            b.Set(2, ThrottleSpeed[2]);
            b.Set(3, ThrottleSpeed[1]);
            b.Set(4, ThrottleSpeed[0]);
            BitArray PedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            b.Set(5, PedalMode[1]);
            b.Set(6, PedalMode[0]);
            b.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            BitArray PedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            b.Set(8, PedalType[1]);
            b.Set(9, PedalType[0]);
            BitArray Throttle1Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            b.Set(10, Throttle1Type[2]);
            b.Set(11, Throttle1Type[1]);
            b.Set(12, Throttle1Type[0]);
            b.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            b.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            b.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            b.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            BitArray Throttle2Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            b.Set(17, Throttle2Type[2]);
            b.Set(18, Throttle2Type[1]);
            b.Set(19, Throttle2Type[0]);

            retorno.Add(BitMisc.FromReverseBitArray(b));

            return retorno;
        }

        /// <summary>
        /// Packs the idle settings into positions 0 to 11 of a 16-bit array, and positions 12 to 15
        /// stay clear. ActuatorType and StepMotorType each take three bits, highest first.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            BitArray b = new BitArray(16, false);
            b.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            BitArray ActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            b.Set(1, ActuatorType[2]);
            b.Set(2, ActuatorType[1]);
            b.Set(3, ActuatorType[0]);
            b.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            BitArray StepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            b.Set(5, StepMotorType[2]);
            b.Set(6, StepMotorType[1]);
            b.Set(7, StepMotorType[0]);
            b.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            b.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            b.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            b.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            retorno.Add(BitMisc.FromReverseBitArray(b));

            return retorno;
        }

        /// <summary>
        /// Packs the auxiliary-output settings into all 64 positions, so there are no spare bits to
        /// reuse. Enum comparisons here set the bit when the value matches the named option:
        /// Invertida, Speed, PorMarcha or Subida. GearDetectionPulseMode Subida therefore sets bit
        /// 63, while Subida in the engine flags clears its bit.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            BitArray b = new BitArray(64, false);

            BitArray EletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            b.Set(0, EletroMode_1[1]);
            b.Set(1, EletroMode_1[0]);
            b.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            b.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            BitArray EletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            b.Set(4, EletroMode_2[1]);
            b.Set(5, EletroMode_2[0]);
            b.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            b.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            BitArray FuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            b.Set(8, FuelPumpMode[1]);
            b.Set(9, FuelPumpMode[0]);
            b.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            BitArray AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            b.Set(11, AC_Actuation[1]);
            b.Set(12, AC_Actuation[0]);
            b.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            b.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            b.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            b.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            b.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            // BOOST_Mode uses three bits, highest first, in positions 18 to 20. NITRO_Mode and
            // GearDetectionMode follow the same three-bit pattern further on.
            BitArray BOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            b.Set(18, BOOST_Mode[2]);
            b.Set(19, BOOST_Mode[1]);
            b.Set(20, BOOST_Mode[0]);
            b.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            if (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida) b.Set(22, true); else b.Set(22, false);
            b.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed) b.Set(24, true); else b.Set(24, false);
            BitArray NITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            b.Set(25, NITRO_Mode[2]);
            b.Set(26, NITRO_Mode[1]);
            b.Set(27, NITRO_Mode[0]);
            b.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            if (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida) b.Set(29, true); else b.Set(29, false);
            b.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            b.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            b.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            b.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            b.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            b.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            b.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            b.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            b.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            b.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            BitArray GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            b.Set(40, GearDetectionMode[2]);
            b.Set(41, GearDetectionMode[1]);
            b.Set(42, GearDetectionMode[0]);
            b.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            b.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            b.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            BitArray DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            b.Set(46, DriveShaftTimeBasedRetardMode[1]);
            b.Set(47, DriveShaftTimeBasedRetardMode[0]);
            BitArray DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            b.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            b.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);
            b.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            b.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode and ShiftAlertMode both use ShiftAlertModeEnum, and PorMarcha sets
            // the bit for each of them.
            if (Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha) b.Set(52, true); else b.Set(52, false);
            b.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            b.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            b.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            b.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            b.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            b.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            if (Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha) b.Set(59, true); else b.Set(59, false);
            b.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            b.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            b.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            if (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida) b.Set(63, true); else b.Set(63, false);

            byte[] a = BitMisc.FromReverseBitArray(b);
            retorno.Add(a);

            return retorno;
        }

        /// <summary>
        /// Concatenates, in a fixed order, the enabled-alert flag buffer, the alert-action flag
        /// buffer and then twelve 16-bit signed values. A value's meaning comes only from its
        /// position, so adding or reordering a line moves every later value.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(AlertEnabledFlags_GetBuffer());
            retorno.Add(AlertActionsFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 scales the percentage by ten. For example, 85.5 is written as 855.
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 scales the pressure by 1000. For example, 2.5 is written as 2500.
            // Convert.ToInt16 rounds to the nearest integer rather than truncating, so the result
            // stays 2500 even when the floating-point division lands just beside it. Values above
            // 32.767 or below -32.768 throw an OverflowException.
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is scaled by ten. For example, 105.0 is written as 1050, and values
            // above 3276.7 overflow the Int16 conversion.
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A constant zero is written as the last value, whatever the settings hold.
            retorno.Add(Convert.ToInt16(0));

            return retorno;
        }
    }
}
