/*
 * Decodes raw configuration buffers into the matching sections of Ajuste.Config: auxiliary output
 * flags, alerts, wheel flags, the gear ramp table and ProNitro flags. Each SetData method takes
 * one buffer and writes every field it decodes straight into Ajuste.Config, and no method here
 * calls another. The flag readers turn the bytes into a bit list and read fixed bit positions.
 * Fields two or three bits wide are rebuilt as small integers through a BitArray and mapped to
 * enum values with TryParseEnum. The alert and gear ramp readers instead walk the buffer with an
 * offset, passed by ref, that each read consumes in turn.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_150 : IConverter {

        #region AuxOutFlags
        /// <summary>
        /// Each bit position is a fixed slot in the layout, so moving or inserting a field shifts
        /// every read after it. Only positions 0 to 63 are read; a longer buffer passes the size
        /// check, and its extra bits are ignored.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer) {
            var list = buffer.ToArray().ToReverseBitArray();

            // The check comes before any write, so a short buffer leaves Ajuste.Config untouched;
            // without it a read past the end would fail after some fields had already been
            // overwritten.
            if (list.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            #region Byte/Bits 0 -> Elétrica

            {
                byte[] b1 = new byte[1];
                // The bits are listed higher index first because BitArray.CopyTo puts element 0 in
                // the lowest bit of the byte, so list[0] becomes the high bit: list[0] set and
                // list[1] clear gives {false, true}, byte 2; both set gives 3.
                var ba1 = new BitArray(new bool[] { list.Get(1), list.Get(0) });
                ba1.CopyTo(b1, 0);
                // The two-bit value, 0 to 3, is given to TryParseEnum together with the property's
                // present value.
                Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)b1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
                Ajuste.Config.AuxOutFlags.EletroAcEN_1 = list[2];
                Ajuste.Config.AuxOutFlags.EletroTempEN_1 = list[3];
            }

            {
                byte[] b1 = new byte[1];
                // Same two-bit layout as the first block, four positions further on: list[4] is
                // the high bit, list[5] the low bit.
                var ba1 = new BitArray(new bool[] { list.Get(5), list.Get(4) });
                ba1.CopyTo(b1, 0);
                Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)b1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
                Ajuste.Config.AuxOutFlags.EletroAcEN_2 = list[6];
                Ajuste.Config.AuxOutFlags.EletroTempEN_2 = list[7];
            }
            #endregion Byte/Bits 0 -> Elétrica

            #region Byte/Bits 1 -> Fuel Pump

            {
                byte[] b1 = new byte[1];
                // Two-bit field: list[8] is the high bit and list[9] the low bit.
                var ba1 = new BitArray(new bool[] { list.Get(9), list.Get(8) });
                ba1.CopyTo(b1, 0);
                Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)b1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            }
            #endregion Byte/Bits 1 -> Fuel Pump

            #region Byte/Bits 1 -> Shift Out

            Ajuste.Config.AuxOutFlags.ShiftOutputEN = list[10];

            {
                byte[] b1 = new byte[1];
                // Two-bit field from positions 11 and 12, with list[11] as the high bit.
                var ba1 = new BitArray(new bool[] { list.Get(12), list.Get(11) });
                ba1.CopyTo(b1, 0);
                Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)b1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            }
            #endregion Byte/Bits 1 -> Shift Out

            #region Byte/Bits 2 -> A/C

            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = list[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = list[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = list[15];
            #endregion Byte/Bits 2 -> A/C

            #region Byte/Bits 3 -> VTEC

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = list[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = list[17];
            #endregion Byte/Bits 3 -> VTEC

            #region Byte/Bits 5 -> BOOST

            {
                byte[] b1 = new byte[1];
                // Three-bit field, 0 to 7: list[18] weighs 4, list[19] 2, list[20] 1. For example,
                // 18 clear with 19 and 20 set gives {true, true, false}, value 3.
                var ba1 = new BitArray(new bool[] { list.Get(20), list.Get(19), list.Get(18) });
                ba1.CopyTo(b1, 0);
                Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)b1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            }
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = list[21];
            // Single-bit enums skip the BitArray step: a set bit casts 1 to the enum, a clear bit
            // casts 0.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(list[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = list[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(list[24] ? 1 : 0);
            #endregion Byte/Bits 5 -> BOOST

            #region Byte/Bits 7 -> NITRO

            {
                byte[] b1 = new byte[1];
                // Three-bit field with the same weights, shifted to positions 25 (4), 26 (2) and
                // 27 (1).
                var ba1 = new BitArray(new bool[] { list.Get(27), list.Get(26), list.Get(25) });
                ba1.CopyTo(b1, 0);
                Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)b1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            }
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = list[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(list[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = list[30];
            #endregion Byte/Bits 7 -> NITRO

            #region Byte/Bits 8 -> MAP Out

            Ajuste.Config.AuxOutFlags.MapOut_EN = list[31];
            #endregion Byte/Bits 8 -> MAP Out

            #region Byte/Bits 9 -> Idle

            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = list[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = list[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = list[34];
            #endregion Byte/Bits 9 -> Idle

            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = list[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = list[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = list[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = list[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = list[39];

            {
                byte[] b1 = new byte[1];
                // Three-bit field: list[40] weighs 4, list[41] 2, list[42] 1.
                var ba1 = new BitArray(new bool[] { list.Get(42), list.Get(41), list.Get(40) });
                ba1.CopyTo(b1, 0);
                Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)b1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            }

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = list[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = list[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = list[45];

            {
                byte[] b1 = new byte[1];
                // Two-bit field: list[46] is the high bit. The next block reads 48 and 49 the same
                // way.
                var ba1 = new BitArray(new bool[] { list.Get(47), list.Get(46) });
                ba1.CopyTo(b1, 0);
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)b1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            }

            {
                byte[] b1 = new byte[1];
                var ba1 = new BitArray(new bool[] { list.Get(49), list.Get(48) });
                ba1.CopyTo(b1, 0);
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)b1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            }
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = list[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = list[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(list[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = list[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = list[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = list[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = list[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = list[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = list[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(list[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = list[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = list[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = list[62];
            // Position 63 is the last bit that the 64-bit size check covers.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(list[63] ? 1 : 0);
        }

        #endregion AuxOutFlags

        #region Alertas
        /// <summary>
        /// Layout order is fixed: the enabled flags block, then the actions block, then eleven
        /// 16-bit values and one reserved short. Every read advances the shared offset, so
        /// reordering these statements changes which bytes each field receives.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer) {
            int offset = 0;

            #region Byte/Bits -> AlertEnabled

            {
                // Takes AlertEnabledFlagsType.SIZE_BYTES bytes at the offset as a bit list; bits 0
                // to 12 each enable one alert. Unlike the other flag readers, this method does not
                // check the list length first.
                var list = buffer.SubArrayFromRefIdx(ref offset, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = list[0];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = list[1];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = list[2];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = list[3];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = list[4];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = list[5];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = list[6];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = list[7];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = list[8];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = list[9];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = list[10];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = list[11];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = list[12];
            }
            #endregion Byte/Bits 0 -> AlertEnabled

            #region Byte/Bits -> AlertActions
            {
                // Starts right after the enabled block. Each alert takes three bits, passed higher
                // index first as in the BitArray blocks above, so positions 0 to 2 encode
                // ExcessRPM.
                var list = buffer.SubArrayFromRefIdx(ref offset, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(2), list.Get(1), list.Get(0) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(5), list.Get(4), list.Get(3) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(8), list.Get(7), list.Get(6) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(11), list.Get(10), list.Get(9) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(14), list.Get(13), list.Get(12) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(17), list.Get(16), list.Get(15) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(20), list.Get(19), list.Get(18) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(23), list.Get(22), list.Get(21) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(26), list.Get(25), list.Get(24) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(29), list.Get(28), list.Get(27) });
                // Positions 30 and 31 are not read; EGT_HI starts at 32, so the last three actions
                // sit two bits past the first ten.
                Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(34), list.Get(33), list.Get(32) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(37), list.Get(36), list.Get(35) });
                Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { list.Get(40), list.Get(39), list.Get(38) });
            }
            #endregion Byte/Bits 3 -> AlertActions

            #region Values
            // Plain count with no scaling. The reads below turn raw shorts into doubles with a
            // fixed factor.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref offset);
            // Tenths: a raw 850 becomes 85.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            // Thousandths: a raw 4500 becomes 4.5. Since the raw value is a short, results stay
            // between -32.768 and 32.767.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref offset);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            // Tenths like InjectorOpenPrecent: a raw 950 becomes 95.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;

            {
                short reserved = buffer.ToShort(ref offset);
            }

            #endregion Values
        }
        #endregion Alertas

        #region WheelFlags

        /// <summary>
        /// Uses bits 0 to 5 and 8 to 13. Positions 6, 7, 14 and 15 are not read, although the check
        /// still requires all 16 bits.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer) {
            var list = buffer.ToArray().ToReverseBitArray();
            // As in the other flag readers, the check runs before any field of WheelFlags is
            // written.
            if (list.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(list[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(list[1] ? 1 : 0);

            {
                byte[] tractionTypeValue = new byte[1];
                // Two-bit field: list[2] is the high bit, so list[2] set and list[3] clear gives
                // TractionType value 2.
                var tractionTypeBits = new BitArray(new bool[] { list.Get(3), list.Get(2) });
                tractionTypeBits.CopyTo(tractionTypeValue, 0);
                Ajuste.Config.WheelFlags.TractionType = ((int)tractionTypeValue[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            }

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = list[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(list[5] ? 1 : 0);
            // Three-bit source codes go through BitMisc.BitsToInt instead of BitArray, again
            // listing the higher position first: 8 to 10 for the front, 11 to 13 for the rear.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] {
                list.Get(10),
                list.Get(9),
                list.Get(8) }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] {
                list.Get(13),
                list.Get(12),
                list.Get(11) }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        #endregion WheelFlags

        #region GearRamps
        /// <summary>
        /// Each entry takes two consecutive shorts, the first for Atraso and the second for Tempo,
        /// so the buffer must hold GEARRAMPTABLECAPACITY pairs in that order. The size is not
        /// checked before the table is cleared.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer) {
            int offset = 0;
            // Clearing first means the table ends up holding only the entries decoded from this
            // buffer, keyed 0 to capacity minus one.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++) {
                var gearRampItem = new GearRampItem();
                // Atraso is stored in tenths (raw 125 becomes 12.5), and Tempo in hundredths (raw
                // 250 becomes 2.5).
                gearRampItem.Atraso = (Convert.ToDouble(buffer.ToShort(ref offset)) / 10);
                gearRampItem.Tempo = (Convert.ToDouble(buffer.ToShort(ref offset)) / 100);
                Ajuste.Config.GearRamps.Table.Add(i, gearRampItem);
            }
        }
        #endregion GearRamps

        #region ProNitroFlags
        /// <summary>
        /// Reads only positions 0 to 3 of a list that must hold at least 16 bits.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer) {
            var list = buffer.ToArray().ToReverseBitArray();
            if (list.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = list[0];

            {
                byte[] startModeValue = new byte[1];
                // Two-bit field: list[1] is the high bit and list[2] the low bit, so 1 clear and 2
                // set gives StartMode value 1.
                var startModeBits = new BitArray(new bool[] { list.Get(2), list.Get(1) });
                startModeBits.CopyTo(startModeValue, 0);
                Ajuste.Config.ProNitroFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            }

            // Single-bit enum: a set bit gives value 1, a clear bit gives 0.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(list.Get(3) ? 1 : 0);
        }
        #endregion ProNitroFlags
    }
}
