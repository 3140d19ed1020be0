/*
 * Unpacks raw configuration buffers received as ByteArray into the flag, alert, wheel, gear-ramp
 * and ProNitro settings under Ajuste.Config. Each SetData method either turns its whole buffer
 * into one bit array with ToReverseBitArray and reads flags at fixed bit positions, or walks the
 * buffer with a shared lastIdx cursor and reads fixed-size blocks and 16-bit values in order.
 * Multi-bit fields are put back together from neighbouring bits and converted with TryParseEnum.
 * Single-bit enums are cast straight from 0 or 1. Numeric values are scaled from raw integers into
 * doubles.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Gear;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_153 : IConverter
    {
        



        /// <summary>
        /// Decodes the 64-bit AuxOut flag block into Ajuste.Config.AuxOutFlags: relay and fuel pump
        /// modes, A/C, VTEC, boost, nitro, idle, retard and enrich, gear detection, closed-loop
        /// lambda and shift-alert settings. Every property is written from a fixed bit index, so
        /// the method assumes the bit order that ToReverseBitArray produces.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // All index arithmetic below depends on this order, so changing the conversion would
            // move every field.
            var bits = buffer.ToArray().ToReverseBitArray();

            // Every index up to 63 is read, so a shorter array is rejected before any property is
            // changed; with no check, a short buffer would fail partway and leave the config half
            // updated.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //EletroMode_1 (2 BITS)
            var eletroMode1Value = new byte[1];
            // The BitArray is built with the higher index first, and CopyTo puts element 0 into
            // the lowest bit of the byte. The lower index in the buffer is therefore the most
            // significant bit. For example, bits[0]=true and bits[1]=false give 0b10 = 2.
            var eletroMode1Bits = new BitArray(new[] { bits.Get(1), bits.Get(0) });
            eletroMode1Bits.CopyTo(eletroMode1Value, 0);

            // The 0–3 value goes through TryParseEnum, with the property's current value as the
            // second argument, rather than a direct cast.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)eletroMode1Value[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            // Bits 2 and 3 are plain booleans that follow the 2-bit mode field of the first relay.
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

            //EletroMode_2 (2 BITS)
            var eletroMode2Value = new byte[1];
            // The second relay uses the same layout four bits later: mode in bits 4–5 (bit 4 most
            // significant), then its A/C and temperature enables in bits 6 and 7.
            var eletroMode2Bits = new BitArray(new[] { bits.Get(5), bits.Get(4) });
            eletroMode2Bits.CopyTo(eletroMode2Value, 0);

            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)eletroMode2Value[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];


            //FuelPumpMode (2 BITS)
            var fuelPumpModeValue = new byte[1];
            // Fuel pump mode takes bits 8–9, and bit 10 is the shift output enable. From here on,
            // fields no longer line up with 4-bit groups.
            var fuelPumpModeBits = new BitArray(new[] { bits.Get(9), bits.Get(8) });
            fuelPumpModeBits.CopyTo(fuelPumpModeValue, 0);


            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)fuelPumpModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];


            //AC_Actuation (2 BITS)
            var acActuationValue = new byte[1];
            // The A/C actuation field starts at the odd offset 11: bit 11 is the high bit and bit
            // 12 the low bit. It is followed by the three A/C cut-off enables and the two VTEC
            // enables in bits 13–17.
            var acActuationBits = new BitArray(new[] { bits.Get(12), bits.Get(11) });
            acActuationBits.CopyTo(acActuationValue, 0);


            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)acActuationValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];

            //BOOST_Mode (3 BITS)
            var boostModeValue = new byte[1];
            // Three-bit field with the same ordering: bits[18]=1, bits[19]=0, bits[20]=1 give
            // 0b101 = 5.
            var boostModeBits = new BitArray(new[] { bits.Get(20), bits.Get(19), bits.Get(18) });
            boostModeBits.CopyTo(boostModeValue, 0);


            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)boostModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // These single-bit enums are cast directly from 0 or 1, so they do not go through the
            // TryParseEnum path that the multi-bit fields use.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);

            //NITRO_Mode (3 BITS)
            var nitroModeValue = new byte[1];
            // The nitro mode mirrors boost seven bits later: mode in bits 25–27, then progressive
            // output, signal type and temperature enable in bits 28–30.
            var nitroModeBits = new BitArray(new[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            nitroModeBits.CopyTo(nitroModeValue, 0);


            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)nitroModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);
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

            //GearDetectionMode (3 BITS)
            var gearDetectionModeValue = new byte[1];
            // The gear detection mode takes bits 40–42, with bit 40 most significant.
            var gearDetectionModeBits = new BitArray(new[] { bits.Get(42), bits.Get(41), bits.Get(40) });
            gearDetectionModeBits.CopyTo(gearDetectionModeValue, 0);

            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)gearDetectionModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];


            //DriveShaftTimeBasedRetardMode (2 BITS)
            var driveShaftTimeBasedRetardModeValue = new byte[1];
            // Bits 46–47 hold the driveshaft retard mode. Its enable flag is bit 44, set just
            // above, not a bit next to this field.
            var driveShaftTimeBasedRetardModeBits = new BitArray(new[] { bits.Get(47), bits.Get(46) });
            driveShaftTimeBasedRetardModeBits.CopyTo(driveShaftTimeBasedRetardModeValue, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)driveShaftTimeBasedRetardModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            //DriveShaftTimeBasedRevLimiterMode (2 BITS)
            var driveShaftTimeBasedRevLimiterModeValue = new byte[1];
            // Bits 48–49 hold the driveshaft rev-limiter mode, paired with the enable at bit 45.
            var driveShaftTimeBasedRevLimiterModeBits = new BitArray(new[] { bits.Get(49), bits.Get(48) });
            driveShaftTimeBasedRevLimiterModeBits.CopyTo(driveShaftTimeBasedRevLimiterModeValue, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)driveShaftTimeBasedRevLimiterModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(bits[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(bits[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Bit 63 is the last index that the 64-bit size check covers.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);
        }


        /// <summary>
        /// Decodes the alerts block in three sequential parts: one enable bit per alert, a 3-bit
        /// action code per alert, and then eleven 16-bit thresholds. Each part starts where the
        /// previous one ended.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // This cursor is passed by ref to every read, so each SubArrayFromRefIdx or ToShort
            // call advances it. The order of the reads must match the buffer layout exactly.
            var lastIdx = 0;

            // The enable block is AlertEnabledFlagsType.SIZE_BYTES long, and bits 0–12 map
            // one-to-one to the thirteen alerts.
            var flgsAux = buffer.SubArrayFromRefIdx(ref lastIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = flgsAux[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = flgsAux[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = flgsAux[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = flgsAux[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = flgsAux[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = flgsAux[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = flgsAux[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = flgsAux[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = flgsAux[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = flgsAux[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = flgsAux[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = flgsAux[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = flgsAux[12];


            // Each action is three consecutive bits passed with the highest index first, the same
            // ordering used for the multi-bit fields in AuxOutFlags_SetData. The first ten alerts
            // take bits 0–29.
            var flgsAux2 = buffer.SubArrayFromRefIdx(ref lastIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { flgsAux2.Get(2), flgsAux2.Get(1), flgsAux2.Get(0) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { flgsAux2.Get(5), flgsAux2.Get(4), flgsAux2.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { flgsAux2.Get(8), flgsAux2.Get(7), flgsAux2.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { flgsAux2.Get(11), flgsAux2.Get(10), flgsAux2.Get(9) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { flgsAux2.Get(14), flgsAux2.Get(13), flgsAux2.Get(12) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { flgsAux2.Get(17), flgsAux2.Get(16), flgsAux2.Get(15) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { flgsAux2.Get(20), flgsAux2.Get(19), flgsAux2.Get(18) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { flgsAux2.Get(23), flgsAux2.Get(22), flgsAux2.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { flgsAux2.Get(26), flgsAux2.Get(25), flgsAux2.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { flgsAux2.Get(29), flgsAux2.Get(28), flgsAux2.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // The EGT_HI code starts at bit 32, not 30, so bits 30 and 31 are not read. The last
            // three actions shift by two positions compared with the first ten.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] { flgsAux2.Get(34), flgsAux2.Get(33), flgsAux2.Get(32) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] { flgsAux2.Get(37), flgsAux2.Get(36), flgsAux2.Get(35) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[] { flgsAux2.Get(40), flgsAux2.Get(39), flgsAux2.Get(38) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            // The thresholds follow the action block as 16-bit values in a fixed order. RPM values
            // are stored as they are, and the others are scaled into doubles.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref lastIdx);
            // Tenths: a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * .1;
            // Pressures use thousandths: a raw 1500 becomes 1.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * .001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref lastIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * .001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * .001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * .001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * .001;
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * .1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * .001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * .001;
            // This final 16-bit read moves the cursor past the last field of the block.
            var tpsLimpagem = buffer.ToShort(ref lastIdx);
        }


        /// <summary>
        /// Decodes wheel settings. Bits 0 and 1 are the front and rear tire types, bits 2–3 the
        /// traction type, bit 4 and bit 5 the driveshaft speed enable and wheel type, and bits 8–10
        /// and 11–13 the front and rear data sources (via BitMisc.BitsToInt). Bits 6–7 and 14–15
        /// are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();
            // The highest index read is 13, but the check requires a full 16 bits.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //FrontWheelType
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)(bits[0] ? 1 : 0);

            //RearWheelType
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)(bits[1] ? 1 : 0);

            //TractionType (2 BITS)
            var tractionTypeValue = new byte[1];
            // Bit 2 is the high bit and bit 3 the low bit. For example, bits[2]=0 and bits[3]=1
            // give traction value 1.
            var tractionTypeBits = new BitArray(new[] { bits.Get(3), bits.Get(2) });
            tractionTypeBits.CopyTo(tractionTypeValue, 0);

            Ajuste.Config.WheelFlags.TractionType = ((int)tractionTypeValue[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);

            //DriveshaftCalcSpeed
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];

            //DriveshaftWheelType
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)(bits[5] ? 1 : 0);

            //FrontDataSource
            Ajuste.Config.WheelFlags.FrontDataSource =
                 BitMisc.BitsToInt(new[] { bits.Get(10), bits.Get(9), bits.Get(8) }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);

            //RearDataSource
            Ajuste.Config.WheelFlags.RearDataSource =
                 BitMisc.BitsToInt(new[] { bits.Get(13), bits.Get(12), bits.Get(11) }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }


        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of 16-bit values, one pair per
        /// entry, up to GearRampTable.GEARRAMPTABLECAPACITY entries.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            var lastIdx = 0;
            // Clearing first means no entries from an earlier load remain, and the keys
            // 0..capacity-1 added below start from an empty table.
            Ajuste.Config.GearRamps.Table.Clear();

            // The loop always reads the full capacity, whatever the buffer length, so the buffer
            // must hold at least two shorts per entry.
            for (var i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                // Within an entry, the delay (Atraso) is read before the time (Tempo). Atraso is
                // stored in tenths and Tempo in hundredths, so the raw pair 25, 150 becomes 2.5
                // and 1.5.
                var item = new GearRampItem
                {
                    Atraso = Convert.ToDouble(buffer.ToShort(ref lastIdx)) / 10,
                    Tempo = Convert.ToDouble(buffer.ToShort(ref lastIdx)) / 100
                };

                // The loop index is the key, so entries stay in buffer order.
                this.Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }



        /// <summary>
        /// Decodes ProNitro settings: bit 0 is Enabled, bits 1–2 form StartMode (bit 1 most
        /// significant, parsed with TryParseEnum), and bit 3 is cast directly to the output mode.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();
            // Only bits 0–3 are read, yet at least 16 bits are required.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Enabled
            Ajuste.Config.ProNitroFlags.Enabled = bits[0];

            // StartMode (2 BITS)
            var startModeValue = new byte[1];
            // For example, bits[1]=1 and bits[2]=1 give 0b11 = 3.
            var startModeBits = new BitArray(new[] { bits.Get(2), bits.Get(1) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);

            //OutputMode
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroOutputModeEnum)(bits.Get(3) ? 1 : 0);
        }
    }
}
