/*
 * Unpacks binary configuration blocks into the properties of Ajuste.Config, with one private
 * method per block: auxiliary-output flags, alert flags and thresholds, alert output flags, wheel
 * flags, gear ramps and ProNitro flags. Each method turns its buffer into a bit array with
 * BitMisc.ToReverseBitArray and reads flags at fixed bit indices. A field wider than one bit is
 * rebuilt from a few booleans listed highest index first, then converted to an enum. The alert and
 * gear-ramp methods walk the buffer with a shared refidx cursor, so the order of their reads
 * follows the buffer layout. Every method writes straight into the shared Ajuste.Config object.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using AlertTypeEnum = FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Decodes the 64-bit auxiliary-output block, bits 0 to 63, with no gaps. Fields sit in
        /// consecutive bit ranges. Two- and three-bit mode fields are rebuilt through a one-byte
        /// BitArray copy, and every other bit goes straight into a boolean or a 0/1 enum.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray bitsarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Bit 63 is the highest index read, so anything shorter than 64 bits is rejected
            // before any property is touched; extra bits past 63 are ignored.
            if (bitsarray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Byte[] bytarray;
            /////////////////////////////////////////////////////////////////////
            bytarray = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit of the byte, so listing
            // bit 1 first makes bit 0 the high bit of the mode. For example, bit 0 set and bit 1
            // clear gives {false, true}, so the byte is 2.
            new BitArray(new bool[] { bitsarray.Get(1), bitsarray.Get(0) }).CopyTo(bytarray, 0);
            // The decoded number is converted to the property's enum with the extension
            // TryParseEnum, which also takes the property's present value as its argument.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitsarray[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitsarray[3];
            /////////////////////////////////////////////////////////////////////
            bytarray = new byte[1];
            // The same two-bit pattern as the first electro mode, moved up by four bits to bits 4
            // and 5.
            new BitArray(new bool[] { bitsarray.Get(5), bitsarray.Get(4) }).CopyTo(bytarray, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitsarray[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitsarray[7];
            /////////////////////////////////////////////////////////////////////
            bytarray = new byte[1];
            // The fuel pump mode takes bits 8 and 9, and bit 8 is the high bit.
            new BitArray(new bool[] { bitsarray.Get(9), bitsarray.Get(8) }).CopyTo(bytarray, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitsarray[10];
            /////////////////////////////////////////////////////////////////////
            bytarray = new byte[1];
            new BitArray(new bool[] { bitsarray.Get(12), bitsarray.Get(11) }).CopyTo(bytarray, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitsarray[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitsarray[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitsarray[15];
            /////////////////////////////////////////////////////////////////////
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitsarray[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitsarray[17];
            /////////////////////////////////////////////////////////////////////
            bytarray = new byte[1];
            // The three-bit boost mode puts bit 18 in the most significant place. For example, bit
            // 18 set with bits 19 and 20 clear gives {false, false, true}, so the byte is 4; all
            // three set gives 7.
            new BitArray(new bool[] { bitsarray.Get(20), bitsarray.Get(19), bitsarray.Get(18) }).CopyTo(bytarray, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitsarray[21];
            // A single bit becomes enum value 0 or 1 by a plain cast, and a C# cast does not check
            // that the value is defined in the enum.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitsarray[22] ? 1 : 0);
            /////////////////////////////////////////////////////////////////////
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitsarray[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum)(bitsarray[24] ? 1 : 0);
            /////////////////////////////////////////////////////////////////////
            bytarray = new byte[1];
            // The nitro mode uses the same three-bit layout as the boost mode, moved to bits 25 to
            // 27 with bit 25 as the high bit.
            new BitArray(new bool[] { bitsarray.Get(27), bitsarray.Get(26), bitsarray.Get(25) }).CopyTo(bytarray, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitsarray[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitsarray[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitsarray[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = bitsarray[31];
            /////////////////////////////////////////////////////////////////////
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitsarray[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitsarray[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitsarray[34];
            /////////////////////////////////////////////////////////////////////
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitsarray[35];
            /////////////////////////////////////////////////////////////////////
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitsarray[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitsarray[37];
            /////////////////////////////////////////////////////////////////////
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitsarray[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitsarray[39];
            /////////////////////////////////////////////////////////////////////
            bytarray = new byte[1];
            // Gear detection mode is three bits wide, 40 to 42, with bit 40 as the high bit. Bits
            // 40 set and 42 set give {true, false, true}, so the byte is 5.
            new BitArray(new bool[] { bitsarray.Get(42), bitsarray.Get(41), bitsarray.Get(40) }).CopyTo(bytarray, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            /////////////////////////////////////////////////////////////////////
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitsarray[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitsarray[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitsarray[45];
            /////////////////////////////////////////////////////////////////////
            bytarray = new byte[1];
            // Two-bit retard mode from bits 46 and 47, with bit 46 as the high bit.
            new BitArray(new bool[] { bitsarray.Get(47), bitsarray.Get(46) }).CopyTo(bytarray, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            /////////////////////////////////////////////////////////////////////
            bytarray = new byte[1];
            // Two-bit rev-limiter mode from bits 48 and 49, with bit 48 as the high bit.
            new BitArray(new bool[] { bitsarray.Get(49), bitsarray.Get(48) }).CopyTo(bytarray, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            /////////////////////////////////////////////////////////////////////
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitsarray[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bitsarray[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bitsarray[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitsarray[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitsarray[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitsarray[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitsarray[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitsarray[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitsarray[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bitsarray[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitsarray[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitsarray[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitsarray[62];
            // Bit 63 is the last bit of the block, which is why the length check above asks for 64
            // bits.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum)(bitsarray[63] ? 1 : 0);
        }


        /// <summary>
        /// Decodes the alert block in three consecutive parts taken from one buffer. The first part
        /// is one enable bit per alert, and the second is a three-bit action per alert. The third
        /// is a run of 16-bit threshold values that are scaled into engineering units.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // refidx is passed by reference to every read below, so the order of these statements
            // is the order of fields in the buffer. Moving a statement would shift every later
            // field onto the wrong bytes.
            Int32 refidx = 0;
            // The enable part is sized by AlertEnabledFlagsType.SIZE_BYTES. Bits 0 to 22 are read,
            // one per alert, in the same alert order used by the action and output flags.
            var bitsarray1 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refidx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bitsarray1[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bitsarray1[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bitsarray1[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bitsarray1[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bitsarray1[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bitsarray1[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bitsarray1[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bitsarray1[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bitsarray1[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bitsarray1[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bitsarray1[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bitsarray1[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bitsarray1[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bitsarray1[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bitsarray1[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bitsarray1[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = bitsarray1[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = bitsarray1[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = bitsarray1[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = bitsarray1[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = bitsarray1[20];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn = bitsarray1[21];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload = bitsarray1[22];
            // The action part is sized by AlertActionsFlagsType.SIZE_BYTES. Each alert takes three
            // bits, passed highest index first, matching the other multi-bit fields in this file.
            var bitsarray2 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refidx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // ExcessRPM takes bits 0 to 2 and is passed as {bit 2, bit 1, bit 0}. The next alert
            // starts at bit 3.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[2], bitsarray2[1], bitsarray2[0] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[5], bitsarray2[4], bitsarray2[3] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[8], bitsarray2[7], bitsarray2[6] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[11], bitsarray2[10], bitsarray2[9] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[14], bitsarray2[13], bitsarray2[12] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[17], bitsarray2[16], bitsarray2[15] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[20], bitsarray2[19], bitsarray2[18] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[23], bitsarray2[22], bitsarray2[21] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[26], bitsarray2[25], bitsarray2[24] });
            // The tenth action ends at bit 29. Bits 30 and 31 are never read, so each 32-bit group
            // holds ten three-bit actions.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[29], bitsarray2[28], bitsarray2[27] });
            // The eleventh action starts the second group at bit 32, following the ten-per-group
            // layout.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[34], bitsarray2[33], bitsarray2[32] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[37], bitsarray2[36], bitsarray2[35] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[40], bitsarray2[39], bitsarray2[38] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[43], bitsarray2[42], bitsarray2[41] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[46], bitsarray2[45], bitsarray2[44] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[49], bitsarray2[48], bitsarray2[47] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[52], bitsarray2[51], bitsarray2[50] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[55], bitsarray2[54], bitsarray2[53] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[58], bitsarray2[57], bitsarray2[56] });
            // This action ends at bit 61, and bits 62 and 63 are skipped again before the third
            // group.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[61], bitsarray2[60], bitsarray2[59] });
            // The remaining three actions sit in the third group, bits 64 to 72.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[66], bitsarray2[65], bitsarray2[64] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[69], bitsarray2[68], bitsarray2[67] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction = Extensions.TryParseEnum<AlertTypeEnum>(new[] { bitsarray2[72], bitsarray2[71], bitsarray2[70] });
            // After the two bit parts, the cursor sits on the threshold values, which are read one
            // short at a time. ExcessRPM keeps the raw number unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref refidx);
            // The raw value is in tenths. For example, a raw 655 becomes 65.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref refidx)) * 0.1;
            // Pressure values are in thousandths. For example, a raw 3500 becomes 3.5. The RPM
            // half of this alert, read next, stays unscaled.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref refidx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref refidx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref refidx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref refidx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref refidx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref refidx)) * 0.001;
            // Engine temperature is in tenths, so a raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref refidx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref refidx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref refidx)) * 0.001;
            // Turbo overspeed is stored in thousands, so a raw 120 becomes 120000.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref refidx) * 1000;
        }

        /// <summary>
        /// Decodes one block of output-enable bits, one per alert, in the same order as the enable
        /// bits in the alert block. Bits 0 to 22 are read.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            Int32 refidx = 0;
            // The block is sized by AlertOutputEnableFlagsType.SIZE_BYTES. No length check is made
            // here, so a block with fewer than 23 bits makes the BitArray indexer throw
            // ArgumentOutOfRangeException.
            var bitsarray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refidx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = bitsarray[0];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = bitsarray[1];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = bitsarray[2];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = bitsarray[3];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = bitsarray[4];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = bitsarray[5];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = bitsarray[6];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = bitsarray[7];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = bitsarray[8];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = bitsarray[9];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = bitsarray[10];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = bitsarray[11];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = bitsarray[12];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = bitsarray[13];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = bitsarray[14];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = bitsarray[15];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = bitsarray[16];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = bitsarray[17];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = bitsarray[18];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = bitsarray[19];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = bitsarray[20];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut = bitsarray[21];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut = bitsarray[22];
        }

        /// <summary>
        /// Decodes the wheel flags from a 16-bit block. It uses bits 0 to 5 and 8 to 13, and bits
        /// 6, 7, 14 and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray bitsarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Bit 13 is the highest index read, so at least 16 bits are required.
            if (bitsarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.WheelFlags.FrontWheelType = (FlagsType.WheelFlagsType.WheelTireTypeEnum)(bitsarray[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (FlagsType.WheelFlagsType.WheelTireTypeEnum)(bitsarray[1] ? 1 : 0);
            Byte[] bytarray = new byte[1];
            // Traction type is two bits with bit 2 as the high bit. For example, bit 2 clear and
            // bit 3 set gives {true, false}, so the byte is 1.
            new BitArray(new bool[] { bitsarray.Get(3), bitsarray.Get(2) }).CopyTo(bytarray, 0);
            Ajuste.Config.WheelFlags.TractionType = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitsarray[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (FlagsType.WheelFlagsType.WheelTireTypeEnum)(bitsarray[5] ? 1 : 0);
            // The data-source fields are three bits each, 8 to 10 and 11 to 13. They go through
            // BitMisc.BitsToInt instead of a byte copy, with the booleans listed in the same
            // highest-index-first order.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { bitsarray.Get(10), bitsarray.Get(9), bitsarray.Get(8) }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { bitsarray.Get(13), bitsarray.Get(12), bitsarray.Get(11) }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GearRampTable.GEARRAMPTABLECAPACITY pairs of shorts
        /// read in sequence, each pair giving one entry.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            Int32 refidx = 0;
            // The table is emptied first so entries can be added again under keys 0 upward. If a
            // read throws partway, the table keeps only the entries added before that point.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int idx = 0; idx < GearRampTable.GEARRAMPTABLECAPACITY; idx++)
            {
                GearRampItem roItem = new GearRampItem();
                // Atraso is stored in tenths and Tempo, on the next line, in hundredths. For
                // example, raw values 25 and 150 become 2.5 and 1.5.
                roItem.Atraso = (Convert.ToDouble(buffer.ToShort(ref refidx)) / 10d);
                roItem.Tempo = (Convert.ToDouble(buffer.ToShort(ref refidx)) / 100d);
                // Entries are keyed by their position, so key 0 is the first pair in the buffer.
                Ajuste.Config.GearRamps.Table.Add(idx, roItem);
            }

        }

        /// <summary>
        /// Decodes the ProNitro flags, which take only bits 0 to 3 of the block.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bitsarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only four bits are read, but the block must still give at least 16 bits.
            if (bitsarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            /////////////////////////////////////////////////////////////////////
            Ajuste.Config.ProNitroFlags.Enabled = bitsarray[0];
            Byte[] bytarray = new byte[1];
            // Start mode is two bits with bit 1 as the high bit. For example, bit 1 set and bit 2
            // clear gives {false, true}, so the byte is 2.
            new BitArray(new bool[] { bitsarray.Get(2), bitsarray.Get(1) }).CopyTo(bytarray, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((Int32)bytarray[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            // The output mode is a single bit cast to enum value 0 or 1.
            Ajuste.Config.ProNitroFlags.OutputMode = (FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum)(bitsarray.Get(3) ? 1 : 0);
        }
    }
}
