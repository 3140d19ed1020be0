/*
 * Decodes raw configuration buffers for firmware 1.6.1 into the sections of Ajuste.Config:
 * auxiliary output flags, alert flags and thresholds, wheel flags, gear ramps and pro nitro flags.
 * Each method turns its ByteArray into a bit array with BitMisc.ToReverseBitArray and reads fixed
 * bit positions, or reads 16-bit values in sequence through a shared read index. Multi-bit fields
 * are rebuilt by listing the bits highest index first and packing them with BitArray.CopyTo, so
 * the first bit listed becomes the least significant bit. Results are written straight into
 * Ajuste.Config, overwriting what was there, and the methods share no other state.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Responsável pela conversão do buffer para o Firmware 1.6.1
    /// </summary>
    public partial class Converter_161 : IConverter
    {
        #region Propriedades

        #endregion

        #region Métodos privados

        /// <summary>
        /// Preenche os dados do buffer informado em Ajuste
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Every index below refers to a position in this array as BitMisc.ToReverseBitArray
            // returns it, so the layout comments such as BIT 1-0 use these positions rather than
            // raw byte offsets.
            var reverseBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The reads below go up to index 63, so fewer than 64 entries is rejected before any
            // property is touched. Entries past 63 are ignored.
            if (reverseBits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #region EletrovenivaIN BIT 1-0

            var bufEletroMode = new byte[1];

            // The bits are listed highest index first, so reverseBits[1] becomes element 0 and
            // reverseBits[0] becomes element 1. The field's most significant bit is therefore the
            // lower position in reverseBits.
            var bitEletroMode = new BitArray(new bool[] {
                reverseBits.Get(1),
                reverseBits.Get(0)
            });
            // BitArray.CopyTo packs element 0 into the least significant bit of the byte. With
            // reverseBits[0] = true and reverseBits[1] = false the byte is 2, and with both true
            // it is 3.
            bitEletroMode.CopyTo(bufEletroMode, 0);
            // The packed value is always 0 to 3 here. The current EletroMode_1 is passed along to
            // TryParseEnum together with it.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)bufEletroMode[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            #endregion EletrovenivaIN BIT 1-0

            #region Eletroveniva BIT 2
            // Single-bit switches are copied straight from their position with no packing.
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = reverseBits[2];
            #endregion Eletroveniva BIT 2

            #region Eletroveniva BIT 3
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = reverseBits[3];
            #endregion Eletroveniva BIT 3

            #region EletrovenivaIN BIT 5-4

            var bufEletroMode2 = new byte[1];


            // Same two-bit packing as EletroMode_1, moved up by four positions. reverseBits[5] is
            // the low bit and reverseBits[4] is the high bit.
            var bitEletroMode2 = new BitArray(new bool[] {
                reverseBits.Get(5),
                reverseBits.Get(4)
            });
            bitEletroMode2.CopyTo(bufEletroMode2, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)bufEletroMode2[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            #endregion EletrovenivaIN BIT 5-4

            #region Eletroveniva BIT 6
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = reverseBits[6];
            #endregion Eletroveniva BIT 6

            #region Eletroveniva BIT 7
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = reverseBits[7];
            #endregion Eletroveniva BIT 7

            #region FuelPumpMode BIT 9-8

            var bufFuelPumpMode = new byte[1];

            // This two-bit field fills positions 9-8. reverseBits[9] becomes bit value 1 and
            // reverseBits[8] becomes bit value 2.
            var bitFuelPumpMode = new BitArray(new bool[] {
                reverseBits.Get(9),
                reverseBits.Get(8)
            });
            bitFuelPumpMode.CopyTo(bufFuelPumpMode, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)bufFuelPumpMode[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            #endregion FuelPumpMode BIT 9-8

            #region ShiftOutputEN BIT 10
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = reverseBits[10];
            #endregion ShiftOutputEN BIT 10

            #region AC_Actuation BIT 12-11

            var bufAC_Actuation = new byte[1];


            // The field straddles positions 12-11, right after the single ShiftOutputEN bit at 10.
            // The packed value ranges 0 to 3.
            var bitAC_Actuation = new BitArray(new bool[] {
                reverseBits.Get(12),
                reverseBits.Get(11)
            });
            bitAC_Actuation.CopyTo(bufAC_Actuation, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)bufAC_Actuation[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            #endregion AC_Actuation BIT 12-11

            #region AC_DesligarAbaixoDe BIT 13
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = reverseBits[13];
            #endregion AC_DesligarAbaixoDe BIT 13

            #region AC_DesligarAcimaDe BIT 14
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = reverseBits[14];
            #endregion AC_DesligarAcimaDe BIT 14

            #region AC_DesligarTPSAcimaDe BIT 15
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = reverseBits[15];
            #endregion AC_DesligarTPSAcimaDe BIT 15

            #region VTEC_AcionarAbaixoDe BIT 16
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = reverseBits[16];
            #endregion VTEC_AcionarAbaixoDe BIT 16

            #region VTEC_AcionarAcimaDe BIT 17
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = reverseBits[17];
            #endregion VTEC_AcionarAcimaDe BIT 17

            #region BOOST_Mode BIT 20-18

            var bufBOOST_Mode = new byte[1];

            // Three bits are packed here, so the value ranges 0 to 7. With reverseBits[18] = true,
            // reverseBits[19] = false and reverseBits[20] = true the byte is 4 + 1 = 5.
            var bitBOOST_Mode = new BitArray(new bool[] {
                reverseBits.Get(20),
                reverseBits.Get(19),
                reverseBits.Get(18)
            });
            bitBOOST_Mode.CopyTo(bufBOOST_Mode, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)bufBOOST_Mode[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            #endregion BOOST_Mode BIT 20-18

            #region BOOST_SaidaProgressiva BIT 21
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = reverseBits[21];
            #endregion BOOST_SaidaProgressiva BIT 21

            #region BOOST_SinalSaida BIT 22
            // The bit is turned into 1 or 0 and cast to the enum, so only the enum members with
            // values 0 and 1 can result.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(reverseBits[22] ? 1 : 0);
            #endregion BOOST_SinalSaida BIT 22

            #region LaunchRevLimiter_EN BIT 23
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = reverseBits[23];
            #endregion LaunchRevLimiter_EN BIT 23

            #region LaunchRevLimiter_Mode BIT 24
            // As with BOOST_SinalSaida, a set bit gives enum value 1 and a clear bit gives value
            // 0.
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(reverseBits[24] ? 1 : 0);
            #endregion LaunchRevLimiter_Mode BIT 24

            #region NITRO_Mode BIT 27-25

            var bufNITRO_Mode = new byte[1];

            // Same three-bit scheme as BOOST_Mode at positions 27-25. reverseBits[25] carries bit
            // value 4.
            var bitNITRO_Mode = new BitArray(new bool[] {
                reverseBits.Get(27),
                reverseBits.Get(26),
                reverseBits.Get(25)
            });
            bitNITRO_Mode.CopyTo(bufNITRO_Mode, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)bufNITRO_Mode[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            #endregion NITRO_Mode 27-25

            #region NITRO_SaidaProgressiva BIT 28
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = reverseBits[28];
            #endregion NITRO_SaidaProgressiva BIT 28

            #region NITRO_SinalSaida BIT 29
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(reverseBits[29] ? 1 : 0);
            #endregion NITRO_SinalSaida BIT 29

            #region NITRO_TempEN BIT 30
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = reverseBits[30];
            #endregion NITRO_TempEN BIT 30

            #region MapOut_EN BIT 31
            Ajuste.Config.AuxOutFlags.MapOut_EN = reverseBits[31];
            #endregion MapOut_EN BIT 31

            #region AuxOutIdleStartUp_ON BIT 32
            // Positions 32 onward are the second half of the 64 bits that the length check at the
            // top guarantees.
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = reverseBits[32];
            #endregion AuxOutIdleStartUp_ON BIT 32

            #region AuxOutIdleTemperature_ON BIT 33
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = reverseBits[33];
            #endregion AuxOutIdleTemperature_ON BIT 33

            #region AuxOutIdleRPM_ON BIT 34
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = reverseBits[34];
            #endregion AuxOutIdleRPM_ON BIT 34

            #region BOOST_IncreaseButton_EN BIT 35
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = reverseBits[35];
            #endregion BOOST_IncreaseButton_EN BIT 35

            #region TimeBasedRetard_EN BIT 36
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = reverseBits[36];
            #endregion TimeBasedRetard_EN BIT 36

            #region TimeBasedEnrich_EN BIT 37
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = reverseBits[37];
            #endregion TimeBasedEnrich_EN BIT 37

            #region GearBasedRetard_EN BIT 38
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = reverseBits[38];
            #endregion GearBasedRetard_EN BIT 38

            #region GearChangeRetard_EN BIT 39
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = reverseBits[39];
            #endregion GearChangeRetard_EN BIT 39

            #region GearDetectionMode BIT 42-40

            var bufGearDetectionMode = new byte[1];

            // Three-bit field, so the value is 0 to 7 before TryParseEnum. reverseBits[40] is the
            // most significant bit.
            var bitGearDetectionMode = new BitArray(new bool[] {
                reverseBits.Get(42),
                reverseBits.Get(41),
                reverseBits.Get(40)
            });
            bitGearDetectionMode.CopyTo(bufGearDetectionMode, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)bufGearDetectionMode[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            #endregion GearDetectionMode BIT 42-40

            #region CrankShaftTimeBasedRetard_EN BIT 43
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = reverseBits[43];
            #endregion CrankShaftTimeBasedRetard_EN BIT 43

            #region DriveShaftTimeBasedRetard_EN BIT 44
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = reverseBits[44];
            #endregion DriveShaftTimeBasedRetard_EN BIT 44

            #region DriveShaftTimeBasedRevLimiter_EN BIT 45
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = reverseBits[45];
            #endregion DriveShaftTimeBasedRevLimiter_EN BIT 45

            #region DriveShaftTimeBasedRetardMode BIT 47-46

            var bufDriveShaftTimeBasedRetardMode = new byte[1];

            // Two-bit field at positions 47-46, packed like the other two-bit modes.
            // reverseBits[47] is the low bit.
            var bitDriveShaftTimeBasedRetardMode = new BitArray(new bool[] {
                reverseBits.Get(47),
                reverseBits.Get(46)
            });
            bitDriveShaftTimeBasedRetardMode.CopyTo(bufDriveShaftTimeBasedRetardMode, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)bufDriveShaftTimeBasedRetardMode[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            #endregion DriveShaftTimeBasedRetardMode BIT 47-46

            #region DriveShaftTimeBasedRevLimiterMode BIT 49-48

            var bufDriveShaftTimeBasedRevLimiterMode = new byte[1];

            // Two-bit field at positions 49-48, immediately after the retard mode, with
            // reverseBits[49] as the low bit.
            var bitDriveShaftTimeBasedRevLimiterMode = new BitArray(new bool[] {
                reverseBits.Get(49),
                reverseBits.Get(48)
            });
            bitDriveShaftTimeBasedRevLimiterMode.CopyTo(bufDriveShaftTimeBasedRevLimiterMode, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)bufDriveShaftTimeBasedRevLimiterMode[0])
                 .TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            #endregion DriveShaftTimeBasedRevLimiterMode BIT 49-48

            #region GearBasedEnrich_EN BIT 50
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = reverseBits[50];
            #endregion GearBasedEnrich_EN BIT 50

            #region GearDetection_EN BIT 51
            Ajuste.Config.AuxOutFlags.GearDetection_EN = reverseBits[51];
            #endregion GearDetection_EN BIT 51

            #region GearChangeOutMode BIT 52
            // This mode bit is cast to ShiftAlertModeEnum, the same enum used for ShiftAlertMode
            // at position 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(reverseBits[52] ? 1 : 0);
            #endregion GearChangeOutMode BIT 52

            #region GearChangeOutFirstChangeTime_EN BIT 53
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = reverseBits[53];
            #endregion GearChangeOutFirstChangeTime_EN BIT 53

            #region GearChangeRetardUseTPS_EN BIT 54
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = reverseBits[54];
            #endregion  GearChangeRetardUseTPS_EN BIT 54

            #region LambdaClosedLoop_EN BIT 55
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = reverseBits[55];
            #endregion LambdaClosedLoop_EN BIT 55

            #region LambdaClosedLoopRpmInf_EN BIT 56
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = reverseBits[56];
            #endregion LambdaClosedLoopRpmInf_EN BIT 56

            #region LambdaClosedLoopRpmSup_EN BIT 57
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = reverseBits[57];
            #endregion LambdaClosedLoopRpmSup_EN BIT 57

            #region ShiftAlert_EN BIT 58
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = reverseBits[58];
            #endregion ShiftAlert_EN BIT 58

            #region ShiftAlertMode BIT 59
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(reverseBits[59] ? 1 : 0);
            #endregion ShiftAlertMode BIT 59

            #region ShiftAlertDisp_EN BIT 60
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = reverseBits[60];
            #endregion ShiftAlertDisp_EN BIT 60

            #region ShiftAlertOut_EN BIT 61
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = reverseBits[61];
            #endregion ShiftAlertOut_EN BIT 61

            #region LambdaClosedLoopOnCut_EN BIT 62
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = reverseBits[62];
            #endregion LambdaClosedLoopOnCut_EN BIT 62

            #region GearDetectionPulseMode BIT 63
            // Position 63 is the highest index read, which is why the guard above requires at
            // least 64 entries.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(reverseBits[63] ? 1 : 0);
            #endregion GearDetectionPulseMode BIT 63
        }

        /// <summary>
        /// Preenche os dados do buffer informado em Ajuste
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // This read position is shared by every buffer access in the method and passed by
            // reference. The order of the reads below therefore defines the buffer layout, and
            // reordering them shifts every later field.
            int refIdx = 0;
            // The first AlertEnabledFlagsType.SIZE_BYTES bytes hold one enable bit per alert. No
            // length check is made on this array before indices 0-15 are read.
            var reverseBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            // Each alert's enable flag sits at its own position, in this order: 0 = ExcessRPM
            // through 15 = RPMReadError. The same alert order is used for the action codes below.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = reverseBits[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = reverseBits[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = reverseBits[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = reverseBits[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = reverseBits[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = reverseBits[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = reverseBits[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = reverseBits[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = reverseBits[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = reverseBits[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = reverseBits[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = reverseBits[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = reverseBits[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = reverseBits[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = reverseBits[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = reverseBits[15];


            // The next AlertActionsFlagsType.SIZE_BYTES bytes, starting where the enable flags
            // ended, hold a three-bit action code per alert.
            reverseBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // The bits are listed highest index first, as in the BitArray packing elsewhere.
            // ExcessRPM uses positions 2-0, and each following alert moves up by three.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { reverseBits.Get(2), reverseBits.Get(1), reverseBits.Get(0) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { reverseBits.Get(5), reverseBits.Get(4), reverseBits.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { reverseBits.Get(8), reverseBits.Get(7), reverseBits.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { reverseBits.Get(11), reverseBits.Get(10), reverseBits.Get(9) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { reverseBits.Get(14), reverseBits.Get(13), reverseBits.Get(12) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { reverseBits.Get(17), reverseBits.Get(16), reverseBits.Get(15) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { reverseBits.Get(20), reverseBits.Get(19), reverseBits.Get(18) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { reverseBits.Get(23), reverseBits.Get(22), reverseBits.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { reverseBits.Get(26), reverseBits.Get(25), reverseBits.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { reverseBits.Get(29), reverseBits.Get(28), reverseBits.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // InjectorsFail ends at position 29 and EGT_HI starts at 32, so positions 30 and 31
            // are not read. The remaining alerts continue in steps of three up to position 49.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { reverseBits.Get(34), reverseBits.Get(33), reverseBits.Get(32) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { reverseBits.Get(37), reverseBits.Get(36), reverseBits.Get(35) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { reverseBits.Get(40), reverseBits.Get(39), reverseBits.Get(38) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { reverseBits.Get(43), reverseBits.Get(42), reverseBits.Get(41) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { reverseBits.Get(46), reverseBits.Get(45), reverseBits.Get(44) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[] { reverseBits.Get(49), reverseBits.Get(48), reverseBits.Get(47) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // After the two flag blocks come 16-bit threshold values, read in sequence. ExcessRPM
            // and MinOilPressRPM_RPM are stored without scaling.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref refIdx);
            // Scaled by 0.1, so a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
            // The pressure thresholds are scaled by 0.001, so a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref refIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            // Temperature uses the 0.1 scale like InjectorOpenPrecent, so a raw 950 becomes 95.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            // The differential fuel pressure error shares the 0.001 pressure scale with
            // DifFuelPress_Press, read just before it.
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            var _crap = buffer.ToShort(ref refIdx);
        }

        /// <summary>
        /// Preenche os dados do buffer informado em Ajuste
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            // Unlike the alert method, this one converts the whole buffer at once and reads fixed
            // positions from it.
            var reverseBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Positions up to 13 are read, and the guard requires at least 16 entries.
            if (reverseBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #region FrontWheelType BIT 0
            // A set bit gives WheelTireTypeEnum value 1 and a clear bit gives 0. The same mapping
            // applies to the rear and driveshaft wheel types.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)(reverseBits[0] ? 1 : 0);
            #endregion FrontWheelType BIT 0

            #region RearWheelType BIT 1
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)(reverseBits[1] ? 1 : 0);
            #endregion RearWheelType BIT 1

            #region TractionType BIT 3-2

            var bufTractionType = new byte[1];


            // Two-bit field with reverseBits[3] as the low bit. Both bits set give 3.
            var bitTractionType = new BitArray(new bool[] {
                reverseBits.Get(3),
                reverseBits.Get(2)
            });
            bitTractionType.CopyTo(bufTractionType, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)bufTractionType[0])
                .TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            #endregion TractionType BIT 3-2

            #region DriveshaftCalcSpeed_EN BIT 4
            // Positions 6 and 7 are not read, and the next field starts at 8.
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = reverseBits[4];
            #endregion DriveshaftCalcSpeed_EN BIT 4

            #region DriveshaftWheelType BIT 5
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)(reverseBits[5] ? 1 : 0);
            #endregion DriveshaftWheelType BIT 5

            #region FrontDataSource BIT 10-8
            // This field uses BitMisc.BitsToInt rather than BitArray.CopyTo, with the bits listed
            // in the same highest-index-first order as the three-bit fields above.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc
               .BitsToInt(new bool[] {
                   reverseBits.Get(10),
                   reverseBits.Get(9),
                   reverseBits.Get(8)
               }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            #endregion FrontDataSource BIT 10-8

            #region RearDataSource BIT 13-11
            // Three bits directly above FrontDataSource. Positions 14 and 15 are not read.
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] {
                  reverseBits.Get(13),
                  reverseBits.Get(12),
                  reverseBits.Get(11)
              }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
            #endregion RearDataSource BIT 13-11
        }

        /// <summary>
        /// Preenche os dados do buffer informado em Ajuste
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            // The read position advances by reference through every ToShort call, so each ramp
            // entry consumes two consecutive 16-bit values.
            int refIdx = 0;

            // The table is emptied first so that it ends up holding only the entries from this
            // buffer, keyed 0 to GEARRAMPTABLECAPACITY - 1.
            Ajuste.Config.GearRamps.Table.Clear();
            // Exactly GEARRAMPTABLECAPACITY entries are read, whatever the buffer length, and no
            // length check is made here.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                // Within each pair the Atraso value comes first and is divided by 10, and the
                // Tempo value is divided by 100. Raw 25 and 150 give 2.5 and 1.5.
                var _record = new GearRampItem()
                {
                    Atraso = Convert.ToDouble(buffer.ToShort(ref refIdx)) / 10.0,
                    Tempo = Convert.ToDouble(buffer.ToShort(ref refIdx)) / 100.0
                };
                // The loop counter is the key, so the entries keep their buffer order.
                Ajuste.Config.GearRamps.Table.Add(i, _record);
            }
        }

        /// <summary>
        /// Preenche os dados do buffer informado em Ajuste
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            // Only positions 0-3 are read, but the guard requires at least 16 entries.
            var reverseBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (reverseBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #region Enabled BIT 0
            // Position 0 is a plain on/off switch.
            Ajuste.Config.ProNitroFlags.Enabled = reverseBits[0];
            #endregion Enabled BIT 0

            #region StartMode BIT 2-1

            var bufStartMode = new byte[1];


            // Two-bit field with reverseBits[2] as the low bit and reverseBits[1] as the high bit.
            // The value is 0 to 3.
            var bitStartMode = new BitArray(new bool[] {
                reverseBits.Get(2),
                reverseBits.Get(1)
            });
            bitStartMode.CopyTo(bufStartMode, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)bufStartMode[0])
                .TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            #endregion StartMode BIT 2-1

            #region OutputMode BIT 3
            // The bit at position 3 becomes ProNitroOutputModeEnum value 1 when set and 0 when
            // clear.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroOutputModeEnum)(reverseBits.Get(3) ? 1 : 0);
            #endregion OutputMode BIT 3
        }

        #endregion
    }


}
