/*
 * Decodes packed binary buffers into groups of settings on Ajuste.Config for the partial
 * Converter_166 class. Each method takes one ByteArray and overwrites one group: auxiliary
 * outputs, alerts, wheels, gear ramps or pro-nitro. The methods don't call each other and share
 * only Ajuste.Config. The flag decoders turn the whole buffer into a BitArray with
 * ToReverseBitArray and read fixed bit positions. Multi-bit fields are rebuilt into a small
 * integer before enum conversion, while the alert and gear-ramp decoders walk a byte cursor passed
 * by ref, so their read order fixes the layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {
        /// <summary>
        /// Reads a 64-bit flag word that covers positions 0 to 63 with no gaps and no reuse; any
        /// bits past 63 are ignored. Enum fields span two or three adjacent positions, and the
        /// lower position is always the more significant bit.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // Fewer than 64 bits means at least one field has no source bit, so the method stops
            // before changing any setting.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] result;

            result = new byte[1] { 0 };
            // BitArray.CopyTo puts the first element into the least significant bit of the byte,
            // so bits[1] is worth 1 and bits[0] is worth 2. For example, bits[0]=true and
            // bits[1]=false gives result[0]=2.
            new BitArray(new bool[] { bits.Get(1), bits.Get(0) }).CopyTo(result, 0);
            // The integer goes to TryParseEnum together with the property's current value, and the
            // outcome is written back to the same property. The same pattern repeats for every
            // multi-bit field below.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)result[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

            result = new byte[1] { 0 };
            new BitArray(new bool[] { bits.Get(5), bits.Get(4) }).CopyTo(result, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)result[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];

            result = new byte[1] { 0 };
            new BitArray(new bool[] { bits.Get(9), bits.Get(8) }).CopyTo(result, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)result[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

            result = new byte[1] { 0 };
            new BitArray(new bool[] { bits.Get(12), bits.Get(11) }).CopyTo(result, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)result[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];

            result = new byte[1] { 0 };
            // Three-bit field with weights 4, 2 and 1 for bits 18, 19 and 20. For example, bits
            // 18=1, 19=0 and 20=1 produce the value 5.
            new BitArray(new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) }).CopyTo(result, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)result[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // Single-bit enum fields map true to one member and false to the other. Here true
            // means Invertida and false means Normal.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = bits[22] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = bits[24] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;

            result = new byte[1] { 0 };
            // The nitro mode uses the same three-bit layout as the boost mode, at positions 25 to
            // 27 with bit 25 most significant.
            new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) }).CopyTo(result, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)result[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = bits[29] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];

            // Positions 31 to 39 are plain booleans, each read straight into its property with no
            // conversion.
            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];

            result = new byte[1] { 0 };
            // Gear detection mode takes three bits, 40 to 42, with bit 40 worth 4.
            new BitArray(new bool[] { bits.Get(42), bits.Get(41), bits.Get(40) }).CopyTo(result, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)result[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            result = new byte[1] { 0 };
            new BitArray(new bool[] { bits.Get(47), bits.Get(46) }).CopyTo(result, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)result[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            result = new byte[1] { 0 };
            new BitArray(new bool[] { bits.Get(49), bits.Get(48) }).CopyTo(result, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)result[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            // GearChangeOutMode is decoded with ShiftAlertModeEnum. True gives PorMarcha and false
            // gives Unico, the same mapping as ShiftAlertMode at bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = bits[52] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = bits[59] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Bit 63 is the last position read. True selects Subida and false selects Descida.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = bits[63] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }

        /// <summary>
        /// Decodes the alert block as three consecutive sections: enabled flags, action codes, then
        /// twelve 16-bit thresholds. Unlike the other flag decoders, it doesn't check the buffer
        /// length first.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Shared read cursor passed by ref to every read, so each section starts where the
            // previous one stopped. Reordering any read shifts every value after it.
            int aux = 0;

            // Only the first AlertEnabledFlagsType.SIZE_BYTES bytes are turned into bits.
            // Positions 0 to 19 each enable one alert.
            BitArray bits = buffer.SubArrayFromRefIdx(ref aux, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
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
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bits[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bits[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bits[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = bits[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = bits[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = bits[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = bits[19];

            // The next AlertActionsFlagsType.SIZE_BYTES bytes hold three-bit action codes, one per
            // alert, in the same alert order as the enabled flags.
            bits = buffer.SubArrayFromRefIdx(ref aux, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // The three bits go to TryParseEnum highest position first, which matches how the
            // multi-bit fields are ordered in the other decoders.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = (new bool[] { bits[2], bits[1], bits[0] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = (new bool[] { bits[5], bits[4], bits[3] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = (new bool[] { bits[8], bits[7], bits[6] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = (new bool[] { bits[11], bits[10], bits[9] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = (new bool[] { bits[14], bits[13], bits[12] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = (new bool[] { bits[17], bits[16], bits[15] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = (new bool[] { bits[20], bits[19], bits[18] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = (new bool[] { bits[23], bits[22], bits[21] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = (new bool[] { bits[26], bits[25], bits[24] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = (new bool[] { bits[29], bits[28], bits[27] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            // Positions 30 and 31 are skipped, so EGT_HI starts at 32 and the later groups run on
            // from there up to position 61.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = (new bool[] { bits[34], bits[33], bits[32] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = (new bool[] { bits[37], bits[36], bits[35] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = (new bool[] { bits[40], bits[39], bits[38] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = (new bool[] { bits[43], bits[42], bits[41] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = (new bool[] { bits[46], bits[45], bits[44] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = (new bool[] { bits[49], bits[48], bits[47] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = (new bool[] { bits[52], bits[51], bits[50] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = (new bool[] { bits[55], bits[54], bits[53] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = (new bool[] { bits[58], bits[57], bits[56] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = (new bool[] { bits[61], bits[60], bits[59] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // The twelve thresholds are 16-bit values read one after another from the cursor, and
            // each has its own scale. ExcessRPM and MinOilPressRPM_RPM are stored unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref aux);
            // Tenths scale: a raw value of 850 becomes 85.0. HighEngineTemp uses the same scale.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
            // Thousandths scale used for the pressure thresholds: a raw value of 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref aux);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            // Integer multiplication, so a raw value of 120 becomes 120000. Even the largest short
            // times 1000 (32,767,000) fits in an int.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref aux) * 1000;
        }

        /// <summary>
        /// Needs at least 16 bits. Positions 6, 7, 14 and 15 are not read, and any bits past the
        /// first 16 are ignored.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] result;

            // For the three tire-type fields, true selects Slick and false selects Radial.
            Ajuste.Config.WheelFlags.FrontWheelType = bits[0] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.RearWheelType = bits[1] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;

            result = new byte[1] { 0 };
            // Traction type with bits[2] worth 2 and bits[3] worth 1. For example, bits[2]=1 and
            // bits[3]=1 gives 3.
            new BitArray(new bool[] { bits.Get(3), bits.Get(2) }).CopyTo(result, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)result[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = bits[5] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;
            // The data-source fields pass three bits, highest position first, to BitsToInt before
            // enum conversion. The front source uses positions 8 to 10 and the rear source uses 11
            // to 13.
            Ajuste.Config.WheelFlags.FrontDataSource = (new bool[] { bits.Get(10), bits.Get(9), bits.Get(8) }).BitsToInt().TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = (new bool[] { bits.Get(13), bits.Get(12), bits.Get(11) }).BitsToInt().TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY entries. Each entry is a pair of
        /// 16-bit values, delay then time, read in sequence from a by-ref cursor.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int aux = 0;
            // Clearing first means the table ends up holding only this buffer's entries, keyed 0
            // to capacity minus one, with no leftovers from earlier data.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                // Atraso is stored in tenths: raw 25 becomes 2.5. It is read before Tempo within
                // each pair, so swapping the two reads would misalign every entry.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref aux)) / 10d;
                // Tempo is stored in hundredths: raw 150 becomes 1.5.
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref aux)) / 100d;
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Only positions 0 to 3 are read, although at least 16 bits are required.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] result;

            Ajuste.Config.ProNitroFlags.Enabled = bits[0];

            result = new byte[1] { 0 };
            // Start mode takes two bits with bits[1] worth 2. For example, bits[1]=1 and bits[2]=0
            // gives 2.
            new BitArray(new bool[] { bits.Get(2), bits.Get(1) }).CopyTo(result, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)result[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);

            // True selects the Invertida output mode and false selects Normal.
            Ajuste.Config.ProNitroFlags.OutputMode = bits[3] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
        }
    }
}
