/*
 * Decodes raw configuration blocks into the Ajuste.Config sections for auxiliary outputs, alerts,
 * wheels, gear ramps and pro-nitro settings, with one private method per block. Each method takes
 * its own ByteArray and overwrites the matching config properties in place, returning nothing.
 * Flag blocks are turned into a BitArray by BitMisc.ToReverseBitArray and read by fixed bit index:
 * booleans are taken directly, and multi-bit modes are built from a few neighbouring bits. The
 * alert and gear-ramp blocks walk the buffer with a running index, so the order of their reads is
 * the byte layout and cannot be rearranged.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    // ReSharper disable once InconsistentNaming
    public partial class Converter_169 : IConverter
    {

        #region AuxOutFlags class
        /// <summary>
        /// Requires at least 64 bits and maps every index from 0 to 63 to a property, so bits past
        /// 63 are ignored. Two- and three-bit modes list their bits highest index first in a new
        /// BitArray, and BitArray.CopyTo packs element 0 into the least significant bit of bArr[0].
        /// The lowest index of each field is therefore its most significant bit. The current
        /// property value is passed to TryParseEnum together with the decoded number.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Every field below is read by its position in allbits, so each layout depends on the
            // bit order this conversion produces.
            var allbits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any property is written. A short buffer therefore leaves the
            // config untouched and fails with this message, rather than the BitArray indexer
            // throwing partway through with half the fields already changed.
            if (allbits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Eletroventuinha 1
            var bArr = new byte[1];
            // Example: allbits[0] = true and allbits[1] = false give bArr[0] = 2, while the
            // reverse gives 1.
            var bAArr = new BitArray(new[] { allbits.Get(1), allbits.Get(0) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = allbits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = allbits[3];

            // Eletroventuinha 2
            bArr = new byte[1];
            // Same two-bit layout moved up by four: bit 4 is the high bit and bit 5 the low bit of
            // EletroMode_2.
            bAArr = new BitArray(new[] { allbits.Get(5), allbits.Get(4) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = allbits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = allbits[7];

            // Bomba gasolina
            bArr = new byte[1];
            // Fuel pump mode uses bits 8 (high) and 9 (low), and bit 10 is a separate flag.
            bAArr = new BitArray(new[] { allbits.Get(9), allbits.Get(8) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = allbits[10];
            
            // AC
            bArr = new byte[1];
            // AC actuation uses bits 11 (high) and 12 (low), so only bit 11 set gives 2.
            bAArr = new BitArray(new[] { allbits.Get(12), allbits.Get(11) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = allbits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = allbits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = allbits[15];

            // VTEC
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = allbits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = allbits[17];

            // Boost
            bArr = new byte[1];
            // Three-bit field: bit 18 weighs 4, bit 19 weighs 2 and bit 20 weighs 1, so bits 18
            // and 20 set with 19 clear give 5. A single byte in bArr is enough because at most
            // three bits are copied.
            bAArr = new BitArray(new[] { allbits.Get(20),allbits.Get(19), allbits.Get(18) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = allbits[21];
            // Bit 22 set selects Invertida and clear selects Normal; nitro uses the same enum from
            // bit 29.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = allbits.Get(22) ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;

            // Corte de Boost (Launch Rev Limiter)
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = allbits[23];
            // Bit 24 set selects Speed and clear selects Time.
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = allbits.Get(24) ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time; ;

            // Nitro
            bArr = new byte[1];
            // Nitro mode follows the boost layout three bits higher: bit 25 weighs 4, bit 26
            // weighs 2 and bit 27 weighs 1.
            bAArr = new BitArray(new[] { allbits.Get(27), allbits.Get(26), allbits.Get(25) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = allbits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = allbits.Get(29) ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal; ;
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = allbits[30];

            // MapOut
            Ajuste.Config.AuxOutFlags.MapOut_EN = allbits[31];

            // ECU (As últimas variáveis foram definidas no enum nas posições do ECU)
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = allbits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = allbits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = allbits[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = allbits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = allbits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = allbits[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = allbits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = allbits[39];

            bArr = new byte[1];
            // Gear detection mode takes bits 40 to 42 with bit 40 as the high bit, so only bit 41
            // set gives 2.
            bAArr = new BitArray(new[] { allbits.Get(42), allbits.Get(41), allbits.Get(40) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);
            
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = allbits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = allbits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = allbits[45];
            
            bArr = new byte[1];
            // Bits 46 (high) and 47 (low) form this two-bit mode.
            bAArr = new BitArray(new[] { allbits.Get(47), allbits.Get(46) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            
            bArr = new byte[1];
            // Bits 48 (high) and 49 (low) form this mode, and indices continue without gaps up to
            // 63.
            bAArr = new BitArray(new[] { allbits.Get(49), allbits.Get(48) });
            bAArr.CopyTo(bArr, 0); 
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = allbits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = allbits[51];

            // Bit 52 reuses the shift-alert enum: set means PorMarcha and clear means Unico. Bit
            // 59 is decoded the same way for ShiftAlertMode.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = allbits[52] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;

            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = allbits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = allbits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = allbits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = allbits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = allbits[57];

            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = allbits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = allbits[59] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;

            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = allbits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = allbits[61];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = allbits[62];

            // Bit 63 is the last bit the length check guarantees; set selects Subida and clear
            // selects Descida.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = allbits[63] ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }
        #endregion //AuxOutFlags class
        
        #region AlertasFlags class
        /// <summary>
        /// Reads three consecutive regions of one buffer through dataIdx: the enabled-flag slice,
        /// then the action-flag slice, then twelve ToShort values. This decoder has no length
        /// check, so the outcome of a short buffer depends on SubArrayFromRefIdx and ToShort, and
        /// properties already assigned stay assigned.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // dataIdx is passed by ref to every read, which moves it forward. The slice sizes come
            // from the SIZE_BYTES constants, so changing one of them shifts every later field.
            int dataIdx = 0;

            // Bits 0 to 20 each enable one alert, in the same order the action groups use below.
            var allbits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref dataIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM               = allbits[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen           = allbits[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM          = allbits[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP               = allbits[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress            = allbits[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress             = allbits[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress            = allbits[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp          = allbits[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress    = allbits[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail           = allbits[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI                  = allbits[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO                  = allbits[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit                = allbits[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress        = allbits[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor          = allbits[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError            = allbits[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed          = allbits[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost     = allbits[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat         = allbits[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature    = allbits[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver          = allbits[20];
            
            // Reassigning allbits drops the enabled-flag bits. The action slice is decoded on its
            // own and starts again at index 0.
            allbits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref dataIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert action is three bits, listed highest index first as in the other
            // multi-bit decoders.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM          = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(2), allbits.Get(1), allbits.Get(0) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen      = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(5), allbits.Get(4), allbits.Get(3) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM     = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(8), allbits.Get(7), allbits.Get(6) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP          = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(11), allbits.Get(10), allbits.Get(9) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress       = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(14), allbits.Get(13), allbits.Get(12) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress        = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(17), allbits.Get(16), allbits.Get(15) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress       = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(20), allbits.Get(19), allbits.Get(18) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp     = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(23), allbits.Get(22), allbits.Get(21) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(26), allbits.Get(25), allbits.Get(24) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail      = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(29), allbits.Get(28), allbits.Get(27) });
            // Indices 30 and 31 are skipped, so this eleventh group starts at 32. Ten three-bit
            // groups fill each 32-bit run, and its last two bits are left unread.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI             = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(34), allbits.Get(33), allbits.Get(32) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO             = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(37), allbits.Get(36), allbits.Get(35) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit           = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(40), allbits.Get(39), allbits.Get(38) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress   = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(43), allbits.Get(42), allbits.Get(41) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor     = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(46), allbits.Get(45), allbits.Get(44) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError       = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(49), allbits.Get(48), allbits.Get(47) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed     = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(52), allbits.Get(51), allbits.Get(50) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(55), allbits.Get(54), allbits.Get(53) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat    = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(58), allbits.Get(57), allbits.Get(56) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(61), allbits.Get(60), allbits.Get(59) });
            // Indices 62 and 63 are skipped in the same way, so the action slice must yield at
            // least 67 bits for this read.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver     = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { allbits.Get(66), allbits.Get(65), allbits.Get(64) });

            // From here dataIdx sits right after the action slice, and each ToShort call consumes
            // the next value in the order below. ExcessRPM and MinOilPressRPM_RPM are stored
            // unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM             = buffer.ToShort(ref dataIdx);
            // Scaled to tenths: raw 853 becomes 85.3.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent   = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.1d;
            // Scaled to thousandths: raw 2500 becomes 2.5. The same factor applies to the map,
            // oil, fuel and differential values below.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press  = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.001d;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM    = buffer.ToShort(ref dataIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress        = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.001d;
            Ajuste.Config.AlertasFlags.HighOilPress          = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowOilPress           = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowFuelPress          = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.001d;
            // Tenths again, so raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp        = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.1d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press    = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.001d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error    = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.001d;
            // Stored in units of 1000: raw 120 becomes 120000.
            Ajuste.Config.AlertasFlags.TurboOverspeed        = buffer.ToShort(ref dataIdx) * 1000;
        }
        #endregion //AlertasFlags class

        #region WheelFlags class
        /// <summary>
        /// Requires at least 16 bits and reads bits 0 to 5 and 8 to 13; bits 6, 7, 14 and 15 are
        /// not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var allbits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Like the other flag decoders, this check fails before any wheel property is changed.
            if (allbits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Config Front
            Ajuste.Config.WheelFlags.FrontWheelType = allbits[0] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.RearWheelType = allbits[1] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;

            var bArr = new byte[1];
            // Bit 2 is the high bit and bit 3 the low bit, so only bit 2 set gives TractionType
            // value 2.
            var bAArr = new BitArray(new[] { allbits.Get(3), allbits.Get(2) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum(bArr[0], Ajuste.Config.WheelFlags.TractionType);

            // Config Drive
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = allbits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = allbits[5] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;

            // Each data source is three bits (8 to 10 for front, 11 to 13 for rear). They are
            // built with BitMisc.BitsToInt instead of a BitArray, but listed in the same
            // highest-index-first order.
            Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { allbits.Get(10), allbits.Get(9), allbits.Get(8) }), Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { allbits.Get(13), allbits.Get(12), allbits.Get(11) }), Ajuste.Config.WheelFlags.RearDataSource);
        }
        #endregion //WheelFlags class
        #region GearRamps class
        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY pairs of ToShort values, delay
        /// first and time second, with no length check on the buffer.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int dataIdx = 0;

            // Clearing first means the table ends with exactly the keys 0 to GEARRAMPTABLECAPACITY
            // - 1 from this buffer, with none left from an earlier load. A read that throws midway
            // leaves the table partly filled.
            Ajuste.Config.GearRamps.Table.Clear();

            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();

                // Delay is stored in tenths: raw 35 gives 3.5. Converting to double before
                // dividing keeps the fraction that integer division would drop.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref dataIdx)) / 10;
                // Time is stored in hundredths: raw 125 gives 1.25.
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref dataIdx)) / 100;

                // The loop counter is the key, so entry i holds the i-th pair of reads.
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }
        #endregion //GearRamps class
        #region ProNitroFlags class
        /// <summary>
        /// Reads only bits 0 to 3, yet requires the buffer to give at least 16 bits; higher bits
        /// are ignored.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var allbits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (allbits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = allbits[0];

            var bArr = new byte[1];
            // StartMode uses bit 1 as the high bit and bit 2 as the low bit, so only bit 2 set
            // gives 1.
            var bAArr = new BitArray(new[] { allbits.Get(2), allbits.Get(1) });
            bAArr.CopyTo(bArr, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.ProNitroFlags.StartMode);

            // Bit 3 set selects Invertida output and clear selects Normal.
            Ajuste.Config.ProNitroFlags.OutputMode = allbits.Get(3) ? ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
        }
        #endregion //ProNitroFlags class
    }
}
