/*
 * Decodes raw configuration buffers into the matching sections of Ajuste.Config: five packed flag
 * words (engine, engine 2, edition mode, launch control, throttle, idle) and three fixed-size
 * tables (injection angles, ignition angles, wheel gaps). Every flag method follows one pattern.
 * It turns the buffer into a BitArray with BitMisc.ToReverseBitArray, rejects it if it has too few
 * bits, and then assigns each setting from one bit or from a small group of bits packed into a
 * number. The table methods instead read consecutive unsigned 16-bit values through a shared
 * cursor and rebuild the table from scratch. The methods do not call one another and share only
 * the Ajuste.Config object they write into.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {
        #region Propriedades        

        #endregion Propriedades


        #region Métodos

        /// <summary>
        /// Decodes the 64-bit engine flag word into Ajuste.Config.EngineFlags. Single bits map to
        /// booleans or two-value enums. Multi-bit fields are rebuilt as small integers and passed
        /// to Extensions.TryParseEnum, with the setting's current value as the second argument.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // All bit indexes below refer to the order produced by ToReverseBitArray, not to the
            // raw byte layout of the buffer.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 64 bits are required, because indexes up to 63 are read. A longer buffer is
            // accepted and its extra bits are ignored.
            if (b.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags.EngineType = b[0] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = b[1] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            // The sense is inverted here: a set bit means the TPS idle map is Disabled, and a
            // clear bit means Enabled.
            Ajuste.Config.EngineFlags.TpsIdleMap = b[2] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = b[3] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;
            byte[] wheelSensor = new byte[1];
            // new BitArray(bool[]) stores element 0 at index 0, and CopyTo writes index 0 as the
            // least significant bit of the byte. The higher-indexed bit therefore becomes the low
            // bit. Example: b[5]=false and b[4]=true give bits {false,true}, which is the value 2.
            // Every multi-bit field below uses this same reversed ordering.
            new BitArray(new[] { b.Get(5), b.Get(4) }).CopyTo(wheelSensor, 0);
            // The byte is widened to int before TryParseEnum. The existing WheelSensor value is
            // passed along, so the result for a number that is not a member of the enum depends on
            // that helper.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum<EngineFlagsType.WheelSensorHallEnum>((int)wheelSensor[0], Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = b[6] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;
            byte[] camSensor = new byte[1];
            // A three-bit field can hold 0 to 7. Example: b[9]=true, b[8]=false, b[7]=true give
            // {true,false,true}, which is 1 + 4 = 5.
            new BitArray(new[] { b.Get(9), b.Get(8), b.Get(7) }).CopyTo(camSensor, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum<EngineFlagsType.CamSensorEnum>((int)camSensor[0], Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = b[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            Ajuste.Config.EngineFlags.Ignition_Enabled = b[11];
            Ajuste.Config.EngineFlags.WastedSpark = b[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = b[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single; ;
            Ajuste.Config.EngineFlags.Distributor = b[14];
            byte[] ignOutputEdge = new byte[1];
            new BitArray(new[] { b.Get(17), b.Get(16), b.Get(15) }).CopyTo(ignOutputEdge, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>((int)ignOutputEdge[0], Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = b[18];
            // Bit 19 is not read by this method, so the bank A flags start at bit 20.
            Ajuste.Config.EngineFlags.BankA_Enabled = b[20];
            byte[] bankAMode = new byte[1];
            new BitArray(new[] { b.Get(23), b.Get(22), b.Get(21) }).CopyTo(bankAMode, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>((int)bankAMode[0], Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = b[24];
            byte[] bankBMode = new byte[1];
            new BitArray(new[] { b.Get(27), b.Get(26), b.Get(25) }).CopyTo(bankBMode, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>((int)bankBMode[0], Ajuste.Config.EngineFlags.BankB_Mode);
            byte[] angleMode = new byte[1];
            new BitArray(new[] { b.Get(29), b.Get(28) }).CopyTo(angleMode, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum<EngineFlagsType.AngleModeEnum>((int)angleMode[0], Ajuste.Config.EngineFlags.AngleMode);
            // Bits 30 and 31 are not read. The second half of the word starts at bit 32 with the
            // start-up and first-pulse flags.
            Ajuste.Config.EngineFlags.StartUpA = b.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = b.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = b.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = b.Get(35);
            byte[] wheelCamSensorCondMode = new byte[1];
            new BitArray(new[] { b.Get(37), b.Get(36) }).CopyTo(wheelCamSensorCondMode, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>((int)wheelCamSensorCondMode[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = b.Get(38);
            byte[] wheelType = new byte[1];
            new BitArray(new[] { b.Get(41), b.Get(40), b.Get(39) }).CopyTo(wheelType, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum<EngineFlagsType.WheelTypeEnum>((int)wheelType[0], Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = b.Get(42);
            byte[] hardCutMode = new byte[1];
            new BitArray(new[] { b.Get(44), b.Get(43) }).CopyTo(hardCutMode, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum<EngineFlagsType.HardCutModeEnum>((int)hardCutMode[0], Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = b.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = b.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = b.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = b.Get(48);
            byte[] msdCutType = new byte[1];
            new BitArray(new[] { b.Get(50), b.Get(49) }).CopyTo(msdCutType, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum<EngineFlagsType.MSDCutTypeEnum>((int)msdCutType[0], Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = b.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = b.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = b.Get(53);
            byte[] dwellMode = new byte[1];
            new BitArray(new[] { b.Get(55), b.Get(54) }).CopyTo(dwellMode, 0);
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum<EngineFlagsType.DwellModeEnum>((int)dwellMode[0], Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = b.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = b.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = b.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = b.Get(59);
            byte[] hardCutValueMode = new byte[1];
            new BitArray(new[] { b.Get(61), b.Get(60) }).CopyTo(hardCutValueMode, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum<EngineFlagsType.HardCutValueModeEnum>((int)hardCutValueMode[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = b.Get(62);
            // Bit 63 is the last bit checked by the length test above.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = b.Get(63) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// Decodes the second engine flag word into Ajuste.Config.EngineFlags2. The length check
        /// demands 16 bits, but only bits 0 to 6 are read, using the same bit-group ordering as
        /// EngineFlags_SetData.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags2.BankAFastInj_EN = b.Get(0);
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = b.Get(1);
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = b.Get(2);
            byte[] customIgnMode = new byte[1];
            // Bits 4 and 3 form a two-bit value from 0 to 3, with bit 4 as the low bit. For
            // example, b[4]=true and b[3]=true give 3.
            new BitArray(new[] { b.Get(4), b.Get(3) }).CopyTo(customIgnMode, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = Extensions.TryParseEnum<EngineFlags2Type.HardCut_CustomIgnModeEnum>((int)customIgnMode[0], Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);
            byte[] rpmOption = new byte[1];
            new BitArray(new[] { b.Get(6), b.Get(5) }).CopyTo(rpmOption, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = Extensions.TryParseEnum<EngineFlags2Type.HardCut_RPMOptionEnum>((int)rpmOption[0], Ajuste.Config.EngineFlags2.HardCut_RPMOption);

        }

        /// <summary>
        /// Rebuilds the injection angle table with exactly INJANGLETABLECAPACITY entries keyed 0 to
        /// capacity-1. Each entry takes three consecutive unsigned 16-bit values from the buffer:
        /// output, bank, then angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // p is the read offset shared by every ToUShort call. It is passed by ref so that each
            // read moves it past the value just consumed, and the field order of each entry
            // follows from that.
            int p = 0;
            // The table is cleared before any read. If a read throws part way through, only the
            // entries added so far remain.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem item = new InjectionAngleItem();
                // A plain cast from an integer to an enum does not check that the value is
                // defined, unlike the TryParseEnum calls used for the flag words.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref p);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref p);
                // The angle is stored in tenths: a raw value of 1234 becomes 123.4. Because the
                // source is unsigned 16-bit, the range is 0.0 to 6553.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref p)) / 10.0;
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table with IGNANGLETABLECAPACITY entries. Each entry reads
        /// two unsigned 16-bit values in order: the output, then the angle in tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int p = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref p);
                // Same scaling as the injection table: a raw value of 450 gives an angle of 45.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref p)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table with WHEELGAPSETUPTABLECAPACITY entries. Each entry reads
        /// three unsigned 16-bit values: gap teeth, teeth to the next gap, and a threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int p = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref p);
                item.TeethNextGap = buffer.ToUShort(ref p);
                // The threshold is stored in thousandths. Dividing by the int 1000 still gives a
                // double, because the left side is already a double. Example: a raw 1500 gives
                // 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref p)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Decodes the 16-bit edition mode word. Each bit selects between two enum values, with a
        /// set bit choosing Avancado (or Manual for the two pin modes) and a clear bit choosing
        /// Simples (or Auto).
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Bits 0 to 15 are all used, so 16 is exactly the number of bits this method needs.
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = b[0] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = b[1] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjFastInject = b[2] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = b[3] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = b[4] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WheelTypeMode = b[5] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = b[6] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            // Bits 7 and 8 use PinModeEnum rather than EditionModeEnum, unlike the bits on either
            // side of them.
            Ajuste.Config.EditionModeFlags.InjPinMode = b[7] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = b[8] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IdleEditionMode = b[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = b[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = b[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControlMode = b[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.TractionControlMode = b[13] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = b[14] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = b[15] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

        }

        /// <summary>
        /// Decodes the 16-bit launch control word. Bits 0 to 12 and 15 are single flags, and bits
        /// 13 to 14 form the two-step input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = b[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = b[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = b[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = b[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = b[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = b[5];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = b[6] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            // A set bit selects AcimaCal and a clear bit selects AbaixoCal. The same pattern
            // applies to the rear/front speed reference and to the automatic/button input mode
            // that follow.
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = b[7] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = b[8] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = b[9] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = b[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = b[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = b[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            byte[] twoStepInputMode = new byte[1];
            // Bit 14 is the low bit and bit 13 the high bit. For example, b[14]=false and
            // b[13]=true give 2.
            new BitArray(new[] { b.Get(14), b.Get(13) }).CopyTo(twoStepInputMode, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>((int)twoStepInputMode[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = b[15];
        }

        /// <summary>
        /// Decodes the throttle and pedal flag word, which must have at least 32 bits. Only bits 0
        /// to 4 and 7 to 22 are read; the rest are ignored.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] tpsType = new byte[1];
            // Bits 1 and 0 give the TPS type, with bit 1 as the low bit. For example, b[1]=true
            // and b[0]=false give 1.
            new BitArray(new[] { b.Get(1), b.Get(0) }).CopyTo(tpsType, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>((int)tpsType[0], Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] throttleSpeed = new byte[1];
            new BitArray(new[] { b.Get(4), b.Get(3), b.Get(2) }).CopyTo(throttleSpeed, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>((int)throttleSpeed[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            // Bits 5 and 6 are skipped, so the pedal calibration flag sits at bit 7.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = b[7];
            byte[] pedalType = new byte[1];
            new BitArray(new[] { b.Get(9), b.Get(8) }).CopyTo(pedalType, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>((int)pedalType[0], Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] throttle1Type = new byte[1];
            new BitArray(new[] { b.Get(12), b.Get(11), b.Get(10) }).CopyTo(throttle1Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>((int)throttle1Type[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = b[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = b[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = b[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = b[16];
            byte[] throttle2Type = new byte[1];
            // Throttle 2's type uses the same ThrottleTypeEnum as throttle 1, but its field sits
            // at bits 17 to 19, after the calibration and motor wiring flags.
            new BitArray(new[] { b.Get(19), b.Get(18), b.Get(17) }).CopyTo(throttle2Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>((int)throttle2Type[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            byte[] pedalMode = new byte[1];
            // Bits 22, 21 and 20 form the pedal mode, with bit 22 as the low bit. Bits 23 to 31
            // are not read.
            new BitArray(new[] { b.Get(22), b.Get(21), b.Get(20) }).CopyTo(pedalMode, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>((int)pedalMode[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);
        }

        /// <summary>
        /// Decodes the 16-bit idle flag word. Bits 1 to 3 hold the actuator type and bits 5 to 7
        /// the step motor type; bits 0, 4 and 8 to 14 are single flags, and bit 15 is not read.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = b[0];
            byte[] actuatorType = new byte[1];
            // Bits 3, 2 and 1 form the actuator type, with bit 3 as the low bit. For example,
            // b[3]=true, b[2]=true and b[1]=false give 3.
            new BitArray(new[] { b.Get(3), b.Get(2), b.Get(1) }).CopyTo(actuatorType, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum<IdleFlagsType.ActuatorTypeEnum>((int)actuatorType[0], Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = b[4];
            byte[] stepMotorType = new byte[1];
            new BitArray(new[] { b.Get(7), b.Get(6), b.Get(5) }).CopyTo(stepMotorType, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum<IdleFlagsType.StepMotorTypeEnum>((int)stepMotorType[0], Ajuste.Config.IdleFlags.StepMotorType);
            Ajuste.Config.IdleFlags.OpenTps_EN = b[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = b[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = b[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = b[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = b[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = b[13];
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = b[14];
        }        
        #endregion Métodos

    }
}
