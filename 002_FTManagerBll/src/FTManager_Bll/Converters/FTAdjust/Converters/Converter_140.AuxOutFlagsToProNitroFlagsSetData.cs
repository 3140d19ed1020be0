/*
 * Decodes packed configuration buffers into the sections of Ajuste.Config: auxiliary-output flags,
 * alert flags and thresholds, wheel flags, gear ramps and ProNitro flags. The flag decoders turn
 * the buffer into a bit array with ToReverseBitArray and read it by index. Single bits become
 * bools or two-way enum choices. Multi-bit fields are packed into one byte with the lowest source
 * index as the most significant bit, then passed to Extensions.TryParseEnum. The alert and
 * gear-ramp decoders instead walk the buffer with an index cursor, so their field order must match
 * the buffer layout.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {
        #region Métodos Privados

        /// <summary>
        /// Reads 64 bit positions (0 to 63) and writes each result into Ajuste.Config.AuxOutFlags.
        /// Nothing is returned, and fields are assigned one after another.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();
            // The highest index read below is 63, so a shorter bit array is rejected before any
            // field is changed. Longer buffers are accepted, and bits past 63 are ignored.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var ebytes = new byte[1];
            // BitArray.CopyTo puts element 0 of the new array into the least significant bit of
            // ebytes[0], so bits[1] becomes the low bit and bits[0] the high bit. For example,
            // bits[0]=true and bits[1]=false give the byte value 2.
            var ebits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            ebits.CopyTo(ebytes, 0);
            // The current EletroMode_1 value is passed as the second argument along with the
            // decoded byte, and the call's result replaces the property.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum( ebytes[0], Ajuste.Config.AuxOutFlags.EletroMode_1 );
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

            ebytes = new byte[1];
            ebits = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            ebits.CopyTo(ebytes, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum( ebytes[0], Ajuste.Config.AuxOutFlags.EletroMode_2 );
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];

            ebytes = new byte[1];
            ebits = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            ebits.CopyTo(ebytes, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum( ebytes[0], Ajuste.Config.AuxOutFlags.FuelPumpMode );
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

            ebytes = new byte[1];
            ebits = new BitArray(new bool[] { bits.Get(12), bits.Get(11) });
            ebits.CopyTo(ebytes, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum( ebytes[0], Ajuste.Config.AuxOutFlags.AC_Actuation );
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];

            ebytes = new byte[1];
            // A three-bit field built the same way: bits[20] is weight 1, bits[19] weight 2 and
            // bits[18] weight 4. For example, bits 18, 19, 20 set to true, false, true give
            // 4+0+1=5.
            ebits = new BitArray(new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) });
            ebits.CopyTo(ebytes, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum( ebytes[0], Ajuste.Config.AuxOutFlags.BOOST_Mode );
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // Here a single bit picks between two enum members: set means Invertida, clear means
            // Normal.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = ( bits[22] )? BOOST_NITRO_SinalSaidaEnum.Invertida : BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = ( bits[24] ) ? LaunchRevLimiterModeEnum.Speed : LaunchRevLimiterModeEnum.Time;

            ebytes = new byte[1];
            ebits = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            ebits.CopyTo(ebytes, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum( ebytes[0], Ajuste.Config.AuxOutFlags.NITRO_Mode );
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = ( bits[29] ) ? BOOST_NITRO_SinalSaidaEnum.Invertida : BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];

            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];

            ebytes = new byte[1];
            // This is the third three-bit field, with bits[40] as the most significant bit and
            // bits[42] as the least.
            ebits = new BitArray(new bool[] { bits.Get(42), bits.Get(41), bits.Get(40) });
            ebits.CopyTo(ebytes, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum( ebytes[0], Ajuste.Config.AuxOutFlags.GearDetectionMode );
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            ebytes = new byte[1];
            ebits = new BitArray(new bool[] { bits.Get(47), bits.Get(46) });
            ebits.CopyTo(ebytes, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum( ebytes[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode );

            ebytes = new byte[1];
            ebits = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });
            ebits.CopyTo(ebytes, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum( ebytes[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode );
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            // GearChangeOutMode reuses ShiftAlertModeEnum, so a set bit means PorMarcha and a
            // clear bit means Unico, the same mapping as ShiftAlertMode below.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = ( bits[52] ) ? ShiftAlertModeEnum.PorMarcha : ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];

            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = ( bits[59] ) ? ShiftAlertModeEnum.PorMarcha : ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Bit 63 is the last position checked by the length guard: set means Subida, clear
            // means Descida.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = ( bits[63] ) ? GearDetectionPulseModeEnum.Subida : GearDetectionPulseModeEnum.Descida;
        }

        /// <summary>
        /// Reads three consecutive regions from one buffer, in order: the enabled-flag bits, the
        /// action-flag bits, then a run of 16-bit values read by buffer.ToShort. The buffer length
        /// is not checked here.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // This cursor is passed by ref to every read in the method, so the order of the
            // statements fixes which bytes each field comes from.
            int idx = 0;

            // Only AlertEnabledFlagsType.SIZE_BYTES bytes are taken for the bit array. Each of
            // bits 0 to 12 enables one alert.
            var bits = buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bits[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bits[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bits[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bits[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bits[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bits[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bits[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bits[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bits[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bits[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bits[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bits[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bits[12];

            // Each alert action is a three-bit field given to TryParseEnum as a bool array, listed
            // from the highest bit position to the lowest.
            bits = buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(2), bits.Get(1), bits.Get(0) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(5), bits.Get(4), bits.Get(3) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(8), bits.Get(7), bits.Get(6) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(11), bits.Get(10), bits.Get(9) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(14), bits.Get(13), bits.Get(12) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(26), bits.Get(25), bits.Get(24) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(29), bits.Get(28), bits.Get(27) } );
            // The action fields are read at positions 0 to 29 and then 32 to 40, so positions 30
            // and 31 are not read.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(34), bits.Get(33), bits.Get(32) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(37), bits.Get(36), bits.Get(35) } );
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>( new bool[] { bits.Get(40), bits.Get(39), bits.Get(38) } );

            // From here on, each ToShort call reads the next 16-bit value at idx. ExcessRPM and
            // MinOilPressRPM_RPM are stored unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Tenth-scaled values divide the raw count by ten. For example, a raw 855 becomes 85.5
            // here, and the same factor applies to HighEngineTemp.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // Thousandth-scaled values: a raw 2500 becomes 2.5. The same factor is used for every
            // pressure and error field below.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            var MF_Limit = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Decodes wheel and speed-source settings from bit positions 0 to 7 into
        /// Ajuste.Config.WheelFlags.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();
            // The guard asks for 16 bits, although only positions 0 to 7 are read below.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WheelFlags.FrontWheelType = (bits[0]) ? WheelTireTypeEnum.Slick : WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.RearWheelType = (bits[1]) ? WheelTireTypeEnum.Slick : WheelTireTypeEnum.Radial;

            var bytes = new byte[1];
            // Two-bit field packed like the auxiliary-output modes: bits[2] is the high bit and
            // bits[3] the low bit. For example, bits[2] clear and bits[3] set give 1.
            var wfbits = new BitArray(new bool[] { bits.Get(3), bits.Get(2) });
            wfbits.CopyTo(bytes, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum( bytes[0], Ajuste.Config.WheelFlags.TractionType );

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (bits[5]) ? WheelTireTypeEnum.Slick : WheelTireTypeEnum.Radial;
            // A set bit selects CAN as the speed source, and a clear bit selects WhiteWire. The
            // rear source at bit 7 follows the same rule.
            Ajuste.Config.WheelFlags.FrontDataSource = (bits[6]) ? SpeedSourceTypeEnum.CAN : SpeedSourceTypeEnum.WhiteWire;
            Ajuste.Config.WheelFlags.RearDataSource = (bits[7]) ? SpeedSourceTypeEnum.CAN : SpeedSourceTypeEnum.WhiteWire;
        }

        /// <summary>
        /// Rebuilds Ajuste.Config.GearRamps.Table from GEARRAMPTABLECAPACITY consecutive pairs of
        /// 16-bit values, so the buffer must hold two shorts per entry.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Clearing first leaves the table holding only the entries decoded from this buffer,
            // keyed 0 to capacity minus one.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var gi = new GearRampItem();
                // The first short of each pair becomes Atraso in tenths (a raw 35 gives 3.5). The
                // second becomes Tempo in hundredths (a raw 150 gives 1.5).
                gi.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10d;
                gi.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100d;
                Ajuste.Config.GearRamps.Table.Add(i, gi);
            }
        }

        /// <summary>
        /// Decodes the ProNitro enable flag, start mode and output mode from bit positions 0 to 3
        /// into Ajuste.Config.ProNitroFlags.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();
            // At least 16 bits are required, even though only positions 0 to 3 are read.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bits[0];

            var bytes = new byte[1];
            // StartMode is a two-bit field with bits[1] as the high bit and bits[2] as the low
            // bit. For example, both set give 3.
            var wfbits = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
            wfbits.CopyTo(bytes, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum( bytes[0], Ajuste.Config.ProNitroFlags.StartMode );

            // Bit 3 set selects Invertida and clear selects Normal, the same convention as the
            // BOOST and NITRO output signals.
            Ajuste.Config.ProNitroFlags.OutputMode = bits.Get(3) ? ProNitroOutputModeEnum.Invertida : ProNitroOutputModeEnum.Normal;
        }

        #endregion
    }
}
