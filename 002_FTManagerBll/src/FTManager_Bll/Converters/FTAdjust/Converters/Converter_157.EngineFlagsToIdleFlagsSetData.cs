/*
 * Turns raw byte buffers into the sections of Ajuste.Config, one private method per section, all
 * writing into that shared object. Flag methods convert the buffer with BitMisc.ToReverseBitArray,
 * check a minimum bit count, and then read single bits as booleans or 0/1 enum values. Wider
 * fields are rebuilt from two or three adjacent bits, with the lowest index as the most
 * significant bit. Table methods clear the target table and then read a fixed number of records
 * from consecutive unsigned 16-bit values, dividing some of them into decimals. The methods do not
 * depend on one another, so their order of calls only matters in that each one overwrites its own
 * section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.Converters;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157 : IConverter
    {
        /// <summary>
        /// Decodes the 64-bit engine flag word into Ajuste.Config.EngineFlags, using bit positions
        /// 0 through 63 of the converted array.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index below refers to this converted array's order, not to raw byte order. The
            // size check runs before any assignment, so a buffer with fewer than 64 bits throws
            // and leaves every EngineFlags property as it was.
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Confere o tamanho
            if (Bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For single-bit enum settings, false becomes 0 and true becomes 1, and that number is
            // cast to the enum, so the property gets the member whose value is 0 or 1.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(Bits[0] ? 1 : 0);

            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(Bits[1] ? 1 : 0);

            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(Bits[2] ? 1 : 0);

            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(Bits[3] ? 1 : 0);

            // Two-bit field built from bits 4 and 5. BitArray.CopyTo into a byte fills element 0
            // as the least significant bit, so listing bit 5 first makes it the low bit and bit 4
            // the high bit. For example, Bits[4]=true and Bits[5]=false give 2.
            byte[] wheelSensorValue = new byte[1];
            var wheelSensorBits = new System.Collections.BitArray(new bool[] { Bits.Get(5), Bits.Get(4) });
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // The packed number is cast to int and handed to TryParseEnum along with the
            // property's current value. TryParseEnum, not this method, decides what is stored when
            // the number matches no member.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(Bits[6] ? 1 : 0);

            byte[] camSensorValue = new byte[1];
            // Three-bit field: bit 9 is weight 1, bit 8 weight 2 and bit 7 weight 4. For example,
            // bits 7 and 9 set with bit 8 clear give 1 + 4 = 5.
            var camSensorBits = new System.Collections.BitArray(new bool[] { Bits.Get(9), Bits.Get(8), Bits.Get(7) });
            camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(Bits[10] ? 1 : 0);

            // Plain on/off settings take the bit directly as a bool, without an enum conversion.
            Ajuste.Config.EngineFlags.Ignition_Enabled = Bits[11];

            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(Bits[12] ? 1 : 0);

            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(Bits[13] ? 1 : 0);

            Ajuste.Config.EngineFlags.Distributor = Bits[14];

            byte[] ignOutputEdgeValue = new byte[1];
            // Same three-bit packing as the cam sensor field, over bits 15 to 17, with bit 15 as
            // the high bit.
            var ignOutputEdgeBits = new System.Collections.BitArray(new bool[] { Bits.Get(17), Bits.Get(16), Bits.Get(15) });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = Bits[18];

            // Bank A has an enable bit at 20 and its mode in bits 21 to 23. Bank B repeats this
            // layout at 24 and 25 to 27, and both modes decode into the same BankModeEnum.
            Ajuste.Config.EngineFlags.BankA_Enabled = Bits[20];

            byte[] bankAModeValue = new byte[1];
            var bankAModeBits = new System.Collections.BitArray(new bool[] { Bits.Get(23), Bits.Get(22), Bits.Get(21) });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = Bits[24];

            byte[] bankBModeValue = new byte[1];
            var bankBModeBits = new System.Collections.BitArray(new bool[] { Bits.Get(27), Bits.Get(26), Bits.Get(25) });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] angleModeValue = new byte[1];
            // Two-bit angle mode over bits 28 and 29: Bits[28] is weight 2 and Bits[29] is weight
            // 1.
            var angleModeBits = new System.Collections.BitArray(new bool[] { Bits.Get(29), Bits.Get(28) });
            angleModeBits.CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            // From here Bits.Get(n) is used. It returns the same value as the Bits[n] indexer used
            // above.
            Ajuste.Config.EngineFlags.StartUpA = Bits.Get(32);

            Ajuste.Config.EngineFlags.StartUpB = Bits.Get(33);

            Ajuste.Config.EngineFlags.FirstPulseA = Bits.Get(34);

            Ajuste.Config.EngineFlags.FirstPulseB = Bits.Get(35);

            byte[] wheelCamSensorCondModeValue = new byte[1];
            // Bits 36 and 37 pack the wheel and cam sensor condition mode. Both bits set give 3.
            var wheelCamSensorCondModeBits = new System.Collections.BitArray(new bool[] { Bits.Get(37), Bits.Get(36) });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = Bits.Get(38);

            byte[] wheelTypeValue = new byte[1];
            // Wheel type uses bits 39 to 41 with bit 39 as the high bit, so only bit 39 set gives
            // 4.
            var wheelTypeBits = new System.Collections.BitArray(new bool[] { Bits.Get(41), Bits.Get(40), Bits.Get(39) });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = Bits.Get(42);

            byte[] hardCutModeValue = new byte[1];
            // The hard cut mode sits right after its enable bit 42, in bits 43 and 44.
            var hardCutModeBits = new System.Collections.BitArray(new bool[] { Bits.Get(44), Bits.Get(43) });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = Bits.Get(45);

            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = Bits.Get(46);

            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = Bits.Get(47);

            Ajuste.Config.EngineFlags.MSDCut_Enabled = Bits.Get(48);

            byte[] msdCutTypeValue = new byte[1];
            // The MSD cut type follows its enable bit 48, in bits 49 and 50.
            var msdCutTypeBits = new System.Collections.BitArray(new bool[] { Bits.Get(50), Bits.Get(49) });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = Bits.Get(51);

            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = Bits.Get(52);

            Ajuste.Config.EngineFlags.OutputPins_EN = Bits.Get(53);

            byte[] dwellModeValue = new byte[1];
            // Dwell mode is packed from bits 54 and 55, with bit 54 as the high bit.
            var dwellModeBits = new System.Collections.BitArray(new bool[] { Bits.Get(55), Bits.Get(54) });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = Bits.Get(56);

            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = Bits.Get(57);

            Ajuste.Config.EngineFlags.VeldeNixBus = Bits.Get(58);

            Ajuste.Config.EngineFlags.VeldeNix_EN = Bits.Get(59);

            byte[] byteValue60 = new byte[1];
            // Bits 60 and 61 form the hard cut value mode. For example, only Bits[61] set gives 1.
            var bitValue60 = new System.Collections.BitArray(new bool[] { Bits.Get(61), Bits.Get(60) });
            bitValue60.CopyTo(byteValue60, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)byteValue60[0]).TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = Bits.Get(62);
            // The last bit picks between two decoder modes: clear gives Unico and set gives
            // Multiplos. A ternary is used here rather than a numeric cast.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = Bits.Get(63) == false ? EngineFlagsType.CamSensorDecoderModeEnum.Unico : EngineFlagsType.CamSensorDecoderModeEnum.Multiplos;
        }

        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY records of three 16-bit
        /// values each: output, bank, then angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // A single read cursor is shared by all reads and passed by reference. The order of
            // the calls in the loop therefore fixes the record layout, and reordering them would
            // shift every later field.
            int index = 0;

            // Clearing first makes each call rebuild the table from key 0, instead of adding to
            // entries left over from an earlier load.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var item = new InjectionAngleItem();

                // Output and bank are raw 16-bit numbers cast straight to their enums, with no
                // range check here.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);
                // The angle is stored in tenths. A raw 1234 becomes 123.4, and the float literal
                // is widened to double before the division.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0F;

                // Each entry is keyed by its record position i, so keys run from 0 to capacity
                // minus one.
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }        

        /// <summary>
        /// Rebuilds the ignition angle table from IGNANGLETABLECAPACITY records of two 16-bit
        /// values each: output, then angle.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);
                // Same tenths scaling as the injection table. A raw 450 becomes 45.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0F;

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table from WHEELGAPSETUPTABLECAPACITY records of three 16-bit
        /// values: gap teeth, teeth to the next gap, then threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int index = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var item = new WheelGapSetupItem();

                // The two tooth counts are stored unscaled, as read.
                item.GapTeeth = buffer.ToUShort(ref index);
                item.TeethNextGap = buffer.ToUShort(ref index);
                // The threshold is stored in thousandths. A raw 250 becomes 0.25 and a raw 1500
                // becomes 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref index)) / 1000.0F;

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }        

        /// <summary>
        /// Decodes the edition mode flag word into Ajuste.Config.EditionModeFlags. It needs at
        /// least 16 bits and reads bits 0 to 13, each as a 0/1 enum value.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            // As in the other flag methods, a short buffer throws before any property changes.
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Confere o tamanho
            if (Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(Bits[0] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(Bits[1] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(Bits[2] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(Bits[3] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(Bits[4] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(Bits[5] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(Bits[6] ? 1 : 0);

            // Bits 7 and 8 use PinModeEnum, while the other bits in this word use EditionModeEnum.
            // A change to one of these enums only affects its own bits.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(Bits[7] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(Bits[8] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(Bits[9] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(Bits[10] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(Bits[11] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(Bits[12] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(Bits[13] ? 1 : 0);
        }

        /// <summary>
        /// Decodes the launch control flag word into Ajuste.Config.LaunchControlFlags. It needs at
        /// least 16 bits and mixes plain booleans, 0/1 enums and one two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Confere o tamanho
            if (Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = Bits[0];

            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = Bits[1];

            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = Bits[2];

            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = Bits[3];

            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = Bits[4];

            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = Bits[5];

            // Retard/advance mode, sensor reference and speed reference are single bits cast to
            // their enums as 0 or 1.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Bits[6] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(Bits[7] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(Bits[8] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Bits[9] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(Bits[10] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = Bits[11];

            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Bits[12] ? 1 : 0);

            byte[] byteValue13 = new byte[1];
            // The two-step input mode packs bits 13 and 14 with bit 14 as the low bit. For
            // example, Bits[13]=true and Bits[14]=true give 3.
            var TwoStepInputMode = new System.Collections.BitArray(new bool[] { Bits.Get(14), Bits.Get(13) });
            TwoStepInputMode.CopyTo(byteValue13, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)byteValue13[0]).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Bit 15 is the last one read, so the 16-bit minimum covers every index used here.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = Bits[15];
        }

        /// <summary>
        /// Decodes the throttle flag word into Ajuste.Config.ThrottleEtcFlags. It needs at least 32
        /// bits, reads bits 0 to 19, and is made up mostly of packed multi-bit fields.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Confere o tamanho
            if (Bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] tpsTypeValue = new byte[1];
            // The first field starts at bit 0: Bits[0] is weight 2 and Bits[1] is weight 1, so
            // only bit 0 set gives a TPS type of 2.
            var tpsTypeBits = new System.Collections.BitArray(new bool[] { Bits.Get(1), Bits.Get(0) });
            tpsTypeBits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] throttleSpeedValue = new byte[1];
            // Throttle speed spans bits 2 to 4 with bit 2 as the high bit. Bits 2 and 4 set give 4
            // + 1 = 5.
            var throttleSpeedBits = new System.Collections.BitArray(new bool[] { Bits.Get(4), Bits.Get(3), Bits.Get(2) });
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] pedalModeValue = new byte[1];
            var pedalModeBits = new System.Collections.BitArray(new bool[] { Bits.Get(6), Bits.Get(5) });
            pedalModeBits.CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = Bits[7];

            byte[] pedalTypeValue = new byte[1];
            // Pedal type sits in bits 8 and 9, just after the single pedal calibration bit 7.
            var pedalTypeBits = new System.Collections.BitArray(new bool[] { Bits.Get(9), Bits.Get(8) });
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

            byte[] throttle1TypeValue = new byte[1];
            // Throttle 1 type spans bits 10 to 12. Throttle 2 uses the same enum later at bits 17
            // to 19, after the four calibration and wiring booleans.
            var throttle1TypeBits = new System.Collections.BitArray(new bool[] { Bits.Get(12), Bits.Get(11), Bits.Get(10) });
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = Bits[13];

            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = Bits[14];

            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = Bits[15];

            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = Bits[16];

            byte[] throttle2TypeValue = new byte[1];
            var throttle2TypeBits = new System.Collections.BitArray(new bool[] { Bits.Get(19), Bits.Get(18), Bits.Get(17) });
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);

            // Throttle 2 goes through the same TryParseEnum step as throttle 1, with its own
            // current value passed along.
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Decodes the idle flag word into Ajuste.Config.IdleFlags. It needs at least 16 bits and
        /// reads bits 0 to 12.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Confere o tamanho
            if (Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = Bits[0];

            byte[] actuatorTypeValue = new byte[1];
            // The actuator type is packed from bits 1 to 3 with bit 1 as the high bit. Only bit 2
            // set gives 2.
            var actuatorTypeBits = new System.Collections.BitArray(new bool[] { Bits.Get(3), Bits.Get(2), Bits.Get(1) });
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorTypeValue[0]).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = Bits[4];

            byte[] stepMotorTypeValue = new byte[1];
            // The step motor type follows the automatic bit 4, in bits 5 to 7 with bit 5 as the
            // high bit. For example, bits 6 and 7 set give 3.
            var stepMotorTypeBits = new System.Collections.BitArray(new bool[] { Bits.Get(7), Bits.Get(6), Bits.Get(5) });
            stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = Bits[8];

            // Bits 9 to 12 are independent booleans read in sequence. The last one sets
            // IgnitionExitRamp.
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = Bits[9];

            Ajuste.Config.IdleFlags.Eletro2Correction_EN = Bits[10];

            Ajuste.Config.IdleFlags.ACCorrection_EN = Bits[11];

            Ajuste.Config.IdleFlags.IgnitionExitRamp = Bits[12];
        }
    }
}
