/*
 * Decodes raw buffers into the sections of Ajuste.Config. Packed flag words are decoded for the
 * engine, edition-mode, launch-control, throttle and idle settings, and fixed-capacity tables for
 * injection angles, ignition angles and trigger-wheel gaps. Each flag method turns the buffer into
 * a BitArray with BitMisc.ToReverseBitArray and throws when it yields fewer bits than the word
 * needs. It then assigns one property per bit or per small group of bits. Each table method clears
 * its target table and refills it record by record, moving a position counter through the buffer.
 * Every method overwrites values on the shared Ajuste object.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace
    FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {
        #region Propriedades
        #region EngineFlags
        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from a 64-bit flag word: single bits become booleans or
        /// two-value enums, and groups of two or three adjacent bits become small integers mapped
        /// to enums.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Bits are addressed by index in the array returned here, so every index below depends
            // on the bit order BitMisc.ToReverseBitArray produces.
            var oBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A buffer that yields more than 64 bits is accepted, and only the indices read below
            // are used; a shorter one stops before any property is changed.
            if (oBits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A clear bit casts to enum value 0 and a set bit to value 1; the cast does not check
            // that the enum defines that value.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(oBits[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(oBits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(oBits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(oBits[3] ? 1 : 0);


            var aBytes = new byte[1];
            // The bits are listed highest index first because BitArray.CopyTo puts element 0 into
            // the lowest bit of the byte, so oBits[4] ends up worth 2 and oBits[5] worth 1.
            // Example: oBits[4] set and oBits[5] clear gives 2.
            BitArray oWheelSensorBitArray = new BitArray(new bool[] { oBits.Get(5), oBits.Get(4) });
            oWheelSensorBitArray.CopyTo(aBytes, 0);

            // The current WheelSensor value is passed alongside the number; how a value with no
            // matching enum member is handled depends on TryParseEnum.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)aBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(oBits[6] ? 1 : 0);

            var aCamBuffer = new byte[1];
            // Three-bit field with values 0 to 7: oBits[7] is worth 4, oBits[8] 2 and oBits[9] 1,
            // so oBits[7] and oBits[9] set with oBits[8] clear gives 5.
            BitArray oCamSensorBitArray = new BitArray(new bool[] { oBits.Get(9), oBits.Get(8), oBits.Get(7) });
            oCamSensorBitArray.CopyTo(aCamBuffer, 0);

            Ajuste.Config.EngineFlags.CamSensor = ((int)aCamBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(oBits[10] ? 1 : 0);
            // The conditional yields the bit itself, so true means the bit is set.
            Ajuste.Config.EngineFlags.Ignition_Enabled = (oBits[11] ? true : false);
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(oBits[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(oBits[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = (oBits[14] ? true : false);

            var aIgnOutputBuffer = new byte[1];
            // Same three-bit packing as the cam sensor, over bits 15 to 17, with oBits[15] as the
            // highest-valued bit.
            BitArray oIgnOutputBitArray = new BitArray(new bool[] { oBits.Get(17), oBits.Get(16), oBits.Get(15) });
            oIgnOutputBitArray.CopyTo(aIgnOutputBuffer, 0);

            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)aIgnOutputBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = (oBits[18] ? true : false);
            // Bank A's enable flag is read from bit 20, and its mode from bits 21 to 23 just after
            // it.
            Ajuste.Config.EngineFlags.BankA_Enabled = (oBits[20] ? true : false);

            var aBankAModeBuffer = new byte[1];
            // oBits[21] is worth 4 and oBits[23] worth 1 in the resulting BankA_Mode number.
            var oBankAModeBitArray = new BitArray(new bool[] { oBits.Get(23), oBits.Get(22), oBits.Get(21) });
            oBankAModeBitArray.CopyTo(aBankAModeBuffer, 0);

            Ajuste.Config.EngineFlags.BankA_Mode = ((int)aBankAModeBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = (oBits[24] ? true : false);

            var aBankBModeBuffer = new byte[1];
            // Bank B mirrors bank A four bits later: enable at 24 and mode at bits 25 to 27.
            var oBankBModeBitArray = new BitArray(new bool[] { oBits.Get(27), oBits.Get(26), oBits.Get(25) });
            oBankBModeBitArray.CopyTo(aBankBModeBuffer, 0);

            Ajuste.Config.EngineFlags.BankB_Mode = ((int)aBankBModeBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            var aAngleBuffer = new byte[1];
            // Two-bit field: oBits[28] worth 2 and oBits[29] worth 1, giving 0 to 3.
            var oAngleBitArray = new BitArray(new bool[] { oBits.Get(29), oBits.Get(28) });
            oAngleBitArray.CopyTo(aAngleBuffer, 0);

            Ajuste.Config.EngineFlags.AngleMode = ((int)aAngleBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // From here the reads use Get, which returns the same value as the indexer used above.
            Ajuste.Config.EngineFlags.StartUpA = oBits.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = oBits.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = oBits.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = oBits.Get(35);

            var aWheelCamSensorCondModeBuffer = new byte[1];
            // Two-bit field over bits 36 and 37, with bit 36 as the higher-valued bit.
            var oWheelCamSensorCondBitArray = new BitArray(new bool[] { oBits.Get(37), oBits.Get(36) });
            oWheelCamSensorCondBitArray.CopyTo(aWheelCamSensorCondModeBuffer, 0);

            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)aWheelCamSensorCondModeBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = oBits.Get(38);

            var aWheelTypeBuffer = new byte[1];
            // Three-bit wheel type over bits 39 to 41: for example, only oBits[39] set gives 4.
            var oWheelTypeBitArray = new BitArray(new bool[] { oBits.Get(41), oBits.Get(40), oBits.Get(39) });
            oWheelTypeBitArray.CopyTo(aWheelTypeBuffer, 0);

            Ajuste.Config.EngineFlags.WheelType = ((int)aWheelTypeBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = oBits.Get(42);

            var aHardCutModeBuffer = new byte[1];
            // Two-bit hard-cut mode, with bit 43 worth 2 and bit 44 worth 1.
            var oHardCutModeBitArray = new BitArray(new bool[] { oBits.Get(44), oBits.Get(43) });
            oHardCutModeBitArray.CopyTo(aHardCutModeBuffer, 0);

            Ajuste.Config.EngineFlags.HardCutMode = ((int)aHardCutModeBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = oBits.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = oBits.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = oBits.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = oBits.Get(48);

            var aMSDCutTypeBuffer = new byte[1];
            // Two-bit MSD cut type from bits 49 and 50, same ordering as the other two-bit fields.
            var oMSDCutTypeBitArray = new BitArray(new bool[] { oBits.Get(50), oBits.Get(49) });
            oMSDCutTypeBitArray.CopyTo(aMSDCutTypeBuffer, 0);

            Ajuste.Config.EngineFlags.MSDCutType = ((int)aMSDCutTypeBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = oBits.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = oBits.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = oBits.Get(53);

            var aDwellModeTypeBuffer = new byte[1];
            // Two-bit dwell mode from bits 54 and 55, with bit 54 as the higher-valued bit.
            var oDwellModeTypeBitArray = new BitArray(new bool[] { oBits.Get(55), oBits.Get(54) });
            oDwellModeTypeBitArray.CopyTo(aDwellModeTypeBuffer, 0);

            Ajuste.Config.EngineFlags.DwellMode = ((int)aDwellModeTypeBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = oBits.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = oBits.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = oBits.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = oBits.Get(59);

            var aHardCutValueModeBuffer = new byte[1];
            // Two-bit hard-cut value mode from bits 60 and 61.
            var oHardCutValueModeBitArray = new BitArray(new bool[] { oBits.Get(61), oBits.Get(60) });
            oHardCutValueModeBitArray.CopyTo(aHardCutValueModeBuffer, 0);

            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)aHardCutValueModeBuffer[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = oBits.Get(62);
            //Bit 63 -> Reservado
        }
        #endregion
        #region InjAngleTable
        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY consecutive records of
        /// three ushort fields: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // Passed by reference to every ToUShort call, so each read starts where the previous
            // one ended and the fields are consumed in order.
            int pos = 0;
            // Clearing first means the table ends up holding exactly the keys 0 to capacity minus
            // one added below, replacing whatever an earlier load left.
            Ajuste.Config.InjAngleTable.Table.Clear();

            // The record count comes from the capacity constant, not from the buffer length, so
            // the buffer must hold a full table.
            for (int i = 0; (i < InjectionAngleTable.INJANGLETABLECAPACITY); i++)
            {
                InjectionAngleItem item = new InjectionAngleItem();

                // The raw ushort is cast straight to the output enum without checking that it
                // names a defined member.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref pos);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref pos);
                // The angle is sent in tenths: a raw 905 becomes 90.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10;

                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }
        #endregion
        #region IgnAngleTable
        /// <summary>
        /// Rebuilds the ignition angle table from IGNANGLETABLECAPACITY records of two ushort
        /// fields, output and angle, read in sequence through pos.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int pos = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; (i < IgnitionAngleTable.IGNANGLETABLECAPACITY); i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref pos);
                // Stored in tenths as in the injection table: a raw 150 becomes 15.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }
        #endregion
        #region WheelGapTable
        /// <summary>
        /// Rebuilds the wheel gap table from WHEELGAPSETUPTABLECAPACITY records of three ushort
        /// fields, keyed by record index.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int pos = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; (i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY); i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();

                // The two tooth counts are stored as read, with no scaling.
                item.GapTeeth = buffer.ToUShort(ref pos);
                item.TeethNextGap = buffer.ToUShort(ref pos);
                // The threshold is sent in thousandths: a raw 1500 becomes 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref pos)) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }
        #endregion
        #region EditionModeFlags
        /// <summary>
        /// Fills the edition-mode flags from a 16-bit word, one bit per setting.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var oBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required, although the assignments below read only bits 0 to
            // 12.
            if (oBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each bit selects value 0 or 1 of EditionModeEnum for its table or feature.
            Ajuste.Config.EditionModeFlags.InjTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[6] ? 1 : 0);
            // Bits 7 and 8 map to PinModeEnum rather than EditionModeEnum, again as value 0 or 1.
            Ajuste.Config.EditionModeFlags.InjPinMode = (FlagsType.EditionModeFlagsType.PinModeEnum)(oBits[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (FlagsType.EditionModeFlagsType.PinModeEnum)(oBits[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(oBits[12] ? 1 : 0);
        }
        #endregion
        #region LaunchControlFlags
        /// <summary>
        /// Fills the launch-control flags from a 16-bit word: booleans, single-bit mode enums and
        /// one two-bit input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var oBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (oBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Plain on/off settings take the bit value directly.
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = oBits[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = oBits[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = oBits[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = oBits[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = oBits[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = oBits[5];
            // Single-bit enum settings cast a clear bit to 0 and a set bit to 1.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(oBits[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (FlagsType.LaunchControlFlagsType.TwoSensorRefEnum)(oBits[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(oBits[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(oBits[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (FlagsType.LaunchControlFlagsType.ThreeInputModeEnum)(oBits[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = oBits[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(oBits[12] ? 1 : 0);

            var aTwoStepInput = new byte[1];
            // Two-bit input mode: oBits[13] worth 2 and oBits[14] worth 1, so 0 to 3.
            var oTwoStepInput = new BitArray(new bool[] { oBits.Get(14), oBits.Get(13) });
            oTwoStepInput.CopyTo(aTwoStepInput, 0);

            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)aTwoStepInput[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Bit 15 is the last bit of the 16 required by the size check above.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = oBits[15];
        }
        #endregion
        #region ThrottleEtcFlags
        /// <summary>
        /// Fills the throttle flags from a word of at least 32 bits; the fields packed in bits 0 to
        /// 19 are mostly two- and three-bit codes.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var oBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (oBits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var aTpsTypeBuffer = new byte[1];
            // Two-bit TPS type, with bit 0 as the higher-valued bit: oBits[0] set alone gives 2.
            var oTpsTypeBitArray = new BitArray(new bool[] { oBits.Get(1), oBits.Get(0) });
            oTpsTypeBitArray.CopyTo(aTpsTypeBuffer, 0);

            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)aTpsTypeBuffer[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            var aThrottleSpeedBuffer = new byte[1];
            // Three-bit throttle speed over bits 2 to 4, with bit 2 worth 4 and bit 4 worth 1.
            var oThrottleSpeedBitArray = new BitArray(new bool[] { oBits.Get(4), oBits.Get(3), oBits.Get(2) });
            oThrottleSpeedBitArray.CopyTo(aThrottleSpeedBuffer, 0);

            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)aThrottleSpeedBuffer[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            var aPedalModeBuffer = new byte[1];
            var oPedalModeBitArray = new BitArray(new bool[] { oBits.Get(6), oBits.Get(5) });
            oPedalModeBitArray.CopyTo(aPedalModeBuffer, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)aPedalModeBuffer[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            // Calibration state is a single bit placed between the pedal mode and pedal type
            // fields.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = oBits[7];

            var aPedalTypeBuffer = new byte[1];
            var oPedalTypeBitArray = new BitArray(new bool[] { oBits.Get(9), oBits.Get(8) });
            oPedalTypeBitArray.CopyTo(aPedalTypeBuffer, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)aPedalTypeBuffer[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            var aThrottleTypeBuffer = new byte[1];
            // Three-bit type of the first throttle over bits 10 to 12; the second throttle uses
            // the same layout at bits 17 to 19.
            var oThrottleTypeBitArray = new BitArray(new bool[] { oBits.Get(12), oBits.Get(11), oBits.Get(10) });
            oThrottleTypeBitArray.CopyTo(aThrottleTypeBuffer, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)aThrottleTypeBuffer[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = oBits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = oBits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = oBits[15];
            // Per-motor wiring inversion bits for motors 1 and 2.
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = oBits[16];

            var aThrottle_2_TypeBuffer = new byte[1];
            // oBits[17] worth 4, oBits[18] worth 2 and oBits[19] worth 1.
            var oThrottle_2_TypeBitArray = new BitArray(new bool[] { oBits.Get(19), oBits.Get(18), oBits.Get(17) });
            oThrottle_2_TypeBitArray.CopyTo(aThrottle_2_TypeBuffer, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)aThrottle_2_TypeBuffer[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }
        #endregion
        #region IdleFlags
        /// <summary>
        /// Fills the idle flags from a 16-bit word: an enable bit, two three-bit type codes and
        /// four correction switches.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var oBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (oBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 switches idle control as a whole; the fields after it are read regardless of
            // its value.
            Ajuste.Config.IdleFlags.IdleEnabled = oBits[0];

            var aActuatorTypeBuffer = new byte[1];
            // Three-bit actuator type from bits 1 to 3, with bit 1 worth 4: bits 1 and 3 set give
            // 5.
            var oActuatorTypeBitArray = new BitArray(new bool[] { oBits.Get(3), oBits.Get(2), oBits.Get(1) });
            oActuatorTypeBitArray.CopyTo(aActuatorTypeBuffer, 0);

            Ajuste.Config.IdleFlags.ActuatorType = ((int)aActuatorTypeBuffer[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = oBits[4];

            var aStepperTypeBuffer = new byte[1];
            // Three-bit stepper motor type from bits 5 to 7, packed the same way as the actuator
            // type.
            var oStepperTypeBitArray = new BitArray(new bool[] { oBits.Get(7), oBits.Get(6), oBits.Get(5) });
            oStepperTypeBitArray.CopyTo(aStepperTypeBuffer, 0);

            Ajuste.Config.IdleFlags.StepMotorType = ((int)aStepperTypeBuffer[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 11 are independent enable switches for the idle corrections.
            Ajuste.Config.IdleFlags.OpenTps_EN = oBits[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = oBits[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = oBits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = oBits[11];
        }
        #endregion
        #endregion
    }
}
