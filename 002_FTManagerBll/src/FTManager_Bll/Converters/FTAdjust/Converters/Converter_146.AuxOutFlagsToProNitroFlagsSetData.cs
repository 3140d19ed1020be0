/*
 * Decodes packed configuration bytes into the matching sections of Ajuste.Config: auxiliary output
 * flags, alert settings, wheel flags, the gear ramp table and pro nitro flags. Each method takes a
 * ByteArray and either turns the whole buffer into a BitArray with ToReverseBitArray or walks it
 * with a running offset that the extension helpers advance. The decoded values are written
 * straight into Ajuste.Config, replacing what was there. Multi-bit enum fields are rebuilt by
 * placing the higher-indexed bit first in a BitArray and copying it into one byte, which makes the
 * lower-indexed bit the most significant one.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = global::FTManager_Bll.FTAdjust;

    public partial class Converter_146 : IConverter
    {



        /// <summary>
        /// Unpacks a 64-bit flag block into Ajuste.Config.AuxOutFlags, using fixed bit positions 0
        /// to 63 within the bit array produced by ToReverseBitArray.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            // Bits up to index 63 are read below, so anything shorter than 64 bits is rejected
            // before any property is written; a longer buffer is accepted and its extra bits are
            // ignored.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            {
                byte[] vec = new byte[1];
                // BitArray.CopyTo puts element 0 in the least significant bit, so bits[1] weighs 1
                // and bits[0] weighs 2. For example, bits[0]=true and bits[1]=false give 2, and
                // both true give 3.
                BitArray ba = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
                ba.CopyTo(vec, 0);
                // The raw number goes through TryParseEnum, with the property's current value
                // passed as the second argument.
                Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)vec[0]).TryParseEnum(
                   Ajuste.Config.AuxOutFlags.EletroMode_1);
                Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
                Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];
            }
            {
                byte[] vec = new byte[1];
                // This is the same two-bit layout as the first electro output, shifted to bits 4
                // and 5, where bit 4 is the high bit.
                BitArray ba = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
                ba.CopyTo(vec, 0);
                Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.AuxOutFlags.EletroMode_2);
                Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
                Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];
            }
            {
                byte[] vec = new byte[1];
                // Bits 8 and 9 form a two-bit field with bit 8 as the high bit. Bit 10 is a
                // separate flag, not part of this value.
                BitArray ba = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
                ba.CopyTo(vec, 0);
                Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.AuxOutFlags.FuelPumpMode);
                Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];
            }
            {
                byte[] vec = new byte[1];
                BitArray ba = new BitArray(new bool[] { bits.Get(12), bits.Get(11) });
                ba.CopyTo(vec, 0);
                Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.AuxOutFlags.AC_Actuation);
                Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
                Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
                Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            }
            // Bits 16 and 17 are single flags that sit between the AC group and the three-bit
            // boost field.
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];
            {
                byte[] vec = new byte[1];
                // This is a three-bit field with weights bits[20]=1, bits[19]=2 and bits[18]=4.
                // For example, bits 18..20 = 1,0,1 give 5.
                BitArray ba = new BitArray(new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) });
                ba.CopyTo(vec, 0);
                Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.AuxOutFlags.BOOST_Mode);
                Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
                // A single bit is cast directly to the enum as 0 or 1, with no TryParseEnum step.
                Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);
                Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
                Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);
            }
            {
                byte[] vec = new byte[1];
                // Bits 25 to 27 use the same three-bit layout as the boost mode, with bit 25 as
                // the high bit, so values run from 0 to 7.
                BitArray ba = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
                ba.CopyTo(vec, 0);
                Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.AuxOutFlags.NITRO_Mode);
                Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
                Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);
                Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];
            }
            // Bits 31 to 39 each map one-to-one to a boolean property.
            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];
            {
                byte[] vec = new byte[1];
                // Bits 40 to 42 form the gear detection mode as a three-bit value, with bit 40 as
                // the most significant.
                BitArray ba = new BitArray(new bool[] { bits.Get(42), bits.Get(41), bits.Get(40) });
                ba.CopyTo(vec, 0);
                Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.AuxOutFlags.GearDetectionMode);
                Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];
            }
            {
                byte[] vec = new byte[1];
                // Bits 46 and 47 form a two-bit value with bit 46 as the high bit. Bits 48 and 49
                // follow with the same layout.
                BitArray ba = new BitArray(new bool[] { bits.Get(47), bits.Get(46) });
                ba.CopyTo(vec, 0);
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            }
            {
                byte[] vec = new byte[1];
                BitArray ba = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });
                ba.CopyTo(vec, 0);
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
                Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
                Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            }
            // From here to the end, each remaining bit from 52 to 63 maps to one property. Those
            // that are enum-typed take 0 or 1 by a direct cast.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bits[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bits[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Bit 63 is the last bit covered by the 64-bit length check above.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);
        }
        /// <summary>
        /// Reads the alert settings in sequence: an enabled-flags block, an action-flags block, and
        /// then a run of shorts. Each read advances the shared offset, so the order of these
        /// statements is the buffer layout.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // The offset starts at the beginning of the buffer and is moved forward by every
            // SubArrayFromRefIdx and ToShort call that follows.
            int offset = 0;
            {
                // Only the first AlertEnabledFlagsType.SIZE_BYTES bytes are turned into bits here.
                // Bit i enables alert i, for indices 0 to 12.
                var alertsEnb = buffer.SubArrayFromRefIdx(ref offset, FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = alertsEnb[0];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = alertsEnb[1];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = alertsEnb[2];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = alertsEnb[3];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = alertsEnb[4];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = alertsEnb[5];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = alertsEnb[6];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = alertsEnb[7];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = alertsEnb[8];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = alertsEnb[9];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = alertsEnb[10];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = alertsEnb[11];
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = alertsEnb[12];
            }
            {
                // The action block follows the enabled block. Each alert takes three consecutive
                // bits, which are passed to TryParseEnum with the highest index first.
                var alertsAct = buffer.SubArrayFromRefIdx(ref offset,
                    FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { alertsAct[2], alertsAct[1], alertsAct[0] }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { alertsAct[5], alertsAct[4], alertsAct[3] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { alertsAct[8], alertsAct[7], alertsAct[6] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { alertsAct[11], alertsAct[10], alertsAct[9] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { alertsAct[14], alertsAct[13], alertsAct[12] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { alertsAct[17], alertsAct[16], alertsAct[15] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { alertsAct[20], alertsAct[19], alertsAct[18] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { alertsAct[23], alertsAct[22], alertsAct[21] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { alertsAct[26], alertsAct[25], alertsAct[24] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { alertsAct[29], alertsAct[28], alertsAct[27] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                // The EGT alerts start at bit 32, so bits 30 and 31 of the action block are not
                // read.
                Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] { alertsAct[34], alertsAct[33], alertsAct[32] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] { alertsAct[37], alertsAct[36], alertsAct[35] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[] { alertsAct[40], alertsAct[39], alertsAct[38] }.TryParseEnum
                    <FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            }
            // The RPM thresholds, here and MinOilPressRPM_RPM below, are stored as read. Most
            // other fields are scaled by 0.1 or 0.001.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref offset);
            // A raw short of 853 becomes 85.3 after the 0.1 scale.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = (Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1);
            // The pressure fields use a 0.001 scale, so a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = (Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001);
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref offset);
            Ajuste.Config.AlertasFlags.ExcessMapPress = (Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001);
            Ajuste.Config.AlertasFlags.HighOilPress = (Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001);
            Ajuste.Config.AlertasFlags.LowOilPress = (Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001);
            Ajuste.Config.AlertasFlags.LowFuelPress = (Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001);
            Ajuste.Config.AlertasFlags.HighEngineTemp = (Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1);
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = (Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001);
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = (Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001);
            var EGT_HI = buffer.ToShort(ref offset);
        }
        /// <summary>
        /// Unpacks the wheel flag bits into Ajuste.Config.WheelFlags. Only bits 0 to 5 and 8 to 13
        /// are read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();
            // The highest bit read is 13, and a buffer shorter than 16 bits is rejected before any
            // property is written.
            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.WheelFlags.FrontWheelType = (FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(flags[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(flags[1] ? 1 : 0);
            {
                byte[] vec = new byte[1];
                // Bits 2 and 3 form the traction type, with bit 2 as the high bit, giving values 0
                // to 3.
                BitArray ba = new BitArray(new bool[] { flags.Get(3), flags.Get(2) });
                ba.CopyTo(vec, 0);
                Ajuste.Config.WheelFlags.TractionType = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.WheelFlags.TractionType);
            }
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = flags[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(flags[5] ? 1 : 0);
            // Three bits are passed to BitMisc.BitsToInt with the highest index first. Bits 8 to
            // 10 feed the front source, and bits 11 to 13 feed the rear source.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new[] { flags[10], flags[9], flags[8] }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new[] { flags[13], flags[12], flags[11] }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);

        }
        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive entries. Each entry
        /// is two shorts: a delay followed by a time.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int offset = 0;
            // Clearing first means the loop starts from an empty table, so the table ends up
            // holding exactly the entries read here under keys 0 to capacity minus 1.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                {
                    FTAdjust.Configuration.Gear.GearRampItem ri = new FTAdjust.Configuration.Gear.GearRampItem();
                    // The delay is divided by 10 and the time by 100. For example, raw values 25
                    // and 150 give Atraso 2.5 and Tempo 1.5.
                    ri.Atraso = (Convert.ToDouble(buffer.ToShort(ref offset)) / 10.0);
                    ri.Tempo = (Convert.ToDouble(buffer.ToShort(ref offset)) / 100.0);
                    // The loop index is used as the key, so entry i in the buffer becomes table
                    // key i.
                    Ajuste.Config.GearRamps.Table.Add(i, ri);
                }
            }
        }
        /// <summary>
        /// Unpacks the pro nitro flags. Only bits 0 to 3 are used.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();
            // At least 16 bits are required, although only the first four are read.
            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.ProNitroFlags.Enabled = flags[0];
            {
                byte[] vec = new byte[1];
                // Bits 1 and 2 form the start mode, with bit 1 as the high bit. For example, bit 1
                // set and bit 2 clear give 2.
                BitArray ba = new BitArray(new bool[] { flags[2], flags[1] });
                ba.CopyTo(vec, 0);
                Ajuste.Config.ProNitroFlags.StartMode = ((int)vec[0]).TryParseEnum(
                    Ajuste.Config.ProNitroFlags.StartMode);
            }
            // Bit 3 selects the output mode and is cast to the enum as 0 or 1.
            Ajuste.Config.ProNitroFlags.OutputMode = (FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum)(flags[3] ? 1 : 0);
        }
    }
}
