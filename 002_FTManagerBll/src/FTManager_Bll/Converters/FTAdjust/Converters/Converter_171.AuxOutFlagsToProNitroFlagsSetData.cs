/*
 * Decodes packed binary configuration blocks from a ByteArray into the shared Ajuste.Config
 * object, with one method per block (auxiliary outputs, alerts, alert outputs, wheels, gear ramps,
 * pro nitro). Each method starts reading at the start of its own buffer and overwrites only the
 * Config properties it maps. Flag blocks are first turned into a bit array and read by fixed bit
 * index. Multi-bit fields are rebuilt by listing their bits from the highest index down, so the
 * lowest index becomes the most significant bit. Numeric blocks are read as consecutive shorts
 * through a shared offset and scaled to engineering values.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// Maps a 64-bit flag block onto Ajuste.Config.AuxOutFlags. Every bit 0 through 63 is
        /// consumed, either as a single boolean, a single-bit enum, or a 2- or 3-bit enum field.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());
            // 64 bits is 8 bytes, and the method reads indices up to 63. The check runs before any
            // property is written, so a short buffer leaves Config untouched instead of
            // half-updated.
            if (b.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // One-byte scratch buffer reused by every multi-bit field below; each field copies its
            // bits in and reads array[0] back out.
            byte[] array = new byte[1];
            BitArray bitArray;
            
            // A BitArray built from a bool array puts element 0 in the lowest bit of the copied
            // byte, so this yields b[1]*1 + b[0]*2. For example, b[0]=true and b[1]=false give 2,
            // making b[0] the high bit of the field.
            bitArray = new BitArray(new[] { b.Get(1), b.Get(0) });
            bitArray.CopyTo(array, 0);

            // No explicit type argument is given, so the enum type is inferred from the second
            // argument, the property's current value.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum(array[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = b[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = b[3];

            bitArray = new BitArray(new[] { b.Get(5), b.Get(4) });
            bitArray.CopyTo(array, 0);

            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum(array[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = b[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = b[7];

            bitArray = new BitArray(new[] { b.Get(9), b.Get(8) });
            bitArray.CopyTo(array, 0);

            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum(array[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = b[10];

            bitArray = new BitArray(new[] { b.Get(12), b.Get(11) });
            bitArray.CopyTo(array, 0);

            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum(array[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = b[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = b[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = b[15];

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = b[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = b[17];

            // Three-bit field with b[18] as the high bit: value = b[20] + 2*b[19] + 4*b[18]. For
            // example, b[18]=1, b[19]=0 and b[20]=1 give 5.
            bitArray = new BitArray(new[] { b.Get(20), b.Get(19), b.Get(18) });
            bitArray.CopyTo(array, 0);

            // Here the enum type is given explicitly; BOOST and NITRO share BOOST_NITRO_ModeEnum
            // and use the same 3-bit layout, at bits 18-20 and 25-27.
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum<BOOST_NITRO_ModeEnum>(array[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = b[21];
            // Single-bit enums are cast from 0 or 1, so a clear bit maps to the enum member with
            // value 0 and a set bit to value 1.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(b[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = b[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(b[24] ? 1 : 0);

            bitArray = new BitArray(new[] { b.Get(27), b.Get(26), b.Get(25) });
            bitArray.CopyTo(array, 0);

            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum<BOOST_NITRO_ModeEnum>(array[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = b[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(b[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = b[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = b[31];

            // Bits 32 through 39 are each a plain on/off flag.
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = b[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = b[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = b[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = b[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = b[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = b[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = b[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = b[39];

            // Gear detection mode uses bits 40-42, with b[40] as the most significant bit.
            bitArray = new BitArray(new[] { b.Get(42), b.Get(41), b.Get(40) });
            bitArray.CopyTo(array, 0);

            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum(array[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = b[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = b[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = b[45];

            // Two consecutive 2-bit mode fields follow, at bits 46-47 and 48-49, each with the
            // lower index as the high bit.
            bitArray = new BitArray(new[] { b.Get(47), b.Get(46) });
            bitArray.CopyTo(array, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum(array[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            bitArray = new BitArray(new[] { b.Get(49), b.Get(48) });
            bitArray.CopyTo(array, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum(array[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = b[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = b[51];

            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(b[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = b[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = b[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = b[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = b[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = b[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = b[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(b[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = b[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = b[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = b[62];
            // Bit 63 is the last bit covered by the 64-bit check above.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(b[63] ? 1 : 0);

        }

        /// <summary>
        /// Decodes the alert block in three consecutive sections sharing bufferOffset: per-alert
        /// enable bits, per-alert 3-bit action codes, then numeric thresholds as shorts. Unlike the
        /// flag methods, there is no upfront length check.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Passed by ref to every read, so each call advances it and the sections must appear
            // in exactly this order.
            var bufferOffset = 0;
            // The first section is AlertEnabledFlagsType.SIZE_BYTES long; bits 0-20 are one enable
            // flag per alert.
            var alertEnableFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufferOffset, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = alertEnableFlags[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = alertEnableFlags[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = alertEnableFlags[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = alertEnableFlags[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = alertEnableFlags[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = alertEnableFlags[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = alertEnableFlags[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = alertEnableFlags[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = alertEnableFlags[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = alertEnableFlags[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = alertEnableFlags[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = alertEnableFlags[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = alertEnableFlags[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = alertEnableFlags[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = alertEnableFlags[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = alertEnableFlags[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = alertEnableFlags[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = alertEnableFlags[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = alertEnableFlags[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = alertEnableFlags[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = alertEnableFlags[20];

            // Each alert gets three consecutive bits here, in the same alert order as the enable
            // section.
            var alertActionsFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufferOffset, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // The bits are listed from the highest index down, matching the high-bit-first
            // convention used for the 2- and 3-bit fields elsewhere in this class.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[2], alertActionsFlags[1], alertActionsFlags[0] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[5], alertActionsFlags[4], alertActionsFlags[3] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[8], alertActionsFlags[7], alertActionsFlags[6] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[11], alertActionsFlags[10], alertActionsFlags[9] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[14], alertActionsFlags[13], alertActionsFlags[12] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[17], alertActionsFlags[16], alertActionsFlags[15] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[20], alertActionsFlags[19], alertActionsFlags[18] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[23], alertActionsFlags[22], alertActionsFlags[21] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[26], alertActionsFlags[25], alertActionsFlags[24] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[29], alertActionsFlags[28], alertActionsFlags[27] });
            // Bits 30 and 31 are not read, so EGT_HI starts at bit 32 rather than 30.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[34], alertActionsFlags[33], alertActionsFlags[32] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[37], alertActionsFlags[36], alertActionsFlags[35] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[40], alertActionsFlags[39], alertActionsFlags[38] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[43], alertActionsFlags[42], alertActionsFlags[41] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[46], alertActionsFlags[45], alertActionsFlags[44] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[49], alertActionsFlags[48], alertActionsFlags[47] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[52], alertActionsFlags[51], alertActionsFlags[50] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[55], alertActionsFlags[54], alertActionsFlags[53] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[58], alertActionsFlags[57], alertActionsFlags[56] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[61], alertActionsFlags[60], alertActionsFlags[59] });
            // Bits 62 and 63 are skipped as well, and InjectorDriver reads bits 64-66. The action
            // section therefore has to span at least 67 bits, which is 9 bytes.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new[] { alertActionsFlags[66], alertActionsFlags[65], alertActionsFlags[64] });

            // Threshold shorts follow directly after the two flag sections, in this fixed order.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref bufferOffset);
            // A 0.1 scale gives one decimal place; for example, raw 725 becomes 72.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) * 0.1;
            // A 0.001 scale gives three decimal places; for example, raw 3500 becomes 3.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref bufferOffset);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) * 0.001;
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) * 0.001;
            // This value is multiplied rather than divided; for example, raw 95 becomes 95000.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref bufferOffset) * 1000;
        }

        /// <summary>
        /// Reads only the alert output-enable section, one bit per alert in the same order as the
        /// enable flags in AlertasFlags_SetData.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            int bufferOffset = 0;
            // Only bits 0-20 are used, and no count check guards them, so the slice must hold at
            // least 21 bits.
            var alertOutputEnableFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufferOffset, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray());

            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = alertOutputEnableFlags[0];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = alertOutputEnableFlags[1];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = alertOutputEnableFlags[2];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = alertOutputEnableFlags[3];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = alertOutputEnableFlags[4];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = alertOutputEnableFlags[5];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = alertOutputEnableFlags[6];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = alertOutputEnableFlags[7];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = alertOutputEnableFlags[8];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = alertOutputEnableFlags[9];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = alertOutputEnableFlags[10];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = alertOutputEnableFlags[11];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = alertOutputEnableFlags[12];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = alertOutputEnableFlags[13];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = alertOutputEnableFlags[14];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = alertOutputEnableFlags[15];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = alertOutputEnableFlags[16];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = alertOutputEnableFlags[17];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = alertOutputEnableFlags[18];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = alertOutputEnableFlags[19];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = alertOutputEnableFlags[20];
        }

        /// <summary>
        /// Maps a 16-bit wheel configuration block onto Ajuste.Config.WheelFlags.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());
            // 16 bits is 2 bytes; the highest index read below is 13.
            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Front and rear tire types are single bits, cast to the enum members with values 0
            // and 1.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)(b[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)(b[1] ? 1 : 0);

            byte[] array = new byte[1];
            BitArray bitArray;

            // Traction type is a 2-bit field with b[2] as the high bit; for example, b[2]=1 and
            // b[3]=1 give 3.
            bitArray = new BitArray(new[] { b.Get(3), b.Get(2) });
            bitArray.CopyTo(array, 0);

            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum(array[0], Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = b[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)(b[5] ? 1 : 0);
            // Bits 6 and 7 are not read. Data sources are 3-bit fields passed high-index first to
            // BitMisc.BitsToInt: bits 8-10 for the front and 11-13 for the rear.
            Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { b.Get(10), b.Get(9), b.Get(8) }), Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { b.Get(13), b.Get(12), b.Get(11) }), Ajuste.Config.WheelFlags.RearDataSource);
            // Espaço 2 bits

        }

        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of shorts, one pair per table slot.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            var bufferOffset = 0;

            // Clearing first means the table ends up holding exactly the entries read from this
            // buffer, keyed 0 through capacity-1.
            Ajuste.Config.GearRamps.Table.Clear();


            // Each entry consumes two shorts, and bufferOffset carries over between iterations, so
            // the buffer is read as one continuous sequence of pairs.
            for (Int32 i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();

                // Atraso has one decimal place (raw 25 becomes 2.5) and Tempo has two (raw 150
                // becomes 1.5).
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) / 10.0;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref bufferOffset)) / 100.0;

                Ajuste.Config.GearRamps.Table.Add(i, item);
            }

        }

        /// <summary>
        /// Maps the pro nitro flag block onto Ajuste.Config.ProNitroFlags. The block is required to
        /// have at least 16 bits, although only bits 0 through 3 are read.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {

            var b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = b[0];

            byte[] array = new byte[1];
            BitArray bitArray;

            // Start mode is a 2-bit field with b[1] as the high bit; for example, b[1]=1 and
            // b[2]=0 give 2.
            bitArray = new BitArray(new[] { b.Get(2), b.Get(1) });
            bitArray.CopyTo(array, 0);

            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum(array[0], Ajuste.Config.ProNitroFlags.StartMode);
            // Output mode is a single bit, cast to the enum member with value 0 or 1.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroOutputModeEnum)(b.Get(3) ? 1 : 0);

        }



    }
}
