/*
 * Decodes raw configuration buffers into sections of Ajuste.Config: auxiliary output flags, alert
 * flags and thresholds, wheel flags, the gear ramp table and the ProNitro flags. Most methods turn
 * the buffer into a BitArray with BitMisc.ToReverseBitArray and copy single bits straight into
 * boolean or two-way enum properties. Multi-bit fields are rebuilt by putting the chosen bits into
 * a small BitArray and copying it into one byte, which is then passed to Extensions.TryParseEnum.
 * The alert and gear ramp methods instead read the buffer in sequence through an index passed by
 * reference, so the order of their reads matches the buffer layout.
 */
using FTManager_Bll.Converters;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
    using Configuration = FTManager_Bll.FTAdjust.Configuration;

    public partial class Converter_139 : IConverter
    {
        /// <summary>
        /// Reads 64 flag bits (indices 0 to 63) from the buffer into Ajuste.Config.AuxOutFlags,
        /// overwriting the properties set here.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray arr = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Every index up to 63 is read below, so a buffer shorter than 64 bits is rejected
            // before any property is changed.
            if (arr.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] b = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so listing arr[1]
            // before arr[0] makes arr[0] the high bit. For example, arr[0]=true and arr[1]=false
            // give b[0]=2.
            BitArray tmp = new BitArray(new bool[] { arr.Get(1), arr.Get(0) });
            tmp.CopyTo(b, 0);
            // The decoded number and the property's current value are both passed to TryParseEnum.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum(b[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = arr[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = arr[3];

            b = new byte[1];
            tmp = new BitArray(new bool[] { arr.Get(5), arr.Get(4) });
            tmp.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum(b[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = arr[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = arr[7];

            b = new byte[1];
            // Same two-bit layout as above: b[0] = arr[9] + 2*arr[8].
            tmp = new BitArray(new bool[] { arr.Get(9), arr.Get(8) });
            tmp.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum(b[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = arr[10];

            b = new byte[1];
            // b[0] = arr[12] + 2*arr[11], so arr[11] is the high bit.
            tmp = new BitArray(new bool[] { arr.Get(12), arr.Get(11) });
            tmp.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum(b[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = arr[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = arr[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = arr[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = arr[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = arr[17];

            b = new byte[1];
            // Three bits with arr[18] highest: b[0] = arr[20] + 2*arr[19] + 4*arr[18]. For
            // example, arr[18]=true, arr[19]=false and arr[20]=true give 5.
            tmp = new BitArray(new bool[] { arr.Get(20), arr.Get(19), arr.Get(18) });
            tmp.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum(b[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = arr[21];
            // One bit picks between two enum values: set means Invertida, clear means Normal.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = arr[22] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = arr[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = arr[24] ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;

            b = new byte[1];
            // Same three-bit layout as BOOST_Mode: b[0] = arr[27] + 2*arr[26] + 4*arr[25].
            tmp = new BitArray(new bool[] { arr.Get(27), arr.Get(26), arr.Get(25) });
            tmp.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum(b[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = arr[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = arr[29] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = arr[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = arr[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = arr[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = arr[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = arr[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = arr[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = arr[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = arr[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = arr[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = arr[39];

            b = new byte[1];
            // b[0] = arr[42] + 2*arr[41] + 4*arr[40].
            tmp = new BitArray(new bool[] { arr.Get(42), arr.Get(41), arr.Get(40) });
            tmp.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum(b[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = arr[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = arr[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = arr[45];

            b = new byte[1];
            // The two retard and rev-limiter modes each take two bits, each with the lower index
            // as the high bit.
            tmp = new BitArray(new bool[] { arr.Get(47), arr.Get(46) });
            tmp.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum(b[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            b = new byte[1];
            tmp = new BitArray(new bool[] { arr.Get(49), arr.Get(48) });
            tmp.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum(b[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = arr[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = arr[51];
            // Bit 52 chooses PorMarcha when set and Unico when clear. Bit 59 uses the same enum
            // for ShiftAlertMode.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = arr[52] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = arr[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = arr[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = arr[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = arr[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = arr[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = arr[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = arr[59] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = arr[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = arr[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = arr[62];
            // Bit 63 is the last bit checked by the length guard: set means Subida, clear means
            // Descida.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = arr[63] ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }

        /// <summary>
        /// Decodes the alert section in order: the enabled bits, then the three-bit action codes,
        /// then the thresholds. Each read takes refIndex by reference, so moving any read changes
        /// which bytes feed every later field. No length check is made here.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            int refIndex = 0;

            BitArray arr;

            // The first block is the AlertEnabledFlagsType.SIZE_BYTES bytes at the start of the
            // buffer. Indices 0 to 12 of its bits are read, one per alert.
            arr = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIndex, Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = arr[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = arr[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = arr[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = arr[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = arr[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = arr[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = arr[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = arr[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = arr[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = arr[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = arr[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = arr[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = arr[12];

            // The next AlertActionsFlagsType.SIZE_BYTES bytes hold one action code of three bits
            // per alert, read in the same alert order as the enabled bits.
            arr = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIndex, Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each code is passed to TryParseEnum with its highest index first. For ExcessRPM that
            // is arr[2], arr[1], arr[0].
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(2), arr.Get(1), arr.Get(0) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(5), arr.Get(4), arr.Get(3) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(8), arr.Get(7), arr.Get(6) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(11), arr.Get(10), arr.Get(9) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(14), arr.Get(13), arr.Get(12) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(17), arr.Get(16), arr.Get(15) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(20), arr.Get(19), arr.Get(18) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(23), arr.Get(22), arr.Get(21) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(26), arr.Get(25), arr.Get(24) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(29), arr.Get(28), arr.Get(27) });
            // The action codes are not packed contiguously: the InjectorsFail code ends at index
            // 29, and EGT_HI starts at index 32. Bits 30 and 31 are not read.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(34), arr.Get(33), arr.Get(32) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(37), arr.Get(36), arr.Get(35) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(40), arr.Get(39), arr.Get(38) });

            // The thresholds follow as a run of shorts in fixed order. ExcessRPM and
            // MinOilPressRPM_RPM are stored unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref refIndex);
            // Values scaled by 0.1 keep one decimal place. For example, a stored 875 becomes 87.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref refIndex)) * 0.1;
            // Pressure values are scaled by 0.001. For example, a stored 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref refIndex)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref refIndex);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref refIndex)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref refIndex)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref refIndex)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref refIndex)) * 0.001;
            // HighEngineTemp uses the 0.1 scale, like InjectorOpenPrecent. For example, 1050
            // becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref refIndex)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref refIndex)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref refIndex)) * 0.001;

            short val = buffer.ToShort(ref refIndex);
        }

        /// <summary>
        /// Reads the wheel and traction flags. The guard requires 16 bits, but only indices 0 to 7
        /// are used.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray arr = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (arr.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each tire-type bit gives Slick when set and Radial when clear.
            Ajuste.Config.WheelFlags.FrontWheelType = arr[0] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.RearWheelType = arr[1] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            byte[] tractionTypeValue = new byte[1];
            // b = arr[3] + 2*arr[2], so arr[2] is the high bit of the traction code.
            BitArray tmp = new BitArray(new bool[] { arr.Get(3), arr.Get(2) });
            tmp.CopyTo(tractionTypeValue, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum(tractionTypeValue[0], Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = arr[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = arr[5] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            // Each speed-source bit gives CAN when set and WhiteWire when clear.
            Ajuste.Config.WheelFlags.FrontDataSource = arr[6] ? WheelFlagsType.SpeedSourceTypeEnum.CAN : WheelFlagsType.SpeedSourceTypeEnum.WhiteWire;
            Ajuste.Config.WheelFlags.RearDataSource = arr[7] ? WheelFlagsType.SpeedSourceTypeEnum.CAN : WheelFlagsType.SpeedSourceTypeEnum.WhiteWire;
        }

        /// <summary>
        /// Rebuilds the whole gear ramp table from pairs of shorts, with no length check.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int refIndex = 0;

            // Clearing first means the table ends up holding just the GEARRAMPTABLECAPACITY
            // entries added below, keyed 0 upward.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                Configuration.Gear.GearRampItem item = new Configuration.Gear.GearRampItem();
                // Each entry uses four bytes: Atraso is scaled by 1/10 and then Tempo by 1/100.
                // For example, the shorts 25 and 150 give Atraso 2.5 and Tempo 1.5.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref refIndex)) / 10.0;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref refIndex)) / 100.0;
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads the ProNitro settings from the first four bits. The guard still requires at least
        /// 16 bits.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray arr = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (arr.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = arr[0];

            byte[] startModeValue = new byte[1];
            // StartMode = arr[2] + 2*arr[1]. For example, arr[1]=true and arr[2]=true give 3.
            BitArray tmp = new BitArray(new bool[] { arr.Get(2), arr.Get(1) });
            tmp.CopyTo(startModeValue, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum(startModeValue[0], Ajuste.Config.ProNitroFlags.StartMode);
            // Bit 3 gives Invertida when set and Normal when clear.
            Ajuste.Config.ProNitroFlags.OutputMode = arr.Get(3) ? ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
        }

    }
}
