/*
 * Decodes binary configuration sections of the 1.5.6 layout into the matching objects under
 * Ajuste.Config. Each private SetData method takes one ByteArray section and overwrites one part
 * of Ajuste.Config: engine flags, injection and ignition angle tables, wheel gap table, edition
 * mode flags, launch control flags, throttle flags or idle flags. The flag methods turn the buffer
 * into a BitArray, reject it if it has too few bits, then map single bits to booleans or two-way
 * enums. Groups of two or three bits become a small integer that TryParseEnum turns into an enum.
 * The table methods clear a table and refill it with a fixed number of items built from
 * consecutive ushort values, some scaled to decimals.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor do layout 1.5.6
    /// </summary>
    public partial class Converter_156 : IConverter
    {

        /// <summary>
        /// Reponsável por converter um buffer de bytes para os dados da classe
        /// </summary>
        /// <param name="buffer">Buffer que será analisado</param>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every flag index below refers to this BitArray, so the bit numbering depends on the
            // ordering that BitMisc.ToReverseBitArray produces, not on the raw byte layout.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read below is 63, so at least 8 bytes are required; a shorter
            // section throws before any field of EngineFlags is changed.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each single-bit field maps true to one enum member and false to the other, so a set
            // bit 0 selects Rotativo and a clear one selects Pistao.
            Ajuste.Config.EngineFlags.EngineType = bits[0] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = bits[1] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            Ajuste.Config.EngineFlags.TpsIdleMap = bits[2] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = bits[3] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;


            byte[] bitIgnOutput1 = new byte[1];
            // A BitArray built from a bool array copies into a byte with element 0 as the least
            // significant bit, so the higher stream index, bits[5], becomes bit 0 and bits[4]
            // becomes bit 1. Example: bits[4]=1 and bits[5]=0 gives {false, true}, which is the
            // value 2.
            BitArray bitIgnOutput = new BitArray(new[] { bits[5], bits[4] });
            // The one-byte target is large enough because every group in this file has at most
            // three bits, so the value is always between 0 and 7.
            bitIgnOutput.CopyTo(bitIgnOutput1, 0);
            // The current WheelSensor value is passed to TryParseEnum along with the decoded
            // integer, and the result replaces the property.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)bitIgnOutput1[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = bits[6] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;

            byte[] bitIgnOutput2 = new byte[1];
            // Three-bit groups follow the same reversed order. Example: bits[7]=1, bits[8]=0 and
            // bits[9]=1 gives {true, false, true}, which is 5. With only bits[7] set the array is
            // {false, false, true}, which is 4.
            BitArray bitsIgnOut2 = new BitArray(new[] { bits[9], bits[8], bits[7] });
            bitsIgnOut2.CopyTo(bitIgnOutput2, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)bitIgnOutput2[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = bits[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = bits[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = bits[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            Ajuste.Config.EngineFlags.Distributor = bits[14];

            byte[] bitIgIgnOutput3 = new byte[1];
            // Bits 15 to 17 form IgnOutputEdge, with bit 15 as the most significant.
            BitArray bitsIgnOut3 = new BitArray(new[] { bits[17], bits[16], bits[15] });
            bitsIgnOut3.CopyTo(bitIgIgnOutput3, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)bitIgIgnOutput3[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];

            //bits[19] reservado

            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];

            // Bits 21 to 23 hold the bank A mode. They sit right after the bank A enable bit 20,
            // and bank B repeats this pattern at bits 24 to 27.
            byte[] bitBankA = new byte[1];
            BitArray bitsBankA = new BitArray(new[] { bits[23], bits[22], bits[21] });
            bitsBankA.CopyTo(bitBankA, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bitBankA[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];

            byte[] bitBankB = new byte[1];
            BitArray bitsBankB = new BitArray(new[] { bits[27], bits[26], bits[25] });
            bitsBankB.CopyTo(bitBankB, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bitBankB[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] bitAngleMode = new byte[1];
            BitArray bitsAngleMode = new BitArray(new[] { bits[29], bits[28] });
            bitsAngleMode.CopyTo(bitAngleMode, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)bitAngleMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // Bits 30 and 31 are skipped here, and the second half of the flag word starts at bit
            // 32.
            Ajuste.Config.EngineFlags.StartUpA = bits[32];
            Ajuste.Config.EngineFlags.StartUpB = bits[33];

            Ajuste.Config.EngineFlags.FirstPulseA = bits[34];
            Ajuste.Config.EngineFlags.FirstPulseB = bits[35];

            byte[] bitWheelCamSensorCondMode = new byte[1];
            BitArray bitsWheelCamSensorCondMode = new BitArray(new[] { bits[37], bits[36] });
            bitsWheelCamSensorCondMode.CopyTo(bitWheelCamSensorCondMode, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)bitWheelCamSensorCondMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            // bits.Get(i) returns the same value as bits[i]. From here on, the code reads bits
            // with Get, but the indexing does not change.
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);

            byte[] bitWheelType = new byte[1];
            // The wheel type takes bits 39 to 41, with bit 39 as the most significant, so a value
            // of 1 needs only bit 41 set.
            BitArray bitsWheelType = new BitArray(new[] { bits.Get(41), bits.Get(40), bits.Get(39) });
            bitsWheelType.CopyTo(bitWheelType, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)bitWheelType[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);

            byte[] bitHardCutMode = new byte[1];
            BitArray bitsHardCutMode = new BitArray(new[] { bits.Get(44), bits.Get(43) });
            bitsHardCutMode.CopyTo(bitHardCutMode, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)bitHardCutMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);

            byte[] bitMSDCutType = new byte[1];
            BitArray bitsMSDCutType = new BitArray(new[] { bits.Get(50), bits.Get(49) });
            bitsMSDCutType.CopyTo(bitMSDCutType, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)bitMSDCutType[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);

            byte[] bitDwellMode = new byte[1];
            BitArray bitsDwellMode = new BitArray(new[] { bits.Get(55), bits.Get(54) });
            bitsDwellMode.CopyTo(bitDwellMode, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)bitDwellMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);

            // Bits 60 and 61 hold HardCut_ValueMode, a separate field from the HardCutMode group
            // at bits 43 and 44.
            byte[] bitHardCutValueMode = new byte[1];
            BitArray bitsHardCutValueMode = new BitArray(new[] { bits.Get(61), bits.Get(60) });
            bitsHardCutValueMode.CopyTo(bitHardCutValueMode, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)bitHardCutValueMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
            // Bit 63 is the last one read, and it is the reason for the 64-bit minimum checked
            // above.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = bits.Get(63) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;

        }

        /// <summary>
        /// Fills the injection angle table with INJANGLETABLECAPACITY items. Each item takes three
        /// ushorts in order: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // A single cursor shared by every read in the loop. It is passed by ref, so each field
            // is read from where the previous read left it, and the items are laid out back to
            // back.
            int pos = 0;

            // The table is cleared first so that entries from an earlier load do not remain next
            // to the new ones keyed 0 to capacity-1.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var item = new InjectionAngleItem();
                // The raw ushort is cast straight to the enum, so a value with no matching member
                // is still stored unchanged.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref pos);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref pos);
                // Angles are stored in tenths of a degree: a raw value of 1205 becomes 120.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10;

                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Same scheme as the injection table, but each item takes only two ushorts, output and
        /// angle, with no bank field.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int pos = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref pos);
                // Same tenths scaling: a raw value of 90 gives 9.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Fills the wheel gap table with WHEELGAPSETUPTABLECAPACITY items. Each item takes three
        /// ushorts: gap tooth count, teeth to the next gap, and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int pos = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref pos);
                item.TeethNextGap = buffer.ToUShort(ref pos);
                // The threshold is stored in thousandths: a raw value of 750 becomes 0.75, and the
                // largest ushort, 65535, becomes 65.535.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref pos)) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }

     
        }

        /// <summary>
        /// Decodes one flag word into EditionModeFlags. Most bits choose between Avancado when set
        /// and Simples when clear, and bits 7 and 8 choose Manual or Auto pin assignment.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check requires 16 bits, but only bits 0 to 13 are read, so bits 14 and 15 are
            // ignored.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = bits[0] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = bits[1] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjFastInject = bits[2] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = bits[3] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = bits[4] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WheelTypeMode = bits[5] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = bits[6] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjPinMode = bits[7] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = bits[8] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IdleEditionMode = bits[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = bits[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = bits[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControlMode = bits[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.TractionControlMode = bits[13] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;


        }

        /// <summary>
        /// Decodes the launch control flag word. It holds plain enable bits, two-way enum choices
        /// and one two-bit input mode field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            // Bit positions follow the same ToReverseBitArray ordering as the other flag words.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read is 15, so the full 16 bits must be present.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = bits[6] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado: LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = bits[7] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = bits[8] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = bits[9] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = bits[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = bits[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            byte[] modeInput = new byte[1];
            // Bits 13 and 14 form the two-step input mode, with bit 13 as the most significant.
            // Example: bit 13 set and bit 14 clear gives the value 2.
            BitArray bitsClutchInputMode = new BitArray(new[] { bits.Get(14), bits.Get(13) });
            bitsClutchInputMode.CopyTo(modeInput, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)modeInput[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];

        }

        /// <summary>
        /// Decodes the throttle flag word. It is mostly multi-bit type fields, with calibration and
        /// wire-inversion booleans between them.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check requires 32 bits, while the highest index read is 19, so the buffer must
            // be at least 4 bytes even though the upper bits are not used here.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bitTpsType = new byte[1];
            // TpsType is the two-bit group at bits 0 and 1, with bit 0 as the most significant.
            // Bit 0 set alone gives the value 2.
            BitArray bitsTpsType = new BitArray(new[] { bits[1], bits[0] });
            bitsTpsType.CopyTo(bitTpsType, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)bitTpsType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] bitSpeedMode = new byte[1];
            // ThrottleSpeed spans bits 2 to 4, so it can take values from 0 to 7 before
            // TryParseEnum handles it.
            BitArray bitsSpeedMode = new BitArray(new[] { bits[4], bits[3], bits[2] });
            bitsSpeedMode.CopyTo(bitSpeedMode, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)bitSpeedMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] bitPedalMode = new byte[1];
            BitArray bitsPedalMode = new BitArray(new[] { bits[6], bits[5] });
            bitsPedalMode.CopyTo(bitPedalMode, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)bitPedalMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

            byte[] bitPedalType = new byte[1];
            BitArray bitsPedalType = new BitArray(new[] { bits[9], bits[8] });
            bitsPedalType.CopyTo(bitPedalType, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)bitPedalType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            byte[] bitTpsType1 = new byte[1];
            // The first throttle type uses bits 10 to 12. The second throttle type uses the same
            // three-bit layout later, at bits 17 to 19.
            BitArray bitsTpsType1 = new BitArray(new[] { bits[12], bits[11], bits[10] });
            bitsTpsType1.CopyTo(bitTpsType1, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)bitTpsType1[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];

            byte[] bitTpsType2 = new byte[1];
            BitArray bitsTpsType2 = new BitArray(new[] { bits[19], bits[18], bits[17] });
            bitsTpsType2.CopyTo(bitTpsType2, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)bitTpsType2[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
      
        }

        /// <summary>
        /// Decodes the idle flag word: an enable bit, two three-bit type fields and several
        /// correction enable bits.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check requires 16 bits, while only bits 0 to 12 are read.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];


            byte[] bitActuator = new byte[1];
            // The actuator type is bits 1 to 3, with bit 1 as the most significant. Example: only
            // bit 3 set gives the value 1.
            BitArray bitsActuator = new BitArray(new[] { bits[3], bits[2], bits[1]});
            bitsActuator.CopyTo(bitActuator, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)bitActuator[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];

            byte[] bitStep = new byte[1];
            // The step motor type uses bits 5 to 7 in the same order, and bit 4 between the two
            // groups is the separate ActuatorAutomatic flag.
            BitArray bitsStepType = new BitArray(new[] { bits[7], bits[6], bits[5]});
            bitsStepType.CopyTo(bitStep, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)bitStep[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
            // Bit 12 is the last idle bit read, so bits 13 to 15 of the checked 16 have no effect
            // here.
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bits[12];
         
        }

    }
}
