/*
 * Decodes packed configuration buffers into the sub-objects of Ajuste.Config, as part of the
 * Converter_164 class. Four methods turn a buffer into a bit array with BitMisc.ToReverseBitArray.
 * They read single bits as booleans or two-state enums, and groups of two or three adjacent bits
 * as integer codes handed to TryParseEnum. The alerts and gear ramp methods also read scaled
 * numeric values in sequence through a cursor, so their read order fixes the buffer layout. The
 * methods share no state beyond the Ajuste.Config properties they overwrite.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        #region Implementation of Converter

        #region Auxiliares

        /// <summary>
        /// Decodes the auxiliary-output flag word into Ajuste.Config.AuxOutFlags, overwriting each
        /// property it maps from a fixed bit position between 0 and 63.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var RispDesBi = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Bit indexes up to 63 are read below, so anything shorter than 64 bits is rejected
            // before any property changes. Longer buffers pass, and their extra bits are ignored.
            if (RispDesBi.Count < sizeof(UInt64) * 8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // These scratch holders are reused for every multi-bit field. A fresh one-byte array
            // is created each time, so no bits from the previous field carry over.
            byte[] ByteAux;
            BitArray BitAux;

            // Grupo 1 (1o byte)
            ByteAux = new byte[1];
            // The higher index is listed first because BitArray.CopyTo puts element 0 into the
            // lowest bit of the byte. With RispDesBi[0] true and RispDesBi[1] false the array is
            // {false, true}, which gives byte value 2.
            BitAux = new BitArray(new bool[] { RispDesBi.Get(1), RispDesBi.Get(0) });
            BitAux.CopyTo(ByteAux, 0);
            // The decoded integer is passed to TryParseEnum along with the property's current
            // value, the same pattern every multi-bit enum field in this class uses.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = RispDesBi[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = RispDesBi[3];

            ByteAux = new byte[1];
            BitAux = new BitArray(new bool[] { RispDesBi.Get(5), RispDesBi.Get(4) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = RispDesBi[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = RispDesBi[7];
            ByteAux = new byte[1];
            BitAux = new BitArray(new bool[] { RispDesBi.Get(9), RispDesBi.Get(8) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);

            // ShiftOutputEN is a lone bit at index 10, between the two-bit FuelPumpMode field
            // (bits 8 and 9) and the two-bit AC_Actuation field (bits 11 and 12).
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = RispDesBi[10];

            ByteAux = new byte[1];
            BitAux = new BitArray(new bool[] { RispDesBi.Get(12), RispDesBi.Get(11) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = RispDesBi[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = RispDesBi[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = RispDesBi[15];

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = RispDesBi[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = RispDesBi[17];

            ByteAux = new byte[1];
            // In this three-bit field, bit 18 is the lowest and bit 20 the highest. Bits 18 and 20
            // set with bit 19 clear give 5.
            BitAux = new BitArray(new bool[] { RispDesBi.Get(20), RispDesBi.Get(19), RispDesBi.Get(18) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = RispDesBi[21];
            // A set bit selects Invertida and a clear bit selects Normal. NITRO_SinalSaida at bit
            // 29 follows the same rule.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (RispDesBi[22] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = RispDesBi[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (RispDesBi[24] ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time);

            // Grupo 2 (4o byte)
            ByteAux = new byte[1];
            // NITRO_Mode has the same layout as BOOST_Mode, seven positions higher: bit 25 is the
            // lowest and bit 27 the highest.
            BitAux = new BitArray(new bool[] { RispDesBi.Get(27), RispDesBi.Get(26), RispDesBi.Get(25) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = RispDesBi[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (RispDesBi[29] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = RispDesBi[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = RispDesBi[31];

            // Grupo 3 (5o byte)
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = RispDesBi[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = RispDesBi[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = RispDesBi[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = RispDesBi[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = RispDesBi[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = RispDesBi[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = RispDesBi[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = RispDesBi[39];
            ByteAux = new byte[1];
            // GearDetectionMode takes bits 40 to 42, with bit 40 as the lowest.
            BitAux = new BitArray(new bool[] { RispDesBi.Get(42), RispDesBi.Get(41), RispDesBi.Get(40) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            // Grupo 4 (6o byte)
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = RispDesBi[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = RispDesBi[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = RispDesBi[45];
            ByteAux = new byte[1];
            // The two drive-shaft mode fields sit next to each other: bits 46 and 47, then bits 48
            // and 49, each with the lower index as the low bit.
            BitAux = new BitArray(new bool[] { RispDesBi.Get(47), RispDesBi.Get(46) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            ByteAux = new byte[1];
            BitAux = new BitArray(new bool[] { RispDesBi.Get(49), RispDesBi.Get(48) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = RispDesBi[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = RispDesBi[51];

            // GearChangeOutMode reuses ShiftAlertModeEnum. A set bit gives PorMarcha and a clear
            // bit gives Unico, the same mapping as ShiftAlertMode at bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (RispDesBi[52] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = RispDesBi[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = RispDesBi[54];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = RispDesBi[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = RispDesBi[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = RispDesBi[57];

            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = RispDesBi[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (RispDesBi[59] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico);

            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = RispDesBi[60];

            // Grupo 5 (8o byte)
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = RispDesBi[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = RispDesBi[62];
            // Bit 63 is the last bit the length check guarantees. A set bit gives Subida and a
            // clear bit gives Descida.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (RispDesBi[63] ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida);
        }

        #endregion Auxiliares

        #region Alertas
        /// <summary>
        /// Reads three consecutive sections with one cursor: the alert-enabled bits, the three-bit
        /// alert action codes, then twelve threshold values. Section sizes come from the SIZE_BYTES
        /// constants. The sections must stay in this order, because each read starts where the
        /// previous one stopped.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            var idx = 0;

            // SubArrayFromRefIdx takes the enabled-flags section and moves idx past it, so the
            // next call starts at the actions section.
            var RispDesBi = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            // Each alert has one bit, from bit 0 to bit 18, in the same alert order the action
            // codes below use.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = RispDesBi[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = RispDesBi[1]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = RispDesBi[2]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = RispDesBi[3]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = RispDesBi[4]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = RispDesBi[5]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = RispDesBi[6]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = RispDesBi[7]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = RispDesBi[8]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = RispDesBi[9]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = RispDesBi[10]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = RispDesBi[11]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = RispDesBi[12]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = RispDesBi[13]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = RispDesBi[14]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = RispDesBi[15]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = RispDesBi[16]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = RispDesBi[17]; ;
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = RispDesBi[18]; ;

            RispDesBi = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert action uses three bits, listed highest first like the other multi-bit
            // fields here. ExcessRPM takes bits 0 to 2, with bit 0 as the lowest.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { RispDesBi[2], RispDesBi[1], RispDesBi[0] } .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { RispDesBi[5], RispDesBi[4], RispDesBi[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { RispDesBi[8], RispDesBi[7], RispDesBi[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { RispDesBi[11], RispDesBi[10], RispDesBi[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { RispDesBi[14], RispDesBi[13], RispDesBi[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { RispDesBi[17], RispDesBi[16], RispDesBi[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { RispDesBi[20], RispDesBi[19], RispDesBi[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { RispDesBi[23], RispDesBi[22], RispDesBi[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { RispDesBi[26], RispDesBi[25], RispDesBi[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { RispDesBi[29], RispDesBi[28], RispDesBi[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // Bits 30 and 31 are not read, and EGT_HI starts at bit 32. From here on, each alert
            // sits two positions higher than a plain three-bits-per-alert count would give.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { RispDesBi[34], RispDesBi[33], RispDesBi[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { RispDesBi[37], RispDesBi[36], RispDesBi[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { RispDesBi[40], RispDesBi[39], RispDesBi[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { RispDesBi[43], RispDesBi[42], RispDesBi[41] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { RispDesBi[46], RispDesBi[45], RispDesBi[44] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[] { RispDesBi[49], RispDesBi[48], RispDesBi[47] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = new bool[] { RispDesBi[52], RispDesBi[51], RispDesBi[50] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = new bool[] { RispDesBi[55], RispDesBi[54], RispDesBi[53] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = new bool[] { RispDesBi[58], RispDesBi[57], RispDesBi[56] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // At this point idx sits after both flag sections. Each ToShort call advances it, so
            // the order of these assignments is the order of the values in the buffer.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx); // RPM  
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * .1; // %  
            // Pressures are scaled by .001, so a raw 1500 gives 1.5 bar. Fields scaled by .1 turn
            // a raw 1055 into 105.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * .001; // BAR  
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx); // RPM  
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001; // BAR  
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001; // BAR  
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001; // BAR  
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001; // BAR  
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * .1; // °C  
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * .001; // BAR  
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * .001; // BAR  
            // This value is scaled up rather than down: a raw 120 gives 120000 RPM.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref idx) * 1000; // RPM  
        }
        #endregion Alertas

        #region Wheel
        /// <summary>
        /// Decodes the wheel settings from at least 16 bits. Bits 0 to 5 and 8 to 13 are mapped,
        /// and bits 6, 7, 14 and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var RispDesBi = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (RispDesBi.Count < sizeof(UInt16) * 8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ByteAux;
            BitArray BitAux;

            // A set bit selects Slick and a clear bit selects Radial. The rear tyre at bit 1 and
            // the driveshaft tyre at bit 5 use the same mapping.
            Ajuste.Config.WheelFlags.FrontWheelType = (RispDesBi[0] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial);
            Ajuste.Config.WheelFlags.RearWheelType = (RispDesBi[1] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial);
            ByteAux = new byte[1];
            // TractionType takes bits 2 and 3, with bit 2 as the low bit, so bit 3 set alone gives
            // 2.
            BitAux = new BitArray(new bool[] { RispDesBi.Get(3), RispDesBi.Get(2) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = RispDesBi[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (RispDesBi[5] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial);
            // FrontDataSource (bits 8 to 10) and RearDataSource (bits 11 to 13) are built with
            // BitMisc.BitsToInt instead of BitArray.CopyTo. The bools are still listed highest
            // index first.
            Ajuste.Config.WheelFlags.FrontDataSource = (BitMisc.BitsToInt(new bool[] { RispDesBi.Get(10), RispDesBi.Get(9), RispDesBi.Get(8) }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource));
            Ajuste.Config.WheelFlags.RearDataSource = (BitMisc.BitsToInt(new bool[] { RispDesBi.Get(13), RispDesBi.Get(12), RispDesBi.Get(11) }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource));
        }
        #endregion Wheel

        #region GearRamps

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive value pairs, read
        /// through a local cursor that starts at the beginning of the buffer.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            var idx = 0;
            // The table is emptied first so it holds only the entries from this buffer, keyed 0 up
            // to capacity minus one.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var Ramp = new GearRampItem();

                // Each item takes two reads in this order, because idx advances after each one.
                // Atraso is raw divided by 10 and Tempo is raw divided by 100, so raw values 25
                // and 150 give 2.5 and 1.5.
                Ramp.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10.0;
                Ramp.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100.0;

                Ajuste.Config.GearRamps.Table.Add(i,Ramp);
            }
        }

        #endregion GearRamps

        #region ProNitro

        /// <summary>
        /// Decodes the ProNitro settings. It requires at least 16 bits but reads only bits 0 to 3.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var RispDesBi = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (RispDesBi.Count < sizeof(UInt16) * 8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ByteAux;
            BitArray BitAux;

            Ajuste.Config.ProNitroFlags.Enabled = RispDesBi[0];
            // Grupo 1 (1o byte)
            ByteAux = new byte[1];
            // StartMode takes bits 1 and 2, with bit 1 as the low bit, so bit 2 set alone gives 2.
            BitAux = new BitArray(new bool[] { RispDesBi.Get(2), RispDesBi.Get(1) });
            BitAux.CopyTo(ByteAux, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)ByteAux[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            // A set bit 3 selects Invertida and a clear bit selects Normal, the same two-state
            // mapping the BOOST and NITRO output signals use.
            Ajuste.Config.ProNitroFlags.OutputMode = (RispDesBi[3] ? ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : ProNitroFlagsType.ProNitroOutputModeEnum.Normal);
        }

        #endregion ProNitro

        #endregion Implementation of Converter
    }
}
