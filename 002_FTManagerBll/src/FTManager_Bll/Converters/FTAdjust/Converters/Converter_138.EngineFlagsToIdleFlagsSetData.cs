/*
 * Unpacks raw configuration blocks from a buffer into the matching sections of Ajuste.Config, with
 * one method per block. Flag blocks are turned into a BitArray by BitMisc.ToReverseBitArray and
 * checked for a minimum bit count. Each bit or small bit group is then mapped to a bool or an enum
 * property. Table blocks are read as runs of unsigned 16-bit values through a shared ref index,
 * scaled to doubles where needed, and added under keys 0 up to the table's capacity. Each method
 * reads its own buffer and writes only its own section of Ajuste.Config, so none relies on another
 * having run first.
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
using System.Resources;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    #region Versao 1.38

        public partial class Converter_138 : IConverter
        {


            /// <summary>
            /// Fills Ajuste.Config.EngineFlags from a flag block of at least 64 bits. Single-bit
            /// fields become bools or two-way enums. Wider fields are rebuilt into a small number
            /// and handed to TryParseEnum together with the property's current value. Each region
            /// name gives the field's start bit and width, and these match the indices read inside
            /// it.
            /// </summary>
            private void EngineFlags_SetData(ByteArray buffer)
            {
                // Every later index refers to positions in this array, so the bit order produced
                // by ToReverseBitArray decides which buffer bit each field reads.
                BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

                // The size check comes before any assignment, so a short buffer throws with
                // EngineFlags left exactly as it was rather than half updated.
                if (bits.Count < 64)
                    throw new InvalidOperationException("Buffer de tamanho inválido.");

                #region EngineType_0_1

                // A set bit 0 selects Rotativo and a clear one selects Pistao; most two-way enums
                // below also give their first option when the bit is set.
                Ajuste.Config.EngineFlags.EngineType = bits.Get(0) ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;

                #endregion

                #region MainMap_1_1

                Ajuste.Config.EngineFlags.MainMap = bits.Get(1) ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;

                #endregion

                #region TpsIdleMap_2_1

                // A set bit 2 gives Disabled and a clear bit gives Enabled.
                Ajuste.Config.EngineFlags.TpsIdleMap = bits.Get(2) ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;

                #endregion

                #region FastMap_3_1

                Ajuste.Config.EngineFlags.FastMap = bits.Get(3) ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;

                #endregion

                #region WheelSensor_4_2

                // Bits are listed highest index first because BitArray.CopyTo puts element 0 in
                // the least significant bit of the byte. With bit 4 set and bit 5 clear, the array
                // is {false, true}, which packs to 0b10 = 2. The field's lowest-index bit is
                // therefore its most significant bit.
                BitArray WheelSensor_4_2_bits = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
                byte[] WheelSensor_4_2_array = new byte[1];
                // One byte is enough because no group here is wider than three bits, which keeps
                // values between 0 and 7.
                WheelSensor_4_2_bits.CopyTo(WheelSensor_4_2_array, 0);
                // The decoded number and the current WheelSensor value are both passed to
                // TryParseEnum, and its result replaces the property.
                Ajuste.Config.EngineFlags.WheelSensor = ((int)WheelSensor_4_2_array[0]).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);

                #endregion

                #region WheelSensorEdge_6_1

                Ajuste.Config.EngineFlags.WheelSensorEdge = bits.Get(6) ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;

                #endregion

                #region CamSensor_7_3

                // This three-bit group uses the same packing: the value is bit9×1 + bit8×2 +
                // bit7×4. So bits 7 and 9 set with bit 8 clear give 4 + 1 = 5.
                BitArray CamSensor_7_3_bits = new BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) });
                byte[] CamSensor_7_3_array = new byte[1];
                CamSensor_7_3_bits.CopyTo(CamSensor_7_3_array, 0);
                Ajuste.Config.EngineFlags.CamSensor = ((int)CamSensor_7_3_array[0]).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);

                #endregion

                #region CamSensorEdge_10_1

                Ajuste.Config.EngineFlags.CamSensorEdge = bits.Get(10) ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;

                #endregion

                #region Ignition_Enabled_11_1

                // Plain bools are copied straight from their bit with no mapping.
                Ajuste.Config.EngineFlags.Ignition_Enabled = bits.Get(11);

                #endregion

                #region WastedSpark_12_1

                Ajuste.Config.EngineFlags.WastedSpark = bits.Get(12) ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;

                #endregion

                #region Coil_13_1

                Ajuste.Config.EngineFlags.Coil = bits.Get(13) ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;

                #endregion

                #region Distributor_14_1

                Ajuste.Config.EngineFlags.Distributor = bits.Get(14);

                #endregion

                #region IgnOutputEdge_15_3

                // Bits 15 to 17 form IgnOutputEdge the same way: bit 15 weighs 4, bit 16 weighs 2
                // and bit 17 weighs 1.
                BitArray IgnOutputEdge_15_3_bits = new BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) });
                byte[] IgnOutputEdge_15_3_array = new byte[1];
                IgnOutputEdge_15_3_bits.CopyTo(IgnOutputEdge_15_3_array, 0);
                Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)IgnOutputEdge_15_3_array[0]).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);

                #endregion

                #region RpmLoad_Enabled_18_1

                Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits.Get(18);

                #endregion

                #region BankA_Enabled_20_1

                Ajuste.Config.EngineFlags.BankA_Enabled = bits.Get(20);

                #endregion

                #region BankA_Mode_21_3

                // The bank A and bank B modes share BankModeEnum and the same three-bit layout,
                // four positions apart. Bank A reads bits 21 to 23 and bank B reads bits 25 to 27.
                BitArray BankA_Mode_21_3_bits = new BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) });
                byte[] BankA_Mode_21_3_array = new byte[1];
                BankA_Mode_21_3_bits.CopyTo(BankA_Mode_21_3_array, 0);
                Ajuste.Config.EngineFlags.BankA_Mode = ((int)BankA_Mode_21_3_array[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);

                #endregion

                #region BankB_Enabled_24_1

                Ajuste.Config.EngineFlags.BankB_Enabled = bits.Get(24);

                #endregion

                #region BankB_Mode_25_3

                // This uses the same decoding as BankA_Mode, shifted up by four bits, so bits 25
                // to 27 all set give 7.
                BitArray BankB_Mode_25_3_bits = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
                byte[] BankB_Mode_25_3_array = new byte[1];
                BankB_Mode_25_3_bits.CopyTo(BankB_Mode_25_3_array, 0);
                Ajuste.Config.EngineFlags.BankB_Mode = ((int)BankB_Mode_25_3_array[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

                #endregion

                #region AngleMode_28_2

                // In this two-bit group, bit 28 weighs 2 and bit 29 weighs 1, so the value ranges
                // from 0 to 3.
                BitArray AngleMode_28_2_bits = new BitArray(new bool[] { bits.Get(29), bits.Get(28) });
                byte[] AngleMode_28_2_array = new byte[1];
                AngleMode_28_2_bits.CopyTo(AngleMode_28_2_array, 0);
                Ajuste.Config.EngineFlags.AngleMode = ((int)AngleMode_28_2_array[0]).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

                #endregion

                #region StartUpA_32_1

                // From here on, the fields come from the upper half of the block, bits 32 and
                // above.
                Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);

                #endregion

                #region StartUpB_33_1

                Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);

                #endregion

                #region FirstPulseA_34_1

                Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);

                #endregion

                #region FirstPulseB_35_1

                Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);

                #endregion

                #region WheelCamSensorCondMode_36_2

                // Bit 36 weighs 2 and bit 37 weighs 1, so with both set the value passed on is 3.
                BitArray WheelCamSensorCondMode_36_2_bits = new BitArray(new bool[] { bits.Get(37), bits.Get(36) });
                byte[] WheelCamSensorCondMode_36_2_array = new byte[1];
                WheelCamSensorCondMode_36_2_bits.CopyTo(WheelCamSensorCondMode_36_2_array, 0);
                Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)WheelCamSensorCondMode_36_2_array[0]).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

                #endregion

                #region InjCylTrim_HiMap_Enabled_38_1

                Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);

                #endregion

                #region WheelType_39_3

                // Bit 39 weighs 4, bit 40 weighs 2 and bit 41 weighs 1, so bit 40 alone set gives
                // 2.
                BitArray WheelType_39_3_bits = new BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) });
                byte[] WheelType_39_3_array = new byte[1];
                WheelType_39_3_bits.CopyTo(WheelType_39_3_array, 0);
                Ajuste.Config.EngineFlags.WheelType = ((int)WheelType_39_3_array[0]).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);

                #endregion

                #region HardCut_Enabled_42_1

                Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);

                #endregion

                #region HardCutMode_43_2

                // Bits 43 and 44 decode like the other two-bit groups, with bit 43 as the high
                // bit.
                BitArray HardCutMode_43_2_bits = new BitArray(new bool[] { bits.Get(44), bits.Get(43) });
                byte[] HardCutMode_43_2_array = new byte[1];
                HardCutMode_43_2_bits.CopyTo(HardCutMode_43_2_array, 0);
                Ajuste.Config.EngineFlags.HardCutMode = ((int)HardCutMode_43_2_array[0]).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);

                #endregion

                #region CutOff_Enabled_45_1

                Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);

                #endregion

                #region IgnitionMaxTiming_Enabled_46_1

                Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);

                #endregion

                #region IgnitionMinTiming_Enabled_47_1

                Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);

                #endregion

                #region MSDCut_Enabled_48_1

                Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);

                #endregion

                #region MSDCutType_49_2

                // Bit 49 is the high bit and bit 50 the low bit, so bit 50 alone set gives
                // MSDCutType value 1.
                BitArray MSDCutType_49_2_bits = new BitArray(new bool[] { bits.Get(50), bits.Get(49) });
                byte[] MSDCutType_49_2_array = new byte[1];
                MSDCutType_49_2_bits.CopyTo(MSDCutType_49_2_array, 0);
                Ajuste.Config.EngineFlags.MSDCutType = ((int)MSDCutType_49_2_array[0]).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

                #endregion

                #region BankACylinderTrim_EN_51_1

                Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);

                #endregion

                #region BankBCylinderTrim_EN_52_1

                Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);

                #endregion

                #region OutputPins_EN_53_1

                Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);

                #endregion

                #region DwellMode_54_2

                // DwellMode reads bits 54 and 55 with bit 54 as the high bit, so both set give 3.
                BitArray DwellMode_54_2_bits = new BitArray(new bool[] { bits.Get(55), bits.Get(54) });
                byte[] DwellMode_54_2_array = new byte[1];
                DwellMode_54_2_bits.CopyTo(DwellMode_54_2_array, 0);
                Ajuste.Config.EngineFlags.DwellMode = ((int)DwellMode_54_2_array[0]).TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);

                #endregion

                #region BankAInjCylinderTrim_MAP_EN_56_1

                Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);

                #endregion

                #region BankBInjCylinderTrim_MAP_EN_57_1

                Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);

                #endregion

                #region VeldeNixBus_58_1

                // The last field read is bit 59, which lies inside the 64 bits the size check
                // requires.
                Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);

                #endregion

                #region VeldeNix_EN_59_1

                Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);

                #endregion

            }

            /// <summary>
            /// Rebuilds the injection angle table from INJANGLETABLECAPACITY consecutive records.
            /// Each record holds an output, a bank and an angle, in that order, each read as an
            /// unsigned 16-bit value.
            /// </summary>
            private void InjAngleTable_SetData(ByteArray buffer)
            {
                // index is shared by ref with every ToUShort call in the loop, so the order of the
                // reads below is what ties each value to its place in the buffer.
                int index = 0;

                // Clearing first means the table ends up holding only the records read here, keyed
                // 0 to capacity minus one. If a read fails partway through, the table is left
                // cleared and only partly refilled.
                Ajuste.Config.InjAngleTable.Table.Clear();

                for (int loop = 0; loop < InjectionAngleTable.INJANGLETABLECAPACITY; loop++)
                {
                    InjectionAngleItem data = new InjectionAngleItem();

                    // The plain enum casts accept any 16-bit number, whether or not it names a
                    // defined member.
                    data.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref index);
                    data.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref index);
                    data.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;

                    // The loop counter is the key, so each entry's position in the table matches
                    // its record order in the buffer.
                    Ajuste.Config.InjAngleTable.Table.Add(loop, data);
                }
            }

            /// <summary>
            /// Follows the same scheme as the injection table but with two values per record: an
            /// output, then an angle in tenths, repeated IGNANGLETABLECAPACITY times.
            /// </summary>
            private void IgnAngleTable_SetData(ByteArray buffer)
            {
                int index = 0;

                Ajuste.Config.IgnAngleTable.Table.Clear();

                for (int loop = 0; loop < IgnitionAngleTable.IGNANGLETABLECAPACITY; loop++)
                {
                    IgnitionAngleItem data = new IgnitionAngleItem();

                    data.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref index);
                    // The angle is also stored in tenths, so a raw 455 becomes 45.5.
                    data.Angulo = Convert.ToDouble(buffer.ToUShort(ref index)) / 10;

                    Ajuste.Config.IgnAngleTable.Table.Add(loop, data);
                }
            }

            /// <summary>
            /// Replaces the whole wheel gap table with WHEELGAPSETUPTABLECAPACITY records. Each
            /// record holds the gap teeth, the teeth to the next gap and a threshold, read in that
            /// order.
            /// </summary>
            private void WheelGapTable_SetData(ByteArray buffer)
            {
                int index = 0;

                Ajuste.Config.WheelGapTable.Table.Clear();

                for (int loop = 0; loop < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; loop++)
                {
                    WheelGapSetupItem data = new WheelGapSetupItem();

                    // Tooth counts are kept as the raw 16-bit numbers, without scaling.
                    data.GapTeeth = buffer.ToUShort(ref index);
                    data.TeethNextGap = buffer.ToUShort(ref index);
                    // The threshold is stored in thousandths, so a raw 750 becomes 0.75.
                    // Converting to double first keeps the fraction that integer division would
                    // drop.
                    data.Threshold = Convert.ToDouble(buffer.ToUShort(ref index)) / 1000;

                    Ajuste.Config.WheelGapTable.Table.Add(loop, data);
                }
            }

            /// <summary>
            /// Maps bits 0 to 12 of a block of at least 16 bits to edit modes. Most choose Avancado
            /// when set and Simples when clear, while the two pin-mode bits choose Manual or Auto.
            /// </summary>
            private void EditionModeFlags_SetData(ByteArray buffer)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

                // The check runs before any write, so a block shorter than 16 bits leaves
                // EditionModeFlags unchanged.
                if (bits.Count < 16)
                    throw new InvalidOperationException("Buffer de tamanho inválido.");

                #region InjectionTable_0_1

                // The indexer bits[i] returns the same value as the bits.Get(i) calls used in the
                // other methods.
                Ajuste.Config.EditionModeFlags.InjTableMode = bits[0] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region IgnitionTable_1_1

                Ajuste.Config.EditionModeFlags.IgnTableMode = bits[1] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region FastInject_2_1

                Ajuste.Config.EditionModeFlags.InjFastInject = bits[2] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region InjectionAngleTable_3_1

                Ajuste.Config.EditionModeFlags.InjAngleTableMode = bits[3] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region IgnitionAngleTable_4_1

                Ajuste.Config.EditionModeFlags.IgnAngleTableMode = bits[4] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region WheelType_5_1

                Ajuste.Config.EditionModeFlags.WheelTypeMode = bits[5] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region Datalogger_6_1

                Ajuste.Config.EditionModeFlags.DataloggerMode = bits[6] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region InjectionPinMode_7_1

                // Bits 7 and 8 use PinModeEnum instead: set means Manual and clear means Auto.
                Ajuste.Config.EditionModeFlags.InjPinMode = bits[7] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;

                #endregion

                #region IgnitionPinMode_8_1

                Ajuste.Config.EditionModeFlags.IgnPinMode = bits[8] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;

                #endregion

                #region IdleEditionMode_9_1

                Ajuste.Config.EditionModeFlags.IdleEditionMode = bits[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region LambdaClosedLoopMode_10_1

                Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = bits[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region RpmSettingsMode_11_1

                Ajuste.Config.EditionModeFlags.RpmSettingsMode = bits[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

                #region WestgateControlMode_12_1

                Ajuste.Config.EditionModeFlags.WestgateControlMode = bits[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

                #endregion

            }

            /// <summary>
            /// Sets the launch control flags from a block of at least 16 bits, reading every bit
            /// from 0 to 15. Most fields are bools or two-way enums of one bit each, plus one
            /// two-bit input mode at bits 13 and 14.
            /// </summary>
            private void LaunchControlFlags_SetData(ByteArray buffer)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

                // The check runs before the first assignment, so a short block throws without
                // touching LaunchControlFlags.
                if (bits.Count < 16)
                    throw new InvalidOperationException("Buffer de tamanho inválido.");

                #region TwoStepEnabled_0_1

                Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];

                #endregion

                #region TwoStepEnabledOnStop_1_1

                Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];

                #endregion

                #region TwoStepUseTPS_2_1

                Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];

                #endregion

                #region BurnoutEnabled_3_1

                Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];

                #endregion

                #region BurnoutRPMDisable_4_1

                Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];

                #endregion

                #region ThreeStepEnabled_5_1

                Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];

                #endregion

                #region TwoStepRetardAdvancedMode_6_1

                // The three retard mode fields, at bits 6, 9 and 12, share LaunchAdvancedModeEnum,
                // and a set bit means Avancado.
                Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = bits[6] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

                #endregion

                #region TwoSensorRef_7_1

                // A set bit 7 selects AcimaCal and a clear one selects AbaixoCal.
                Ajuste.Config.LaunchControlFlags.TwoSensorRef = bits[7] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;

                #endregion

                #region TwoStepSpeedReference_8_1

                // A set bit 8 selects Roda_Traseira and a clear one selects Roda_Dianteira.
                Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = bits[8] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;

                #endregion

                #region ThreeStepRetardAdvancedMode_9_1

                Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = bits[9] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

                #endregion

                #region ThreeStepInputMode_10_1

                // A set bit 10 gives Automatico and a clear one gives Botao.
                Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = bits[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;

                #endregion

                #region ThreeStepUseTPS_11_1

                Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];

                #endregion

                #region BurnoutRetardAdvancedMode_12_1

                Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = bits[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

                #endregion

                #region TwoStepInputMode_13_2

                // Bit 13 is the high bit and bit 14 the low bit, so bit 13 alone set gives
                // TwoStepInputMode value 2.
                BitArray TwoStepInputMode_13_2_bits = new BitArray(new bool[] { bits.Get(14), bits.Get(13) });
                byte[] TwoStepInputMode_13_2_array = new byte[1];
                TwoStepInputMode_13_2_bits.CopyTo(TwoStepInputMode_13_2_array, 0);
                Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)TwoStepInputMode_13_2_array[0]).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

                #endregion

                #region TwoStepLockTimeEN_15_1

                // Bit 15 is the top bit of the minimum 16-bit block.
                Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];

                #endregion

            }

            /// <summary>
            /// Decodes a block of at least 32 bits into throttle and pedal settings held in bits 0
            /// to 19. These are a mix of single-bit flags and two- or three-bit groups, decoded
            /// with the same packing as the engine flags.
            /// </summary>
            private void ThrottleEtcFlags_SetData(ByteArray buffer)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

                // The check runs before any write, so too short a block leaves ThrottleEtcFlags as
                // it was.
                if (bits.Count < 32)
                    throw new InvalidOperationException("Buffer de tamanho inválido.");

                #region TpsType_0_2

                // Bit 0 weighs 2 and bit 1 weighs 1, so bit 0 alone set gives TpsType value 2.
                BitArray TpsType_0_2_bits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
                byte[] TpsType_0_2_array = new byte[1];
                TpsType_0_2_bits.CopyTo(TpsType_0_2_array, 0);
                Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)TpsType_0_2_array[0]).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

                #endregion

                #region ThrottleSpeed_2_3

                // These three bits have bit 2 as the high bit, so bits 2 and 4 set give 4 + 1 = 5.
                BitArray ThrottleSpeed_2_3_bits = new BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) });
                byte[] ThrottleSpeed_2_3_array = new byte[1];
                ThrottleSpeed_2_3_bits.CopyTo(ThrottleSpeed_2_3_array, 0);
                Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)ThrottleSpeed_2_3_array[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

                #endregion

                #region PedalMode_5_2

                BitArray PedalMode_5_2_bits = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
                byte[] PedalMode_5_2_array = new byte[1];
                PedalMode_5_2_bits.CopyTo(PedalMode_5_2_array, 0);
                Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)PedalMode_5_2_array[0]).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);

                #endregion

                #region PedalCalibrated_7_1

                Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

                #endregion

                #region PedalType_8_2

                BitArray PedalType_8_2_bits = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
                byte[] PedalType_8_2_array = new byte[1];
                PedalType_8_2_bits.CopyTo(PedalType_8_2_array, 0);
                Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)PedalType_8_2_array[0]).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

                #endregion

                #region Throttle_1_Type_10_3

                // Both throttle types use ThrottleTypeEnum and the same three-bit decoding, with
                // the lowest index as the high bit. Throttle 1 reads bits 10 to 12 and throttle 2
                // reads bits 17 to 19.
                BitArray THROTTLE_1_TYPE_10_3_bits = new BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) });
                byte[] THROTTLE_1_TYPE_10_3_array = new byte[1];
                THROTTLE_1_TYPE_10_3_bits.CopyTo(THROTTLE_1_TYPE_10_3_array, 0);
                Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)THROTTLE_1_TYPE_10_3_array[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

                #endregion

                #region Throttle_1_Calibrated_13_1

                // The calibration and wire-inversion flags for the two throttles sit in bits 13 to
                // 16 and are copied as plain bools.
                Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];

                #endregion

                #region Throttle_2_Calibrated_14_1

                Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];

                #endregion

                #region Motor_1_WireInverted_15_1

                Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];

                #endregion

                #region Motor_2_WireInverted_16_1

                Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];

                #endregion

                #region Throttle_2_Type_17_3

                BitArray THROTTLE_2_TYPE_17_3_bits = new BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) });
                byte[] THROTTLE_2_TYPE_17_3_array = new byte[1];
                THROTTLE_2_TYPE_17_3_bits.CopyTo(THROTTLE_2_TYPE_17_3_array, 0);
                Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)THROTTLE_2_TYPE_17_3_array[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

                #endregion

            }

            /// <summary>
            /// Decodes the idle control block, which must hold at least 16 bits, reading bits 0 to
            /// 11. It holds an enable bit, the actuator and step motor types as three-bit groups,
            /// and the correction enables as single bits.
            /// </summary>
            private void IdleFlags_SetData(ByteArray buffer)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

                // As in the other flag methods, the size check comes before every write.
                if (bits.Count < 16)
                    throw new InvalidOperationException("Buffer de tamanho inválido.");

                #region IdleEnabled_0_1

                Ajuste.Config.IdleFlags.IdleEnabled = bits[0];

                #endregion

                #region ActuatorType_1_3

                // Bit 1 weighs 4, bit 2 weighs 2 and bit 3 weighs 1. With bits 1 and 3 set the
                // value is 5, which is passed to TryParseEnum along with the current ActuatorType.
                BitArray ActuatorType_1_3_bits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
                byte[] ActuatorType_1_3_array = new byte[1];
                ActuatorType_1_3_bits.CopyTo(ActuatorType_1_3_array, 0);
                Ajuste.Config.IdleFlags.ActuatorType = ((int)ActuatorType_1_3_array[0]).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);

                #endregion

                #region ActuatorAutomatic_4_1

                Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];

                #endregion

                #region StepMotorType_5_3

                // Bits 5 to 7 use the same decoding with bit 5 as the high bit, so all three set
                // give 7.
                BitArray StepMotorType_5_3_bits = new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
                byte[] StepMotorType_5_3_array = new byte[1];
                StepMotorType_5_3_bits.CopyTo(StepMotorType_5_3_array, 0);
                Ajuste.Config.IdleFlags.StepMotorType = ((int)StepMotorType_5_3_array[0]).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);

                #endregion

                #region OpenTps_EN_8_1

                // Bits 8 to 11 are independent enable flags copied straight across.
                Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];

                #endregion

                #region Eletro1Correction_EN_9_1

                Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];

                #endregion

                #region Eletro2Correction_EN_10_1

                Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];

                #endregion

                #region ACCorrection_EN_11_1

                Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];

                #endregion

            }

        }

    #endregion

}
