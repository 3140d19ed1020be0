/*
 * Decodes packed configuration bytes into the matching sections of Ajuste.Config: auxiliary output
 * flags, alert enables, actions and thresholds, wheel flags, the gear ramp table and pro nitro
 * flags. The flag methods expand their buffer with BitMisc.ToReverseBitArray and read fixed bit
 * positions. Multi-bit fields are rebuilt by listing their bits from last to first in a small
 * BitArray and copying it into one byte, so the lowest listed position becomes the most
 * significant bit. The alert and gear ramp methods also read 16-bit values in sequence through a
 * shared index. Each method writes only its own section of Ajuste.Config, so they can run in any
 * order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags from a bit field of at least 64 positions. Every
        /// position from 0 to 63 is consumed, by a single-bit flag or by a 2- or 3-bit mode.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // All indexes below refer to positions in the array returned here, not to raw bit
            // numbers within the bytes.
            System.Collections.BitArray dArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any property is assigned, so a short buffer leaves the whole
            // AuxOutFlags section unchanged. Positions beyond 63 are ignored.
            if (dArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] eletroMode1Value = new byte[1];
            // BitArray.CopyTo puts element 0 into the least significant bit, so listing position 1
            // first makes it the low bit. For example, dArray[0] = true and dArray[1] = false give
            // the value 2.
            System.Collections.BitArray eletroMode1Bits = new System.Collections.BitArray(new bool[] { dArray.Get(1), dArray.Get(0) });
            eletroMode1Bits.CopyTo(eletroMode1Value, 0);
            // The property's present value is passed along with the decoded number, so decoding
            // does not depend on anything else in the configuration.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>((int)eletroMode1Value[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = dArray[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = dArray[3];

            // This uses the same reversed pairing as EletroMode_1: bit 4 is the high bit and bit 5 is the
            // low bit.
            byte[] eletroMode2Value = new byte[1];
            System.Collections.BitArray eletroMode2Bits = new System.Collections.BitArray(new bool[] { dArray.Get(5), dArray.Get(4) });
            eletroMode2Bits.CopyTo(eletroMode2Value, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>((int)eletroMode2Value[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = dArray[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = dArray[7];

            byte[] fuelPumpModeValue = new byte[1];
            // Same two-bit decoding as the Eletro modes, using positions 8 (high) and 9 (low).
            // This gives a value from 0 to 3.
            System.Collections.BitArray fuelPumpModeBits = new System.Collections.BitArray(new bool[] { dArray.Get(9), dArray.Get(8) });
            fuelPumpModeBits.CopyTo(fuelPumpModeValue, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>((int)fuelPumpModeValue[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);

            Ajuste.Config.AuxOutFlags.ShiftOutputEN = dArray[10];

            byte[] acActuationValue = new byte[1];
            // Positions 11 (high) and 12 (low) give the AC actuation value. The three flags that
            // follow take positions 13 to 15.
            System.Collections.BitArray acActuationBits = new System.Collections.BitArray(new bool[] { dArray.Get(12), dArray.Get(11) });
            acActuationBits.CopyTo(acActuationValue, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>((int)acActuationValue[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = dArray[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = dArray[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = dArray[15];

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = dArray[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = dArray[17];

            byte[] boostModeValue = new byte[1];
            // Three-bit field, value = dArray[18]*4 + dArray[19]*2 + dArray[20]. For example, 18
            // off, 19 on and 20 on give 3.
            System.Collections.BitArray boostModeBits = new System.Collections.BitArray(new bool[] { dArray.Get(20), dArray.Get(19), dArray.Get(18) });
            boostModeBits.CopyTo(boostModeValue, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>((int)boostModeValue[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = dArray[21];
            // Single-bit enums are cast directly from Convert.ToInt32(bool), so they can only take
            // the enum values 0 or 1. Unlike the multi-bit modes, they are not passed through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(Convert.ToInt32(dArray[22]));

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = dArray[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(Convert.ToInt32(dArray[24]));

            byte[] nitroModeValue = new byte[1];
            // The nitro mode uses the same three-bit layout as the boost mode, shifted to
            // positions 25 (high) to 27 (low), and it shares BOOST_NITRO_ModeEnum.
            System.Collections.BitArray nitroModeBits = new System.Collections.BitArray(new bool[] { dArray.Get(27), dArray.Get(26), dArray.Get(25) });
            nitroModeBits.CopyTo(nitroModeValue, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>((int)nitroModeValue[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = dArray[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(Convert.ToInt32(dArray[29]));
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = dArray[30];

            Ajuste.Config.AuxOutFlags.MapOut_EN = dArray[31];

            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = dArray[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = dArray[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = dArray[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = dArray[35];

            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = dArray[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = dArray[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = dArray[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = dArray[39];

            byte[] gearDetectionModeValue = new byte[1];
            // Positions 40 (high), 41 and 42 (low) give the gear detection mode, from 0 to 7.
            System.Collections.BitArray gearDetectionModeBits = new System.Collections.BitArray(new bool[] { dArray.Get(42), dArray.Get(41), dArray.Get(40) });
            gearDetectionModeBits.CopyTo(gearDetectionModeValue, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>((int)gearDetectionModeValue[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = dArray[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = dArray[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = dArray[45];

            byte[] driveShaftTimeBasedRetardModeValue = new byte[1];
            // The retard mode (positions 46 and 47) and the rev limiter mode (positions 48 and 49)
            // are decoded the same way and both use SpeedDetectionMondeEnum.
            System.Collections.BitArray driveShaftTimeBasedRetardModeBits = new System.Collections.BitArray(new bool[] { dArray.Get(47), dArray.Get(46) });
            driveShaftTimeBasedRetardModeBits.CopyTo(driveShaftTimeBasedRetardModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>((int)driveShaftTimeBasedRetardModeValue[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            byte[] driveShaftTimeBasedRevLimiterModeValue = new byte[1];
            System.Collections.BitArray driveShaftTimeBasedRevLimiterModeBits = new System.Collections.BitArray(new bool[] { dArray.Get(49), dArray.Get(48) });
            driveShaftTimeBasedRevLimiterModeBits.CopyTo(driveShaftTimeBasedRevLimiterModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>((int)driveShaftTimeBasedRevLimiterModeValue[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = dArray[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = dArray[51];
            // GearChangeOutMode is read from a single bit but uses the same ShiftAlertModeEnum as
            // ShiftAlertMode at position 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(Convert.ToInt32(dArray[52]));
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = dArray[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = dArray[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = dArray[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = dArray[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = dArray[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = dArray[58];

            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(Convert.ToInt32(dArray[59]));
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = dArray[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = dArray[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = dArray[62];

            // Position 63 is the highest index read, and it is the reason for the 64-position
            // minimum checked above.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(Convert.ToInt32(dArray[63]));

        }
        /// <summary>
        /// Reads two flag blocks and then a run of 16-bit thresholds from one buffer. dataIdx is
        /// passed by reference to every read, so the order of the statements matches the buffer
        /// layout, and reordering them would shift every later field.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            int dataIdx = 0;

            // The first AlertEnabledFlagsType.SIZE_BYTES bytes hold one enable bit per alert.
            // Unlike the other flag methods, there is no minimum-length check before the fixed
            // positions are read.
            System.Collections.BitArray S0 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref dataIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            // Positions 0 to 19 map one-to-one onto the twenty alerts, in the same order used for
            // the action codes below.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = S0[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = S0[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = S0[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = S0[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = S0[4];

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = S0[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = S0[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = S0[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = S0[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = S0[9];

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = S0[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = S0[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = S0[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = S0[13];

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = S0[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = S0[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = S0[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = S0[17];

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = S0[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = S0[19];

            // The next AlertActionsFlagsType.SIZE_BYTES bytes hold a three-bit action code per
            // alert, read in the same alert order as S0.
            System.Collections.BitArray S1 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref dataIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert uses three consecutive positions, listed from last to first like the mode
            // fields in AuxOutFlags_SetData. For example, alert k (counting from 0) starts at 3*k
            // for the first ten alerts.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(2), S1.Get(1), S1.Get(0) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(5), S1.Get(4), S1.Get(3) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(8), S1.Get(7), S1.Get(6) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(11), S1.Get(10), S1.Get(9) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(14), S1.Get(13), S1.Get(12) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(17), S1.Get(16), S1.Get(15) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(20), S1.Get(19), S1.Get(18) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(23), S1.Get(22), S1.Get(21) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(26), S1.Get(25), S1.Get(24) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(29), S1.Get(28), S1.Get(27) });

            // Positions 30 and 31 are not read, so from EGT_HI on, each alert starts two positions
            // later: alert k starts at 3*k + 2, which gives 32 for EGT_HI and 59 for
            // EGateOvertemperature.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(34), S1.Get(33), S1.Get(32) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(37), S1.Get(36), S1.Get(35) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(40), S1.Get(39), S1.Get(38) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(43), S1.Get(42), S1.Get(41) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(46), S1.Get(45), S1.Get(44) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(49), S1.Get(48), S1.Get(47) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(52), S1.Get(51), S1.Get(50) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(55), S1.Get(54), S1.Get(53) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(58), S1.Get(57), S1.Get(56) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { S1.Get(61), S1.Get(60), S1.Get(59) });

            // The thresholds come right after the two flag blocks. Each value is one ToShort read
            // scaled to its unit. ExcessRPM and MinOilPressRPM_RPM are stored unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref dataIdx);
            // Scaled by 0.1, so a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = (buffer.ToShort(ref dataIdx) * 0.1);
            // Pressure fields are scaled by 0.001, so a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = (buffer.ToShort(ref dataIdx) * 0.001);
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref dataIdx);

            Ajuste.Config.AlertasFlags.ExcessMapPress = (buffer.ToShort(ref dataIdx) * 0.001);
            Ajuste.Config.AlertasFlags.HighOilPress = (buffer.ToShort(ref dataIdx) * 0.001);
            Ajuste.Config.AlertasFlags.LowOilPress = (buffer.ToShort(ref dataIdx) * 0.001);
            Ajuste.Config.AlertasFlags.LowFuelPress = (buffer.ToShort(ref dataIdx) * 0.001);
            // HighEngineTemp uses the 0.1 scale rather than the pressure scale, so a raw 1050
            // becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = (buffer.ToShort(ref dataIdx) * 0.1);

            Ajuste.Config.AlertasFlags.DifFuelPress_Press = (buffer.ToShort(ref dataIdx) * 0.001);
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = (buffer.ToShort(ref dataIdx) * 0.001);

            // Scaled up rather than down, so a raw 120 becomes 120000.
            Ajuste.Config.AlertasFlags.TurboOverspeed = (buffer.ToShort(ref dataIdx) * 1000);
        }
        /// <summary>
        /// Fills Ajuste.Config.WheelFlags from a bit field of at least 16 positions. Positions 6,
        /// 7, 14 and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray dArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // As in the other flag methods, this check runs before any assignment, so a short
            // buffer leaves WheelFlags unchanged.
            if (dArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(Convert.ToInt32(dArray[0]));
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(Convert.ToInt32(dArray[1]));

            byte[] tractionTypeValue = new byte[1];
            // Positions 2 (high) and 3 (low) give a traction type from 0 to 3.
            System.Collections.BitArray tractionTypeBits = new System.Collections.BitArray(new bool[] { dArray.Get(3), dArray.Get(2) });
            tractionTypeBits.CopyTo(tractionTypeValue, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum<WheelFlagsType.TractionTypeEnum>((int)tractionTypeValue[0], Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = dArray[4];
            // The driveshaft wheel type shares WheelTireTypeEnum with the front and rear types,
            // and is cast directly from one bit in the same way.
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(Convert.ToInt32(dArray[5]));

            // These three-bit sources are built with BitMisc.BitsToInt instead of BitArray.CopyTo,
            // but the bits are listed in the same last-to-first order. Front uses positions 8 to
            // 10 and rear uses 11 to 13.
            Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(BitMisc.BitsToInt(new bool[] { dArray.Get(10), dArray.Get(9), dArray.Get(8) }), Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(BitMisc.BitsToInt(new bool[] { dArray.Get(13), dArray.Get(12), dArray.Get(11) }), Ajuste.Config.WheelFlags.RearDataSource);
        }
        /// <summary>
        /// Rebuilds the gear ramp table with exactly GearRampTable.GEARRAMPTABLECAPACITY entries,
        /// keyed 0 to capacity-1. Each entry takes two consecutive 16-bit reads from the buffer.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int dataIdx = 0;

            // Clearing first means the keyed Add calls below start from an empty table instead of
            // meeting entries from an earlier load.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem GR = new GearRampItem();
                // The delay is stored in tenths and the time in hundredths. For example, raw
                // values 35 and 150 give Atraso 3.5 and Tempo 1.5.
                GR.Atraso = Convert.ToDouble(buffer.ToShort(ref dataIdx)) / 10.0D;
                GR.Tempo = Convert.ToDouble(buffer.ToShort(ref dataIdx)) / 100.0D;
                Ajuste.Config.GearRamps.Table.Add(i, GR);
            }
        }
        /// <summary>
        /// Fills Ajuste.Config.ProNitroFlags. Only positions 0 to 3 are read, although at least 16
        /// positions are required.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray dArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (dArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = dArray[0];

            byte[] startModeValue = new byte[1];
            // Positions 1 (high) and 2 (low) give a start mode from 0 to 3. For example, 1 on and
            // 2 off give 2.
            System.Collections.BitArray startModeBits = new System.Collections.BitArray(new bool[] { dArray.Get(2), dArray.Get(1) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>((int)startModeValue[0], Ajuste.Config.ProNitroFlags.StartMode);

            // The output mode is cast directly from one bit, so it is 0 or 1 and is not checked
            // with TryParseEnum.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(Convert.ToInt32(dArray[3]));
        }

    }
}
