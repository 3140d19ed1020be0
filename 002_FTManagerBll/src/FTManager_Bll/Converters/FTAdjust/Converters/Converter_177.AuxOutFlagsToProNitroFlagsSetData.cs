/*
 * Decodes fixed-layout configuration buffers into the settings held under this.Ajuste.Config, with
 * one private method per block. Flag blocks are turned into a BitArray by
 * BitMisc.ToReverseBitArray and then read by fixed bit index, so each block's layout lives
 * entirely in the index numbers below. Fields wider than one bit list their bits with the highest
 * index first. Those bits are turned into a number, or passed straight to TryParseEnum, and mapped
 * to an enum. Numeric blocks are read as consecutive shorts through a local index passed by ref
 * and scaled to engineering units. Each method reads its buffer from the start and overwrites only
 * its own part of the configuration.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters {
    using FTManager_Bll.FTAdjust;
    using FTManager_Bll.FTAdjust.Configuration.Alertas;
    using FTManager_Bll.FTAdjust.Configuration.FlagsType;
    using FTManager_Bll.FTAdjust.Configuration.Gear;
    using FTManager_Bll.Util;
    using System;
    using System.Collections;
    using System.Linq;

    public partial class Converter_177 : IConverter
    {

        /// <summary>
        /// Unpacks the auxiliary-output flag block. Single bits become booleans or two-valued
        /// enums, and runs of two or three adjacent bits become multi-valued modes; bits 0 through
        /// 63 are all read, with no gaps.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any assignment, so a buffer of under 64 bits throws
            // InvalidOperationException and leaves AuxOutFlags unchanged instead of half updated.
            if (ba.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] tmpBytes = new byte[1];
            // The bits are listed in reverse so that ba[1] lands at index 0 of the new BitArray.
            // CopyTo packs index 0 into the least significant bit of the byte, which makes ba[0]
            // the high bit. Example: ba[0] = true and ba[1] = false give tmpBytes[0] = 2, and both
            // true give 3.
            BitArray bits = new BitArray(new bool[] { ba.Get(1), ba.Get(0) });
            bits.CopyTo(tmpBytes, 0);
            // The decoded number goes to Util.Extensions.TryParseEnum together with the property's
            // present value, and the result replaces that property.
            this.Ajuste.Config.AuxOutFlags.EletroMode_1 = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.AuxOutFlags.EletroMode_1);
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_1 = ba[2];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_1 = ba[3];
            // Each field decodes into a newly allocated byte, so nothing from the previous field's
            // value can carry into this one.
            tmpBytes = new byte[1];
            bits = new BitArray(new bool[] { ba.Get(5), ba.Get(4) });
            bits.CopyTo(tmpBytes, 0);
            this.Ajuste.Config.AuxOutFlags.EletroMode_2 = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.AuxOutFlags.EletroMode_2);
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_2 = ba[6];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_2 = ba[7];
            tmpBytes = new byte[1];
            bits = new BitArray(new bool[] { ba.Get(9), ba.Get(8) });
            bits.CopyTo(tmpBytes, 0);
            this.Ajuste.Config.AuxOutFlags.FuelPumpMode = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.AuxOutFlags.FuelPumpMode);
            // Bit 10 stands alone between the fuel pump mode (bits 8–9) and the AC actuation mode
            // (bits 11–12), so field boundaries here are not aligned to bytes or bit pairs.
            this.Ajuste.Config.AuxOutFlags.ShiftOutputEN = ba[10];
            tmpBytes = new byte[1];
            bits = new BitArray(new bool[] { ba.Get(12), ba.Get(11) });
            bits.CopyTo(tmpBytes, 0);
            this.Ajuste.Config.AuxOutFlags.AC_Actuation = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.AuxOutFlags.AC_Actuation);
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = ba[13];
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = ba[14];
            this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = ba[15];
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = ba[16];
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = ba[17];
            tmpBytes = new byte[1];
            // This three-bit field uses the same ordering: ba[20] gets weight 1, ba[19] weight 2
            // and ba[18] weight 4. Example: ba[18] = true, ba[19] = false and ba[20] = true give
            // 5.
            bits = new BitArray(new bool[] { ba.Get(20), ba.Get(19), ba.Get(18) });
            bits.CopyTo(tmpBytes, 0);
            this.Ajuste.Config.AuxOutFlags.BOOST_Mode = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.AuxOutFlags.BOOST_Mode);
            this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = ba[21];
            // Single-bit enum fields are cast directly from 0 or 1, so the enum members with those
            // numeric values are what a cleared or set bit selects.
            this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(ba[22] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = ba[23];
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(ba[24] ? 1 : 0);
            tmpBytes = new byte[1];
            bits = new BitArray(new bool[] { ba.Get(27), ba.Get(26), ba.Get(25) });
            bits.CopyTo(tmpBytes, 0);
            this.Ajuste.Config.AuxOutFlags.NITRO_Mode = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.AuxOutFlags.NITRO_Mode);
            this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = ba[28];
            this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(ba[29] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags.NITRO_TempEN = ba[30];
            this.Ajuste.Config.AuxOutFlags.MapOut_EN = ba[31];
            // Bit 32 starts the second group of 32 bits, and reading continues without gaps up to
            // bit 63.
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = ba[32];
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = ba[33];
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = ba[34];
            this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = ba[35];
            this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = ba[36];
            this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = ba[37];
            this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = ba[38];
            this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = ba[39];
            tmpBytes = new byte[1];
            bits = new BitArray(new bool[] { ba.Get(42), ba.Get(41), ba.Get(40) });
            bits.CopyTo(tmpBytes, 0);
            this.Ajuste.Config.AuxOutFlags.GearDetectionMode = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.AuxOutFlags.GearDetectionMode);
            this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = ba[43];
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = ba[44];
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = ba[45];
            tmpBytes = new byte[1];
            bits = new BitArray(new bool[] { ba.Get(47), ba.Get(46) });
            bits.CopyTo(tmpBytes, 0);
            // Bits 46–47 and 48–49 are two separate two-bit modes. Each gets its own byte, so the
            // two values are never combined.
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            tmpBytes = new byte[1];
            bits = new BitArray(new bool[] { ba.Get(49), ba.Get(48) });
            bits.CopyTo(tmpBytes, 0);
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = ba[50];
            this.Ajuste.Config.AuxOutFlags.GearDetection_EN = ba[51];
            this.Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(ba[52] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = ba[53];
            this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = ba[54];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = ba[55];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = ba[56];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = ba[57];
            this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN = ba[58];
            this.Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(ba[59] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = ba[60];
            this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = ba[61];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = ba[62];
            // Bit 63 is the highest index read, which matches the 64-bit minimum enforced at the
            // top.
            this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(ba[63] ? 1 : 0);
        }

        /// <summary>
        /// Decodes one alert buffer made of three consecutive sections: enable bits, action codes
        /// and numeric thresholds. idx is shared by every read and advanced by each one, so the
        /// sections must be consumed in exactly this order; reordering any read shifts every later
        /// value.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Takes AlertEnabledFlagsType.SIZE_BYTES bytes from the front and moves idx past them.
            // If this section gives fewer than 31 bits, the BitArray indexer throws
            // ArgumentOutOfRangeException after the earlier flags have already been assigned.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            // Bits 0 to 30 each map to one alert, in the same alert order used by the action codes
            // and the output flags; bit 31 is not read.
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = ba[0];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = ba[1];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = ba[2];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = ba[3];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = ba[4];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = ba[5];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = ba[6];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = ba[7];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = ba[8];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = ba[9];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = ba[10];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = ba[11];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = ba[12];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = ba[13];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = ba[14];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = ba[15];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = ba[16];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = ba[17];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = ba[18];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = ba[19];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = ba[20];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor = ba[21];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor = ba[22];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor = ba[23];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor = ba[24];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor = ba[25];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor = ba[26];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor = ba[27];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError = ba[28];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError = ba[29];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError = ba[30];

            ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // Each alert's action is a three-bit code, passed to TryParseEnum as a bool array with
            // its highest index first, the same ordering this class uses for multi-bit fields.
            // Example: ExcessRPM uses bits 0–2 and InjectionOpen bits 3–5.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[2], ba[1], ba[0] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[5], ba[4], ba[3] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[8], ba[7], ba[6] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[11], ba[10], ba[9] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[14], ba[13], ba[12] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[17], ba[16], ba[15] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[20], ba[19], ba[18] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[23], ba[22], ba[21] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[26], ba[25], ba[24] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[29], ba[28], ba[27] });
            // This field starts at bit 32, not 30. Ten three-bit codes fill bits 0–29 of each
            // 32-bit group, and bits 30 and 31 are not read. The same gap falls at bits 62 and 63,
            // which is why InjectorDriver uses bits 64–66.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[34], ba[33], ba[32] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[37], ba[36], ba[35] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[40], ba[39], ba[38] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[43], ba[42], ba[41] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[46], ba[45], ba[44] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[49], ba[48], ba[47] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[52], ba[51], ba[50] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[55], ba[54], ba[53] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[58], ba[57], ba[56] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[61], ba[60], ba[59] });
            // Only the first 21 alerts get an action code. The sensor and error alerts from
            // EngineTempSensor onward have an enable bit but no code read here.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = Util.Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[66], ba[65], ba[64] });

            // idx now points just past the action section, so the thresholds are read from there
            // as consecutive shorts in the fixed order below.
            this.Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // The raw value is converted to double before multiplying so the fraction survives: a
            // raw 855 becomes 85.5.
            this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
            // Pressures use a factor of .001, so a raw 2500 becomes 2.5.
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            this.Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
            this.Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
            this.Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
            this.Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
            // Temperature uses .1, like the injector percentage, so a raw 1050 gives 105.0.
            this.Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * .1;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
            this.Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref idx) * 1000;
        }
        /// <summary>
        /// Reads only the output-enable section: one bit per alert, bits 0 to 30, in the same alert
        /// order as the enable flags above. idx is advanced, but nothing further is read from the
        /// buffer.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            int idx = 0;
            BitArray ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray());
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = ba[0];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = ba[1];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = ba[2];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = ba[3];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = ba[4];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = ba[5];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = ba[6];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = ba[7];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = ba[8];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = ba[9];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = ba[10];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = ba[11];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = ba[12];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = ba[13];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = ba[14];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = ba[15];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = ba[16];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = ba[17];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = ba[18];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = ba[19];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = ba[20];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor = ba[21];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor = ba[22];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor = ba[23];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor = ba[24];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor = ba[25];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor = ba[26];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor = ba[27];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError = ba[28];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError = ba[29];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError = ba[30];
        }

        /// <summary>
        /// Decodes the wheel flag block, which must give at least 16 bits. Bits 6, 7, 14 and 15 are
        /// not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(ba[0] ? 1 : 0);
            this.Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(ba[1] ? 1 : 0);
            byte[] tmpBytes = new byte[1];
            // Uses the same two-bit decoding as the aux-output block, with ba[2] as the high bit.
            // Example: ba[2] = true and ba[3] = true give 3, and ba[3] alone gives 1.
            BitArray bits = new BitArray(new bool[] { ba.Get(3), ba.Get(2) });
            bits.CopyTo(tmpBytes, 0);
            this.Ajuste.Config.WheelFlags.TractionType = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.WheelFlags.TractionType);
            this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = ba[4];
            this.Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(ba[5] ? 1 : 0);
            // These three-bit data-source fields go through BitMisc.BitsToInt instead of a
            // BitArray and a byte. The bits are listed in the same order, highest index first;
            // front uses bits 8–10 and rear bits 11–13.
            this.Ajuste.Config.WheelFlags.FrontDataSource = Util.Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { ba.Get(10), ba.Get(9), ba.Get(8) }), this.Ajuste.Config.WheelFlags.FrontDataSource);
            this.Ajuste.Config.WheelFlags.RearDataSource = Util.Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { ba.Get(13), ba.Get(12), ba.Get(11) }), this.Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of shorts, one pair per entry. It
        /// always reads exactly GearRampTable.GEARRAMPTABLECAPACITY entries, because the buffer
        /// carries no count of its own.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int idx = 0;
            // The table is cleared first so it ends up holding only the entries from this buffer,
            // keyed 0 to capacity minus one.
            this.Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem item = new GearRampItem();
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100;
                this.Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Decodes the pro-nitro flag block. Bit 0 is the enable flag, bits 1 and 2 form the start
        /// mode and bit 3 the output mode; the length check requires 16 bits even though only four
        /// are read.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.ProNitroFlags.Enabled = ba[0];
            byte[] tmpBytes = new byte[1];
            // ba[1] is the high bit here: ba[1] = true and ba[2] = false give a start mode value
            // of 2.
            BitArray bits = new BitArray(new bool[] { ba.Get(2), ba.Get(1) });
            bits.CopyTo(tmpBytes, 0);
            this.Ajuste.Config.ProNitroFlags.StartMode = Util.Extensions.TryParseEnum(tmpBytes[0], this.Ajuste.Config.ProNitroFlags.StartMode);
            this.Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(ba.Get(3) ? 1 : 0);
        }
    }


}
