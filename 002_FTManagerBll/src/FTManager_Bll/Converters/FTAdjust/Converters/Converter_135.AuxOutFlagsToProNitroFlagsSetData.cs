/*
 * Decodes raw configuration buffers into the matching sections of Ajuste.Config: auxiliary-output
 * flags, alert enables, actions and thresholds, wheel flags, the gear ramp table and ProNitro
 * flags. The flag methods turn the buffer into a BitArray with BitMisc.ToReverseBitArray and read
 * fixed bit positions. Single bits go straight into booleans or two-value enums. Multi-bit fields
 * are packed into a byte and passed through TryParseEnum. The alert and gear ramp methods instead
 * walk the buffer with a running offset, so the order of their reads defines the byte layout they
 * expect. Every method overwrites properties on the shared Ajuste.Config.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;

#region "NameSpaces"
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;
#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {
        #region "Properties"
        #endregion

        #region "Metodos"

        /// <summary>
        /// Reads a 64-bit block in which every position from 0 to 63 maps to exactly one
        /// AuxOutFlags property, so moving any assignment changes which bit a setting comes from.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // All indices below refer to positions in this BitArray, not to bit positions inside
            // the original bytes.
            BitArray bm = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Bit 63 is the highest position read, so any buffer that yields fewer than 64 bits is
            // rejected before a property is touched.
            if (bm.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Scratch values reused by each multi-bit field: ba holds the selected bits and b
            // receives them packed into one byte.
            byte[] b;
            BitArray ba;


            b = new byte[1];
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte, so bm[1] becomes the
            // 1 bit and bm[0] the 2 bit; for example, bm[0] set and bm[1] clear gives 2.
            ba = new BitArray(new bool[] { bm.Get(1), bm.Get(0) });
            ba.CopyTo(b, 0);
            // The property's current value is passed as the second argument to TryParseEnum
            // together with the decoded number.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1); ;
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bm[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bm[3];

            b = new byte[1];
            ba = new BitArray(new bool[] { bm.Get(5), bm.Get(4) });
            ba.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bm[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bm[7];

            b = new byte[1];
            ba = new BitArray(new bool[] { bm.Get(9), bm.Get(8) });
            ba.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bm[10];

            b = new byte[1];
            ba = new BitArray(new bool[] { bm.Get(12), bm.Get(11) });
            ba.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bm[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bm[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bm[15];

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bm[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bm[17];

            b = new byte[1];
            // Three-bit field with bm[18] as the high bit: bm[18]=1, bm[19]=0, bm[20]=1 packs to
            // 4+0+1 = 5.
            ba = new BitArray(new bool[] { bm.Get(20), bm.Get(19), bm.Get(18) });
            ba.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bm[21];
            // One-bit enums map a set bit to the enum value 1 and a clear bit to 0.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bm[22] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bm[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(bm[24] ? 1 : 0);

            b = new byte[1];
            ba = new BitArray(new bool[] { bm.Get(27), bm.Get(26), bm.Get(25) });
            ba.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bm[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bm[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bm[30];

            Ajuste.Config.AuxOutFlags.MapOut_EN = bm[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bm[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bm[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bm[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bm[35];


            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bm[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bm[37];

            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bm[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bm[39];

            b = new byte[1];
            // Same three-bit packing as BOOST_Mode, with bm[40] as the high bit and bm[42] as the
            // low bit.
            ba = new BitArray(new bool[] { bm.Get(42), bm.Get(41), bm.Get(40) });
            ba.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);


            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bm[43];

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bm[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bm[45];

            b = new byte[1];
            // Two-bit field with bm[46] as the high bit; bm[46]=0 and bm[47]=1 gives 1.
            ba = new BitArray(new bool[] { bm.Get(47), bm.Get(46) });
            ba.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            b = new byte[1];
            ba = new BitArray(new bool[] { bm.Get(49), bm.Get(48) });
            ba.CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bm[50];


            Ajuste.Config.AuxOutFlags.GearDetection_EN = bm[51];

            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bm[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bm[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bm[54];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bm[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bm[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bm[57];

            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bm[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bm[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bm[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bm[61];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bm[62];
            // Position 63 is the last bit of the 64-bit block required by the size check above.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(bm[63] ? 1 : 0); ;
        }

        /// <summary>
        /// Reads a fixed-size enable block, then a fixed-size action block, then a run of 16-bit
        /// values. All three share one offset, so each section starts where the previous one
        /// stopped.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Running byte offset; SubArrayFromRefIdx and ToShort both take it by ref, and each
            // read starts from its current value.
            int i = 0;
            BitArray bm;

            //Configuracao
            bm = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            // Thirteen enable bits occupy positions 0 to 12, one per alert, in the same alert
            // order used by the action block and the value list.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bm[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bm[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bm[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bm[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bm[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bm[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bm[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bm[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bm[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bm[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bm[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bm[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bm[12];

            // This slice starts at the offset left by the enable block, so
            // AlertEnabledFlagsType.SIZE_BYTES must match the enable block's real width.
            bm = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert action is a three-bit group, listed with the highest index first in the
            // same way the BitArray-packed fields of the other methods are built; ExcessRPM uses
            // positions 0 to 2.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { bm[2], bm[1], bm[0] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { bm[5], bm[4], bm[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { bm[8], bm[7], bm[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { bm[11], bm[10], bm[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { bm[14], bm[13], bm[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { bm[17], bm[16], bm[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { bm[20], bm[19], bm[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { bm[23], bm[22], bm[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { bm[26], bm[25], bm[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { bm[29], bm[28], bm[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // Positions 30 and 31 are not read, so the last three alerts start at 32 and use
            // 32–34, 35–37 and 38–40.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { bm[34], bm[33], bm[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { bm[37], bm[36], bm[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { bm[40], bm[39], bm[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            /*Valor*/
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref i);
            // Values after the flag blocks are raw 16-bit integers scaled to engineering units; a
            // raw 455 here becomes 45.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            // Pressure fields use a factor of 0.001, so a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref i);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref i)) *  0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref i)) *  0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            // Temperature uses a factor of 0.1, so a raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            var r = buffer.ToShort(ref i);
        }

        /// <summary>
        /// Reads wheel, tire and speed-source settings from positions 0 to 7 of the bit array.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray bm = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Buffers that yield fewer than 16 bits are rejected before any WheelFlags property is
            // written.
            if (bm.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            byte[] b;
            BitArray ba;

            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bm[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bm[1] ? 1 : 0);


            b = new byte[1];
            // TractionType packs bm[2] as the high bit and bm[3] as the low bit; both set gives 3.
            ba = new BitArray(new bool[] { bm.Get(3), bm.Get(2) });
            ba.CopyTo(b, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)b[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType); ;

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bm[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bm[5] ? 1 : 0);
            Ajuste.Config.WheelFlags.FrontDataSource = (WheelFlagsType.SpeedSourceTypeEnum)(bm[6] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearDataSource = (WheelFlagsType.SpeedSourceTypeEnum)(bm[7] ? 1 : 0);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of 16-bit values, one pair per table
        /// slot.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int i = 0;

            // Clearing first means the table afterwards holds only the entries read from this
            // buffer, keyed from 0 up to the capacity minus one.
            Ajuste.Config.GearRamps.Table.Clear();

            // Always reads GEARRAMPTABLECAPACITY pairs, whatever the buffer holds, so the buffer
            // must contain at least that many pairs.
            for (int id = 0; id < GearRampTable.GEARRAMPTABLECAPACITY; id++)
            {
                GearRampItem v = new GearRampItem();
                // Atraso is stored in tenths and Tempo in hundredths; raw values 25 and 150 become
                // 2.5 and 1.5.
                v.Atraso = Convert.ToDouble(buffer.ToShort(ref i)) / 10.0;
                v.Tempo = Convert.ToDouble(buffer.ToShort(ref i)) / 100.0;

                Ajuste.Config.GearRamps.Table.Add(id, v);
            }
        }

        /// <summary>
        /// Reads the ProNitro enable bit, a two-bit start mode and a one-bit output mode from
        /// positions 0 to 3.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bm = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Buffers that yield fewer than 16 bits are rejected before any ProNitroFlags property
            // is written.
            if (bm.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            byte[] b;
            BitArray ba;

            Ajuste.Config.ProNitroFlags.Enabled = bm[0];

            b = new byte[1];
            // StartMode packs bm[1] as the high bit and bm[2] as the low bit; bm[1] set and bm[2]
            // clear gives 2.
            ba = new BitArray(new bool[] { bm.Get(2), bm.Get(1) });
            ba.CopyTo(b, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)b[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);

            // Output mode is a two-value enum taken from position 3, where a set bit maps to 1 and
            // a clear bit to 0.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bm.Get(3) ? 1 : 0);

        }
        #endregion
    }
}
