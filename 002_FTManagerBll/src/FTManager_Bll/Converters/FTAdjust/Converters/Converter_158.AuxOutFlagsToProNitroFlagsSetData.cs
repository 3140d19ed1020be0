/*
 * Decodes packed configuration buffers into the sections of `this.Ajuste.Config`: auxiliary-output
 * flags, alert flags and thresholds, wheel flags, the gear ramp table and pro-nitro flags. Each
 * flag method turns its buffer into a bit array with `ToReverseBitArray`. It then copies single
 * bits into booleans or two-valued enums. Multi-bit fields are packed into one byte and parsed
 * with `TryParseEnum`. The alert and gear-ramp methods also read consecutive shorts through a
 * shared running index, so each value's position depends on every read before it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.Adjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        /// <summary>
        /// Fills `AuxOutFlags` from a buffer of at least 64 bits. Bit indices below refer to the
        /// array from `ToReverseBitArray`. Each multi-bit field lists its higher index first.
        /// `BitArray.CopyTo` puts element 0 into the least significant bit of the byte, so bits 0=1
        /// and 1=0 give `{false, true}`, which is 2 in `res[0]`.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var bitarray = buffer.ToArray().ToReverseBitArray();
            // The length check runs before any assignment, so a buffer that is too short leaves
            // every `AuxOutFlags` field unchanged.
            if (bitarray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] res;

            // A fresh one-byte array is used for each field, so no bits from the previous field
            // remain in it.
            res = new byte[1];
            new BitArray(new bool[] { bitarray.Get(1), bitarray.Get(0) }).CopyTo(res, 0);
            // The parsed byte is passed to `TryParseEnum` along with the field's current value.
            this.Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(res[0], this.Ajuste.Config.AuxOutFlags.EletroMode_1);
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitarray[2];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitarray[3];

            // Bits 4–7 repeat the layout of bits 0–3 for the second output: a 2-bit mode, then the
            // AC and temperature enables.
            res = new byte[1];
            new BitArray(new bool[] { bitarray.Get(5), bitarray.Get(4) }).CopyTo(res, 0);
            this.Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(res[0], this.Ajuste.Config.AuxOutFlags.EletroMode_2);
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitarray[6];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitarray[7];

            

            // Bits 8 and 9 hold the fuel pump mode, with bit 8 as the high bit.
            res = new byte[1];
            new BitArray(new bool[] { bitarray.Get(9), bitarray.Get(8) }).CopyTo(res, 0);
            this.Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(res[0], this.Ajuste.Config.AuxOutFlags.FuelPumpMode);
            this.Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitarray[10];
            res = new byte[1];
            new BitArray(new bool[] { bitarray.Get(12), bitarray.Get(11) }).CopyTo(res, 0);
            this.Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(res[0], this.Ajuste.Config.AuxOutFlags.AC_Actuation);
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitarray[13];
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitarray[14];
            this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitarray[15];
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitarray[16];
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitarray[17];
            res = new byte[1];
            // Three-bit field: bit 20 has weight 1, bit 19 weight 2 and bit 18 weight 4. Bits
            // 18..20 = 1,0,1 therefore give 5.
            new BitArray(new bool[] { bitarray.Get(20), bitarray.Get(19), bitarray.Get(18) }).CopyTo(res, 0);
            this.Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(res[0], this.Ajuste.Config.AuxOutFlags.BOOST_Mode);
            this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitarray[21];
            // A set bit 22 selects `Invertida`; a clear bit selects `Normal`.
            this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = bitarray[22] == true ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitarray[23];
            // A set bit 24 selects `Speed`; a clear bit selects `Time`.
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = bitarray[24] == true ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;

            res = new byte[1];
            // Same 3-bit layout as the boost mode, using bits 25–27 with bit 25 as the most
            // significant.
            new BitArray(new bool[] { bitarray.Get(27), bitarray.Get(26), bitarray.Get(25) }).CopyTo(res, 0);
            this.Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(res[0], this.Ajuste.Config.AuxOutFlags.NITRO_Mode);
            this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitarray[28];
            this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = bitarray[29] == true ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            this.Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitarray[30];

            // Bits 31–39 are independent on/off flags, one per field.
            this.Ajuste.Config.AuxOutFlags.MapOut_EN = bitarray[31];
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitarray[32];
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitarray[33];
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitarray[34];
            this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitarray[35];
            this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitarray[36];
            this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitarray[37];
            this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitarray[38];
            this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitarray[39];
            res = new byte[1];
            // Gear detection mode uses bits 40–42, with bit 40 as the most significant.
            new BitArray(new bool[] { bitarray.Get(42), bitarray.Get(41), bitarray.Get(40) }).CopyTo(res, 0);
            this.Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(res[0], this.Ajuste.Config.AuxOutFlags.GearDetectionMode);
            this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitarray[43];
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitarray[44];
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitarray[45];
            res = new byte[1];
            // Bits 46–47 and 48–49 are two separate 2-bit fields parsed into the same enum type.
            new BitArray(new bool[] { bitarray.Get(47), bitarray.Get(46) }).CopyTo(res, 0);
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(res[0], this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            res = new byte[1];
            new BitArray(new bool[] { bitarray.Get(49), bitarray.Get(48) }).CopyTo(res, 0);
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(res[0], this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitarray[50];
            this.Ajuste.Config.AuxOutFlags.GearDetection_EN = bitarray[51];
            // A set bit 52 selects `PorMarcha`; a clear bit selects `Unico`. Bit 59 follows the
            // same rule for `ShiftAlertMode`.
            this.Ajuste.Config.AuxOutFlags.GearChangeOutMode = bitarray[52] == true ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitarray[53];
            this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitarray[54];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitarray[55];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitarray[56];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitarray[57];
            this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitarray[58];
            this.Ajuste.Config.AuxOutFlags.ShiftAlertMode = bitarray[59] == true ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico; ;

            this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitarray[60];
            this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitarray[61];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitarray[62];
            // The last bit, 63, picks `Subida` when set and `Descida` when clear.
            this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = bitarray[63] == true ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }

        /// <summary>
        /// Reads, in order, the enabled-alert bits, the alert-action bits and then a run of 16-bit
        /// values. `idx` starts at 0 and is passed by reference to every read. Changing the order
        /// of any read shifts every later value.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Only the first `AlertEnabledFlagsType.SIZE_BYTES` bytes are taken here. The shared
            // index then moves past them for the next read.
            var bitarray = buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // Each alert has one enable bit, in the fixed order ExcessRPM, InjectionOpen,
            // MinOilPressRPM and so on up to RPMReadError at bit 15.
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bitarray[0];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bitarray[1];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bitarray[2];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bitarray[3];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bitarray[4];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bitarray[5];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bitarray[6];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bitarray[7];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bitarray[8];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bitarray[9];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bitarray[10];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bitarray[11];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bitarray[12];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bitarray[13];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bitarray[14];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bitarray[15];


            // This block starts right after the enable bytes. Each alert takes three bits, in the
            // same order as the enable flags. This overload of `TryParseEnum` takes the bool array
            // directly and is given no current value.
            bitarray = buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(2), bitarray.Get(1), bitarray.Get(0) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(5), bitarray.Get(4), bitarray.Get(3) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(8), bitarray.Get(7), bitarray.Get(6) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(11), bitarray.Get(10), bitarray.Get(9) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(14), bitarray.Get(13), bitarray.Get(12) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(17), bitarray.Get(16), bitarray.Get(15) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(20), bitarray.Get(19), bitarray.Get(18) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(23), bitarray.Get(22), bitarray.Get(21) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(26), bitarray.Get(25), bitarray.Get(24) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(29), bitarray.Get(28), bitarray.Get(27) });
            // Bits 30 and 31 are not read. EGT_HI and the alerts after it start at bit 32.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(34), bitarray.Get(33), bitarray.Get(32) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(37), bitarray.Get(36), bitarray.Get(35) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(40), bitarray.Get(39), bitarray.Get(38) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(43), bitarray.Get(42), bitarray.Get(41) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(46), bitarray.Get(45), bitarray.Get(44) });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bitarray.Get(49), bitarray.Get(48), bitarray.Get(47) });

            // The thresholds follow the flag blocks as consecutive shorts. `ExcessRPM` and
            // `MinOilPressRPM_RPM` are stored as read; the others are scaled.
            this.Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Scaled by 0.1, so a raw value of 855 becomes 85.5.
            this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // Scaled by 0.001, so a raw value of 1234 becomes 1.234. The other pressure fields
            // below use the same factor.
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            
            this.Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            this.Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            this.Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            this.Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // Engine temperature uses the 0.1 factor, like the injector percentage, not the 0.001
            // factor used for pressures.
            this.Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            var DifFuelPress_UpdateTime = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Fills `WheelFlags` from at least 16 bits. Bits 6–7 and 14–15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bitarray = buffer.ToArray().ToReverseBitArray();
            // Throws before any assignment, so a short buffer leaves `WheelFlags` unchanged.
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] res;

            // Tire type is `Slick` when the bit is set and `Radial` otherwise. The same rule
            // applies to bits 1 and 5.
            this.Ajuste.Config.WheelFlags.FrontWheelType = bitarray[0] == true ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            this.Ajuste.Config.WheelFlags.RearWheelType = bitarray[1] == true ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            res = new byte[1];
            // Traction type is a 2-bit field with bit 2 as the high bit. Bits 2=1 and 3=0 give 2.
            new BitArray(new bool[] { bitarray.Get(3), bitarray.Get(2) }).CopyTo(res, 0);
            this.Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum<WheelFlagsType.TractionTypeEnum>(res[0], this.Ajuste.Config.WheelFlags.TractionType);
            this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitarray[4];
            this.Ajuste.Config.WheelFlags.DriveshaftWheelType = bitarray[5] == true ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            // The front and rear speed sources are 3-bit fields in bits 8–10 and 11–13. They are
            // converted with `BitsToInt` rather than `BitArray.CopyTo`, listed with the highest
            // index first as elsewhere, and passed with the field's current value.
            this.Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(new bool[] { bitarray.Get(10), bitarray.Get(9), bitarray.Get(8) }.BitsToInt(), this.Ajuste.Config.WheelFlags.FrontDataSource);
            this.Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(new bool[] { bitarray.Get(13), bitarray.Get(12), bitarray.Get(11) }.BitsToInt(), this.Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of shorts: a delay, then a time, for
        /// each of `GEARRAMPTABLECAPACITY` entries.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int idx = 0;

            // Clearing first leaves the table holding only the entries read from this buffer,
            // keyed 0 up to capacity minus 1.
            this.Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();
                // The delay is divided by 10, so raw 125 becomes 12.5. The time read next is
                // divided by 100, so raw 250 becomes 2.5. Both reads advance `idx` by reference,
                // so the pair order must stay delay then time.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100;
                this.Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Fills `ProNitroFlags` from at least 16 bits, of which only bits 0–3 are read.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bitarray = buffer.ToArray().ToReverseBitArray();
            // Throws before any assignment, so a short buffer leaves `ProNitroFlags` unchanged.
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] res;
            this.Ajuste.Config.ProNitroFlags.Enabled = bitarray[0];

            
            res = new byte[1];
            // Start mode is a 2-bit field with bit 1 as the high bit. Bits 1=1 and 2=0 give 2 in
            // `res[0]`.
            new BitArray(new bool[] { bitarray.Get(2), bitarray.Get(1) }).CopyTo(res, 0);
            this.Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroStartModeEnum>(res[0], this.Ajuste.Config.ProNitroFlags.StartMode);
            // A set bit 3 selects `Invertida`; a clear bit selects `Normal`.
            this.Ajuste.Config.ProNitroFlags.OutputMode = bitarray[3] == true ? FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
        }
    }
}
