/*
 * Decodes raw byte buffers into sections of Ajuste.Config: auxiliary-output flags, alert flags
 * with their thresholds, wheel flags, gear ramps and pro nitro flags. Each private method takes
 * one ByteArray and reads it in one of two ways: it turns the buffer into a BitArray with
 * BitMisc.ToReverseBitArray and reads fixed indices, or it reads shorts one after another. The
 * results go straight into the shared Ajuste.Config object, which is the only state the methods
 * have in common. Multi-bit fields are rebuilt by copying selected bits into a one-byte array and
 * passing that byte to Extensions.TryParseEnum together with the property's current value. Scaled
 * numbers are stored as doubles after the raw short is multiplied or divided.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Codifica/descodifica tabela "fisica" do HRTune 
    /// </summary>
    public partial class Converter_136:IConverter
    {
        
        /// <summary>
        /// Every bit index from 0 to 63 is consumed, each at a fixed position, so the bit layout
        /// here is the buffer format for this section.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray bit = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check comes before any property is written. The reads below go up to bit 63, so
            // a shorter array would otherwise throw from the BitArray indexer after some settings
            // had already been replaced.
            if (bit.Count < (64))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Byte[] tmp8 = new Byte[1];
            // The two bits are listed high-first. BitArray.CopyTo puts element 0 in the lowest bit
            // of the byte, so bit 1 becomes the value's bit 0 and bit 0 becomes its bit 1. For
            // example, bit[0]=true and bit[1]=false give tmp8[0] = 2.
            BitArray tmpBitArr1 = new BitArray(new bool[] {bit.Get(1), bit.Get(0)});
            tmpBitArr1.CopyTo(tmp8, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_1 =
                Extensions.TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(tmp8[0],
                    Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bit[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bit[3];

            Byte[] tmp9 = new Byte[1];
            // The second electro mode uses the same two-bit decode over bits 4 and 5, with bit 4
            // as the high bit.
            BitArray tmpBitArr2 = new BitArray(new bool[] {bit.Get(5), bit.Get(4)});
            tmpBitArr2.CopyTo(tmp9, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 =
                Extensions.TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(tmp9[0],
                    Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bit[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bit[7];

            Byte[] tmp10 = new Byte[1];
            // The fuel pump mode comes from bits 8 and 9, with bit 8 as the high bit.
            BitArray tmpBitArr3 = new BitArray(new bool[] {bit.Get(9), bit.Get(8)});
            tmpBitArr3.CopyTo(tmp10, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode =
                Extensions.TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(tmp10[0],
                    Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bit[10];


            Byte[] tmp11 = new Byte[1];
            // The AC actuation comes from bits 11 and 12, with bit 11 as the high bit.
            BitArray tmpBitArr4 = new BitArray(new bool[] {bit.Get(12), bit.Get(11)});
            tmpBitArr4.CopyTo(tmp11, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation =
                Extensions.TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(tmp11[0],
                    Ajuste.Config.AuxOutFlags.AC_Actuation);

            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bit[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bit[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bit[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bit[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bit[17];

            Byte[] tmp12 = new Byte[1];
            // This is a three-bit field with bit 18 as the high bit and bit 20 as the low bit.
            // Bits 18, 19, 20 = 0, 1, 1 give 3, and the byte can hold any value from 0 to 7.
            BitArray tmpBitArr5 = new BitArray(new bool[] {bit.Get(20), bit.Get(19), bit.Get(18)});
            tmpBitArr5.CopyTo(tmp12, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode =
                Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(tmp12[0],
                    Ajuste.Config.AuxOutFlags.BOOST_Mode);

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bit[21];
            // Single-bit enum fields are cast straight from 0 or 1 and do not go through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida =
                (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum) (bit[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bit[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum) (bit[24] ? 1 : 0);

            Byte[] tmp13 = new Byte[1];
            // The NITRO mode uses bits 25 to 27 with bit 25 high. It shares BOOST_NITRO_ModeEnum
            // with the BOOST mode decoded from bits 18 to 20.
            BitArray tmpBitArr6 = new BitArray(new bool[] {bit.Get(27), bit.Get(26), bit.Get(25)});
            tmpBitArr6.CopyTo(tmp13, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode =
                Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(tmp13[0],
                    Ajuste.Config.AuxOutFlags.NITRO_Mode);

            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bit[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida =
                (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum) (bit[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bit[30];

            Ajuste.Config.AuxOutFlags.MapOut_EN = bit[31];

            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bit[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bit[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bit[34];

            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bit[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bit[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bit[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bit[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bit[39];
            Byte[] tmp14 = new Byte[1];
            // The gear detection mode is a three-bit field over bits 40 to 42, with bit 40 as the
            // high bit. For example, bits 40, 41, 42 = 1, 0, 0 give 4.
            BitArray tmpBitArr7 = new BitArray(new bool[] {bit.Get(42), bit.Get(41), bit.Get(40)});
            tmpBitArr7.CopyTo(tmp14, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode =
                Extensions.TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(tmp14[0],
                    Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bit[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bit[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bit[45];

            Byte[] tmp15 = new Byte[1];
            // This two-bit speed-detection mode uses bits 46 and 47, with bit 46 high.
            BitArray tmpBitArr8 = new BitArray(new bool[] {bit.Get(47), bit.Get(46)});
            tmpBitArr8.CopyTo(tmp15, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode =
                Extensions.TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(tmp15[0],
                    Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            Byte[] tmp16 = new Byte[1];
            // The rev-limiter counterpart has the same two-bit layout on bits 48 and 49 and uses
            // the same SpeedDetectionMondeEnum type.
            BitArray tmpBitArr9 = new BitArray(new bool[] {bit.Get(49), bit.Get(48)});
            tmpBitArr9.CopyTo(tmp16, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode =
                Extensions.TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(tmp16[0],
                    Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bit[50];

            Ajuste.Config.AuxOutFlags.GearDetection_EN = bit[51];
            // GearChangeOutMode is cast to ShiftAlertModeEnum, the same enum that ShiftAlertMode
            // reads from bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum) (bit[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bit[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bit[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bit[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bit[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bit[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bit[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum) (bit[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bit[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bit[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bit[62];
            // Bit 63 is the last index the 64-bit check above protects.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode =
                (AuxOutFlagsType.GearDetectionPulseModeEnum) (bit[63] ? 1 : 0);
        }
        
        /// <summary>
        /// The buffer is read as consecutive segments: the enabled-flags block, then the actions
        /// block, then a run of 16-bit values. refIdx is passed by reference to every read, so the
        /// statement order is the buffer order, and moving one read would shift every field after
        /// it.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Reading starts at the first byte of the buffer.
            int refIdx = 0;

            // Only AlertEnabledFlagsType.SIZE_BYTES bytes are taken for this block, and bits 0 to
            // 12 are read, one per alert. There is no count check here, so a block with fewer bits
            // would make the indexer throw.
            BitArray alertEnableBitArr =
                BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, AlertEnabledFlagsType.SIZE_BYTES)
                    .ToArray());
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = alertEnableBitArr[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = alertEnableBitArr[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = alertEnableBitArr[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = alertEnableBitArr[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = alertEnableBitArr[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = alertEnableBitArr[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = alertEnableBitArr[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = alertEnableBitArr[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = alertEnableBitArr[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = alertEnableBitArr[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = alertEnableBitArr[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = alertEnableBitArr[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = alertEnableBitArr[12];

            BitArray alertActionsBitArr =
                BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, AlertActionsFlagsType.SIZE_BYTES)
                    .ToArray());
            // Each action is a three-bit group passed high-first to the bool[] overload of
            // TryParseEnum. ExcessRPM uses bits 2, 1, 0, InjectionOpen uses 5, 4, 3, and each
            // later alert moves up by three.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(2), alertActionsBitArr.Get(1), alertActionsBitArr.Get(0)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(5), alertActionsBitArr.Get(4), alertActionsBitArr.Get(3)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(8), alertActionsBitArr.Get(7), alertActionsBitArr.Get(6)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(11), alertActionsBitArr.Get(10), alertActionsBitArr.Get(9)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(14), alertActionsBitArr.Get(13), alertActionsBitArr.Get(12)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(17), alertActionsBitArr.Get(16), alertActionsBitArr.Get(15)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(20), alertActionsBitArr.Get(19), alertActionsBitArr.Get(18)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(23), alertActionsBitArr.Get(22), alertActionsBitArr.Get(21)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(26), alertActionsBitArr.Get(25), alertActionsBitArr.Get(24)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(29), alertActionsBitArr.Get(28), alertActionsBitArr.Get(27)});
            // The groups resume at bit 32 for EGT_HI, so bits 30 and 31 of the actions block are
            // not read.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(34), alertActionsBitArr.Get(33), alertActionsBitArr.Get(32)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(37), alertActionsBitArr.Get(36), alertActionsBitArr.Get(35)});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { alertActionsBitArr.Get(40), alertActionsBitArr.Get(39), alertActionsBitArr.Get(38)});

            // The RPM thresholds here and in MinOilPressRPM_RPM are stored as raw shorts without
            // scaling.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref refIdx);
            // The scale factor depends on the field. Multiplying by 0.1 turns a raw 855 into 85.5,
            // and the pressure fields multiply by 0.001, so a raw 3500 becomes 3.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref refIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            // Engine temperature uses the 0.1 scale rather than the 0.001 used by the pressures
            // around it, so a raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;

            short tmp = buffer.ToShort(ref refIdx);
        }

        /// <summary>
        /// The method requires at least 16 bits, but only bits 0 to 7 are read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray bit = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check throws before any wheel setting changes, so a short buffer leaves the
            // previous values in place.
            if (bit.Count < (16))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum) (bit[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum) (bit[1] ? 1 : 0);

            Byte[] tmp8 = new Byte[1];
            // The traction type comes from bits 2 and 3, with bit 2 as the high bit. Bits 2 and 3
            // both set give 3, and bit 2 alone gives 2.
            BitArray tractionTypeBits = new BitArray(new bool[] {bit.Get(3), bit.Get(2)});
            tractionTypeBits.CopyTo(tmp8, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum<WheelFlagsType.TractionTypeEnum>(tmp8[0],
                Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bit[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum) (bit[5] ? 1 : 0);
            Ajuste.Config.WheelFlags.FrontDataSource = (WheelFlagsType.SpeedSourceTypeEnum) (bit[6] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearDataSource = (WheelFlagsType.SpeedSourceTypeEnum) (bit[7] ? 1 : 0);
        }

        /// <summary>
        /// The buffer must supply two shorts for each of the GEARRAMPTABLECAPACITY entries. The
        /// entries are read in order and keyed 0 to capacity minus 1.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            // The table is emptied first so that after this call its entries come only from this
            // buffer.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem gear = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                // Atraso is stored in tenths and Tempo in hundredths. A raw pair of 125 and 250
                // gives Atraso 12.5 and Tempo 2.5.
                gear.Atraso = Convert.ToDouble(buffer.ToShort(ref refIdx)) / 10.0;
                gear.Tempo = Convert.ToDouble(buffer.ToShort(ref refIdx)) / 100.0;
                Ajuste.Config.GearRamps.Table.Add(i, gear);
            }
        }

        /// <summary>
        /// Only bits 0 to 3 are read, although the check asks for at least 16.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bit = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit.Count < (16))
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            Ajuste.Config.ProNitroFlags.Enabled = bit[0];

            Byte[] tmp8 = new Byte[1];
            // The start mode is a two-bit field on bits 1 and 2, with bit 2 as the high bit. Bit 1
            // set alone gives 1, and bit 2 set alone gives 2.
            BitArray startModeBits = new BitArray(new bool[] {bit.Get(2), bit.Get(1)});
            startModeBits.CopyTo(tmp8, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(tmp8[0],
                Ajuste.Config.ProNitroFlags.StartMode);

            // The output mode is a single bit, so it is cast from 0 or 1 instead of going through
            // TryParseEnum.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bit.Get(3) ? 1 : 0);
        }
    }
}
