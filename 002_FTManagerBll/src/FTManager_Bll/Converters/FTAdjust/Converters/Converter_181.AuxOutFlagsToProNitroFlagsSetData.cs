/*
 * Decodes raw configuration blocks held in ByteArray buffers into sections of this.Ajuste.Config:
 * auxiliary-output flags, alert enables, actions and thresholds, alert outputs, wheel flags, the
 * gear-ramp table and pro-nitro flags. Bitfield blocks go through BitMisc.ToReverseBitArray and
 * are then read by bit index. Structured blocks are walked with a single index i that
 * SubArrayFromRefIdx and ToShort take by ref, so the order of the reads is the field order of the
 * buffer. Single bits become bools or enums cast as 0 or 1, multi-bit groups are rebuilt into
 * small integers for TryParseEnum, and 16-bit words are scaled into engineering values.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_181 : IConverter {

        /// <summary>
        /// Fills Config.AuxOutFlags from a block of at least 64 bits, and each index from 0 through
        /// 63 is mapped to exactly one property. Single bits are copied as bools or cast to enums
        /// as 0 or 1. Two- and three-bit groups are rebuilt into small integers before
        /// TryParseEnum.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // The whole buffer is converted at once, so every index below counts from the bit that
            // ToReverseBitArray places at position 0, not from a raw byte offset.
            BitArray auxOutFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size test runs before any property is written, so a buffer yielding fewer than
            // 64 bits throws and leaves AuxOutFlags as it was; bits past 63 are ignored.
            if (auxOutFlags.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //EletroMode_1
            byte[] eletroMode1_totalbytes = new byte[1];
            // The group's bits are listed from the higher index to the lower. BitArray.CopyTo puts
            // element 0 in the least significant bit of the byte, so bit 1 weighs 1 and bit 0
            // weighs 2. For example, bit 0 set and bit 1 clear gives 2, and both set gives 3.
            BitArray eletroMode1_bits = new BitArray(new bool[] { auxOutFlags.Get(1), auxOutFlags.Get(0) });
            // A one-byte target fits any group of up to eight bits; the byte's unused high bits
            // stay zero.
            eletroMode1_bits.CopyTo(eletroMode1_totalbytes, 0);
            // TryParseEnum receives both the decoded integer and the property's current value;
            // every multi-bit field below uses this same call shape.
            this.Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)eletroMode1_totalbytes[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(this.Ajuste.Config.AuxOutFlags.EletroMode_1);
            // Bits 2 and 3 complete the first group of four; bits 4 to 7 repeat the same layout
            // for the second output.
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_1 = auxOutFlags[2];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_1 = auxOutFlags[3];

            //EletroMode_2
            byte[] eletroMode2_totalbytes = new byte[1];
            // Same weighting as the first mode: bit 4 is the high bit and bit 5 the low bit.
            BitArray eletroMode2_bits = new BitArray(new bool[] { auxOutFlags.Get(5), auxOutFlags.Get(4) });
            eletroMode2_bits.CopyTo(eletroMode2_totalbytes, 0);
            this.Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)eletroMode2_totalbytes[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(this.Ajuste.Config.AuxOutFlags.EletroMode_2);
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_2 = auxOutFlags[6];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_2 = auxOutFlags[7];

            //FuelPumpMode
            byte[] fuelPumpMode_totalbytes = new byte[1];
            // Bits 8 and 9 give the fuel pump mode, from 0 to 3, with bit 8 weighted 2.
            BitArray fuelPumpMode_bits = new BitArray(new bool[] { auxOutFlags.Get(9), auxOutFlags.Get(8) });
            fuelPumpMode_bits.CopyTo(fuelPumpMode_totalbytes, 0);
            this.Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)fuelPumpMode_totalbytes[0]).TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(this.Ajuste.Config.AuxOutFlags.FuelPumpMode);

            //ShiftOutputEN
            this.Ajuste.Config.AuxOutFlags.ShiftOutputEN = auxOutFlags[10];

            //AC_Actuation
            byte[] aC_Actuation_totalbytes = new byte[1];
            // Bits 11 and 12 give AC_Actuation; bit 11 is the high bit, so only bit 12 set yields
            // 1.
            BitArray aC_Actuation_bits = new BitArray(new bool[] { auxOutFlags.Get(12), auxOutFlags.Get(11) });
            aC_Actuation_bits.CopyTo(aC_Actuation_totalbytes, 0);
            this.Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)aC_Actuation_totalbytes[0]).TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(this.Ajuste.Config.AuxOutFlags.AC_Actuation);

            //AC_DesligarAbaixoDe
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = auxOutFlags[13];

            //AC_DesligarAcimaDe
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = auxOutFlags[14];

            //AC_DesligarTPSAcimaDe
            this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = auxOutFlags[15];

            //VTEC_AcionarAbaixoDe
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = auxOutFlags[16];

            //VTEC_AcionarAcimaDe
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = auxOutFlags[17];

            //BOOST_Mode
            byte[] bOOST_Mode_bytes = new byte[1];
            // Three-bit group: element 0 is bit 20, so the weights are bit 18 = 4, bit 19 = 2 and
            // bit 20 = 1. With bits 18 and 20 set and bit 19 clear, the byte is 5; the range is 0
            // to 7 before TryParseEnum.
            BitArray bOOST_Mode_bits = new BitArray(new bool[] { auxOutFlags.Get(20), auxOutFlags.Get(19), auxOutFlags.Get(18) });
            bOOST_Mode_bits.CopyTo(bOOST_Mode_bytes, 0);
            this.Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)bOOST_Mode_bytes[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(this.Ajuste.Config.AuxOutFlags.BOOST_Mode);

            //BOOST_SaidaProgressiva
            this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = auxOutFlags[21];

            //BOOST_SinalSaida
            this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(auxOutFlags[22] ? 1 : 0);

            //LaunchRevLimiter_EN
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = auxOutFlags[23];

            //LaunchRevLimiter_Mode
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(auxOutFlags[24] ? 1 : 0);

            //NITRO_Mode
            byte[] nITRO_Mode_bytes = new byte[1];
            // NITRO_Mode uses the same three-bit layout and the same enum type as BOOST_Mode,
            // moved to bits 25 to 27, with bit 25 weighted 4.
            BitArray nITRO_Mode_bits = new BitArray(new bool[] { auxOutFlags.Get(27), auxOutFlags.Get(26), auxOutFlags.Get(25) });
            nITRO_Mode_bits.CopyTo(nITRO_Mode_bytes, 0);
            this.Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)nITRO_Mode_bytes[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(this.Ajuste.Config.AuxOutFlags.NITRO_Mode);

            //NITRO_SaidaProgressiva
            this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = auxOutFlags[28];

            //NITRO_SinalSaida
            this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(auxOutFlags[29] ? 1 : 0);

            //NITRO_TempEN
            this.Ajuste.Config.AuxOutFlags.NITRO_TempEN = auxOutFlags[30];

            //MapOut_EN
            this.Ajuste.Config.AuxOutFlags.MapOut_EN = auxOutFlags[31];

            //AuxOutIdleStartUp_ON
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = auxOutFlags[32];

            //AuxOutIdleTemperature_ON
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = auxOutFlags[33];

            //AuxOutIdleRPM_ON
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = auxOutFlags[34];

            //BOOST_IncreaseButton_EN
            this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = auxOutFlags[35];

            //TimeBasedRetard_EN
            this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = auxOutFlags[36];

            //TimeBasedEnrich_EN
            this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = auxOutFlags[37];

            //GearBasedRetard_EN
            this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = auxOutFlags[38];

            //GearChangeRetard_EN
            this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = auxOutFlags[39];

            //GearDetectionMode
            byte[] gearDetectionMode_bytes = new byte[1];
            // Gear detection mode spans bits 40 to 42, weighted 4, 2 and 1; for instance, only bit
            // 41 set yields 2.
            BitArray gearDetectionMode_bits = new BitArray(new bool[] { auxOutFlags.Get(42), auxOutFlags.Get(41), auxOutFlags.Get(40) });
            gearDetectionMode_bits.CopyTo(gearDetectionMode_bytes, 0);
            this.Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)gearDetectionMode_bytes[0]).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(this.Ajuste.Config.AuxOutFlags.GearDetectionMode);

            //CrankShaftTimeBasedRetard_EN
            this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = auxOutFlags[43];

            //DriveShaftTimeBasedRetard_EN
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = auxOutFlags[44];

            //DriveShaftTimeBasedRevLimiter_EN
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = auxOutFlags[45];

            //DriveShaftTimeBasedRetardMode
            byte[] driveShaftTimeBasedRetardMode_bytes = new byte[1];
            // Bits 46 and 47 form a two-bit speed detection mode, with the lower index as the high
            // bit.
            BitArray driveShaftTimeBasedRetardMode_bits = new BitArray(new bool[] { auxOutFlags.Get(47), auxOutFlags.Get(46) });
            driveShaftTimeBasedRetardMode_bits.CopyTo(driveShaftTimeBasedRetardMode_bytes, 0);
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)driveShaftTimeBasedRetardMode_bytes[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            //DriveShaftTimeBasedRevLimiterMode
            byte[] driveShaftTimeBasedRevLimiterMode_bytes = new byte[1];
            // Uses the same enum as the retard mode just above but has its own pair of bits, 48
            // and 49, weighted 2 and 1.
            BitArray driveShaftTimeBasedRevLimiterMode_bits = new BitArray(new bool[] { auxOutFlags.Get(49), auxOutFlags.Get(48) });
            driveShaftTimeBasedRevLimiterMode_bits.CopyTo(driveShaftTimeBasedRevLimiterMode_bytes, 0);
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)driveShaftTimeBasedRevLimiterMode_bytes[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            //GearBasedEnrich_EN
            this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = auxOutFlags[50];

            //GearDetection_EN
            this.Ajuste.Config.AuxOutFlags.GearDetection_EN = auxOutFlags[51];

            //GearChangeOutMode
            this.Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(auxOutFlags[52] ? 1 : 0);

            //GearChangeOutFirstChangeTime_EN
            this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = auxOutFlags[53];

            //GearChangeRetardUseTPS_EN
            this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = auxOutFlags[54];

            //LambdaClosedLoop_EN
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = auxOutFlags[55];

            //LambdaClosedLoopRpmInf_EN
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = auxOutFlags[56];

            //LambdaClosedLoopRpmSup_EN
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = auxOutFlags[57];

            //ShiftAlert_EN
            this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN = auxOutFlags[58];

            //ShiftAlertMode
            this.Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(auxOutFlags[59] ? 1 : 0);

            //ShiftAlertDisp_EN
            this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = auxOutFlags[60];

            //ShiftAlertOut_EN
            this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = auxOutFlags[61];

            //LambdaClosedLoopOnCut_EN
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = auxOutFlags[62];

            //GearDetectionPulseMode
            this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(auxOutFlags[63] ? 1 : 0);
        }

        /// <summary>
        /// Decodes a composite alert block in three consecutive parts: the enable bitfield, the
        /// action bitfield and a run of 16-bit thresholds. One index is shared by every read, so
        /// the parts must stay in this order, and no length check is made before reading.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Cursor into the buffer. Each ref call below takes it in turn, so it marks where each
            // section starts.
            int i = 0;

            #region [AlertEnabledFlags]
            // Takes AlertEnabledFlagsType.SIZE_BYTES bytes from the start of the buffer. Bits 0
            // through 22 are read, one per alert, and any further bits in that slice are ignored.
            BitArray alertEnabledFlags_BitsArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            // This alert order, with ExcessRPM first and EGateOverload at 22, is also used by the
            // action groups and by AlertOutputFlags_SetData.
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = alertEnabledFlags_BitsArray[0];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = alertEnabledFlags_BitsArray[1];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = alertEnabledFlags_BitsArray[2];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = alertEnabledFlags_BitsArray[3];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = alertEnabledFlags_BitsArray[4];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = alertEnabledFlags_BitsArray[5];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = alertEnabledFlags_BitsArray[6];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = alertEnabledFlags_BitsArray[7];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = alertEnabledFlags_BitsArray[8];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = alertEnabledFlags_BitsArray[9];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = alertEnabledFlags_BitsArray[10];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = alertEnabledFlags_BitsArray[11];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = alertEnabledFlags_BitsArray[12];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = alertEnabledFlags_BitsArray[13];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = alertEnabledFlags_BitsArray[14];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = alertEnabledFlags_BitsArray[15];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = alertEnabledFlags_BitsArray[16];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = alertEnabledFlags_BitsArray[17];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = alertEnabledFlags_BitsArray[18];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = alertEnabledFlags_BitsArray[19];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = alertEnabledFlags_BitsArray[20];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn = alertEnabledFlags_BitsArray[21];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload = alertEnabledFlags_BitsArray[22];

            #endregion

            #region [AlertActionsFlags]
            // The action slice starts right after the enable slice and holds one three-bit group
            // per alert, in the same alert order as the enable bits.
            BitArray alertActionsFlags_BitsArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each group is passed high index first to the bool[] TryParseEnum overload, matching
            // the descending order used for BitArray groups elsewhere in this class. ExcessRPM
            // reads bits 0 to 2, InjectionOpen 3 to 5, and so on in steps of three.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { alertActionsFlags_BitsArray[2], alertActionsFlags_BitsArray[1], alertActionsFlags_BitsArray[0] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { alertActionsFlags_BitsArray[5], alertActionsFlags_BitsArray[4], alertActionsFlags_BitsArray[3] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { alertActionsFlags_BitsArray[8], alertActionsFlags_BitsArray[7], alertActionsFlags_BitsArray[6] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { alertActionsFlags_BitsArray[11], alertActionsFlags_BitsArray[10], alertActionsFlags_BitsArray[9] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { alertActionsFlags_BitsArray[14], alertActionsFlags_BitsArray[13], alertActionsFlags_BitsArray[12] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { alertActionsFlags_BitsArray[17], alertActionsFlags_BitsArray[16], alertActionsFlags_BitsArray[15] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { alertActionsFlags_BitsArray[20], alertActionsFlags_BitsArray[19], alertActionsFlags_BitsArray[18] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { alertActionsFlags_BitsArray[23], alertActionsFlags_BitsArray[22], alertActionsFlags_BitsArray[21] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { alertActionsFlags_BitsArray[26], alertActionsFlags_BitsArray[25], alertActionsFlags_BitsArray[24] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            // InjectorsFail ends at bit 29. Bits 30 and 31 are not read and the next group starts
            // at 32, so each 32-bit span holds ten groups with two bits to spare.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { alertActionsFlags_BitsArray[29], alertActionsFlags_BitsArray[28], alertActionsFlags_BitsArray[27] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            // From EGT_HI the groups restart at bit 32 instead of continuing at 30; shifting them
            // would misread every later alert.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { alertActionsFlags_BitsArray[34], alertActionsFlags_BitsArray[33], alertActionsFlags_BitsArray[32] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { alertActionsFlags_BitsArray[37], alertActionsFlags_BitsArray[36], alertActionsFlags_BitsArray[35] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { alertActionsFlags_BitsArray[40], alertActionsFlags_BitsArray[39], alertActionsFlags_BitsArray[38] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { alertActionsFlags_BitsArray[43], alertActionsFlags_BitsArray[42], alertActionsFlags_BitsArray[41] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { alertActionsFlags_BitsArray[46], alertActionsFlags_BitsArray[45], alertActionsFlags_BitsArray[44] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[] { alertActionsFlags_BitsArray[49], alertActionsFlags_BitsArray[48], alertActionsFlags_BitsArray[47] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = new bool[] { alertActionsFlags_BitsArray[52], alertActionsFlags_BitsArray[51], alertActionsFlags_BitsArray[50] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = new bool[] { alertActionsFlags_BitsArray[55], alertActionsFlags_BitsArray[54], alertActionsFlags_BitsArray[53] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = new bool[] { alertActionsFlags_BitsArray[58], alertActionsFlags_BitsArray[57], alertActionsFlags_BitsArray[56] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            // EGateOvertemperature ends at bit 61, and bits 62 and 63 are skipped the same way.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = new bool[] { alertActionsFlags_BitsArray[61], alertActionsFlags_BitsArray[60], alertActionsFlags_BitsArray[59] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            // The last three groups start at bit 64, so the slice must supply at least 73 bits for
            // bit 72 to exist; otherwise the BitArray indexer throws ArgumentOutOfRangeException.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = new bool[] { alertActionsFlags_BitsArray[66], alertActionsFlags_BitsArray[65], alertActionsFlags_BitsArray[64] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction = new bool[] { alertActionsFlags_BitsArray[69], alertActionsFlags_BitsArray[68], alertActionsFlags_BitsArray[67] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction = new bool[] { alertActionsFlags_BitsArray[72], alertActionsFlags_BitsArray[71], alertActionsFlags_BitsArray[70] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            #endregion

            #region [Alertas]
            // Thresholds follow the action slice as consecutive 16-bit words read through ToShort.
            // ExcessRPM is stored unscaled, so a raw 7500 stays 7500.
            this.Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref i);
            // Scaled by 0.1: a raw 855 becomes 85.5.
            this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent = buffer.ToShort(ref i) * 0.1;
            // Pressure words are scaled by 0.001, so a raw 2500 becomes 2.5; the other pressure
            // thresholds below use the same factor.
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = buffer.ToShort(ref i) * 0.001;
            // The RPM half of the minimum-oil-pressure pair is unscaled and comes right after its
            // pressure word.
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref i);
            this.Ajuste.Config.AlertasFlags.ExcessMapPress = buffer.ToShort(ref i) * 0.001;
            this.Ajuste.Config.AlertasFlags.HighOilPress = buffer.ToShort(ref i) * 0.001;
            this.Ajuste.Config.AlertasFlags.LowOilPress = buffer.ToShort(ref i) * 0.001;
            this.Ajuste.Config.AlertasFlags.LowFuelPress = buffer.ToShort(ref i) * 0.001;
            // Temperature uses the 0.1 scale: a raw 1050 becomes 105.
            this.Ajuste.Config.AlertasFlags.HighEngineTemp = buffer.ToShort(ref i) * 0.1;
            // The differential fuel pressure pair is read pressure first and error second, both
            // scaled by 0.001.
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Press = buffer.ToShort(ref i) * 0.001;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Error = buffer.ToShort(ref i) * 0.001;
            // The only factor that multiplies up: a raw 120 becomes 120000. Twelve words are read
            // in all, so adding or reordering a threshold shifts every one after it.
            this.Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref i) * 1000;

            #endregion
        }

        /// <summary>
        /// Decodes the per-alert output enable bits from a separate buffer, using the same alert
        /// order and bit positions 0 to 22 as the enable flags in AlertasFlags_SetData.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            // Only one slice is taken from this buffer, so the cursor is not used after it.
            int i = 0;

            BitArray alertOutputFlags_BitsArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray());

            // Bit n here is the output switch for the alert whose enable flag is bit n in
            // AlertEnabledFlags.
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = alertOutputFlags_BitsArray[0];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = alertOutputFlags_BitsArray[1];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = alertOutputFlags_BitsArray[2];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = alertOutputFlags_BitsArray[3];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = alertOutputFlags_BitsArray[4];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = alertOutputFlags_BitsArray[5];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = alertOutputFlags_BitsArray[6];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = alertOutputFlags_BitsArray[7];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = alertOutputFlags_BitsArray[8];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = alertOutputFlags_BitsArray[9];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = alertOutputFlags_BitsArray[10];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = alertOutputFlags_BitsArray[11];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = alertOutputFlags_BitsArray[12];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = alertOutputFlags_BitsArray[13];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = alertOutputFlags_BitsArray[14];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = alertOutputFlags_BitsArray[15];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = alertOutputFlags_BitsArray[16];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = alertOutputFlags_BitsArray[17];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = alertOutputFlags_BitsArray[18];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = alertOutputFlags_BitsArray[19];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = alertOutputFlags_BitsArray[20];
            // The last two properties carry Out suffixes but keep positions 21 and 22, like their
            // counterparts in the enable flags.
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut = alertOutputFlags_BitsArray[21];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut = alertOutputFlags_BitsArray[22];
        }

        /// <summary>
        /// Decodes wheel, traction and speed-source settings from at least 16 bits; bits 6, 7, 14
        /// and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray wheelFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Checked before any write, so a short buffer throws and leaves WheelFlags untouched.
            if (wheelFlags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Single-bit tire types are cast directly, clear to enum value 0 and set to 1, with no
            // TryParseEnum check.
            this.Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(wheelFlags[0] ? 1 : 0);
            this.Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(wheelFlags[1] ? 1 : 0);

            byte[] tractionType_totalbytes = new byte[1];
            // Bits 2 and 3 form the traction type, with bit 2 as the high bit; bit 2 set alone
            // gives 2.
            BitArray tractionType_bits = new BitArray(new bool[] { wheelFlags.Get(3), wheelFlags.Get(2) });
            tractionType_bits.CopyTo(tractionType_totalbytes, 0);
            this.Ajuste.Config.WheelFlags.TractionType = ((int)tractionType_totalbytes[0]).TryParseEnum<WheelFlagsType.TractionTypeEnum>(this.Ajuste.Config.WheelFlags.TractionType);

            // Bit 4 switches driveshaft speed calculation, and bit 5 gives that wheel's tire type
            // as a direct 0-or-1 cast.
            this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = wheelFlags[4];
            this.Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(wheelFlags[5] ? 1 : 0);

            // Three-bit speed sources go through BitMisc.BitsToInt instead of a BitArray copy,
            // with the bits listed high index first as in the other groups. Front uses bits 8 to
            // 10 and rear uses bits 11 to 13.
            this.Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { wheelFlags.Get(10), wheelFlags.Get(9), wheelFlags.Get(8) }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(this.Ajuste.Config.WheelFlags.FrontDataSource);
            this.Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { wheelFlags.Get(13), wheelFlags.Get(12), wheelFlags.Get(11) }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(this.Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear-ramp table from pairs of 16-bit words, one pair per slot, for exactly
        /// GEARRAMPTABLECAPACITY slots.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int i = 0;

            // Cleared first so that the Add calls below, keyed by slot number, start from an empty
            // table and do not meet entries from an earlier load.
            this.Ajuste.Config.GearRamps.Table.Clear();

            // Slots are read in order and keyed from 0 to capacity minus one. The buffer must hold
            // two words per slot, with the delay word first.
            for (int e = 0; e < GearRampTable.GEARRAMPTABLECAPACITY; e++)
            {
                GearRampItem item = new GearRampItem();
                // The cast to double comes before the division, so a raw 25 gives 2.5 rather than
                // the integer 2.
                item.Atraso = (double)buffer.ToShort(ref i) / 10;
                // Time is in hundredths: a raw 150 becomes 1.5.
                item.Tempo = (double)buffer.ToShort(ref i) / 100;

                this.Ajuste.Config.GearRamps.Table.Add(e, item);
            }
        }

        /// <summary>
        /// Decodes the pro-nitro enable flag, start mode and output mode from at least 16 bits;
        /// only bits 0 to 3 are read.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray proNitroFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Throws before writing anything when fewer than 16 bits are present.
            if (proNitroFlags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.ProNitroFlags.Enabled = proNitroFlags[0];

            byte[] startMode_totalbytes = new byte[1];
            // Bits 1 and 2 form the start mode, with bit 1 as the high bit: bit 1 set and bit 2
            // clear gives 2.
            BitArray startMode_bits = new BitArray(new bool[] { proNitroFlags.Get(2), proNitroFlags.Get(1) });
            startMode_bits.CopyTo(startMode_totalbytes, 0);
            this.Ajuste.Config.ProNitroFlags.StartMode = ((int)startMode_totalbytes[0]).TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(this.Ajuste.Config.ProNitroFlags.StartMode);

            // Output mode is a direct 0-or-1 cast of bit 3 and is not checked by TryParseEnum.
            this.Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(proNitroFlags.Get(3) ? 1 : 0);
        }
    }
}
