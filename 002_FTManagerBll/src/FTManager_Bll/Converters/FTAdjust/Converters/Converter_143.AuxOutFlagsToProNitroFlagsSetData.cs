/*
 * Decodes packed configuration buffers into the auxiliary output, alert, wheel, gear ramp and
 * ProNitro sections of Ajuste.Config, as private members of the partial Converter_143. Each flag
 * method turns its buffer into a bit sequence with ToReverseBitArray and reads single flags by
 * position. Multi-bit fields are rebuilt by listing their bits from highest index to lowest and
 * packing them into one byte, so the lowest-numbered bit of a field becomes its most significant
 * bit. Numeric parameters are read as shorts through a running index and scaled by fixed factors.
 * Results are written straight into Ajuste.Config, and the methods that check length throw
 * InvalidOperationException before writing anything.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {
        #region "Properties"
        #endregion

        #region "Private Methods"

        /// <summary>
        /// Trata o buffer das AUX_OUT_FLAGS.
        /// </summary>
        /// <param name="buffer"></param>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Every flag below is read by its position in this bit sequence, and the trailing
            // AUXOUT_n comments number the same positions starting from 1.
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // The 64-bit minimum covers index 63, the highest one read. A shorter buffer throws
            // here before any AuxOutFlags field is changed, so the previous configuration stays as
            // it was.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0 a 1
            var intBuff = new byte[1];
            // Listing bit 1 before bit 0 makes bit 0 the high bit of the field, because
            // BitArray.CopyTo places element 0 in the least significant bit of the byte. Example:
            // bits[0]=true and bits[1]=false give {false,true}, which copies to the byte value 2.
            var bitBuff = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            // The decoded number, 0 to 3 for a two-bit field, is handed to TryParseEnum together
            // with the property's current value.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];//AUXOUT_3
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];//AUXOUT_4

            //4 a 5
            intBuff = new byte[1];
            // This is the same two-bit layout as EletroMode_1, moved four positions along for the
            // second electro output, with bit 4 as the high bit.
            bitBuff = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];//AUXOUT_7
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];//AUXOUT_8

            //8 a 9
            intBuff = new byte[1];
            // Fuel pump mode follows the same pattern, with bit 8 as the high bit and bit 9 as the
            // low bit.
            bitBuff = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);

            //10
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];//AUXOUT_11
            //11 a 12
            intBuff = new byte[1];
            // AC actuation spans positions 11 and 12, with 11 as the high bit. Example: bit 11
            // clear and bit 12 set decode to 1.
            bitBuff = new BitArray(new bool[] { bits.Get(12), bits.Get(11) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.AuxOutFlags.AC_Actuation);

            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe   = bits[13];//AUXOUT_14
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe    = bits[14];//AUXOUT_15
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];//AUXOUT_16
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe  = bits[16];//AUXOUT_17
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe   = bits[17];//AUXOUT_18

            //18 a 20
            intBuff = new byte[1];
            // This is a three-bit field. The three elements fill the low three bits of the byte,
            // which gives a value from 0 to 7, and bit 18 is the most significant. Example: bits
            // 18, 19 and 20 set to true, false, true decode to 5.
            bitBuff = new BitArray(new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];//AUXOUT_22
            // Single-bit enums are cast directly rather than passed through TryParseEnum: a clear
            // bit maps to the enum value 0 and a set bit maps to 1.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);//AUXOUT_23
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];//AUXOUT_24
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);//AUXOUT_25

            //25 a 27
            intBuff = new byte[1];
            // NITRO_Mode repeats the BOOST_Mode three-bit layout at positions 25 to 27, with 25 as
            // the high bit.
            bitBuff = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];//AUXOUT_29
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);//AUXOUT_30

            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];//AUXOUT_31
            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];//AUXOUT_32 

            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];//AUXOUT_33
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];//AUXOUT_34
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];//AUXOUT_35

            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];//AUXOUT_36
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];//AUXOUT_37
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];//AUXOUT_38
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];//AUXOUT_39
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];//AUXOUT_40

            //40 a 42
            intBuff = new byte[1];
            // GearDetectionMode is three bits wide, with 40 as the high bit and 42 as the low bit,
            // so it can carry up to eight raw values.
            bitBuff = new BitArray(new bool[] { bits.Get(42), bits.Get(41), bits.Get(40) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];//AUXOUT_44
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];//AUXOUT_45
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];//AUXOUT_46

            //46-47
            intBuff = new byte[1];
            // This two-bit mode uses 46 as the high bit and 47 as the low bit.
            bitBuff = new BitArray(new bool[] { bits.Get(47), bits.Get(46) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            //48-49
            intBuff = new byte[1];
            // This one uses the same layout one pair further on: 48 is the high bit and 49 the low
            // bit.
            bitBuff = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];//AUXOUT_51
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];//AUXOUT_52

            // GearChangeOutMode is cast to ShiftAlertModeEnum, the same enum and 0/1 cast that
            // ShiftAlertMode uses at position 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bits[52] ? 1 : 0);//AUXOUT_53
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];//AUXOUT_54
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];//AUXOUT_55

            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];//AUXOUT_56
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];//AUXOUT_57
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];//AUXOUT_58

            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];//AUXOUT_59
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bits[59] ? 1 : 0);//AUXOUT_60
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];//AUXOUT_61
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];//AUXOUT_62

            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];//AUXOUT_63
            // Position 63 is the last bit, and it is the highest index that the length check at
            // the top covers.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);//AUXOUT_64
        }

        /// <summary>
        /// Trata o buffer das ALERTAS_FLAGS.
        /// </summary>
        /// <param name="buffer"></param>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // idx is a running byte offset shared by every read in this method. Each
            // SubArrayFromRefIdx and ToShort call advances it, so the order of the reads has to
            // match the buffer layout exactly.
            int idx = 0;

            // Only the first AlertEnabledFlagsType.SIZE_BYTES bytes are taken for the enable bits.
            // This method has no bit-count check, so that slice must supply at least 13 bits for
            // indexes 0 to 12.
            var bits = buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();//BigEndian
            //bits[0-12] -> alertas habilitados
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

            //config acao de alerta
            bits = buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();//BigEndian
            //bits[0-2]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { bits[2], bits[1], bits[0] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[3-5]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { bits[5], bits[4], bits[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[6-8]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { bits[8], bits[7], bits[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[9-11]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { bits[11], bits[10], bits[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[12-14]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { bits[14], bits[13], bits[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[15-17]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { bits[17], bits[16], bits[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[18-20]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { bits[20], bits[19], bits[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[21-23]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { bits[23], bits[22], bits[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[24-26]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { bits[26], bits[25], bits[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[27-29]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { bits[29], bits[28], bits[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[32-34]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { bits[34], bits[33], bits[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[35-37]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { bits[37], bits[36], bits[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //bits[38-40]
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { bits[40], bits[39], bits[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //trata parametros
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // By this point idx has moved past the enable block and the action block. In the
            // action block each alert takes three bits, read highest index first into
            // TryParseEnum, and positions 30 and 31 are not read. InjectorOpenPrecent is stored in
            // tenths: raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // Pressures are stored in thousandths, so raw 2500 becomes 2.5. The same 0.001 factor
            // applies to every pressure read below.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // RPM thresholds are taken as raw shorts without scaling, like ExcessRPM above.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // HighEngineTemp uses tenths, like the injector percentage: raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // The differential pressure error shares the 0.001 pressure scale, so raw 150 becomes
            // 0.15.
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            //Var não usada
            var skip_1 = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Trata o buffer das WHEEL_FLAGS.
        /// </summary>
        /// <param name="buffer"></param>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();//BigEndian
            // The 16-bit minimum covers index 13, the highest one read. Positions 6, 7, 14 and 15
            // are not read.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each tire type is a single bit cast to WheelTireTypeEnum, giving 0 when clear and 1
            // when set.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[1] ? 1 : 0);

            //2-3
            var intBuff = new byte[1];
            // TractionType spans positions 2 and 3, with bit 2 as the high bit, and is packed
            // through CopyTo like the auxiliary output modes.
            var bitBuff = new BitArray(new bool[] { bits.Get(3), bits.Get(2) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[5] ? 1 : 0);
            // FrontDataSource uses positions 8 to 10, passed to BitMisc.BitsToInt highest index
            // first, in the same order the CopyTo fields use. The result then goes to TryParseEnum
            // with the current value, like the other enums.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            // RearDataSource takes the next three positions, 11 to 13, in the same order.
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { bits[13], bits[12], bits[11] }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Trata os buffers das GEAR_RAMPS e GEAR_RAMPS_TEMPS.
        /// </summary>
        /// <param name="buffer"></param>
        private void GearRamps_SetData(ByteArray buffer)
        {
            // idx advances by one short at each ToShort call, so each entry uses the two shorts
            // that follow the previous entry.
            Int32 idx = 0;
            // Clearing the table first means each call rebuilds it from scratch instead of adding
            // to entries left from an earlier decode.
            Ajuste.Config.GearRamps.Table.Clear();

            // Exactly GEARRAMPTABLECAPACITY entries are read whatever the buffer length, so the
            // buffer must hold twice that many shorts.
            for (int c = 0; c < GearRampTable.GEARRAMPTABLECAPACITY; c++)
            {
                GearRampItem newEntry = new GearRampItem();
                // Atraso is stored in tenths: raw 35 becomes 3.5.
                newEntry.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10.0;
                // Tempo is stored in hundredths: raw 150 becomes 1.5.
                newEntry.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100.0;
                // The key c is the entry's position in the buffer, from 0 up to
                // GEARRAMPTABLECAPACITY minus one.
                Ajuste.Config.GearRamps.Table.Add(c, newEntry);
            }
        }

        /// <summary>
        /// Trata os buffers das PRONITRO_FLAGS.
        /// </summary>
        /// <param name="buffer"></param>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();//BigEndian
            // Only positions 0 to 3 are read, but at least 16 bits are required before any
            // ProNitroFlags field is written.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bits[0];

            var intBuff = new byte[1];
            // StartMode spans positions 1 and 2, with bit 1 as the high bit. Example: both bits
            // set decode to 3.
            var bitBuff = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });//BigEndian
            bitBuff.CopyTo(intBuff, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum(intBuff[0], Ajuste.Config.ProNitroFlags.StartMode);

            // OutputMode is a single bit cast directly to the enum: clear gives 0 and set gives 1.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bits.Get(3) ? 1 : 0);
        }
        #endregion

    }
}
