/*
 * Decodes raw configuration blocks, each passed in as a ByteArray, into matching sections of the
 * settings object at Ajuste.Config, with one private method per block. The flag methods turn the
 * buffer into a BitArray with ToReverseBitArray and reject it if it holds too few bits. They then
 * map single bits to booleans or two-state enums, and pack runs of two or three bits into a small
 * number that TryParseEnum turns into a multi-state setting. The table methods clear a table and
 * refill it to its fixed capacity from consecutive unsigned 16-bit values, scaling angles and
 * thresholds into doubles. Apart from Ajuste.Config, the methods share no state.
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
    public partial class Converter_132 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from a flag block of at least 64 bits. Bit positions are
        /// counted in the order produced by ToReverseBitArray, so any change to that helper moves
        /// every field below.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index used below, in this method and in the other flag methods, refers to this
            // array. The values come out right only if the sender packs the bits in the same
            // order.
            BitArray BA = buffer.ToArray().ToReverseBitArray();
            // The length is checked before any field is written, so a short buffer leaves
            // EngineFlags untouched instead of half updated. The highest index read here is 55,
            // which sits inside the 64-bit minimum.
            if (BA.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Single-bit fields map a set bit to the first enum member and a clear bit to the
            // second. For example, BA[0] true gives Rotativo and false gives Pistao.
            Ajuste.Config.EngineFlags.EngineType = BA[0] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = BA[1] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            // The polarity is reversed here compared with most neighbours: a set bit means the TPS
            // idle map is Disabled, and a clear bit means Enabled.
            Ajuste.Config.EngineFlags.TpsIdleMap = BA[2] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = BA[3] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;

            // A one-byte buffer receives the packed field value. A two-element BitArray fills only
            // its lowest two bits, and the rest stay zero.
            byte[] WheelSensor_Array = new byte[1];
            // BitArray.CopyTo puts element 0 into the least significant bit. That makes BA[5]
            // worth 1 and BA[4] worth 2, so the lower-indexed flag bit is the more significant
            // one. For example, BA[4]=true and BA[5]=false give 2.
            BitArray WheelSensor_Bits = new BitArray(new bool[] {
                    BA.Get(5),
                    BA.Get(4)
            });
            WheelSensor_Bits.CopyTo(WheelSensor_Array, 0);
            // The packed number is handed to TryParseEnum together with the property's current
            // value, and the result is stored back into WheelSensor. Every multi-bit field in this
            // file follows the same pattern.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)WheelSensor_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = BA[6] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;

            byte[] CamSensor_Array = new byte[1];
            // This is a three-bit field, so BA[9] is worth 1, BA[8] is worth 2 and BA[7] is worth
            // 4. For example, bits 7 and 9 set with bit 8 clear give 4 + 1 = 5.
            BitArray CamSensor_Bits = new BitArray(new bool[] {
                    BA.Get(9),
                    BA.Get(8),
                    BA.Get(7)
            });
            CamSensor_Bits.CopyTo(CamSensor_Array, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)CamSensor_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = BA[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            // These are plain booleans, copied straight from their bits with no enum mapping.
            Ajuste.Config.EngineFlags.Ignition_Enabled = BA[11];
            Ajuste.Config.EngineFlags.WastedSpark = BA[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = BA[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            Ajuste.Config.EngineFlags.Distributor = BA[14];

            byte[] IgnOutputEdge_Array = new byte[1];
            BitArray IgnOutputEdge_Bits = new BitArray(new bool[] {
                    BA.Get(17),
                    BA.Get(16),
                    BA.Get(15)
            });
            IgnOutputEdge_Bits.CopyTo(IgnOutputEdge_Array, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)IgnOutputEdge_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            // Bit 18 holds RpmLoad_Enabled, and bank A starts at bit 20. Bank A's enable flag
            // comes first, followed by its three-bit mode in bits 21 to 23.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = BA[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = BA[20];

            byte[] BankA_Mode_Array = new byte[1];
            BitArray BankA_Mode_Bits = new BitArray(new bool[] {
                    BA.Get(23),
                    BA.Get(22),
                    BA.Get(21)
            });
            BankA_Mode_Bits.CopyTo(BankA_Mode_Array, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)BankA_Mode_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            // Bank B repeats bank A's layout four bits higher: its enable flag is bit 24 and its
            // mode is bits 25 to 27, with bit 25 the most significant.
            Ajuste.Config.EngineFlags.BankB_Enabled = BA[24];

            byte[] BankB_Mode_Array = new byte[1];
            BitArray BankB_Mode_Bits = new BitArray(new bool[] {
                    BA.Get(27),
                    BA.Get(26),
                    BA.Get(25)
            });
            BankB_Mode_Bits.CopyTo(BankB_Mode_Array, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)BankB_Mode_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            // AngleMode is a two-bit field: BA[29] is worth 1 and BA[28] is worth 2. The startup
            // flags that follow begin at bit 32, on the next byte boundary of the bit array.
            byte[] AngleMode_Array = new byte[1];
            BitArray AngleMode_Bits = new BitArray(new bool[] {
                    BA.Get(29),
                    BA.Get(28)
            });
            AngleMode_Bits.CopyTo(AngleMode_Array, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)AngleMode_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // From here to the end of the method, bits are read with BA.Get instead of the
            // indexer. Both return the same value.
            Ajuste.Config.EngineFlags.StartUpA = BA.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = BA.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = BA.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = BA.Get(35);

            // Bits 36 and 37 pack WheelCamSensorCondMode. BA[37] is the low bit, so the values run
            // from 0 to 3.
            byte[] WheelCamSensorCondMode_Array = new byte[1];
            BitArray WheelCamSensorCondMode_Bits = new BitArray(new bool[] {
                    BA.Get(37),
                    BA.Get(36)
            });
            WheelCamSensorCondMode_Bits.CopyTo(WheelCamSensorCondMode_Array, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)WheelCamSensorCondMode_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = BA.Get(38);

            // WheelType uses bits 39 to 41, which cross the byte boundary between bits 39 and 40
            // of the array. The packed value still runs from 0 to 7, with BA[41] worth 1.
            byte[] WheelType_Array = new byte[1];
            BitArray WheelType_Bits = new BitArray(new bool[] {
                    BA.Get(41),
                    BA.Get(40),
                    BA.Get(39)
            });
            WheelType_Bits.CopyTo(WheelType_Array, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)WheelType_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = BA.Get(42);

            // HardCutMode reads the two bits right after HardCut_Enabled. BA[44] is worth 1 and
            // BA[43] is worth 2.
            byte[] HardCutMode_Array = new byte[1];
            BitArray HardCutMode_Bits = new BitArray(new bool[] {
                    BA.Get(44),
                    BA.Get(43)
            });
            HardCutMode_Bits.CopyTo(HardCutMode_Array, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)HardCutMode_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = BA.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = BA.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = BA.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = BA.Get(48);

            // MSDCutType packs bits 49 and 50 right after the MSDCut_Enabled bit, with BA[50] as
            // the low bit.
            byte[] MSDCutType_Array = new byte[1];
            BitArray MSDCutType_Bits = new BitArray(new bool[] {
                    BA.Get(50),
                    BA.Get(49)
            });
            MSDCutType_Bits.CopyTo(MSDCutType_Array, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)MSDCutType_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = BA.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = BA.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = BA.Get(53);

            // DwellMode is the last field decoded from this block. BA[55] is worth 1 and BA[54] is
            // worth 2.
            byte[] DwellMode_Array = new byte[1];
            BitArray DwellMode_Bits = new BitArray(new bool[] {
                    BA.Get(55),
                    BA.Get(54)
            });
            DwellMode_Bits.CopyTo(DwellMode_Array, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)DwellMode_Array[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
        }
        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY records. Each record holds
        /// three consecutive unsigned 16-bit values: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // ToUShort advances offset past every value it reads, so the three calls per record
            // and the records themselves are read back to back from the start of the buffer.
            int offset = 0;
            // The table is cleared first because entries are added under keys 0 to capacity-1.
            // Without the clear, adding those keys again would clash with existing entries. If a
            // read throws part way, the table keeps only the entries added before it.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem Item = new InjectionAngleItem();
                // The raw numbers are cast straight to the output and bank enums. A C# enum cast
                // accepts any value, including ones with no named member.
                Item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offset);
                Item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offset);
                // The angle is stored in tenths, so a raw 905 becomes 90.5 and the largest raw
                // value, 65535, becomes 6553.5.
                Item.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;

                Ajuste.Config.InjAngleTable.Table.Add(i, Item);
            }
        }
        /// <summary>
        /// Rebuilds the ignition angle table in the same way as the injection table. Each record
        /// has only two 16-bit values, output and angle, so each one advances offset by two reads
        /// instead of three.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem Item = new IgnitionAngleItem();
                Item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offset);
                // The same tenths scaling applies: a raw 300 is stored as 30.0.
                Item.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(i, Item);
            }
        }
        /// <summary>
        /// Rebuilds the wheel gap setup table from WHEELGAPSETUPTABLECAPACITY records. Each record
        /// holds three 16-bit values: gap teeth, teeth to the next gap, and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem Item = new WheelGapSetupItem();
                // The two tooth counts are kept as raw unsigned values with no scaling.
                Item.GapTeeth = buffer.ToUShort(ref offset);
                Item.TeethNextGap = buffer.ToUShort(ref offset);
                // The threshold is stored in thousandths, so a raw 1500 becomes 1.5 and a raw 250
                // becomes 0.25.
                Item.Threshold = (double)(Convert.ToDouble(buffer.ToUShort(ref offset)) / 1000);

                Ajuste.Config.WheelGapTable.Table.Add(i, Item);
            }
        }
        /// <summary>
        /// Fills Ajuste.Config.EditionModeFlags from a block of at least 16 bits. Bits 0 to 12 are
        /// read.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray BA = buffer.ToArray().ToReverseBitArray();
            if (BA.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Most bits choose between the advanced editing mode when set and the simple mode when
            // clear.
            Ajuste.Config.EditionModeFlags.InjTableMode = BA[0] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = BA[1] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjFastInject = BA[2] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = BA[3] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = BA[4] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WheelTypeMode = BA[5] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = BA[6] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            // Bits 7 and 8 use a different enum from the rest of this block: a set bit selects
            // Manual pin assignment and a clear bit selects Auto.
            Ajuste.Config.EditionModeFlags.InjPinMode = BA[7] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = BA[8] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IdleEditionMode = BA[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = BA[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = BA[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControlMode = BA[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
        }
        /// <summary>
        /// Fills Ajuste.Config.LaunchControlFlags from a block of at least 16 bits. The bits are
        /// read in order: bits 0 to 12 are single flags, bits 13 and 14 form a two-bit mode, and
        /// bit 15 is the last flag.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray BA = buffer.ToArray().ToReverseBitArray();
            if (BA.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = BA[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = BA[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = BA[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = BA[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = BA[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = BA[5];
            // Bits 6, 9 and 12 share one enum. A set bit selects Avancado retard mode for
            // two-step, three-step and burnout respectively.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = BA[6] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = BA[7] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            // A set bit selects the rear wheel as the speed reference, and a clear bit selects the
            // front wheel.
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = BA[8] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = BA[9] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = BA[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = BA[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = BA[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            // TwoStepInputMode packs bits 13 and 14, with BA[14] worth 1 and BA[13] worth 2. For
            // example, only bit 13 set gives 2.
            byte[] TwoStepInputMode_Array = new byte[1];
            BitArray TwoStepInputMode_Bits = new BitArray(new bool[] {
                    BA.Get(14),
                    BA.Get(13)
            });
            TwoStepInputMode_Bits.CopyTo(TwoStepInputMode_Array, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)TwoStepInputMode_Array[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Bit 15 is the highest bit read, so it is the reason this block needs at least 16
            // bits.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = BA[15];
        }
        /// <summary>
        /// Fills Ajuste.Config.ThrottleEtcFlags from a block of at least 32 bits. Only bits 0 to 19
        /// are decoded.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray BA = buffer.ToArray().ToReverseBitArray();
            if (BA.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // TpsType packs bits 0 and 1, with BA[1] as the low bit. The other throttle fields
            // continue the layout without gaps.
            byte[] TpsType_Array = new byte[1];
            BitArray TpsType_Bits = new BitArray(new bool[] {
                    BA.Get(1),
                    BA.Get(0)
            });
            TpsType_Bits.CopyTo(TpsType_Array, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)TpsType_Array[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            // ThrottleSpeed is a three-bit field from bits 2 to 4. BA[4] is worth 1, BA[3] is
            // worth 2 and BA[2] is worth 4.
            byte[] ThrottleSpeed_Array = new byte[1];
            BitArray ThrottleSpeed_Bits = new BitArray(new bool[] {
                    BA.Get(4),
                    BA.Get(3),
                    BA.Get(2)
            });
            ThrottleSpeed_Bits.CopyTo(ThrottleSpeed_Array, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)ThrottleSpeed_Array[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] PedalMode_Array = new byte[1];
            BitArray PedalMode_Bits = new BitArray(new bool[] {
                    BA.Get(6),
                    BA.Get(5)
            });
            PedalMode_Bits.CopyTo(PedalMode_Array, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)PedalMode_Array[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            // Bit 7 sits between the two-bit pedal mode and the two-bit pedal type.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = BA[7];

            byte[] PedalType_Array = new byte[1];
            BitArray PedalType_Bits = new BitArray(new bool[] {
                    BA.Get(9),
                    BA.Get(8)
            });
            PedalType_Bits.CopyTo(PedalType_Array, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)PedalType_Array[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            // Throttle_1_Type packs bits 10 to 12, with BA[12] as the low bit. The calibration and
            // motor wiring flags in bits 13 to 16 follow.
            byte[] Throttle_1_Type_Array = new byte[1];
            BitArray Throttle_1_Type_Bits = new BitArray(new bool[] {
                    BA.Get(12),
                    BA.Get(11),
                    BA.Get(10)
            });
            Throttle_1_Type_Bits.CopyTo(Throttle_1_Type_Array, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)Throttle_1_Type_Array[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = BA[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = BA[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = BA[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = BA[16];

            // Throttle_2_Type uses bits 17 to 19 and follows the same three-bit packing as
            // Throttle_1_Type.
            byte[] Throttle_2_Type_Array = new byte[1];
            BitArray Throttle_2_Type_Bits = new BitArray(new bool[] {
                    BA.Get(19),
                    BA.Get(18),
                    BA.Get(17)
            });
            Throttle_2_Type_Bits.CopyTo(Throttle_2_Type_Array, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)Throttle_2_Type_Array[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }
        /// <summary>
        /// Fills Ajuste.Config.IdleFlags from a block of at least 16 bits. Bits 0 to 11 are read.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray BA = buffer.ToArray().ToReverseBitArray();
            if (BA.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = BA[0];

            // ActuatorType packs bits 1 to 3 right after the idle enable bit. BA[3] is worth 1 and
            // BA[1] is worth 4, so bits 1 and 3 set give 5.
            byte[] ActuatorType_Array = new byte[1];
            BitArray ActuatorType_Bits = new BitArray(new bool[] {
                    BA.Get(3),
                    BA.Get(2),
                    BA.Get(1)
            });
            ActuatorType_Bits.CopyTo(ActuatorType_Array, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)ActuatorType_Array[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = BA[4];

            // StepMotorType packs bits 5 to 7 in the same way: BA[7] is worth 1, BA[6] is worth 2
            // and BA[5] is worth 4.
            byte[] StepMotorType_Array = new byte[1];
            BitArray StepMotorType_Bits = new BitArray(new bool[] {
                    BA.Get(7),
                    BA.Get(6),
                    BA.Get(5)
            });
            StepMotorType_Bits.CopyTo(StepMotorType_Array, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)StepMotorType_Array[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 11 are independent enable flags for the idle corrections.
            Ajuste.Config.IdleFlags.OpenTps_EN = BA[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = BA[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = BA[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = BA[11];
        }
    }
}
