/*
 * Unpacks raw configuration buffers into the flag groups and the angle and gap tables of
 * Ajuste.Config, with one private method per block, each writing only its own group. The flag
 * methods turn the buffer into a BitArray with BitMisc.ToReverseBitArray and throw if it holds too
 * few bits. They then copy single bits straight into booleans or 0/1 enums, and rebuild multi-bit
 * fields as small integers that go through Extensions.TryParseEnum. The table methods clear their
 * table and read a fixed number of entries of unsigned 16-bit values through a running offset,
 * scaling angles and thresholds to doubles. Every method writes through Ajuste, so it must be set
 * before any of them runs.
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
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {
        /// <summary>
        /// Target whose Config every SetData method below writes into; the constructor sets it, and
        /// if it is null each of those methods throws NullReferenceException on its first access to
        /// Ajuste.Config.
        /// </summary>
        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Decodes a 64-bit engine flag word into EngineFlags; every index below refers to the
        /// BitArray returned by ToReverseBitArray, so how an index maps to a byte and bit of the
        /// raw buffer follows that helper's ordering.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check runs before any assignment, so a short buffer throws and leaves
            // EngineFlags unchanged; a longer buffer is accepted and bits past 63 are not read.
            if (Bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Single-bit enum fields: a set bit casts to enum value 1, a clear bit to 0.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(Bits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(Bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(Bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(Bits[3] ? 1 : 0);

            // Multi-bit fields are rebuilt by listing their bits highest index first, because
            // BitArray.CopyTo puts element 0 into the least significant bit of the byte, which
            // makes the lower index the high bit. Example: Bits[4]=true and Bits[5]=false give
            // 0b10 = 2.
            BitArray bit_2_3 = new BitArray(new bool[] {
                Bits.Get(5),
                Bits.Get(4)
            });
            byte[] enumVal_2_3 = new byte[1];
            bit_2_3.CopyTo(enumVal_2_3, 0);
            // TryParseEnum receives the assembled code and, as its second argument, the property's
            // present value, so what a code with no matching enum member produces is decided by
            // that helper.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(
                enumVal_2_3[0], Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(Bits[6] ? 1 : 0);

            // Three bits give a code from 0 to 7, with Bits[7] worth 4, Bits[8] worth 2 and
            // Bits[9] worth 1; with bits 7 and 9 set and 8 clear the code is 5.
            BitArray bit_7_8_9 = new BitArray(new bool[] {
                Bits.Get(9),
                Bits.Get(8),
                Bits.Get(7)
            });
            byte[] enumVal_7_8_9 = new byte[1];
            bit_7_8_9.CopyTo(enumVal_7_8_9, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum<EngineFlagsType.CamSensorEnum>(
                enumVal_7_8_9[0], Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(Bits[10] ? 1 : 0);
            // Plain boolean options take the bit value directly, with no enum in between.
            Ajuste.Config.EngineFlags.Ignition_Enabled = Bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(Bits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(Bits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = Bits[14];

            // IgnOutputEdge uses the same three-bit layout: Bits[15] worth 4, Bits[16] worth 2,
            // Bits[17] worth 1.
            BitArray bit_15_16_17 = new BitArray(new bool[] {
                Bits.Get(17),
                Bits.Get(16),
                Bits.Get(15)
            });
            byte[] enumVal_15_16_17 = new byte[1];
            bit_15_16_17.CopyTo(enumVal_15_16_17, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(
                enumVal_15_16_17[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = Bits[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = Bits[20];

            // BankA_Mode and BankB_Mode share BankModeEnum and the same three-bit layout, each
            // sitting just after its bank's enable bit (20 then 21 to 23, 24 then 25 to 27).
            BitArray bit_21_22_23 = new BitArray(new bool[] {
                Bits.Get(23),
                Bits.Get(22),
                Bits.Get(21)
            });
            byte[] enumVal_21_22_23 = new byte[1];
            bit_21_22_23.CopyTo(enumVal_21_22_23, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>(
                enumVal_21_22_23[0], Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = Bits[24];

            BitArray bit_25_26_27 = new BitArray(new bool[] {
                Bits.Get(27),
                Bits.Get(26),
                Bits.Get(25)
            });
            byte[] enumVal_25_26_27 = new byte[1];
            bit_25_26_27.CopyTo(enumVal_25_26_27, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>(
                enumVal_25_26_27[0], Ajuste.Config.EngineFlags.BankB_Mode);

            // Two-bit fields give codes 0 to 3, the lower index worth 2: Bits[28] set alone yields
            // 2, Bits[29] set alone yields 1.
            BitArray bit_28_29 = new BitArray(new bool[] {
                Bits.Get(29),
                Bits.Get(28)
            });
            byte[] enumVal_28_29 = new byte[1];
            bit_28_29.CopyTo(enumVal_28_29, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum<EngineFlagsType.AngleModeEnum>(
                enumVal_28_29[0], Ajuste.Config.EngineFlags.AngleMode);

            // Bits.Get(n) and Bits[n] return the same element; both forms appear in these methods.
            Ajuste.Config.EngineFlags.StartUpA = Bits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = Bits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = Bits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = Bits.Get(35);

            BitArray bit_36_37 = new BitArray(new bool[] {
                Bits.Get(37),
                Bits.Get(36)
            });
            byte[] enumVal_36_37 = new byte[1];
            bit_36_37.CopyTo(enumVal_36_37, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(
                enumVal_36_37[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = Bits.Get(38);

            // Wheel type code: Bits[39] set alone gives 4, Bits[41] set alone gives 1, all three
            // set gives 7.
            BitArray bit_39_40_41 = new BitArray(new bool[] {
                Bits.Get(41),
                Bits.Get(40),
                Bits.Get(39)
            });
            byte[] enumVal_39_40_41 = new byte[1];
            bit_39_40_41.CopyTo(enumVal_39_40_41, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum<EngineFlagsType.WheelTypeEnum>(
                enumVal_39_40_41[0], Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = Bits.Get(42);

            BitArray bit_43_44 = new BitArray(new bool[] {
                Bits.Get(44),
                Bits.Get(43)
            });
            byte[] enumVal_43_44 = new byte[1];
            bit_43_44.CopyTo(enumVal_43_44, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum<EngineFlagsType.HardCutModeEnum>(
                enumVal_43_44[0], Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = Bits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = Bits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = Bits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = Bits.Get(48);

            BitArray bit_49_50 = new BitArray(new bool[] {
                Bits.Get(50),
                Bits.Get(49)
            });
            byte[] enumVal_49_50 = new byte[1];
            bit_49_50.CopyTo(enumVal_49_50, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(
                enumVal_49_50[0], Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = Bits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = Bits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = Bits.Get(53);

            BitArray bit_54_55 = new BitArray(new bool[] {
                Bits.Get(55),
                Bits.Get(54)
            });
            byte[] enumVal_54_55 = new byte[1];
            bit_54_55.CopyTo(enumVal_54_55, 0);
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum<EngineFlagsType.DwellModeEnum>(
                enumVal_54_55[0], Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = Bits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = Bits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = Bits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = Bits.Get(59);

            BitArray bit_60_61 = new BitArray(new bool[] {
                Bits.Get(61),
                Bits.Get(60)
            });
            byte[] enumVal_60_61 = new byte[1];
            bit_60_61.CopyTo(enumVal_60_61, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(
                enumVal_60_61[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = Bits.Get(62);
            // Unlike the other single-bit enums, the decoder mode maps a clear bit to 1 and a set
            // bit to 2, so this line never yields enum value 0.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)(Bits.Get(63) ? 2 : 1);
        }

        /// <summary>
        /// Decodes a 16-bit second engine flag word into EngineFlags2, with the same size check
        /// before any write and the same high-bit-first assembly for its two-bit fields.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags2.BankAFastInj_EN = Bits.Get(0);
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = Bits.Get(1);
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = Bits.Get(2);

            BitArray bit_3_4 = new BitArray(new bool[] {
                Bits.Get(4),
                Bits.Get(3)
            });
            byte[] enumVal_3_4 = new byte[1];
            bit_3_4.CopyTo(enumVal_3_4, 0);
            // Bits[3] is the high bit of this code: Bits[3] set alone yields 2, Bits[4] set alone
            // yields 1.
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = Extensions.TryParseEnum<EngineFlags2Type.HardCut_CustomIgnModeEnum>(
                enumVal_3_4[0], Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);

            BitArray bit_5_6 = new BitArray(new bool[] {
                Bits.Get(6),
                Bits.Get(5)
            });
            byte[] enumVal_5_6 = new byte[1];
            bit_5_6.CopyTo(enumVal_5_6, 0);
            // Bits 5 and 6 follow the same rule, Bits[5] worth 2 and Bits[6] worth 1.
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = Extensions.TryParseEnum<EngineFlags2Type.HardCut_RPMOptionEnum>(
                enumVal_5_6[0], Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }

        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY entries, each made of
        /// three consecutive ushorts read in the order output, bank, angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // Idx is a running read offset passed by ref, so each ToUShort call continues where
            // the previous one stopped; the order of reads inside an entry must match the buffer
            // layout.
            Int32 Idx = 0;
            // The table is emptied first so that Add with keys 0 to capacity-1 cannot collide with
            // earlier contents; if a read throws partway through, only the entries added up to
            // that point remain.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem Item = new InjectionAngleItem();
                // The raw ushort is cast to the enum with no range check, so a number with no
                // named member is stored as it is.
                Item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref Idx);
                Item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref Idx);
                // Angles are stored in tenths: raw 905 becomes 90.5. The float 10f is widened, so
                // the division is done in double.
                Item.Angulo = Convert.ToDouble(buffer.ToUShort(ref Idx)) / 10f;
                Ajuste.Config.InjAngleTable.Table.Add(i, Item);
            }
        }

        /// <summary>
        /// Same scheme as the injection table, but each entry has two ushorts (output, then angle)
        /// and no bank field.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            Int32 Idx = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem Item = new IgnitionAngleItem();
                Item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref Idx);
                // Same tenths scaling: raw 125 becomes 12.5.
                Item.Angulo = Convert.ToDouble(buffer.ToUShort(ref Idx)) / 10f;
                Ajuste.Config.IgnAngleTable.Table.Add(i, Item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap setup table from WHEELGAPSETUPTABLECAPACITY entries of three
        /// ushorts: gap teeth, teeth to the next gap, then threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            Int32 Idx = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem Item = new WheelGapSetupItem();
                // Tooth counts are stored unscaled.
                Item.GapTeeth = buffer.ToUShort(ref Idx);
                Item.TeethNextGap = buffer.ToUShort(ref Idx);
                // Threshold is stored in thousandths: raw 1500 becomes 1.5, and the largest
                // ushort, 65535, gives 65.535.
                Item.Threshold = Convert.ToDouble(buffer.ToUShort(ref Idx)) / 1000f;
                Ajuste.Config.WheelGapTable.Table.Add(i, Item);
            }
        }

        /// <summary>
        /// Each of the 16 bits selects one edition mode, a set bit giving enum value 1 and a clear
        /// bit 0; bits 7 and 8 use PinModeEnum, all others EditionModeEnum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            // As with the other flag words, the bit count is checked before LaunchControl or
            // edition fields are touched, so a short buffer changes nothing.
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(Bits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(Bits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(Bits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(Bits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(Bits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(Bits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(Bits[6] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(Bits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(Bits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(Bits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(Bits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(Bits[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(Bits[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(Bits[13] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)(Bits[14] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (EditionModeFlagsType.EditionModeEnum)(Bits[15] ? 1 : 0);
        }

        /// <summary>
        /// Decodes 16 launch-control bits, mostly booleans and 0/1 enums plus one two-bit input
        /// mode at bits 13 and 14.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = Bits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = Bits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = Bits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = Bits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = Bits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = Bits[5];
            // The retard/advance mode uses the same LaunchAdvancedModeEnum for two-step,
            // three-step and burnout, read from bits 6, 9 and 12.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Bits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(Bits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(Bits[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Bits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(Bits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = Bits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(Bits[12] ? 1 : 0);

            // Bits[13] is the high bit: 13 set and 14 clear give code 2, both set give 3.
            BitArray bit_13_14 = new BitArray(new bool[] {
                Bits.Get(14),
                Bits.Get(13)
            });
            byte[] enumVal_13_14 = new byte[1];
            bit_13_14.CopyTo(enumVal_13_14, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(
                enumVal_13_14[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = Bits[15];
        }

        /// <summary>
        /// Decodes throttle and pedal flags from a word of at least 32 bits, most fields being two-
        /// or three-bit codes assembled high bit first.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (Bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // TPS type code: Bits[0] worth 2, Bits[1] worth 1.
            BitArray bit_0_1 = new BitArray(new bool[] {
                Bits.Get(1), // b1
                Bits.Get(0)  // b0
            });
            byte[] enumVal_0_1 = new byte[1];
            bit_0_1.CopyTo(enumVal_0_1, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(
                enumVal_0_1[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            // Three-bit speed code: Bits[2] and Bits[3] set with Bits[4] clear give 4 + 2 = 6.
            BitArray bit_2_3_4 = new BitArray(new bool[] {
                Bits.Get(4), // b4
                Bits.Get(3), // b3
                Bits.Get(2)  // b2
            });
            byte[] enumVal_2_3_4 = new byte[1];
            bit_2_3_4.CopyTo(enumVal_2_3_4, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(
                enumVal_2_3_4[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = Bits[7];

            BitArray bit_8_9 = new BitArray(new bool[] {
                Bits.Get(9), // b9
                Bits.Get(8)  // b8
            });
            byte[] enumVal_8_9 = new byte[1];
            bit_8_9.CopyTo(enumVal_8_9, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(
                enumVal_8_9[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            // Throttle_1_Type and Throttle_2_Type share ThrottleTypeEnum, read from bits 10 to 12
            // and 17 to 19 with the same weights 4, 2, 1.
            BitArray bit_10_11_12 = new BitArray(new bool[] {
                Bits.Get(12), // b12
                Bits.Get(11), // b11
                Bits.Get(10)  // b10
            });
            byte[] enumVal_10_11_12 = new byte[1];
            bit_10_11_12.CopyTo(enumVal_10_11_12, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(
                enumVal_10_11_12[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // Calibration and motor wire inversion flags for each throttle body are plain
            // booleans.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = Bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = Bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = Bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = Bits[16];

            BitArray bit_17_18_19 = new BitArray(new bool[] {
                Bits.Get(19), // b19
                Bits.Get(18), // b18
                Bits.Get(17)  // b17
            });
            byte[] enumVal_17_18_19 = new byte[1];
            bit_17_18_19.CopyTo(enumVal_17_18_19, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(
                enumVal_17_18_19[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            // Pedal mode code: Bits[20] worth 4, Bits[21] worth 2, Bits[22] worth 1.
            BitArray bit_20_21_22 = new BitArray(new bool[] {
                Bits.Get(22), // b22
                Bits.Get(21), // b21
                Bits.Get(20)  // b20
            });
            byte[] enumVal_20_21_22 = new byte[1];
            bit_20_21_22.CopyTo(enumVal_20_21_22, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(
                enumVal_20_21_22[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            BitArray bit_23_24 = new BitArray(new bool[] {
                Bits.Get(24), // b24
                Bits.Get(23)  // b23
            });
            byte[] enumVal_23_24 = new byte[1];
            bit_23_24.CopyTo(enumVal_23_24, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleInputModeEnum>(
                enumVal_23_24[0], Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);

            // SENT model code: Bits[25] set alone gives 2, Bits[26] set alone gives 1.
            BitArray bit_25_26 = new BitArray(new bool[] {
                Bits.Get(26), // b26
                Bits.Get(25)  // b25
            });
            byte[] enumVal_25_26 = new byte[1];
            bit_25_26.CopyTo(enumVal_25_26, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSENTModelEnum>(
                enumVal_25_26[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel);
        }

        /// <summary>
        /// Decodes idle control flags from a word of at least 16 bits, checked before any IdleFlags
        /// field is written.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = Bits[0];

            // Actuator type code: Bits[1] worth 4, Bits[2] worth 2, Bits[3] worth 1, so only bit 1
            // set gives 4.
            BitArray bit_1_2_3 = new BitArray(new bool[] {
                Bits.Get(3), // b3
                Bits.Get(2), // b2
                Bits.Get(1)  // b1
            });
            byte[] enumVal_1_2_3 = new byte[1];
            bit_1_2_3.CopyTo(enumVal_1_2_3, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(
                enumVal_1_2_3[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = Bits[4];

            // Step motor type uses the same weights on bits 5 to 7: Bits[5] worth 4, Bits[7] worth
            // 1.
            BitArray bit_5_6_7 = new BitArray(new bool[] {
                Bits.Get(7), // b7
                Bits.Get(6), // b6
                Bits.Get(5)  // b5
            });
            byte[] enumVal_5_6_7 = new byte[1];
            bit_5_6_7.CopyTo(enumVal_5_6_7, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(
                enumVal_5_6_7[0], Ajuste.Config.IdleFlags.StepMotorType);

            // The remaining idle options are plain booleans taken bit by bit.
            Ajuste.Config.IdleFlags.OpenTps_EN = Bits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = Bits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = Bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = Bits[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = Bits[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = Bits[13];
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = Bits[14];
        }
    }
}
