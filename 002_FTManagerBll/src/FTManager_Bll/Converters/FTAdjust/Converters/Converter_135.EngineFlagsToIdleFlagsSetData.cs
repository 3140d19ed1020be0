/*
 * Decodes raw configuration buffers into the sections of Ajuste.Config, with one private method
 * per section in the partial Converter_135 class. The flag sections first turn the buffer into a
 * BitArray through BitMisc.ToReverseBitArray and reject it if it has too few positions. Single
 * positions then become booleans or two-valued enums, and groups of two or three positions are
 * packed into a byte that TryParseEnum maps to an enum. The table sections clear their table, then
 * read a fixed number of entries as consecutive unsigned 16-bit values through one shared cursor,
 * scaling angles and thresholds into doubles. Each method reads only its buffer and writes only
 * its own section, so they can run in any order.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {

        /// <summary>
        /// Fills EngineFlags from fixed bit positions 0 to 55, after requiring at least 64
        /// positions.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // The length check runs after the conversion but before any assignment, so a short
            // buffer throws and leaves EngineFlags exactly as it was.
            BitArray toDest = BitMisc.ToReverseBitArray(buffer.ToArray());

            /*0-3*/
            if (toDest.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For single-bit enums, a set position gives enum value 1 and a clear one gives 0; the
            // cast does not check that the enum defines that value.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(toDest[0] ? 1 : 0); //0
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(toDest[1] ? 1 : 0); //1
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(toDest[2] ? 1 : 0); //2
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(toDest[3] ? 1 : 0); //3

            /*4/5*/
            var x = new BitArray(new[] { toDest.Get(5), toDest.Get(4) });
            // The BitArray above lists position 5 first, and BitArray.CopyTo into a byte array
            // puts element 0 in the lowest bit. The value is therefore 2×bit4 + bit5, so the
            // lower-numbered position is the high bit. For example, bit 4 set and bit 5 clear
            // gives 2.
            var ret = new byte[1];
            x.CopyTo(ret, 0);
            // The current WheelSensor goes in as TryParseEnum's second argument, next to the
            // packed number.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)ret[0]).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(toDest[6] ? 1 : 0); //6

            /*7/8/9*/
            x = new BitArray(new[] { toDest.Get(9), toDest.Get(8), toDest.Get(7) });
            // Three positions pack as 4×bit7 + 2×bit8 + bit9, a range of 0..7. For example, bits 7
            // and 9 set give 5.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            // Same pattern as WheelSensor: the existing CamSensor is passed as the second
            // argument.
            Ajuste.Config.EngineFlags.CamSensor = ((int)ret[0]).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(toDest[10] ? 1 : 0); //10
            // Ignition_Enabled and Distributor are stored as plain booleans, unlike the two-valued
            // enums around them.
            Ajuste.Config.EngineFlags.Ignition_Enabled = toDest[11]; //11
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(toDest[12] ? 1 : 0); //12
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(toDest[13] ? 1 : 0); //13
            Ajuste.Config.EngineFlags.Distributor = toDest[14]; //14

            /*15/16/17*/
            x = new BitArray(new[] { toDest.Get(17), toDest.Get(16), toDest.Get(15) });
            // IgnOutputEdge is 4×bit15 + 2×bit16 + bit17, so bits 15 and 16 set give 6.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ret[0]).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);

            // RpmLoad_Enabled and BankA_Enabled are plain booleans read straight from their
            // positions.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = toDest[18]; //18

            //19 - desuso

            Ajuste.Config.EngineFlags.BankA_Enabled = toDest[20]; //20

            /*21/22/23*/
            x = new BitArray(new[] { toDest.Get(23), toDest.Get(22), toDest.Get(21) });
            // BankA_Mode packs positions 21 to 23 with 21 as the high bit and uses the same
            // BankModeEnum as BankB_Mode.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)ret[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);

            // BankB_Enabled sits just before its mode bits, mirroring the BankA layout.
            Ajuste.Config.EngineFlags.BankB_Enabled = toDest[24]; //24

            /*25/26/27*/
            x = new BitArray(new[] { toDest.Get(27), toDest.Get(26), toDest.Get(25) });
            // BankB_Mode repeats the BankA layout four positions later: 4×bit25 + 2×bit26 + bit27.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)ret[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

            /*28/29*/
            x = new BitArray(new[] { toDest.Get(29), toDest.Get(28) });
            // AngleMode is 2×bit28 + bit29, a range of 0..3.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)ret[0]).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            // Positions 30 and 31 are not read; decoding resumes at 32 with four plain booleans.
            Ajuste.Config.EngineFlags.StartUpA = toDest.Get(32); //32
            Ajuste.Config.EngineFlags.StartUpB = toDest.Get(33); //33
            Ajuste.Config.EngineFlags.FirstPulseA = toDest.Get(34); //34
            Ajuste.Config.EngineFlags.FirstPulseB = toDest.Get(35); //35

            /*36/37*/
            x = new BitArray(new[] { toDest.Get(37), toDest.Get(36) });
            // WheelCamSensorCondMode takes 36 as the high bit and 37 as the low bit.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)ret[0]).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = toDest.Get(38); //38

            //39/40/41
            x = new BitArray(new[] { toDest.Get(41), toDest.Get(40), toDest.Get(39) });
            // WheelType is 4×bit39 + 2×bit40 + bit41, so only bit 40 set gives 2.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)ret[0]).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = toDest.Get(42); //42

            /*43/44*/
            x = new BitArray(new[] { toDest.Get(44), toDest.Get(43) });
            // HardCutMode is 2×bit43 + bit44.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)ret[0]).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);

            // Positions 45 to 48 are independent enable booleans.
            Ajuste.Config.EngineFlags.CutOff_Enabled = toDest.Get(45); //45
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = toDest.Get(46); //46
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = toDest.Get(47); //47
            Ajuste.Config.EngineFlags.MSDCut_Enabled = toDest.Get(48); //48

            /*49/50*/
            x = new BitArray(new[] { toDest.Get(50), toDest.Get(49) });
            // MSDCutType is 2×bit49 + bit50.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)ret[0]).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

            // The cylinder-trim and output-pin enables at 51 to 53 are plain booleans.
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = toDest.Get(51); //51
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = toDest.Get(52); //52
            Ajuste.Config.EngineFlags.OutputPins_EN = toDest.Get(53); //53

            /*54/55*/
            x = new BitArray(new[] { toDest.Get(55), toDest.Get(54) });
            // DwellMode is the last field decoded, with 54 as the high bit and 55 as the low bit.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)ret[0]).TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);
        }

        /// <summary>
        /// Rebuilds InjAngleTable with exactly INJANGLETABLECAPACITY entries of three 16-bit values
        /// each, so the buffer must hold 3×capacity values. There is no length check in this
        /// method.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // i is the read offset shared by every ToUShort call below; passing it by ref makes
            // each read continue where the previous one ended.
            int i = 0;

            // Clearing first leaves the table holding only this buffer's entries, so keys
            // 0..capacity-1 are added to an empty table on every call.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int x = 0; x < InjectionAngleTable.INJANGLETABLECAPACITY; x++)
            {
                InjectionAngleItem item = new InjectionAngleItem();

                // The raw output and bank numbers are cast straight into their enums with no range
                // check.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref i);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref i);
                // The angle is stored in tenths, so raw 1234 becomes 123.4, and the largest
                // possible value is 6553.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10.0;

                // The loop index is the key, so the order of entries in the buffer fixes their
                // keys.
                Ajuste.Config.InjAngleTable.Table.Add(x, item);
            }
        }

        /// <summary>
        /// Same as the injection table, but each entry is only two values (output, angle) with no
        /// bank, so 2×capacity values are read.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            // This method has its own offset starting at 0, independent of the other table
            // readers.
            int i = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int x = 0; x < IgnitionAngleTable.IGNANGLETABLECAPACITY; x++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref i);
                // The angle is in tenths, so raw 3600 becomes 360.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10.0;

                Ajuste.Config.IgnAngleTable.Table.Add(x, item);
            }
        }

        /// <summary>
        /// Rebuilds WheelGapTable with WHEELGAPSETUPTABLECAPACITY entries of three 16-bit values
        /// each.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int i = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int x = 0; x < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; x++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();

                // The two tooth counts are kept as raw integers without scaling.
                item.GapTeeth = buffer.ToUShort(ref i);
                item.TeethNextGap = buffer.ToUShort(ref i);
                // The threshold is in thousandths, so raw 750 becomes 0.75, with a maximum of
                // 65.535.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref i)) / 1000.0;

                Ajuste.Config.WheelGapTable.Table.Add(x, item);
            }
        }

        /// <summary>
        /// Requires 16 positions and reads 0 to 12, each as a one-bit enum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray toDest = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (toDest.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A set bit gives enum value 1 and a clear bit gives 0.
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(toDest[0] ? 1 : 0); //0
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(toDest[1] ? 1 : 0); //1
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(toDest[2] ? 1 : 0); //2
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(toDest[3] ? 1 : 0); //3
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(toDest[4] ? 1 : 0); //4
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(toDest[5] ? 1 : 0); //5
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(toDest[6] ? 1 : 0); //6
            // The two pin-mode fields use PinModeEnum while the rest use EditionModeEnum, with the
            // same 0/1 mapping.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(toDest[7] ? 1 : 0); //7
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(toDest[8] ? 1 : 0); //8
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(toDest[9] ? 1 : 0); //9
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(toDest[10] ? 1 : 0); //10
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(toDest[11] ? 1 : 0); //11
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(toDest[12] ? 1 : 0); //12
        }

        /// <summary>
        /// Reads all 16 required positions into booleans and two-valued enums, plus one two-bit
        /// field at 13/14.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            // As in the other flag readers, the check below throws before any LaunchControlFlags
            // field is written.
            BitArray toDest = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (toDest.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = toDest.Get(0); //0
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = toDest.Get(1); //1
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = toDest.Get(2); //2
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = toDest.Get(3); //3
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = toDest.Get(4); //4
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = toDest.Get(5); //5
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(toDest[6] ? 1 : 0); //6
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(toDest[7] ? 1 : 0); //7
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(toDest[8] ? 1 : 0); //8
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(toDest[9] ? 1 : 0); //9
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(toDest[10] ? 1 : 0); //10
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = toDest.Get(11); //11
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(toDest[12] ? 1 : 0); //12

            /*13/14*/
            var twoStepInputModeBits = new BitArray(new[] { toDest.Get(14), toDest.Get(13) });
            // TwoStepInputMode is 2×bit13 + bit14: bit 13 alone gives 2, and both bits give 3.
            var ret = new byte[1];
            twoStepInputModeBits.CopyTo(ret, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)ret[0]).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Position 15 is the last of the 16 required positions.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = toDest.Get(15); //15
        }

        /// <summary>
        /// Requires 32 positions; every field it sets lies in positions 0 to 19.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray toDest = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (toDest.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            /*0/1*/
            var x = new BitArray(new[] { toDest.Get(1), toDest.Get(0) });
            // TpsType is 2×bit0 + bit1.
            var ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)ret[0]).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

            /*2/3/4*/
            x = new BitArray(new[] { toDest.Get(4), toDest.Get(3), toDest.Get(2) });
            // ThrottleSpeed is 4×bit2 + 2×bit3 + bit4, so bits 2 and 4 set give 5.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)ret[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            /*5/6*/
            x = new BitArray(new[] { toDest.Get(6), toDest.Get(5) });
            // PedalMode is 2×bit5 + bit6.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)ret[0]).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = toDest.Get(7); //7

            /*8/9*/
            x = new BitArray(new[] { toDest.Get(9), toDest.Get(8) });
            // PedalType is 2×bit8 + bit9.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)ret[0]).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

            /*10/11/12*/
            x = new BitArray(new[] { toDest.Get(12), toDest.Get(11), toDest.Get(10) });
            // Throttle_1_Type packs positions 10 to 12. Throttle_2_Type uses the same enum at 17
            // to 19, after the calibration and wiring flags.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)ret[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // Positions 13 to 16 are plain booleans for calibration state and motor wiring.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = toDest.Get(13); //13
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = toDest.Get(14); //14
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = toDest.Get(15); //15
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = toDest.Get(16); //16

            /*17/18/19*/
            x = new BitArray(new[] { toDest.Get(19), toDest.Get(18), toDest.Get(17) });
            // Throttle_2_Type is 4×bit17 + 2×bit18 + bit19.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)ret[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Requires 16 positions and reads 0 to 11.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray toDest = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (toDest.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // IdleEnabled is a plain boolean at position 0.
            Ajuste.Config.IdleFlags.IdleEnabled = toDest.Get(0); //0

            /*1/2/3*/
            var x = new BitArray(new[] { toDest.Get(3), toDest.Get(2), toDest.Get(1) });
            // ActuatorType is 4×bit1 + 2×bit2 + bit3, so bits 2 and 3 set give 3.
            var ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)ret[0]).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);

            // ActuatorAutomatic is a single boolean between the two three-bit fields.
            Ajuste.Config.IdleFlags.ActuatorAutomatic = toDest.Get(4); //4

            /*5/6/7*/
            x = new BitArray(new[] { toDest.Get(7), toDest.Get(6), toDest.Get(5) });
            // StepMotorType is 4×bit5 + 2×bit6 + bit7.
            ret = new byte[1];
            x.CopyTo(ret, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)ret[0]).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);

            // Positions 8 to 11 are one-bit enables for the idle corrections.
            Ajuste.Config.IdleFlags.OpenTps_EN = toDest.Get(8); //8
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = toDest.Get(9); //9
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = toDest.Get(10); //10
            Ajuste.Config.IdleFlags.ACCorrection_EN = toDest.Get(11); //11
        }
    }
}
