/*
 * Decodes raw byte buffers into the configuration held in Ajuste.Config, with one private method
 * per configuration block that overwrites that block's properties. Flag blocks go through
 * BitMisc.ToReverseBitArray, are checked for a minimum bit count, and are then read field by
 * field. Single bits become booleans or two-valued enum casts, while groups of two or three bits
 * are packed into a small integer and passed to Extensions.TryParseEnum. Table blocks are cleared
 * and refilled with a fixed number of records, each read as consecutive unsigned 16-bit values,
 * some of them scaled to decimals. The methods share no state other than Ajuste.Config, so they
 * can run in any order.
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

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {

        /// <summary>
        /// Update values of configuration class according to the corresponding byteArray
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray flagBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check runs before any property is assigned, so a short buffer throws and
            // leaves EngineFlags exactly as it was rather than half updated.
            if (flagBits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each single-bit enum field turns false into 0 and true into 1 before the cast, so
            // the enum always receives underlying value 0 or 1, whatever members it declares.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(flagBits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(flagBits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(flagBits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(flagBits[3] ? 1 : 0);
            // BitArray.CopyTo writes its first element to the least significant bit of the byte,
            // so listing bit 5 before bit 4 makes bit 4 the high bit. With bit 4 set and bit 5
            // clear the value is 2, and with both set it is 3.
            byte[] wheelSensorValue = new byte[1]; BitArray wheelSensorBits = new BitArray(new bool[] { flagBits.Get(5), flagBits.Get(4) }); wheelSensorBits.CopyTo(wheelSensorValue, 0);
            // TryParseEnum gets the decoded integer together with the property's present value as
            // its second argument, and every multi-bit field in this class follows this pattern.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum<EngineFlagsType.WheelSensorHallEnum>((int)wheelSensorValue[0], Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(flagBits[6] ? 1 : 0);
            // Three-bit fields use the same ordering, so the lowest index becomes the highest bit.
            // Bits 7, 8 and 9 equal to 1, 0 and 1 give 4 + 0 + 1 = 5, and the range is 0 to 7.
            byte[] camSensorValue = new byte[1]; BitArray camSensorBits = new BitArray(new bool[] { flagBits.Get(9), flagBits.Get(8), flagBits.Get(7) }); camSensorBits.CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum<EngineFlagsType.CamSensorEnum>((int)camSensorValue[0], Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(flagBits[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = flagBits[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(flagBits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(flagBits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = flagBits[14];
            // The ignition output edge is a three-bit value over bits 15 to 17, with bit 15
            // weighted 4 and bit 17 weighted 1.
            byte[] ignOutputEdgeValue = new byte[1]; BitArray ignOutputEdgeBits = new BitArray(new bool[] { flagBits.Get(17), flagBits.Get(16), flagBits.Get(15) }); ignOutputEdgeBits.CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>((int)ignOutputEdgeValue[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = flagBits[18];

            Ajuste.Config.EngineFlags.BankA_Enabled = flagBits[20];
            // Bank A mode is bit 21 * 4 + bit 22 * 2 + bit 23. For example, bits 21, 22 and 23
            // equal to 0, 1 and 1 give 3. The enable flag at bit 20 is stored separately, so the
            // mode is decoded even when the bank is disabled.
            byte[] bankAModeValue = new byte[1]; BitArray bankAModeBits = new BitArray(new bool[] { flagBits.Get(23), flagBits.Get(22), flagBits.Get(21) }); bankAModeBits.CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>((int)bankAModeValue[0], Ajuste.Config.EngineFlags.BankA_Mode);
            
            Ajuste.Config.EngineFlags.BankB_Enabled = flagBits[24];
            // Bank B repeats bank A's layout four bits higher, with the enable at 24 and the mode
            // at 25 to 27, and it decodes through the same BankModeEnum.
            byte[] bankBModeValue = new byte[1]; BitArray bankBModeBits = new BitArray(new bool[] { flagBits.Get(27), flagBits.Get(26), flagBits.Get(25) }); bankBModeBits.CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>((int)bankBModeValue[0], Ajuste.Config.EngineFlags.BankB_Mode);

            // Modo do Angulo
            byte[] angleModeValue = new byte[1]; BitArray angleModeBits = new BitArray(new bool[] { flagBits.Get(29), flagBits.Get(28) }); angleModeBits.CopyTo(angleModeValue, 0);
            // The angle mode is bit 28 * 2 + bit 29, which gives a value from 0 to 3 before it
            // reaches TryParseEnum.
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum<EngineFlagsType.AngleModeEnum>((int)angleModeValue[0], Ajuste.Config.EngineFlags.AngleMode);

            //StartUp Banco
            Ajuste.Config.EngineFlags.StartUpA = flagBits.Get(32);
            // The bank pairs sit on adjacent bits with bank A on the lower index: start-up uses 32
            // and 33, and first pulse uses 34 and 35.
            Ajuste.Config.EngineFlags.StartUpB = flagBits.Get(33);

            //Primeiro pulso banco
            Ajuste.Config.EngineFlags.FirstPulseA = flagBits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = flagBits.Get(35);

            // The wheel/cam condition mode is bit 36 * 2 + bit 37.
            byte[] wheelCamSensorCondModeValue = new byte[1]; BitArray wheelCamSensorCondModeBits = new BitArray(new bool[] { flagBits.Get(37), flagBits.Get(36) }); wheelCamSensorCondModeBits.CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>((int)wheelCamSensorCondModeValue[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = flagBits.Get(38);

            //WheelType
            byte[] bTp = new byte[1]; BitArray bitsTp = new BitArray(new bool[] { flagBits.Get(41), flagBits.Get(40), flagBits.Get(39) }); bitsTp.CopyTo(bTp, 0);
            // The wheel type is bit 39 * 4 + bit 40 * 2 + bit 41. For example, only bit 39 set
            // gives 4.
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum<EngineFlagsType.WheelTypeEnum>((int)bTp[0], Ajuste.Config.EngineFlags.WheelType);

            //HardCut
            Ajuste.Config.EngineFlags.HardCut_Enabled = flagBits.Get(42);
            // The hard cut mode is bit 43 * 2 + bit 44. It is decoded whether or not the enable
            // bit at 42 is set.
            byte[] bHardCut = new byte[1]; BitArray Hard_Cut = new BitArray(new bool[] { flagBits.Get(44), flagBits.Get(43)}); Hard_Cut.CopyTo(bHardCut, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum<EngineFlagsType.HardCutModeEnum>((int)bHardCut[0], Ajuste.Config.EngineFlags.HardCutMode);

            //Cut-Off
            Ajuste.Config.EngineFlags.CutOff_Enabled = flagBits.Get(45);

            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = flagBits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = flagBits.Get(47);

            //MSD-CUT/TURBO TIMER
            Ajuste.Config.EngineFlags.MSDCut_Enabled = flagBits.Get(48);
            // The MSD cut type is bit 49 * 2 + bit 50, read independently of its enable bit at 48.
            byte[] bMSD = new byte[1]; BitArray MSDCut = new BitArray(new bool[] { flagBits.Get(50), flagBits.Get(49) }); MSDCut.CopyTo(bMSD, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum<EngineFlagsType.MSDCutTypeEnum>((int)bMSD[0], Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = flagBits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = flagBits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = flagBits.Get(53);

            //Modo do Dwell
            byte[] bDw = new byte[1]; BitArray Dwell = new BitArray(new bool[] { flagBits.Get(55), flagBits.Get(54) }); Dwell.CopyTo(bDw, 0);
            // The dwell mode is bit 54 * 2 + bit 55.
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum<EngineFlagsType.DwellModeEnum>((int)bDw[0], Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = flagBits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = flagBits.Get(57);

            //Ignição Ft-Spark
            Ajuste.Config.EngineFlags.VeldeNixBus = flagBits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = flagBits.Get(59);


            // Hard Cut Value Mode
            byte[] bHardCutValueMode = new byte[1]; BitArray HardCutValueMode = new BitArray(new bool[] { flagBits.Get(61), flagBits.Get(60) }); HardCutValueMode.CopyTo(bHardCutValueMode, 0);
            // This value mode is a separate two-bit field from HardCutMode. It is read as bit 60 *
            // 2 + bit 61, and both go through different enums.
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum<EngineFlagsType.HardCutValueModeEnum>((int)bHardCutValueMode[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);

            //Cam Sync
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = flagBits.Get(62);
        }

        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // The same offset variable is passed by reference to every read, so the record layout
            // is defined purely by the order of the ToUShort calls below.
            int offSet = 0;

            // The table is emptied before any read. If a read fails partway through the loop, the
            // table is left holding only the records added up to that point.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int index = 0; index < InjectionAngleTable.INJANGLETABLECAPACITY; index++)
            {
                var injItem = new InjectionAngleItem();
                // Each record is three unsigned 16-bit values in this order: output, bank and
                // angle. The first two are cast straight to their enums without any range check.
                injItem.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offSet);
                injItem.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offSet);
                // The angle is stored in tenths, so a raw value of 3605 becomes 360.5.
                injItem.Angulo = Convert.ToDouble(buffer.ToUShort(ref offSet)) / 10;

                // Keys run from 0 to capacity minus one, and the Clear above guarantees that none
                // of them is already present.
                Ajuste.Config.InjAngleTable.Table.Add(index, injItem);
            }
        }

        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int offSet = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int index = 0; index < IgnitionAngleTable.IGNANGLETABLECAPACITY; index++)
            {
                var ignItem = new IgnitionAngleItem();
                // Ignition records are two values each, an output cast to its enum followed by an
                // angle in tenths. For example, a raw 150 becomes 15.0.
                ignItem.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offSet);
                ignItem.Angulo = Convert.ToDouble(buffer.ToUShort(ref offSet)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(index, ignItem);
            }
        }

        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offSet = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int index = 0; index < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; index++)
            {
                var wheelGapSetupItem = new WheelGapSetupItem();
                // Both tooth counts are stored unscaled, exactly as read.
                wheelGapSetupItem.GapTeeth = buffer.ToUShort(ref offSet);
                wheelGapSetupItem.TeethNextGap = buffer.ToUShort(ref offSet);
                // The threshold is stored in thousandths, so a raw value of 1250 becomes 1.25.
                wheelGapSetupItem.Threshold = Convert.ToDouble(buffer.ToUShort(ref offSet)) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(index, wheelGapSetupItem);
            }
        }

        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray flagBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // As with the other flag blocks, the length check comes before any assignment, so an
            // undersized buffer leaves EditionModeFlags unchanged.
            if (flagBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Every field here is a 0-or-1 enum cast. Bits 7 and 8 use PinModeEnum, and all the
            // others use EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(flagBits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[6] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(flagBits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(flagBits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(flagBits[13] ? 1 : 0);
        }

        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray flagBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required. A short buffer throws before any launch control flag
            // is assigned.
            if (flagBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = flagBits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = flagBits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = flagBits[2];

            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = flagBits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = flagBits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = flagBits[5];

            // Bits 6, 7, 8, 9, 10 and 12 are two-valued enum casts, and the remaining single bits
            // are stored as plain booleans.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(flagBits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(flagBits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(flagBits[8] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(flagBits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(flagBits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = flagBits[11];

            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(flagBits[12] ? 1 : 0);
            // This is the only multi-bit field in the launch block. The two-step input mode is bit
            // 13 * 2 + bit 14.
            byte[] twoStepInputModeValue = new byte[1]; BitArray twoStepInputModeBits = new BitArray(new bool[] { flagBits.Get(14), flagBits.Get(13) }); twoStepInputModeBits.CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>((int)twoStepInputModeValue[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = flagBits[15];
        }

        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray flagBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This block requires 32 bits, and the check runs before any throttle property is
            // written.
            if (flagBits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The TPS type is bit 0 * 2 + bit 1. For example, bit 0 set and bit 1 clear gives 2.
            byte[] tpsTypeValue = new byte[1]; BitArray bits = new BitArray(new bool[] { flagBits.Get(1), flagBits.Get(0) }); bits.CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>((int)tpsTypeValue[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            // The throttle speed is bit 2 * 4 + bit 3 * 2 + bit 4, with a range of 0 to 7.
            byte[] throttleSpeedValue = new byte[1]; BitArray throttleSpeedBits = new BitArray(new bool[] { flagBits.Get(4), flagBits.Get(3), flagBits.Get(2) }); throttleSpeedBits.CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>((int)throttleSpeedValue[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] pedalModeValue = new byte[1]; BitArray pedalModeBits = new BitArray(new bool[] { flagBits.Get(6), flagBits.Get(5) }); pedalModeBits.CopyTo(pedalModeValue, 0);
            // The pedal mode occupies bits 5 and 6, and bit 5 is the high bit.
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>((int)pedalModeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = flagBits[7];

            byte[] pedalTypeValue = new byte[1]; BitArray pedalTypeBits = new BitArray(new bool[] { flagBits.Get(9), flagBits.Get(8) }); pedalTypeBits.CopyTo(pedalTypeValue, 0);
            // The pedal type occupies bits 8 and 9, and bit 8 is the high bit.
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>((int)pedalTypeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            byte[] throttle1TypeValue = new byte[1]; BitArray throttle1TypeBits = new BitArray(new bool[] { flagBits.Get(12), flagBits.Get(11), flagBits.Get(10) }); throttle1TypeBits.CopyTo(throttle1TypeValue, 0);
            // Throttle 1 type is bit 10 * 4 + bit 11 * 2 + bit 12. Throttle 2 uses the same
            // ThrottleTypeEnum over bits 17 to 19.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>((int)throttle1TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // The calibration and wiring flags for both throttles sit between the two type fields,
            // on bits 13 to 16.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = flagBits.Get(13);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = flagBits.Get(14);
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = flagBits.Get(15);
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = flagBits.Get(16);

            byte[] throttle2TypeValue = new byte[1]; BitArray throttle2TypeBits = new BitArray(new bool[] { flagBits.Get(19), flagBits.Get(18), flagBits.Get(17) }); throttle2TypeBits.CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>((int)throttle2TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray flagBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required, and a short buffer throws before IdleFlags is
            // touched.
            if (flagBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = flagBits[0];

            // The actuator type is bit 1 * 4 + bit 2 * 2 + bit 3. For example, bits 1, 2 and 3
            // equal to 0, 1 and 0 give 2.
            byte[] actuatorTypeValue = new byte[1]; BitArray actuatorTypeBits = new BitArray(new bool[] { flagBits.Get(3), flagBits.Get(2), flagBits.Get(1) }); actuatorTypeBits.CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum<IdleFlagsType.ActuatorTypeEnum>((int)actuatorTypeValue[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = flagBits[4];

            // The step motor type uses the same three-bit layout over bits 5 to 7, with bit 5
            // weighted 4.
            byte[] stepMotorTypeValue = new byte[1]; BitArray stepMotorTypeBits = new BitArray(new bool[] { flagBits.Get(7), flagBits.Get(6), flagBits.Get(5) }); stepMotorTypeBits.CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum<IdleFlagsType.StepMotorTypeEnum>((int)stepMotorTypeValue[0], Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 12 are independent enable switches, each stored directly as a boolean.
            Ajuste.Config.IdleFlags.OpenTps_EN = flagBits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = flagBits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = flagBits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = flagBits[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = flagBits[12];
        }
    }
}
