/*
 * Decodes packed configuration blocks, each passed in as a ByteArray, into sections of
 * this.Ajuste.Config: engine flags, injection and ignition angle tables, the wheel gap table,
 * edition mode, launch control, throttle and idle flags. Each flag method first turns its buffer
 * into a bit array with BitMisc.ToReverseBitArray. It rejects the array if it is too short, then
 * reads single bits as booleans or two-way enum choices. Groups of two or three bits become small
 * integers that go to Extensions.TryParseEnum. Each table method reads its buffer as consecutive
 * unsigned 16-bit values and rebuilds its table from scratch. Each method writes only its own
 * Config section, so none of them needs another to have run first.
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
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_149 : IConverter
    {


        #region Processa Mapeamento de Configuração parceladas

        /// <summary>
        /// Maps the engine flag block bit by bit. The positions below index into the array returned
        /// by ToReverseBitArray, not into the raw bits of each byte.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray reBitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest bit read is 62, so at least 64 bits are required. A shorter array would
            // make Get throw ArgumentOutOfRangeException partway through, after some fields had
            // already been overwritten. Failing here instead leaves the whole section untouched.
            if (reBitsFlags.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // In each ternary, a set bit selects the first enum member and a clear bit selects the
            // second. TpsIdleMap runs the other way: a set bit means Disabled.
            this.Ajuste.Config.EngineFlags.EngineType = reBitsFlags.Get(0) ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            this.Ajuste.Config.EngineFlags.MainMap = reBitsFlags.Get(1) ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            this.Ajuste.Config.EngineFlags.TpsIdleMap = reBitsFlags.Get(2) ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            this.Ajuste.Config.EngineFlags.FastMap = reBitsFlags.Get(3) ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;

            byte[] wheelSensorValue = new byte[1];
            // Multi-bit groups list the higher source index first. After CopyTo, BitArray position
            // 0 becomes the least significant bit of the byte, so bit 5 weighs 1 and bit 4 weighs
            // 2. Example: bit 4 set and bit 5 clear give 2.
            BitArray wheelSensorBits = new BitArray(new bool[2] { reBitsFlags.Get(5), reBitsFlags.Get(4) });
            wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // The decoded number goes to TryParseEnum together with the field's current value. How
            // an out-of-range number is treated is left to that helper.
            this.Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum((int)wheelSensorValue[0], this.Ajuste.Config.EngineFlags.WheelSensor);

            this.Ajuste.Config.EngineFlags.WheelSensorEdge = reBitsFlags.Get(6) ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;


            byte[] camSensorValue = new byte[1];
            // This is a three-bit group with bit 7 as the most significant bit. Bits 7, 8 and 9
            // equal to 1, 0 and 1 give 4 + 0 + 1 = 5, so the result ranges from 0 to 7.
            BitArray camSensorBits = new BitArray(new bool[3] { reBitsFlags.Get(9), reBitsFlags.Get(8), reBitsFlags.Get(7) });
            camSensorBits.CopyTo(camSensorValue, 0);
            this.Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum((int)camSensorValue[0], this.Ajuste.Config.EngineFlags.CamSensor);

            this.Ajuste.Config.EngineFlags.CamSensorEdge = reBitsFlags.Get(10) ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            this.Ajuste.Config.EngineFlags.Ignition_Enabled = reBitsFlags.Get(11);
            this.Ajuste.Config.EngineFlags.WastedSpark = reBitsFlags.Get(12) ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            this.Ajuste.Config.EngineFlags.Coil = reBitsFlags.Get(13) ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            this.Ajuste.Config.EngineFlags.Distributor = reBitsFlags.Get(14);

            byte[] ignOutputEdgeValue = new byte[1];
            // The ignition output edge uses bits 15 to 17, weighted 4, 2 and 1 in that order.
            BitArray ignOutputEdgeBits = new BitArray(new bool[3] { reBitsFlags.Get(17), reBitsFlags.Get(16), reBitsFlags.Get(15) });
            ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            this.Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum((int)ignOutputEdgeValue[0], this.Ajuste.Config.EngineFlags.IgnOutputEdge);

            this.Ajuste.Config.EngineFlags.RpmLoad_Enabled = reBitsFlags.Get(18);
            // Bit 19 is not read. Bank A's enable switch is bit 20, and its mode follows in bits
            // 21 to 23.
            this.Ajuste.Config.EngineFlags.BankA_Enabled = reBitsFlags.Get(20);

            byte[] bankAModeValue = new byte[1];
            // The mode is 4 × bit 21 + 2 × bit 22 + bit 23. For example, only bit 22 set gives 2.
            BitArray bankAModeBits = new BitArray(new bool[3] { reBitsFlags.Get(23), reBitsFlags.Get(22), reBitsFlags.Get(21) });
            bankAModeBits.CopyTo(bankAModeValue, 0);
            this.Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum((int)bankAModeValue[0], this.Ajuste.Config.EngineFlags.BankA_Mode);
            
            this.Ajuste.Config.EngineFlags.BankB_Enabled = reBitsFlags.Get(24);

            byte[] bankBModeValue = new byte[1];
            // Bank B mirrors bank A one block later: bit 24 enables it and bits 25 to 27 hold its
            // mode.
            BitArray bankBModeBits = new BitArray(new bool[3] { reBitsFlags.Get(27), reBitsFlags.Get(26), reBitsFlags.Get(25) });
            bankBModeBits.CopyTo(bankBModeValue, 0);
            this.Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum((int)bankBModeValue[0], this.Ajuste.Config.EngineFlags.BankB_Mode);

            byte[] angleModeValue = new byte[1];
            // The angle mode takes bits 28 and 29. Bits 30 and 31 are not read, so the start-up
            // flags begin at bit 32.
            BitArray angleModeBits = new BitArray(new bool[2] { reBitsFlags.Get(29), reBitsFlags.Get(28) });
            angleModeBits.CopyTo(angleModeValue, 0);
            this.Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum((int)angleModeValue[0], this.Ajuste.Config.EngineFlags.AngleMode);

            this.Ajuste.Config.EngineFlags.StartUpA = reBitsFlags.Get(32);
            this.Ajuste.Config.EngineFlags.StartUpB = reBitsFlags.Get(33);

            this.Ajuste.Config.EngineFlags.FirstPulseA = reBitsFlags.Get(34);
            this.Ajuste.Config.EngineFlags.FirstPulseB = reBitsFlags.Get(35);

            byte[] wheelCamSensorCondModeValue = new byte[1];
            // Bit 36 is the high bit here. For example, bits 36 and 37 both set give 3.
            BitArray wheelCamSensorCondModeBits = new BitArray(new bool[2] { reBitsFlags.Get(37), reBitsFlags.Get(36) });
            wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum((int)wheelCamSensorCondModeValue[0], this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = reBitsFlags.Get(38);

            byte[] wheelTypeValue = new byte[1];
            // The wheel type uses bits 39 to 41. Bit 39 set with bits 40 and 41 clear gives 4.
            BitArray wheelTypeBits = new BitArray(new bool[3] { reBitsFlags.Get(41), reBitsFlags.Get(40), reBitsFlags.Get(39) });
            wheelTypeBits.CopyTo(wheelTypeValue, 0);
            this.Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum((int)wheelTypeValue[0], this.Ajuste.Config.EngineFlags.WheelType);

            this.Ajuste.Config.EngineFlags.HardCut_Enabled = reBitsFlags.Get(42);

            byte[] hardCutModeValue = new byte[1];
            // The hard cut mode uses bits 43 and 44 and sits directly after the hard cut enable at
            // bit 42.
            BitArray hardCutModeBits = new BitArray(new bool[2] { reBitsFlags.Get(44), reBitsFlags.Get(43) });
            hardCutModeBits.CopyTo(hardCutModeValue, 0);
            this.Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum((int)hardCutModeValue[0], this.Ajuste.Config.EngineFlags.HardCutMode);

            this.Ajuste.Config.EngineFlags.CutOff_Enabled = reBitsFlags.Get(45);
            this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = reBitsFlags.Get(46);
            this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = reBitsFlags.Get(47);
            this.Ajuste.Config.EngineFlags.MSDCut_Enabled = reBitsFlags.Get(48);

            byte[] msdCutTypeValue = new byte[1];
            // The MSD cut type uses bits 49 and 50. Bit 50 is the low bit, so bit 50 alone gives
            // 1.
            BitArray msdCutTypeBits = new BitArray(new bool[2] { reBitsFlags.Get(50), reBitsFlags.Get(49) });
            msdCutTypeBits.CopyTo(msdCutTypeValue, 0);
            this.Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum((int)msdCutTypeValue[0], this.Ajuste.Config.EngineFlags.MSDCutType);

            this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN = reBitsFlags.Get(51);
            this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = reBitsFlags.Get(52);
            this.Ajuste.Config.EngineFlags.OutputPins_EN = reBitsFlags.Get(53);


            byte[] dwellModeValue = new byte[1];
            // The dwell mode uses bits 54 and 55, right after the three single-bit enables at 51
            // to 53.
            BitArray dwellModeBits = new BitArray(new bool[2] { reBitsFlags.Get(55), reBitsFlags.Get(54) });
            dwellModeBits.CopyTo(dwellModeValue, 0);
            this.Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum((int)dwellModeValue[0], this.Ajuste.Config.EngineFlags.DwellMode);


            this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = reBitsFlags.Get(56);
            this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = reBitsFlags.Get(57);
            this.Ajuste.Config.EngineFlags.VeldeNixBus = reBitsFlags.Get(58);
            this.Ajuste.Config.EngineFlags.VeldeNix_EN = reBitsFlags.Get(59);

            byte[] hardCutValueModeValue = new byte[1];
            // The hard cut value mode uses bits 60 and 61, with bit 60 as the high bit.
            BitArray hardCutValueModeBits = new BitArray(new bool[2] { reBitsFlags.Get(61), reBitsFlags.Get(60) });
            hardCutValueModeBits.CopyTo(hardCutValueModeValue, 0);
            this.Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum((int)hardCutValueModeValue[0], this.Ajuste.Config.EngineFlags.HardCut_ValueMode);

            // Bit 62 is the last bit read, and bit 63 is left unmapped.
            this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly = reBitsFlags.Get(62);

        }

        /// <summary>
        /// Each entry consumes three consecutive 16-bit values: output, bank and angle. The buffer
        /// therefore has to supply three values per slot, INJANGLETABLECAPACITY slots in all.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // The same index is passed by ref to every ToUShort call across all iterations, so the
            // order of the reads is the record layout. Swapping two reads would shift the meaning
            // of every later entry.
            int index = 0;
            // Emptying the table first means it ends up with only this buffer's entries, keyed by
            // position from 0 to capacity minus one.
            this.Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem injectionItem = new InjectionAngleItem();
                // These casts do not validate. A raw value with no matching InjSaida or InjBancada
                // member is kept as a plain number inside the enum.
                injectionItem.Saida = (InjectionAngleItem.InjSaida)(buffer.ToUShort(ref index));
                injectionItem.Bancada = (InjectionAngleItem.InjBancada)(buffer.ToUShort(ref index));
                // The angle is stored in tenths, so a raw 455 becomes 45.5. Casting to double
                // before the division keeps the fraction; integer division would give 45.
                injectionItem.Angulo = (double)(buffer.ToUShort(ref index)) / 10;

                this.Ajuste.Config.InjAngleTable.Table.Add(i, injectionItem);
            }
        }

        /// <summary>
        /// Uses the same traversal as the injection table, but each entry has two 16-bit values,
        /// output and angle, and no bank field.
        /// </summary>
        private void  IgnAngleTable_SetData(ByteArray buffer)
        {
            int index = 0;
            this.Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem ignitionItem = new IgnitionAngleItem();
                // As with the injection outputs, the cast keeps any raw value even when no
                // IgnSaida member matches it.
                ignitionItem.Saida = (IgnitionAngleItem.IgnSaida)(buffer.ToUShort(ref index));
                // The angle is again in tenths, so a raw 123 becomes 12.3.
                ignitionItem.Angulo = (double)(buffer.ToUShort(ref index)) / 10;

                this.Ajuste.Config.IgnAngleTable.Table.Add(i, ignitionItem);
            }
        }

        /// <summary>
        /// Each entry reads three 16-bit values in this order: gap teeth, teeth to the next gap,
        /// and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int index = 0;
            this.Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem wheelItem = new WheelGapSetupItem();
                wheelItem.GapTeeth = buffer.ToUShort(ref index);
                wheelItem.TeethNextGap = buffer.ToUShort(ref index);
                // The threshold is stored in thousandths, so a raw 1500 becomes 1.5. The cast
                // before the division keeps the fraction.
                wheelItem.Threshold = (double)(buffer.ToUShort(ref index)) / 1000;

                this.Ajuste.Config.WheelGapTable.Table.Add(i, wheelItem);
            }
        }
		  /// <summary>
		  /// Bits 0 to 13 each choose between two modes. Bits 14 and 15 are covered by the 16-bit
		  /// length check but are not read.
		  /// </summary>
		  private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray reBitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (reBitsFlags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A set bit means Avancado and a clear bit means Simples, which holds for every line
            // here except the two pin-mode bits.
            this.Ajuste.Config.EditionModeFlags.InjTableMode = reBitsFlags.Get(0) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.IgnTableMode = reBitsFlags.Get(1) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.InjFastInject = reBitsFlags.Get(2) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.InjAngleTableMode = reBitsFlags.Get(3) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode = reBitsFlags.Get(4) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.WheelTypeMode = reBitsFlags.Get(5) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.DataloggerMode = reBitsFlags.Get(6) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            // Bits 7 and 8 use PinModeEnum instead of EditionModeEnum, and a set bit means Manual.
            this.Ajuste.Config.EditionModeFlags.InjPinMode = reBitsFlags.Get(7) ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            this.Ajuste.Config.EditionModeFlags.IgnPinMode = reBitsFlags.Get(8) ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            this.Ajuste.Config.EditionModeFlags.IdleEditionMode = reBitsFlags.Get(9) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = reBitsFlags.Get(10) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.RpmSettingsMode = reBitsFlags.Get(11) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.WestgateControlMode = reBitsFlags.Get(12) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            this.Ajuste.Config.EditionModeFlags.TractionControlMode = reBitsFlags.Get(13) ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
        }


        /// <summary>
        /// Uses all 16 required bits. Bits 0 to 12 are single switches or two-way choices, bits 13
        /// and 14 form the two-step input mode, and bit 15 is the lock time switch.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray reBitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (reBitsFlags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The first six bits map straight to booleans, with a set bit meaning true.
            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled = reBitsFlags.Get(0);
            this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = reBitsFlags.Get(1);
            this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = reBitsFlags.Get(2);
            this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled = reBitsFlags.Get(3);
            this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = reBitsFlags.Get(4);
            this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = reBitsFlags.Get(5);
            this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = reBitsFlags.Get(6) ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            // A set bit selects AcimaCal and a clear bit selects AbaixoCal.
            this.Ajuste.Config.LaunchControlFlags.TwoSensorRef = reBitsFlags.Get(7) ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;

            this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = reBitsFlags.Get(8) ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = reBitsFlags.Get(9) ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = reBitsFlags.Get(10) ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = reBitsFlags.Get(11);
            this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = reBitsFlags.Get(12) ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            byte[] twoStepInputModeValue = new byte[1];
            // Bit 13 is the high bit. Bits 13 and 14 equal to 1 and 1 give 3, and 1 and 0 give 2.
            BitArray twoStepInputModeBits = new BitArray(new bool[2] { reBitsFlags.Get(14), reBitsFlags.Get(13) });
            twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum((int)twoStepInputModeValue[0], this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = reBitsFlags.Get(15);
        }
        /// <summary>
        /// Requires 32 bits, although only bits 0 to 19 are read. Groups use the same weighting as
        /// the engine flags, with the higher source index as the least significant bit.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray reBitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (reBitsFlags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The TPS type comes from bits 0 and 1. Bit 0 set with bit 1 clear gives 2.
            BitArray aux = new BitArray(new bool[2] { reBitsFlags.Get(1), reBitsFlags.Get(0) });
            byte[] bitByte = new byte[1];
            aux.CopyTo(bitByte, 0);
            this.Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum((int)bitByte[0], this.Ajuste.Config.ThrottleEtcFlags.TpsType);

            // The throttle speed uses bits 2 to 4. Bits 2, 3 and 4 equal to 0, 1 and 1 give 0 + 2
            // + 1 = 3.
            BitArray throttleSpeedBits = new BitArray(new bool[3] { reBitsFlags.Get(4), reBitsFlags.Get(3), reBitsFlags.Get(2) });
            byte[] throttleSpeedValue = new byte[1];
            throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum((int)throttleSpeedValue[0], this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            // The pedal mode uses bits 5 and 6, and the pedal calibration flag follows at bit 7.
            BitArray pedalModeBits = new BitArray(new bool[2] { reBitsFlags.Get(6), reBitsFlags.Get(5) });
            byte[] pedalModeValue = new byte[1];
            pedalModeBits.CopyTo(pedalModeValue, 0);
            this.Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum((int)pedalModeValue[0], this.Ajuste.Config.ThrottleEtcFlags.PedalMode);

            this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = reBitsFlags.Get(7);

            BitArray pedalTypeBits = new BitArray(new bool[2] { reBitsFlags.Get(9), reBitsFlags.Get(8) });
            byte[] pedalTypeValue = new byte[1];
            pedalTypeBits.CopyTo(pedalTypeValue, 0);
            this.Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum((int)pedalTypeValue[0], this.Ajuste.Config.ThrottleEtcFlags.PedalType);

            // The throttle 1 type takes bits 10 to 12, weighted 4, 2 and 1.
            BitArray throttle1TypeBits = new BitArray(new bool[3] { reBitsFlags.Get(12), reBitsFlags.Get(11), reBitsFlags.Get(10) });
            byte[] throttle1TypeValue = new byte[1];
            throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum((int)throttle1TypeValue[0], this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // Four single-bit flags occupy bits 13 to 16, between the two throttle type groups.
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = reBitsFlags.Get(13);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = reBitsFlags.Get(14);
            this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = reBitsFlags.Get(15);
            this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = reBitsFlags.Get(16);

            // The throttle 2 type uses bits 17 to 19, the last bits this method reads.
            BitArray throttle2TypeBits = new BitArray(new bool[3] { reBitsFlags.Get(19), reBitsFlags.Get(18), reBitsFlags.Get(17) });
            byte[] throttle2TypeValue = new byte[1];
            throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum((int)throttle2TypeValue[0], this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Reads bits 0 to 11 of a block that must hold at least 16 bits. Bits 12 and up are left
        /// unmapped.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray reBitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (reBitsFlags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.IdleFlags.IdleEnabled = reBitsFlags.Get(0);

            // The actuator type uses bits 1 to 3, with bit 1 as the high bit. Bits 1, 2 and 3
            // equal to 1, 0 and 0 give 4.
            BitArray actuatorTypeBits = new BitArray(new bool[3] { reBitsFlags.Get(3), reBitsFlags.Get(2), reBitsFlags.Get(1) });
            byte[] actuatorTypeValue = new byte[1];
            actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            this.Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum((int)actuatorTypeValue[0], this.Ajuste.Config.IdleFlags.ActuatorType);
            this.Ajuste.Config.IdleFlags.ActuatorAutomatic = reBitsFlags.Get(4);

            // The step motor type uses bits 5 to 7, with bit 5 as the high bit. For example, bits
            // 6 and 7 set give 3.
            BitArray aux = new BitArray(new bool[3] { reBitsFlags.Get(7), reBitsFlags.Get(6), reBitsFlags.Get(5) });
            byte[] bitByte = new byte[1];
            aux.CopyTo(bitByte, 0);
            this.Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum((int)bitByte[0], this.Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 11 are independent enable switches, with a set bit meaning enabled.
            this.Ajuste.Config.IdleFlags.OpenTps_EN = reBitsFlags.Get(8);
            this.Ajuste.Config.IdleFlags.Eletro1Correction_EN = reBitsFlags.Get(9);
            this.Ajuste.Config.IdleFlags.Eletro2Correction_EN = reBitsFlags.Get(10);
            this.Ajuste.Config.IdleFlags.ACCorrection_EN = reBitsFlags.Get(11);
       
        }

        #endregion


    }
}
