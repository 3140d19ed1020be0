/*
 * Decodes binary configuration blocks into the shared Ajuste.Config object, one private method per
 * section: auxiliary output flags, alert flags with their thresholds, wheel flags, gear ramps and
 * pro-nitro flags. The flag methods turn the buffer into a bit array and read each setting from a
 * fixed bit position. A setting is read as a plain boolean, as a one-bit enum cast, or as a group
 * of two or three bits packed into a byte or integer and handed to TryParseEnum. The alert and
 * gear-ramp methods instead walk the buffer with a running byte index, so their reads must keep
 * the wire order. Every method writes straight into Ajuste.Config, replacing the values held
 * there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        /// <summary>
        /// Access_AuxOutFlags_Out() - Carrega os dados dos AuxOutFlags do buffer enviado
        /// </summary>
        /// <param name="buffer">buffer de entrada</param>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Every fixed bit position in this method refers to the ordering produced by
            // ToReverseBitArray, so the offsets below are only valid for that ordering.
            var arr = buffer.ToArray().ToReverseBitArray();

            // The last read is bit 63, so a shorter array would index past its end; the check
            // rejects such a buffer before any property has been changed, leaving the config as it
            // was.
            if (arr.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bArr = new byte[1];
            // The BitArray lists the higher-index bit first, and CopyTo puts BitArray index 0 in
            // the byte's lowest bit, so arr[0] becomes the high bit: arr[0]=true with arr[1]=false
            // gives 2, and the reverse gives 1. Every multi-bit group in this class uses this same
            // pattern.
            BitArray bitArray = new BitArray(new bool[] { arr.Get(1), arr.Get(0) });
            bitArray.CopyTo(bArr, 0);

            // TryParseEnum also receives the property's current value; a two-bit code ranges from
            // 0 to 3.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = arr[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = arr[3];

            // Each group starts from a new zeroed byte rather than reusing the previous one.
            bArr = new byte[1];
            bitArray = new BitArray(new bool[] { arr.Get(5), arr.Get(4) });
            bitArray.CopyTo(bArr, 0);

            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.EletroMode_2);

            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = arr[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = arr[7];

            bArr = new byte[1];
            bitArray = new BitArray(new bool[] { arr.Get(9), arr.Get(8) });
            bitArray.CopyTo(bArr, 0);

            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = arr[10];

            bArr = new byte[1];
            bitArray = new BitArray(new bool[] { arr.Get(12), arr.Get(11) });
            bitArray.CopyTo(bArr, 0);

            // AC actuation is bits 11 and 12 with bit 11 high, so bit 11 set and bit 12 clear
            // gives 2.
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = arr[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = arr[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = arr[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = arr[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = arr[17];

            bArr = new byte[1];
            // Three-bit group: value = arr[20]*1 + arr[19]*2 + arr[18]*4, so bits 18, 19, 20 = 1,
            // 0, 1 give 5; codes range from 0 to 7.
            bitArray = new BitArray(new bool[] { arr.Get(20), arr.Get(19), arr.Get(18) });
            bitArray.CopyTo(bArr, 0);

            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = arr[21];
            // Single-bit enums are cast directly: a set bit becomes enum value 1 and a clear bit
            // value 0, with no range check.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)((arr[22]) ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = arr[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)((arr[24]) ? 1 : 0);

            bArr = new byte[1];
            bitArray = new BitArray(new bool[] { arr.Get(27), arr.Get(26), arr.Get(25) });
            bitArray.CopyTo(bArr, 0);

            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);

            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = arr[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)((arr[29]) ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = arr[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = arr[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = arr[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = arr[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = arr[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = arr[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = arr[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = arr[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = arr[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = arr[39];

            bArr = new byte[1];
            // Gear detection mode is bits 40 to 42, with bit 40 as the most significant.
            bitArray = new BitArray(new bool[] { arr.Get(42), arr.Get(41), arr.Get(40) });
            bitArray.CopyTo(bArr, 0);

            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = arr[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = arr[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = arr[45];

            bArr = new byte[1];
            // Two consecutive two-bit modes follow: bits 46–47 here and bits 48–49 for the rev
            // limiter mode, each with its lower index as the high bit.
            bitArray = new BitArray(new bool[] { arr.Get(47), arr.Get(46) });
            bitArray.CopyTo(bArr, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            bArr = new byte[1];
            bitArray = new BitArray(new bool[] { arr.Get(49), arr.Get(48) });
            bitArray.CopyTo(bArr, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = arr[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = arr[51];

            // This bit is cast to ShiftAlertModeEnum, the same enum used for ShiftAlertMode at bit
            // 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)((arr[52]) ? 1 : 0);

            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = arr[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = arr[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = arr[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = arr[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = arr[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = arr[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)((arr[59]) ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = arr[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = arr[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = arr[62];
            // Bit 63 is the highest position read, which is what the 64-bit size check guards.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)((arr[63]) ? 1 : 0);
        }

        /// <summary>
        /// Carrega os dados dos AlertasFlags do buffer enviado
        /// </summary>
        /// <param name="buffer">buffer de entrada</param>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // idx is the byte offset shared by every read below; SubArrayFromRefIdx and ToShort
            // get it by reference and the sequence relies on it advancing past each field, so the
            // sections must be read in this order: enabled flags, action codes, then values.
            int idx = 0;

            /* AlertEnabledFlags */
            var arr = buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

            // Enabled flags use one bit per alert, bits 0 to 19, in the same alert order as the
            // action codes that follow.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = arr[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = arr[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = arr[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = arr[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = arr[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = arr[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = arr[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = arr[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = arr[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = arr[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = arr[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = arr[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = arr[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = arr[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = arr[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = arr[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = arr[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = arr[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = arr[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = arr[19];

            /* AlertActionsFlags */
            arr = buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

            // Each action is a three-bit code listed highest index first, the same order as the
            // byte-packed groups elsewhere in this class: ExcessRPM takes bits 0 to 2,
            // InjectionOpen 3 to 5, and so on.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(2), arr.Get(1), arr.Get(0) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(5), arr.Get(4), arr.Get(3) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(8), arr.Get(7), arr.Get(6) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(11), arr.Get(10), arr.Get(9) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(14), arr.Get(13), arr.Get(12) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(17), arr.Get(16), arr.Get(15) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(20), arr.Get(19), arr.Get(18) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(23), arr.Get(22), arr.Get(21) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(26), arr.Get(25), arr.Get(24) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(29), arr.Get(28), arr.Get(27) });
            // EGT_HI starts at bit 32, not 30: bits 30 and 31 are not read, so every later alert
            // sits two bits further on than a straight run of three-bit groups would place it.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(34), arr.Get(33), arr.Get(32) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(37), arr.Get(36), arr.Get(35) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(40), arr.Get(39), arr.Get(38) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(43), arr.Get(42), arr.Get(41) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(46), arr.Get(45), arr.Get(44) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { arr.Get(49), arr.Get(48), arr.Get(47) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(52), arr.Get(51), arr.Get(50) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(55), arr.Get(54), arr.Get(53) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(58), arr.Get(57), arr.Get(56) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[]{ arr.Get(61), arr.Get(60), arr.Get(59) });

            /* Valores */
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Scaling turns the raw integer into the stored unit: a raw 655 gives 65.5, and for
            // the 0.001 fields a raw 1500 gives 1.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // Engine temperature uses tenths like the injector percentage: a raw 950 gives 95.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // TurboOverspeed is scaled up rather than down: a raw 120 gives 120000, and even a raw
            // 32767 times 1000 stays within int range.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref idx) * 1000;
        }

        /// <summary>
        /// Access_WheelFlags_Out() - Carrega os dados dos WheelFlags do buffer enviado
        /// </summary>
        /// <param name="buffer">buffer de entrada</param>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var arr = buffer.ToArray().ToReverseBitArray();

            // Only bits up to 13 are read, but at least 16 bits are required before anything is
            // assigned.
            if (arr.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Tire types are single-bit enum casts: 1 when the bit is set, 0 otherwise.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)((arr[0]) ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)((arr[1]) ? 1 : 0);

            byte[] bArr = new byte[1];
            // Traction type packs bits 2 and 3 with bit 2 as the high bit, so bits 2, 3 = 1, 0
            // give 2.
            BitArray ba = new BitArray(new bool[] { arr.Get(3), arr.Get(2) });
            ba.CopyTo(bArr, 0);

            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum(bArr[0], Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = arr[4];

            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)((arr[5]) ? 1 : 0);

            // Data sources are three-bit fields at bits 8 to 10 and 11 to 13, passed to
            // BitMisc.BitsToInt highest index first like the other groups; bits 6 and 7 are not
            // read.
            Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] {arr.Get(10), arr.Get(9), arr.Get(8) }), Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] {arr.Get(13), arr.Get(12), arr.Get(11) }), Ajuste.Config.WheelFlags.RearDataSource);

        }

        /// <summary>
        /// Access_GearRamps_Out() - Carrega os dados dos Gear Ramps do buffer enviado
        /// </summary>
        /// <param name="buffer">buffer de entrada</param>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int idx = 0;

            // Clearing first leaves the table holding only the entries read from this buffer,
            // keyed 0 to GEARRAMPTABLECAPACITY minus 1.
            Ajuste.Config.GearRamps.Table.Clear();

            // The count is the fixed table capacity, not derived from the buffer, so the buffer
            // has to carry two shorts per entry for the whole capacity.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();
                // Atraso is stored in tenths and Tempo in hundredths: raw values 25 and 150 give
                // 2.5 and 1.5. Within each entry Atraso is read before Tempo, matching the wire
                // order.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10.0;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100.0;
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Carrega os dados dos ProNitroFlags do buffer enviado
        /// </summary>
        /// <param name="buffer">buffer de entrada</param>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var arr = buffer.ToArray().ToReverseBitArray();

            // Only bits 0 to 3 are used, yet at least 16 bits are required before any value is
            // changed.
            if (arr.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = arr[0];

            byte[] bArr = new byte[1];
            // StartMode is bits 1 and 2 with bit 1 as the high bit: bits 1, 2 = 1, 1 give 3.
            BitArray ba = new BitArray(new bool[] { arr.Get(2), arr.Get(1) });
            ba.CopyTo(bArr, 0);

            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum(bArr[0], Ajuste.Config.ProNitroFlags.StartMode);
            // OutputMode is the single bit 3, cast to 0 or 1 without a range check.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroOutputModeEnum)((arr[3]) ? 1 : 0);
        }
    }
}
