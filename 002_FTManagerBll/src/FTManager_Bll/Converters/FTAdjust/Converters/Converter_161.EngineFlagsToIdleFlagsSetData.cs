/*
 * Decodes raw configuration blocks into the settings held under Ajuste.Config, with one method per
 * block and each method working only on the buffer it is given. The flag methods turn the bytes
 * into a BitArray, reject arrays shorter than the block's expected bit count, and then copy bits
 * into properties. Some properties take a single bit and others a 2- or 3-bit group packed into a
 * small number. The three table methods empty their target table and refill it from consecutive
 * unsigned 16-bit values, scaling some of them into decimals. No call order between the methods is
 * required by the shown code; each one writes only its own part of Ajuste.Config.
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
    public partial class Converter_161 : IConverter
    {
        /// <summary>
        /// Configura os datos das flags do motor
        /// </summary>
        /// <param name="buffer">Dados</param>
        void EngineFlags_SetData(ByteArray buffer)
        {
            // Every bit index used below refers to the order produced by
            // BitMisc.ToReverseBitArray, so the field positions depend on that helper's bit
            // ordering.
            BitArray Provider = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest index read is 63, so 64 bits is the minimum. A shorter array throws
            // before any EngineFlags property is touched, leaving the previous settings intact.
            // Extra bits beyond 63 are ignored.
            if (Provider.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // A single-bit enum field maps true to 1 and false to 0 before the cast. The cast
            // itself does not check that the enum defines that number.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(Provider[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(Provider[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(Provider[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(Provider[3] ? 1 : 0);

            byte[] Sensor = new byte[1];
            // Multi-bit fields are rebuilt by listing the higher index first. BitArray.CopyTo puts
            // element 0 into the least significant bit of the byte, so the lower Provider index
            // becomes the high bit. Example: Provider[4]=true and Provider[5]=false give binary
            // 10, i.e. 2.
            BitArray WHSensor = new BitArray(new bool[] { Provider.Get(5), Provider.Get(4) });
            WHSensor.CopyTo(Sensor, 0);
            // int.Parse of the byte's decimal text yields the same number as the byte, 0 to 3 for
            // a 2-bit group. The property then takes whatever TryParseEnum returns when given that
            // number and the property's current value.
            Ajuste.Config.EngineFlags.WheelSensor = int.Parse(Sensor[0].ToString()).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(Provider[6] ? 1 : 0);

            byte[] CamSens = new byte[1];
            // Three-bit group read in the same way: Provider[9] is bit 0, Provider[8] is bit 1 and
            // Provider[7] is bit 2. Example: Provider[7]=true, Provider[8]=false and
            // Provider[9]=true give 101, i.e. 5, within the range 0 to 7.
            BitArray CamSensor = new BitArray(new bool[] { Provider.Get(9), Provider.Get(8), Provider.Get(7) });
            CamSensor.CopyTo(CamSens, 0);
            Ajuste.Config.EngineFlags.CamSensor = int.Parse(CamSens[0].ToString()).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(Provider[10] ? 1 : 0);
            // Plain boolean settings take the bit directly, with no enum conversion.
            Ajuste.Config.EngineFlags.Ignition_Enabled = Provider[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(Provider[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(Provider[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = Provider[14];

            byte[] IgnOut = new byte[1];
            // Bits 15 to 17 form a 3-bit value, with bit 15 as the most significant.
            BitArray Ign = new BitArray(new bool[] { Provider.Get(17), Provider.Get(16), Provider.Get(15) });
            Ign.CopyTo(IgnOut, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = int.Parse(IgnOut[0].ToString()).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = Provider[18];
            // Bit 19 is not read by this method; the bank A block starts at bit 20 with its enable
            // flag.
            Ajuste.Config.EngineFlags.BankA_Enabled = Provider[20];

            byte[] BANKA = new byte[1];
            // Bank A mode uses bits 21 to 23, and bank B mirrors this layout at bits 24 to 27.
            // Both are decoded with BankModeEnum.
            BitArray BNKA = new BitArray(new bool[] { Provider.Get(23), Provider.Get(22), Provider.Get(21) });
            BNKA.CopyTo(BANKA, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = int.Parse(BANKA[0].ToString()).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = Provider[24];

            byte[] BANKB = new byte[1];
            BitArray BNKB = new BitArray(new bool[] { Provider.Get(27), Provider.Get(26), Provider.Get(25) });
            BNKB.CopyTo(BANKB, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = int.Parse(BANKB[0].ToString()).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] angleModeValue = new byte[1];
            // Bits 28 and 29 give the angle mode (0 to 3). Bits 30 and 31 are not read, so the
            // second group of fields starts at 32.
            BitArray angleModeBits = new BitArray(new bool[] { Provider.Get(29), Provider.Get(28) });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = int.Parse(angleModeValue[0].ToString()).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            Ajuste.Config.EngineFlags.StartUpA = Provider.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = Provider.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = Provider.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = Provider.Get(35);

            byte[] wheelCamSensorCondModeValue = new byte[1];
            // Bits 36 and 37 give a 2-bit mode. Example: Provider[36]=true and Provider[37]=true
            // give 3.
            BitArray wheelCamSensorCondModeBits = new BitArray(new bool[] { Provider.Get(37), Provider.Get(36) });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = int.Parse(wheelCamSensorCondModeValue[0].ToString()).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = Provider.Get(38);

            byte[] wheelTypeValue = new byte[1];
            // Bits 39 to 41 give the wheel type, 0 to 7, before TryParseEnum.
            BitArray wheelTypeBits = new BitArray(new bool[] { Provider.Get(41), Provider.Get(40), Provider.Get(39) });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = int.Parse(wheelTypeValue[0].ToString()).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = Provider.Get(42);

            byte[] hardCutModeValue = new byte[1];
            // Bits 43 and 44 hold the hard-cut mode, placed just after its enable bit at 42.
            BitArray hardCutModeBits = new BitArray(new bool[] { Provider.Get(44), Provider.Get(43) });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = int.Parse(hardCutModeValue[0].ToString()).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = Provider.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = Provider.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = Provider.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = Provider.Get(48);

            byte[] msdCutTypeValue = new byte[1];
            BitArray msdCutTypeBits = new BitArray(new bool[] { Provider.Get(50), Provider.Get(49) });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = int.Parse(msdCutTypeValue[0].ToString()).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = Provider.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = Provider.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = Provider.Get(53);

            byte[] Dwell = new byte[1];
            // Dwell mode uses bits 54 and 55, with bit 54 as the high bit.
            BitArray D = new BitArray(new bool[] { Provider.Get(55), Provider.Get(54) });
            D.CopyTo(Dwell, 0);
            Ajuste.Config.EngineFlags.DwellMode = int.Parse(Dwell[0].ToString()).TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = Provider.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = Provider.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = Provider.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = Provider.Get(59);

            byte[] HardCutValue = new byte[1];
            // Bits 60 and 61 hold the hard-cut value mode, separate from HardCutMode at 43 and 44.
            BitArray HCV = new BitArray(new bool[] { Provider.Get(61), Provider.Get(60) });
            HCV.CopyTo(HardCutValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = int.Parse(HardCutValue[0].ToString()).TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = Provider.Get(62);
            // Bit 63 is the last bit the length check requires. Instead of a numeric cast, it
            // picks between the two decoder-mode members explicitly: true gives Multiplos and
            // false gives Unico.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = Provider.Get(63) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// Configura os dados da tabela de ângulos de injeção
        /// </summary>
        /// <param name="buffer">Dados</param>
        void InjAngleTable_SetData(ByteArray buffer)
        {
            // Byte offset into the buffer. It is passed by ref to every ToUShort call, so the item
            // fields are read from consecutive positions in the order written here.
            int Pointer = 0;
            // The table is cleared before reading, so the loop's keys 0 to capacity−1 start from
            // empty. If a read throws partway through, the table holds only the items added so
            // far.
            Ajuste.Config.InjAngleTable.Table.Clear();

            // The loop count comes from the table's capacity constant, not from the buffer length.
            // Each item consumes three 16-bit reads: output, bank and angle.
            for (int C = 0; C < InjectionAngleTable.INJANGLETABLECAPACITY; C++)
            {
                InjectionAngleItem Item = new InjectionAngleItem();
                // The raw 16-bit numbers are cast straight to the enums. An undefined number is
                // stored as-is because the cast does no range check.
                Item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref Pointer);
                Item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref Pointer);
                // The angle is sent in tenths. Example: a raw value of 125 becomes 12.5.
                Item.Angulo = Convert.ToDouble(buffer.ToUShort(ref Pointer)) / 10;
                // The loop index becomes the key, so entries keep their position from the buffer.
                Ajuste.Config.InjAngleTable.Table.Add(C, Item);
            }
        }

        /// <summary>
        /// Configura os dados da tabela de ângulos de ignição
        /// </summary>
        /// <param name="buffer">Dados</param>
        void IgnAngleTable_SetData(ByteArray buffer)
        {
            int Pointer = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();

            // Each ignition item uses two 16-bit reads, output and angle, with no bank field. Its
            // stride through the buffer is therefore shorter than in the injection table.
            for (int C = 0; C < IgnitionAngleTable.IGNANGLETABLECAPACITY; C++)
            {
                IgnitionAngleItem Item = new IgnitionAngleItem();
                Item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref Pointer);
                // Scaled by 10 as in the injection table: a raw value of 300 gives 30.0.
                Item.Angulo = Convert.ToDouble(buffer.ToUShort(ref Pointer)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(C, Item);
            }
        }

        /// <summary>
        /// Configura os dados da tabela de gap's eletronico roda
        /// </summary>
        /// <param name="buffer">Dados</param>
        void WheelGapTable_SetData(ByteArray buffer)
        {
            int Pointer = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();

            // Each gap item uses three 16-bit reads: gap teeth, teeth to the next gap, and
            // threshold.
            for (int C = 0; C < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; C++)
            {
                WheelGapSetupItem Item = new WheelGapSetupItem();
                // Both tooth counts are kept as raw integers, without scaling.
                Item.GapTeeth = buffer.ToUShort(ref Pointer);
                Item.TeethNextGap = buffer.ToUShort(ref Pointer);
                // The threshold is sent in thousandths. Example: a raw value of 750 becomes 0.75.
                Item.Threshold = Convert.ToDouble(buffer.ToUShort(ref Pointer)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(C, Item);
            }
        }

        /// <summary>
        /// Configura os datos das configurações EditionMode
        /// </summary>
        /// <param name="buffer">Dados</param>
        void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray Provider = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Sixteen bits are required, but only indexes 0 to 13 are read; bits 14 and 15 are
            // ignored.
            if (Provider.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Each edition-mode field is a single bit mapped 1/0 onto EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(Provider[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(Provider[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(Provider[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(Provider[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(Provider[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(Provider[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(Provider[6] ? 1 : 0);
            // Bits 7 and 8 use PinModeEnum rather than EditionModeEnum, but are decoded the same
            // 1/0 way.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(Provider[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(Provider[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(Provider[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(Provider[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(Provider[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(Provider[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(Provider[13] ? 1 : 0);
        }

        /// <summary>
        /// Configura os datos do LaunchControl
        /// </summary>
        /// <param name="buffer">Dados</param>
        void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray Provider = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (Provider.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Bits 0 to 5 are plain booleans. The following bits mix booleans with single-bit enum
            // casts.
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = Provider[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = Provider[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = Provider[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = Provider[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = Provider[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = Provider[5];
            // The three retard/advance modes (bits 6, 9 and 12) share LaunchAdvancedModeEnum.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Provider[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(Provider[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(Provider[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Provider[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(Provider[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = Provider[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Provider[12] ? 1 : 0);

            byte[] twoStepInputModeValue = new byte[1];
            // The two-step input mode sits at bits 13 and 14 with bit 13 as the high bit. Example:
            // Provider[13]=true and Provider[14]=false give 2.
            BitArray twoStepInputModeBits = new BitArray(new bool[] { Provider.Get(14), Provider.Get(13) });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = int.Parse(twoStepInputModeValue[0].ToString()).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            // Bit 15 is the last bit the 16-bit length check covers.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = Provider[15];
        }

        /// <summary>
        /// Configura os datos do throttle auto
        /// </summary>
        /// <param name="buffer">Dados</param>
        void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray Provider = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check requires 32 bits, but the highest index read is 19; bits 20 and above are
            // ignored.
            if (Provider.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            byte[] tpsTypeValue = new byte[1];
            // The TPS type occupies bits 0 and 1, giving 0 to 3.
            BitArray tpsTypeBits = new BitArray(new bool[] { Provider.Get(1), Provider.Get(0) });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = int.Parse(tpsTypeValue[0].ToString()).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] throttleSpeedValue = new byte[1];
            // The throttle speed uses bits 2 to 4. Example: Provider[2]=false, Provider[3]=true
            // and Provider[4]=true give 011, i.e. 3.
            BitArray throttleSpeedBits = new BitArray(new bool[] { Provider.Get(4), Provider.Get(3), Provider.Get(2) });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = int.Parse(throttleSpeedValue[0].ToString()).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] pedalModeValue = new byte[1];
            BitArray pedalModeBits = new BitArray(new bool[] { Provider.Get(6), Provider.Get(5) });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = int.Parse(pedalModeValue[0].ToString()).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = Provider.Get(7);

            byte[] pedalTypeValue = new byte[1];
            BitArray pedalTypeBits = new BitArray(new bool[] { Provider.Get(9), Provider.Get(8) });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = int.Parse(pedalTypeValue[0].ToString()).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

            byte[] throttle1TypeValue = new byte[1];
            // Throttle 1 type uses bits 10 to 12, and throttle 2 type repeats the layout at bits
            // 17 to 19. Both are decoded with ThrottleTypeEnum.
            BitArray throttle1TypeBits = new BitArray(new bool[] { Provider.Get(12), Provider.Get(11), Provider.Get(10) });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = int.Parse(throttle1TypeValue[0].ToString()).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            // Bits 13 to 16 are single-bit calibration and wire-inversion flags, sitting between
            // the two throttle type groups.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = Provider.Get(13);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = Provider.Get(14);
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = Provider.Get(15);
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = Provider.Get(16);

            byte[] throttle2TypeValue = new byte[1];
            BitArray throttle2TypeBits = new BitArray(new bool[] { Provider.Get(19), Provider.Get(18), Provider.Get(17) });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = int.Parse(throttle2TypeValue[0].ToString()).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Configura os datos do Idle
        /// </summary>
        /// <param name="buffer">Dados</param>
        void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray Provider = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Sixteen bits are required; indexes 0 to 14 are read and bit 15 is ignored.
            if (Provider.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.IdleFlags.IdleEnabled = Provider[0];

            byte[] actuatorTypeValue = new byte[1];
            // The actuator type uses bits 1 to 3 with bit 1 as the high bit. Example: only
            // Provider[3] set gives 1.
            BitArray actuatorTypeBits = new BitArray(new bool[] { Provider.Get(3), Provider.Get(2), Provider.Get(1) });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = int.Parse(actuatorTypeValue[0].ToString()).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = Provider[4];

            byte[] stepMotorTypeValue = new byte[1];
            // The step motor type uses bits 5 to 7, just after the single-bit automatic flag at 4.
            BitArray stepMotorTypeBits = new BitArray(new bool[] { Provider.Get(7), Provider.Get(6), Provider.Get(5) });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = int.Parse(stepMotorTypeValue[0].ToString()).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);
            // Bits 8 to 14 are independent boolean settings, each copied directly.
            Ajuste.Config.IdleFlags.OpenTps_EN = Provider[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = Provider[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = Provider[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = Provider[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = Provider[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = Provider[13];
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = Provider[14];
        }
    }
}
