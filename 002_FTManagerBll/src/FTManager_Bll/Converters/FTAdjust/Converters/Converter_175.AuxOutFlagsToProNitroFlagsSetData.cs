/*
 * Decodes raw configuration blocks, passed in as ByteArray buffers, into their sections of
 * Ajuste.Config, with one private method per block. The flag blocks are turned into a bit array by
 * BitMisc.ToReverseBitArray and read by fixed bit index. Single bits become booleans or two-valued
 * enums, and runs of two or three bits are packed into a small integer that is then mapped to an
 * enum. The alert and gear-ramp blocks instead walk the buffer with a local index that each
 * SubArrayFromRefIdx or ToShort call advances, so their fields must be read in exactly the stored
 * order. Numeric fields arrive as scaled integers and are multiplied or divided back into working
 * units before being assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    ///     Conversor de dados.
    /// </summary>
    public partial class Converter_175 : IConverter
    {

        /// <summary>
        ///     Seta valores no bloco de ajuste AuxOutFlags.
        /// </summary>
        /// <param name="buffer">Buffer.</param>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read below is 63, so this check runs before any assignment. A
            // short buffer therefore throws without leaving AuxOutFlags partly updated.
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //////////////////
            // Byte 0
            //////////////////
            var bytAux_1 = new byte[1];
            // This is a two-bit field. BitArray.CopyTo puts element 0 in the byte's least
            // significant bit, so listing bit 1 before bit 0 makes bit 0 the high-order bit. For
            // example, bit 0 set and bit 1 clear gives binary 10, which is 2, and both set gives
            // 3.
            new BitArray(new[] {bitArray.Get(1), bitArray.Get(0)}).CopyTo(bytAux_1, 0);
            // The packed integer goes through TryParseEnum, which is also handed the property's
            // current value.
            Ajuste.Config.AuxOutFlags.EletroMode_1 =
                ((int)bytAux_1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitArray[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitArray[3];
            var bytAux_2 = new byte[1];
            // The second output uses the same two-bit layout, with bit 4 as the high bit and bit 5
            // as the low bit.
            new BitArray(new[] {bitArray.Get(5), bitArray.Get(4)}).CopyTo(bytAux_2, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 =
                ((int)bytAux_2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitArray[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitArray[7];

            //////////////////
            // Byte 1
            //////////////////
            var bytAux_3 = new byte[1];
            // FuelPumpMode takes bit 8 as its high bit and bit 9 as its low bit.
            new BitArray(new[] {bitArray.Get(9), bitArray.Get(8)}).CopyTo(bytAux_3, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode =
                ((int)bytAux_3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitArray[10];
            var bytAux_4 = new byte[1];
            // AC_Actuation starts after the single flag at bit 10. Bit 11 is its high bit and bit
            // 12 its low bit, so bit 11 set alone gives 2.
            new BitArray(new[] {bitArray.Get(12), bitArray.Get(11)}).CopyTo(bytAux_4, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation =
                ((int)bytAux_4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitArray[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitArray[14];

            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitArray[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitArray[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitArray[17];
            var bytAux_5 = new byte[1];
            // This is a three-bit field. Elements 0, 1 and 2 land on byte weights 1, 2 and 4, so
            // bit 20 weighs 1, bit 19 weighs 2 and bit 18 weighs 4. For example, bits 18 and 20
            // set with bit 19 clear gives 4 + 1 = 5.
            new BitArray(new[] {bitArray.Get(20), bitArray.Get(19), bitArray.Get(18)}).CopyTo(bytAux_5, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)bytAux_5[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitArray[21];
            // For single-bit enums, Convert.ToInt32 turns false into 0 and true into 1 before the
            // cast, so only enum values 0 and 1 can result here.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida =
                (BOOST_NITRO_SinalSaidaEnum)Convert.ToInt32(bitArray[22]);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitArray[23];
            // LaunchRevLimiter_Mode follows the same single-bit pattern, using bit 24.
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode =
                (LaunchRevLimiterModeEnum)Convert.ToInt32(bitArray[24]);
            var bytAux_7 = new byte[1];
            new BitArray(new[] {bitArray.Get(27), bitArray.Get(26), bitArray.Get(25)}).CopyTo(bytAux_7, 0);
            // NITRO_Mode uses the same three-bit weighting as BOOST_Mode: bit 25 weighs 4, bit 26
            // weighs 2 and bit 27 weighs 1.
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)bytAux_7[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitArray[28];
            // NITRO_SinalSaida shares BOOST_NITRO_SinalSaidaEnum with BOOST_SinalSaida but reads
            // its own bit, 29 instead of 22.
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida =
                (BOOST_NITRO_SinalSaidaEnum)Convert.ToInt32(bitArray[29]);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitArray[30];

            // Bits 31 through 39 are independent enable flags, one per property, with no packing.
            Ajuste.Config.AuxOutFlags.MapOut_EN = bitArray[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitArray[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitArray[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitArray[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitArray[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitArray[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitArray[37];

            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitArray[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitArray[39];
            var bytAux_8 = new byte[1];
            // GearDetectionMode gives bit 40 a weight of 4, bit 41 a weight of 2 and bit 42 a
            // weight of 1. With only bit 41 set, the value is 2.
            new BitArray(new[] {bitArray.Get(42), bitArray.Get(41), bitArray.Get(40)}).CopyTo(bytAux_8, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode =
                ((int)bytAux_8[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitArray[43];

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitArray[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitArray[45];
            var bytAux_9 = new byte[1];
            // Two two-bit modes sit back to back, first bits 46 and 47, then bits 48 and 49. In
            // each pair the lower index is the high bit.
            new BitArray(new[] {bitArray.Get(47), bitArray.Get(46)}).CopyTo(bytAux_9, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode =
                ((int)bytAux_9[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            var bytAux_10 = new byte[1];
            new BitArray(new[] {bitArray.Get(49), bitArray.Get(48)}).CopyTo(bytAux_10, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode =
                ((int)bytAux_10[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitArray[50];

            Ajuste.Config.AuxOutFlags.GearDetection_EN = bitArray[51];
            // GearChangeOutMode is decoded with ShiftAlertModeEnum, the same one-bit enum type
            // that ShiftAlertMode reads from bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode =
                (ShiftAlertModeEnum)Convert.ToInt32(bitArray[52]);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitArray[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitArray[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitArray[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitArray[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitArray[57];

            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitArray[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)Convert.ToInt32(bitArray[59]);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitArray[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitArray[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitArray[62];
            // Bit 63 is the last index that the length check at the top guarantees exists.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode =
                (GearDetectionPulseModeEnum)Convert.ToInt32(bitArray[63]);
        }

        /// <summary>
        ///     Seta valores no bloco de ajuste AlertasFlags.
        /// </summary>
        /// <param name="buffer">Buffer.</param>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // idx starts at zero and is passed by reference to every SubArrayFromRefIdx and
            // ToShort call. The sections are therefore consumed back to back: enabled flags, then
            // action flags, then the scaled values. Moving or removing any read shifts every field
            // after it.
            var idx = 0;
            var ste = buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray();
            // The enabled flags fill bits 0 through 30 with one boolean per alert. They use the
            // same alert order that AlertOutputFlags_SetData reads from its own block.
            var ed = BitMisc.ToReverseBitArray(ste);

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = ed.Get(0);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = ed.Get(1);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = ed.Get(2);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = ed.Get(3);

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = ed.Get(4);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = ed.Get(5);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = ed.Get(6);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = ed.Get(7);

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = ed.Get(8);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = ed.Get(9);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = ed.Get(10);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = ed.Get(11);

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = ed.Get(12);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = ed.Get(13);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = ed.Get(14);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = ed.Get(15);

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = ed.Get(16);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = ed.Get(17);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = ed.Get(18);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = ed.Get(19);

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = ed.Get(20);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor = ed.Get(21);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor = ed.Get(22);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor = ed.Get(23);

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor = ed.Get(24);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor = ed.Get(25);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor = ed.Get(26);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor = ed.Get(27);

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError = ed.Get(28);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError = ed.Get(29);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError = ed.Get(30);

            // The action block is taken from the position left by the enabled-block read, so it
            // depends on AlertEnabledFlagsType.SIZE_BYTES being consumed first.
            var stp = buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray();
            var ad = BitMisc.ToReverseBitArray(stp);

            // Each alert action is a three-bit group passed with the highest index first, the same
            // ordering the BitArray-built fields use. ExcessRPM reads bits 0 to 2, InjectionOpen
            // bits 3 to 5, and so on in steps of three.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM =
                new[] {ad.Get(2), ad.Get(1), ad.Get(0)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen =
                new[] {ad.Get(5), ad.Get(4), ad.Get(3)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM =
                new[] {ad.Get(8), ad.Get(7), ad.Get(6)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP =
                new[] {ad.Get(11), ad.Get(10), ad.Get(9)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress =
                new[] {ad.Get(14), ad.Get(13), ad.Get(12)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress =
                new[] {ad.Get(17), ad.Get(16), ad.Get(15)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress =
                new[] {ad.Get(20), ad.Get(19), ad.Get(18)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp =
                new[] {ad.Get(23), ad.Get(22), ad.Get(21)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress =
                new[] {ad.Get(26), ad.Get(25), ad.Get(24)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail =
                new[] {ad.Get(29), ad.Get(28), ad.Get(27)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // EGT_HI starts at bit 32, not 30, so bits 30 and 31 of the action block are passed
            // over. The three-bit groups then continue from 32.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI =
                new[] {ad.Get(34), ad.Get(33), ad.Get(32)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO =
                new[] {ad.Get(37), ad.Get(36), ad.Get(35)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit =
                new[] {ad.Get(40), ad.Get(39), ad.Get(38)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress =
                new[] {ad.Get(43), ad.Get(42), ad.Get(41)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor =
                new[] {ad.Get(46), ad.Get(45), ad.Get(44)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError =
                new[] {ad.Get(49), ad.Get(48), ad.Get(47)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed =
                new[] {ad.Get(52), ad.Get(51), ad.Get(50)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost =
                new[] {ad.Get(55), ad.Get(54), ad.Get(53)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat =
                new[] {ad.Get(58), ad.Get(57), ad.Get(56)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature =
                new[] {ad.Get(61), ad.Get(60), ad.Get(59)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // InjectorDriver starts at bit 64, passing over bits 62 and 63 after
            // EGateOvertemperature. Twenty-one alerts get an action code in this method, against
            // thirty-one enabled flags above.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver =
                new[] {ad.Get(66), ad.Get(65), ad.Get(64)}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // The scaled values follow the action block as consecutive shorts. ExcessRPM is stored
            // as a plain count.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // This value is stored in tenths, so a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // Pressures are stored in thousandths, so a raw 2500 becomes 2.5. The same factor
            // applies to the MAP, oil and fuel pressure fields below.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // The RPM half of this pair is unscaled and is read after its pressure half.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // Engine temperature is stored in tenths, so a raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // Both differential fuel pressure values are in thousandths, with _Press read before
            // _Error.
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // This value is stored in thousands, so a raw 120 becomes 120000. The multiplication
            // is done in int arithmetic, where the largest short times 1000 (32,767,000) still
            // fits.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref idx) * 1000;
        }

        /// <summary>
        ///     Seta valores no bloco de ajuste AlertOutputFlags.
        /// </summary>
        /// <param name="buffer">Buffer.</param>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            var idx = 0;
            var or = buffer.SubArrayFromRefIdx(ref idx, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray();
            // The buffer opens with the output-enable block, and its bit array is read by fixed
            // index.
            var od = BitMisc.ToReverseBitArray(or);

            // Bits 0 through 30 map one to one onto the same alerts, in the same order, as
            // AlertEnabledFlags in AlertasFlags_SetData.
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = od.Get(0);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = od.Get(1);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = od.Get(2);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = od.Get(3);

            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = od.Get(4);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = od.Get(5);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = od.Get(6);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = od.Get(7);

            Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = od.Get(8);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = od.Get(9);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = od.Get(10);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = od.Get(11);

            Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = od.Get(12);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = od.Get(13);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = od.Get(14);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = od.Get(15);

            Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = od.Get(16);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = od.Get(17);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = od.Get(18);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = od.Get(19);

            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = od.Get(20);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor = od.Get(21);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor = od.Get(22);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor = od.Get(23);

            Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor = od.Get(24);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor = od.Get(25);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor = od.Get(26);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor = od.Get(27);

            Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError = od.Get(28);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError = od.Get(29);
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError = od.Get(30);
        }

        /// <summary>
        ///     Seta valores no bloco de ajuste WheelFlags.
        /// </summary>
        /// <param name="buffer">Buffer.</param>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest index read is 13, yet 16 bits are required. Bits 6, 7, 14 and 15 are not
            // read.
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Each tire-type flag is one bit, which Convert.ToInt32 maps to value 0 or 1 of
            // WheelTireTypeEnum.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)Convert.ToInt32(bitArray[0]);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)Convert.ToInt32(bitArray[1]);
            var bytAux_1 = new byte[1];
            // TractionType uses bit 2 as its high bit and bit 3 as its low bit, so bit 2 set alone
            // gives 2.
            new BitArray(new[] {bitArray.Get(3), bitArray.Get(2)}).CopyTo(bytAux_1, 0);
            Ajuste.Config.WheelFlags.TractionType =
                ((int)bytAux_1[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitArray[4];
            // DriveshaftWheelType is another one-bit tire type, placed after the
            // DriveshaftCalcSpeed_EN flag at bit 4.
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)Convert.ToInt32(bitArray[5]);
            // The data sources are three-bit groups handed to BitMisc.BitsToInt with the highest
            // index first, the same ordering as the BitArray-built fields. Front uses bits 8 to 10
            // and rear uses bits 11 to 13.
            Ajuste.Config.WheelFlags.FrontDataSource =
                BitMisc.BitsToInt(new[] {bitArray.Get(10), bitArray.Get(9), bitArray.Get(8)})
                    .TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource =
                BitMisc.BitsToInt(new[] {bitArray.Get(13), bitArray.Get(12), bitArray.Get(11)})
                    .TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        ///     Seta valores no bloco de ajuste GearRamps.
        /// </summary>
        /// <param name="buffer">Buffer.</param>
        private void GearRamps_SetData(ByteArray buffer)
        {
            // Each ToShort call advances idx, and every entry makes two reads. Entry i therefore
            // takes the values at positions 2i and 2i+1 of the short sequence.
            var idx = 0;
            // Clearing first makes the table hold exactly GEARRAMPTABLECAPACITY entries from this
            // buffer, keyed 0 upward. Without it, the loop would add to keys left by an earlier
            // load.
            Ajuste.Config.GearRamps.Table.Clear();
            for (var i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                // Atraso is stored in tenths and Tempo in hundredths, so raw values 25 and 150
                // become 2.5 and 1.5. Atraso must be read before Tempo to keep the pair aligned.
                var item = new GearRampItem
                {
                    Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10.0,
                    Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100.0
                };
                // The key is the loop index, so table order matches buffer order.
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        ///     Seta valores no bloco de ajuste ProNitroFlags.
        /// </summary>
        /// <param name="buffer">Buffer.</param>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only bits 0 to 3 are read, but at least 16 bits are required before anything is
            // assigned.
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.ProNitroFlags.Enabled = bitArray[0];
            var bytAux_1 = new byte[1];
            // StartMode uses bit 1 as its high bit and bit 2 as its low bit. Bit 1 set with bit 2
            // clear gives 2, and both set gives 3.
            new BitArray(new[] {bitArray.Get(2), bitArray.Get(1)}).CopyTo(bytAux_1, 0);
            Ajuste.Config.ProNitroFlags.StartMode =
                ((int)bytAux_1[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            // OutputMode is a single bit, which maps to value 0 or 1 of ProNitroOutputModeEnum.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroOutputModeEnum)Convert.ToInt32(bitArray[3]);
        }
    }
}
