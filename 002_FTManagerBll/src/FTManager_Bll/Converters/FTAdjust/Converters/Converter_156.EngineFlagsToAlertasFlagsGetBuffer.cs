/*
 * Turns sections of Ajuste.Config into ByteArray blocks, one private method per section of the
 * partial class Converter_156. The flag methods fill a BitArray of fixed width (16, 32 or 64 bits)
 * one position at a time, from booleans, from comparisons against one enum member and from the low
 * bits of enum values, and then append the bytes that BitMisc.FromReverseBitArray makes from it.
 * The table methods write each entry as a run of UInt16 values and pad the run to a fixed capacity
 * by repeating the last entry. AlertasFlags_GetBuffer joins two other flag buffers with scaled
 * Int16 thresholds. Each method builds and returns a new ByteArray and writes nothing back to
 * Ajuste.Config.
 */
using System;
using System.Linq;
using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {



        #region Get flags
        /// <summary>
        /// Packs the engine settings into 64 bit positions. What each position means comes only
        /// from the order of the Set calls below, not from the enum definitions, so moving,
        /// removing or inserting a setting changes what every later position holds in the output.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            // BitArray positions start false, so any position left unset would read 0; in this
            // method all 64 are written.
            BitArray bits = new BitArray(64, false);

            // Two-valued settings are compared with one named member: that member gives 0 and any
            // other value gives 1, so a value outside the expected pair also comes out as 1.
            if (Ajuste.Config.EngineFlags.EngineType == Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao) bits.Set(0, false); else bits.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == Configuration.Engine.EngineFlagsType.MainMapEnum.TPS) bits.Set(1, false); else bits.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled) bits.Set(2, false); else bits.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == Configuration.Engine.EngineFlagsType.FastMapEnum.TPS) bits.Set(3, false); else bits.Set(3, true);

            // Convert.ToInt16 takes the enum's numeric value, and a BitArray built from it indexes
            // bit 0 as the least significant bit. Only the two lowest bits are copied, highest
            // first: a value of 2 (binary 10) gives position 4 = 1 and position 5 = 0, and a value
            // of 5 would keep only its low bits 01. A numeric value outside the Int16 range makes
            // Convert.ToInt16 throw OverflowException.
            var WheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            bits.Set(4, WheelSensor[1]);
            bits.Set(5, WheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida) bits.Set(6, false); else bits.Set(6, true);

            // Three-bit field written the same way, highest bit first: a CamSensor value of 6
            // (binary 110) sets positions 7 and 8 and clears 9. Numeric values above 7 lose their
            // upper bits.
            var CamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bits.Set(7, CamSensor[2]);
            bits.Set(8, CamSensor[1]);
            bits.Set(9, CamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida) bits.Set(10, false); else bits.Set(10, true);

            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal) bits.Set(12, false); else bits.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == Configuration.Engine.EngineFlagsType.CoilEnum.Single) bits.Set(13, false); else bits.Set(13, true);

            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            var IgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, IgnOutputEdge[2]);
            bits.Set(16, IgnOutputEdge[1]);
            bits.Set(17, IgnOutputEdge[0]);

            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is always 1, whatever the configuration holds.
            bits.Set(19, true);

            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            var BankA_Mode = new BitArray(new int[] { Convert.ToInt16((Ajuste.Config.EngineFlags.BankA_Mode)) });
            bits.Set(21, BankA_Mode[2]);
            bits.Set(22, BankA_Mode[1]);
            bits.Set(23, BankA_Mode[0]);

            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            var BankB_Mode = new BitArray(new int[] { Convert.ToInt16((Ajuste.Config.EngineFlags.BankB_Mode)) });
            bits.Set(25, BankB_Mode[2]);
            bits.Set(26, BankB_Mode[1]);
            bits.Set(27, BankB_Mode[0]);

            // From here on most multi-bit fields go through Convert.ToByte and an 8-bit BitArray
            // instead of Int16. The bits read are the same, but a numeric value below 0 or above
            // 255 makes Convert.ToByte throw OverflowException.
            var AngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, AngleMode[1]);
            bits.Set(29, AngleMode[0]);
            // Positions 30 and 31 are written as 0 explicitly, the same as the constructor's
            // default, so they stay 0 for every configuration.
            bits.Set(30, false);
            bits.Set(31, false);
            // Plain booleans map straight to one position each: true gives 1, false gives 0.
            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit field, high bit first: a value of 3 sets both positions 36 and 37, and a
            // value of 1 sets only 37.
            var WheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, WheelCamSensorCondMode[1]);
            bits.Set(37, WheelCamSensorCondMode[0]);

            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            var WheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, WheelType[2]);
            bits.Set(40, WheelType[1]);
            bits.Set(41, WheelType[0]);

            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            var HardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, HardCutMode[1]);
            bits.Set(44, HardCutMode[0]);

            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            var MSDCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, MSDCutType[1]);
            bits.Set(50, MSDCutType[0]);


            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            var DwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(54, DwellMode[1]);
            bits.Set(55, DwellMode[0]);


            bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            var HardCut_ValueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bits.Set(60, HardCut_ValueMode[1]);
            bits.Set(61, HardCut_ValueMode[0]);

            bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // The comparison here runs the other way from the if/else lines above: the named
            // member Multiplos gives 1 and every other value gives 0.
            bits.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // The 64 positions are passed to BitMisc.FromReverseBitArray, and the array it returns
            // is appended as the whole block; the byte and bit order of the result is decided
            // there, not in this method.
            var array = BitMisc.FromReverseBitArray(bits);

            Buffer.Add(array);

            return Buffer;
        }

        /// <summary>
        /// Writes the injection angle table as three UInt16 values per entry (Saida, Bancada and
        /// Angulo × 10), so each entry takes three slots and the padded block holds
        /// INJANGLETABLECAPACITY such triples.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            InjectionAngleItem outItem = null;


            // Entries are written in whatever order Table.Keys enumerates them, and outItem is
            // left holding the last entry visited; the padding loop below reuses that entry.
            foreach (var index in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                outItem = Ajuste.Config.InjAngleTable.Table[index];

                Buffer.Add(Convert.ToUInt16(outItem.Saida));
                Buffer.Add(Convert.ToUInt16(outItem.Bancada));
                // Angulo is scaled by 10 before conversion, so an angle of 12.5 goes out as 125. A
                // product outside the UInt16 range, such as one from a negative angle, makes
                // Convert.ToUInt16 throw OverflowException.
                Buffer.Add(Convert.ToUInt16(outItem.Angulo * 10));
            }

            // Pads the block up to INJANGLETABLECAPACITY entries by repeating the last real entry,
            // so the block has the same length whatever the table holds. If the table is empty,
            // outItem stays null and zeros are written. If the table holds more
            // entries than the capacity, the loop count is negative and nothing is added, so the
            // block grows past the fixed size.
            for (int i = 0; i < (InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count); i++)
            {
                Buffer.Add(outItem == null ? (UInt16)0 : Convert.ToUInt16(outItem.Saida));
                Buffer.Add(outItem == null ? (UInt16)0 : Convert.ToUInt16(outItem.Bancada));
                Buffer.Add(outItem == null ? (UInt16)0 : Convert.ToUInt16(outItem.Angulo * 10));
            }


            return Buffer;
        }

        /// <summary>
        /// Same scheme as the injection angle table, but with two UInt16 values per entry, Saida
        /// and Angulo × 10, padded to IGNANGLETABLECAPACITY entries.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            IgnitionAngleItem outItem = null;

            foreach (var index in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                outItem = Ajuste.Config.IgnAngleTable.Table[index];

                Buffer.Add(Convert.ToUInt16(outItem.Saida));
                // Same ×10 scaling as the injection table: an angle of 7.5 becomes 75, and a
                // product outside the UInt16 range makes the conversion throw.
                Buffer.Add(Convert.ToUInt16(outItem.Angulo * 10));

            }

            // Pads up to IGNANGLETABLECAPACITY entries with copies of the last real entry. An
            // empty table leaves outItem null and the padding is zeros. A table over capacity gets
            // no padding, and the block comes out longer than the fixed size.
            for (int i = 0; i < (IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count); i++)
            {
                Buffer.Add(outItem == null ? (UInt16)0 : Convert.ToUInt16(outItem.Saida));
                Buffer.Add(outItem == null ? (UInt16)0 : Convert.ToUInt16(outItem.Angulo * 10));
            }

            return Buffer;
        }

        /// <summary>
        /// Writes three UInt16 values per gap-setup entry (GapTeeth, TeethNextGap and Threshold ×
        /// 1000) and pads the block to WHEELGAPSETUPTABLECAPACITY entries.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            WheelGapSetupItem outItem = null;

            foreach (var index in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                outItem = Ajuste.Config.WheelGapTable.Table[index];

                Buffer.Add(Convert.ToUInt16(outItem.GapTeeth));
                Buffer.Add(Convert.ToUInt16(outItem.TeethNextGap));
                // Threshold is scaled by 1000, so 0.5 is written as 500. A threshold above 65.535
                // scales past 65535 and makes Convert.ToUInt16 throw.
                Buffer.Add(Convert.ToUInt16(outItem.Threshold * 1000));
            }

            // Pads up to WHEELGAPSETUPTABLECAPACITY entries with copies of the last entry. With an
            // empty table, outItem is null here and the padding is zeros. A table over capacity makes
            // the block longer than the fixed size.
            for (int i = 0; i < (WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count); i++)
            {
                Buffer.Add(outItem == null ? (UInt16)0 : Convert.ToUInt16(outItem.GapTeeth));
                Buffer.Add(outItem == null ? (UInt16)0 : Convert.ToUInt16(outItem.TeethNextGap));
                Buffer.Add(outItem == null ? (UInt16)0 : Convert.ToUInt16(outItem.Threshold * 1000));
            }

            return Buffer;
        }

        /// <summary>
        /// Packs the edition-mode choices into 16 positions. Positions 0 to 13 are assigned, and 14
        /// and 15 keep the constructor's 0.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();


            BitArray bits = new BitArray(16, false);

            // Each edition setting writes 0 only when it equals Simples, and 1 for any other
            // member.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(0, false); else bits.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(1, false); else bits.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(2, false); else bits.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(3, false); else bits.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(4, false); else bits.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(5, false); else bits.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(6, false); else bits.Set(6, true);
            // Positions 7 and 8 use PinModeEnum instead: Auto gives 0, anything else gives 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) bits.Set(7, false); else bits.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) bits.Set(8, false); else bits.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(9, false); else bits.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(10, false); else bits.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(11, false); else bits.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(12, false); else bits.Set(12, true);
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(13, false); else bits.Set(13, true);


            var array = BitMisc.FromReverseBitArray(bits);

            Buffer.Add(array);

            return Buffer;

        }

        /// <summary>
        /// All 16 positions are assigned here, so this block has no spare position for another
        /// launch setting without widening the BitArray.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Enum settings in this block are written as 1 when they equal the named member
            // (Avancado, AcimaCal, Roda_Traseira, Automatico) and as 0 otherwise, which is the
            // opposite of the if/else pattern in the engine and edition flags.
            bits.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bits.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            bits.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            bits.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bits.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bits.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // Two-bit value, high bit first: a TwoStepInputMode of 1 (binary 01) leaves position
            // 13 at 0 and sets 14.
            var TwoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bits.Set(13, TwoStepInputMode[1]);
            bits.Set(14, TwoStepInputMode[0]);

            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            var array = BitMisc.FromReverseBitArray(bits);

            Buffer.Add(array);

            return Buffer;

        }

        /// <summary>
        /// Packs throttle and pedal settings into 32 positions. Only 0 to 19 are assigned, so
        /// positions 20 to 31 stay 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray bits = new BitArray(32, false);

            var TpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(0, TpsType[1]);
            bits.Set(1, TpsType[0]);

            var ThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            // Three-bit field with its highest bit at position 2: a ThrottleSpeed of 4 (binary
            // 100) sets position 2 and clears 3 and 4.
            bits.Set(2, ThrottleSpeed[2]);
            bits.Set(3, ThrottleSpeed[1]);
            bits.Set(4, ThrottleSpeed[0]);

            var PedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(5, PedalMode[1]);
            bits.Set(6, PedalMode[0]);

            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            var PedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(8, PedalType[1]);
            bits.Set(9, PedalType[0]);

            // The two throttle types take three positions each, high bit first, at 10–12 and
            // 17–19. The calibration and wiring booleans sit between them.
            var Throttle_1_Type = new BitArray(new int[] { Convert.ToInt16((Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type)) });
            bits.Set(10, Throttle_1_Type[2]);
            bits.Set(11, Throttle_1_Type[1]);
            bits.Set(12, Throttle_1_Type[0]);

            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            var Throttle_2_Type = new BitArray(new int[] { Convert.ToInt16((Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type)) });
            bits.Set(17, Throttle_2_Type[2]);
            bits.Set(18, Throttle_2_Type[1]);
            bits.Set(19, Throttle_2_Type[0]);

            var array = BitMisc.FromReverseBitArray(bits);

            Buffer.Add(array);

            return Buffer;
        }

        /// <summary>
        /// Packs the idle settings into 16 positions. Positions 0 to 12 are assigned, and 13 to 15
        /// stay 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType and StepMotorType each take three positions, high bit first, so numeric
            // values 0 to 7 fit and higher values lose their upper bits.
            var ActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bits.Set(1, ActuatorType[2]);
            bits.Set(2, ActuatorType[1]);
            bits.Set(3, ActuatorType[0]);

            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            var StepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(5, StepMotorType[2]);
            bits.Set(6, StepMotorType[1]);
            bits.Set(7, StepMotorType[0]);

            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            bits.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            var array = BitMisc.FromReverseBitArray(bits);

            Buffer.Add(array);

            return Buffer;
        }

        /// <summary>
        /// Fills all 64 positions with auxiliary output settings. The values are a mix of plain
        /// booleans, two- and three-bit enum values written high bit first, and comparisons against
        /// one named member.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            BitArray bits = new BitArray(64, false);

            // EletroMode_1 and EletroMode_2 keep only their two lowest bits: a mode of 2 sets the
            // first position of its pair and clears the second.
            var EletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bits.Set(0, EletroMode_1[1]);
            bits.Set(1, EletroMode_1[0]);
            bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            var EletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bits.Set(4, EletroMode_2[1]);
            bits.Set(5, EletroMode_2[0]);
            bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            var _FuelPumpMode = new BitArray(new int[] { Convert.ToInt16((Ajuste.Config.AuxOutFlags.FuelPumpMode)) });
            bits.Set(8, _FuelPumpMode[1]);
            bits.Set(9, _FuelPumpMode[0]);

            bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            var AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bits.Set(11, AC_Actuation[1]);
            bits.Set(12, AC_Actuation[0]);

            bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode and NITRO_Mode take three positions each, high bit first: a value of 5
            // (binary 101) sets positions 18 and 20 and clears 19.
            var BOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bits.Set(18, BOOST_Mode[2]);
            bits.Set(19, BOOST_Mode[1]);
            bits.Set(20, BOOST_Mode[0]);

            bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // Output signal and mode choices become 1 only for the named member (Invertida, Speed,
            // PorMarcha, Subida) and 0 for any other value.
            bits.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            bits.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            var NITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bits.Set(25, NITRO_Mode[2]);
            bits.Set(26, NITRO_Mode[1]);
            bits.Set(27, NITRO_Mode[0]);

            bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bits.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);

            bits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            bits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            bits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            bits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            var GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bits.Set(40, GearDetectionMode[2]);
            bits.Set(41, GearDetectionMode[1]);
            bits.Set(42, GearDetectionMode[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            var DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bits.Set(46, DriveShaftTimeBasedRetardMode[1]);
            bits.Set(47, DriveShaftTimeBasedRetardMode[0]);

            var DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bits.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            bits.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is compared with ShiftAlertModeEnum.PorMarcha, the same member
            // used for ShiftAlertMode at position 59.
            bits.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bits.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            bits.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            var array = BitMisc.FromReverseBitArray(bits);

            Buffer.Add(array);

            return Buffer;

        }

        /// <summary>
        /// Builds the alerts block. The buffers from AlertEnabledFlags_GetBuffer and
        /// AlertActionsFlags_GetBuffer come first, then eleven Int16 thresholds in a fixed order,
        /// then a closing zero. Values are appended back to back with no length or marker, so their
        /// order and count define the layout.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(AlertEnabledFlags_GetBuffer());
            Buffer.Add(AlertActionsFlags_GetBuffer());
            // ExcessRPM and MinOilPressRPM_RPM are converted unscaled. The other values are
            // divided by 0.1 or by 0.001, which scales them by 10 or by 1000.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 yields a double that can land just off a whole number, and
            // Convert.ToInt16 rounds to the nearest integer rather than truncating, so 95.5 comes
            // out as 955.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are scaled by 1000, so 3.2 is written as 3200. Any scaled value outside
            // -32768 to 32767, such as a pressure above 32.767, makes Convert.ToInt16 throw
            // OverflowException.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is scaled by 10, so 105 is written as 1050. Anything above 3276.7
            // overflows Int16 and throws.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));

            // Fixed zero Int16 written after the thresholds. It carries no configuration value but
            // is part of the block's length.
            Buffer.Add(Convert.ToInt16(0));


            return Buffer;
        }

        #endregion

    }
}
