/*
 * Turns fixed-layout binary configuration blocks into typed settings on Ajuste.Config: aux-output
 * flags, alert flags and thresholds, wheel flags, gear ramps and ProNitro flags. Each method takes
 * one ByteArray block and writes only its own sub-object, so the methods share no state besides
 * Ajuste.Config and can run in any order. Flag blocks are first turned into a bit array by
 * BitMisc.ToReverseBitArray. Single bits are then read by index, and two- or three-bit fields are
 * packed into an int before being converted to an enum. Numeric blocks are read as a run of shorts
 * through one ref cursor and scaled into doubles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {
        /// <summary>
        /// Decodes the 64-bit aux-output flag block, covering electro outputs, fuel pump, shift
        /// output, AC, VTEC, boost, nitro, idle, retard/enrich, gear detection, closed-loop lambda
        /// and shift alert. It reads every index from 0 to 63 with no gaps.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // All indices below refer to positions in the array returned by ToReverseBitArray, not
            // to raw byte offsets.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // This check comes before any property is touched, so a short buffer leaves
            // AuxOutFlags unchanged rather than half-updated.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _tempByte = new byte[1];
            // BitArray puts element 0 into the lowest bit when copied to a byte, so listing index
            // 1 before index 0 makes bits[0] the high bit: bits[0]=true and bits[1]=false give 2,
            // and the reverse gives 1.
            BitArray _tempBitArray = new BitArray(new[] { bits.Get(1), bits.Get(0) });
            _tempBitArray.CopyTo(_tempByte, 0);
            // The byte is widened to int for TryParseEnum. The property's current value is passed
            // as the second argument.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

            _tempByte = new byte[1];
            _tempBitArray = new BitArray(new[] { bits.Get(5), bits.Get(4) });
            _tempBitArray.CopyTo(_tempByte, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];

            _tempByte = new byte[1];
            _tempBitArray = new BitArray(new[] { bits.Get(9), bits.Get(8) });
            _tempBitArray.CopyTo(_tempByte, 0);
            // Fuel pump mode uses the same two-bit packing, with bits[8] as the high bit and
            // bits[9] as the low bit.
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

            _tempByte = new byte[1];
            _tempBitArray = new BitArray(new[] { bits.Get(12), bits.Get(11) });
            _tempBitArray.CopyTo(_tempByte, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];


            _tempByte = new byte[1];
            // This is a three-bit field, with bits[18] weighted 4, bits[19] weighted 2 and
            // bits[20] weighted 1. For example, bits 18..20 = true, false, true give 5, so values
            // from 0 to 7 can reach TryParseEnum.
            _tempBitArray = new BitArray(new[] { bits.Get(20), bits.Get(19), bits.Get(18) });
            _tempBitArray.CopyTo(_tempByte, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // Single-bit enums are cast directly from 0 or 1 rather than parsed, so the enum's
            // members at 0 and 1 define what each bit state means.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);

            _tempByte = new byte[1];
            _tempBitArray = new BitArray(new[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            _tempBitArray.CopyTo(_tempByte, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];
            // From index 32 onward the fields come from the second half of the 64-bit block.
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];

            _tempByte = new byte[1];
            // Gear detection mode uses the same three-bit packing, with bits[40] as the high bit.
            _tempBitArray = new BitArray(new[] { bits.Get(42), bits.Get(41), bits.Get(40) });
            _tempBitArray.CopyTo(_tempByte, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            _tempByte = new byte[1];
            // Each of these two drive-shaft modes is two bits wide, high bit first: bits 46–47 and
            // then bits 48–49.
            _tempBitArray = new BitArray(new[] { bits.Get(47), bits.Get(46) });
            _tempBitArray.CopyTo(_tempByte, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            _tempByte = new byte[1];
            _tempBitArray = new BitArray(new[] { bits.Get(49), bits.Get(48) });
            _tempBitArray.CopyTo(_tempByte, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bits[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bits[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Index 63 is the last bit that the length check guarantees.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);
        }

        /// <summary>
        /// Decodes the alert block in three consecutive parts: the enabled-flags bytes, the
        /// action-flags bytes, then a series of 16-bit thresholds. Unlike the flag methods, it does
        /// not check the buffer length itself.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // The same _tempIdx is passed by ref to every read below, so the order of these
            // statements defines the block layout; reordering them would shift every later field.
            int _tempIdx = 0;
            // Only the first AlertEnabledFlagsType.SIZE_BYTES bytes are taken as the enable bits.
            // Each of indices 0–14 maps to one alert, in the same order as the action fields
            // below.
            var _tempBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref _tempIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = _tempBits[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = _tempBits[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = _tempBits[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = _tempBits[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = _tempBits[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = _tempBits[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = _tempBits[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = _tempBits[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = _tempBits[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = _tempBits[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = _tempBits[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = _tempBits[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = _tempBits[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = _tempBits[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = _tempBits[14];

            // The action part starts at whatever offset the enabled-flags read left in _tempIdx.
            var _tempBitsActions = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref _tempIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // Each alert action is a three-bit group, listed high index first and converted by the
            // bool-array TryParseEnum overload into AlertTypeEnum. ExcessRPM uses bits 0–2,
            // InjectionOpen uses 3–5, and so on in steps of three.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { _tempBitsActions.Get(2), _tempBitsActions.Get(1), _tempBitsActions.Get(0) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { _tempBitsActions.Get(5), _tempBitsActions.Get(4), _tempBitsActions.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { _tempBitsActions.Get(8), _tempBitsActions.Get(7), _tempBitsActions.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { _tempBitsActions.Get(11), _tempBitsActions.Get(10), _tempBitsActions.Get(9) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { _tempBitsActions.Get(14), _tempBitsActions.Get(13), _tempBitsActions.Get(12) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { _tempBitsActions.Get(17), _tempBitsActions.Get(16), _tempBitsActions.Get(15) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { _tempBitsActions.Get(20), _tempBitsActions.Get(19), _tempBitsActions.Get(18) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { _tempBitsActions.Get(23), _tempBitsActions.Get(22), _tempBitsActions.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { _tempBitsActions.Get(26), _tempBitsActions.Get(25), _tempBitsActions.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { _tempBitsActions.Get(29), _tempBitsActions.Get(28), _tempBitsActions.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // Here the groups jump from 27–29 to 32–34, so indices 30 and 31 are never read by
            // this method. EGT_LO, MF_Limit and the two flex-fuel alerts then continue in steps of
            // three up to index 46.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] { _tempBitsActions.Get(34), _tempBitsActions.Get(33), _tempBitsActions.Get(32) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] { _tempBitsActions.Get(37), _tempBitsActions.Get(36), _tempBitsActions.Get(35) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[] { _tempBitsActions.Get(40), _tempBitsActions.Get(39), _tempBitsActions.Get(38) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new[] { _tempBitsActions.Get(43), _tempBitsActions.Get(42), _tempBitsActions.Get(41) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new[] { _tempBitsActions.Get(46), _tempBitsActions.Get(45), _tempBitsActions.Get(44) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // Threshold values follow the action bytes as shorts. RPM values are stored unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref _tempIdx);
            // Percent and temperature values carry one decimal place, so a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) * 0.1;
            // Pressure values carry three decimal places, so a raw 1500 becomes 1.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref _tempIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) * 0.001;
            short _tempInjectorOpenCycles = buffer.ToShort(ref _tempIdx);
        }

        /// <summary>
        /// Decodes the 16-bit wheel flag block into tire types, traction type, drive-shaft speed
        /// settings and front/rear data sources. Indices 6–7 and 14–15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Front and rear tire types are single bits cast straight to WheelTireTypeEnum.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[1] ? 1 : 0);

            byte[] _tempByte = new byte[1];
            // Traction type is two bits, with bits[2] as the high bit and bits[3] as the low bit,
            // so bits[2]=true and bits[3]=true give 3.
            BitArray _tempBitArray = new BitArray(new[] { bits.Get(3), bits.Get(2) });
            _tempBitArray.CopyTo(_tempByte, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[5] ? 1 : 0);
            // The data sources are three-bit groups (8–10 front, 11–13 rear) built with
            // BitMisc.BitsToInt instead of the BitArray/CopyTo packing used elsewhere.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new[] { bits.Get(10), bits.Get(9), bits.Get(8) }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new[] { bits.Get(13), bits.Get(12), bits.Get(11) }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of shorts.
        /// Each pair is a delay followed by a time.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int _tempIdx = 0;
            // Clearing first means the table ends up holding only the entries from this buffer,
            // keyed 0 to capacity−1.
            Ajuste.Config.GearRamps.Table.Clear();

            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem _tempRampItem = new GearRampItem();
                // The delay has one decimal place (a raw 25 becomes 2.5), while the time on the
                // next line has two (a raw 150 becomes 1.5).
                _tempRampItem.Atraso = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) / 10d;
                _tempRampItem.Tempo = Convert.ToDouble(buffer.ToShort(ref _tempIdx)) / 100d;

                // The loop index is the key, so entry i always comes from the i-th pair of shorts
                // in the buffer.
                Ajuste.Config.GearRamps.Table.Add(i, _tempRampItem);
            }
        }

        /// <summary>
        /// Decodes the ProNitro flag block: an enable bit, a two-bit start mode and a one-bit
        /// output mode.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 16 bits are required even though only indices 0–3 are read.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");


            Ajuste.Config.ProNitroFlags.Enabled = bits[0];

            byte[] _tempByte = new byte[1];
            // Start mode packs bits[1] as the high bit and bits[2] as the low bit, so bits[1]=true
            // and bits[2]=false give 2.
            BitArray _tempBitArray = new BitArray(new[] { bits.Get(2), bits.Get(1) });
            _tempBitArray.CopyTo(_tempByte, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)_tempByte[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            // Output mode is index 3 cast directly, so false selects enum value 0 and true selects
            // 1.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bits.Get(3) ? 1 : 0);
        }
    }
}
