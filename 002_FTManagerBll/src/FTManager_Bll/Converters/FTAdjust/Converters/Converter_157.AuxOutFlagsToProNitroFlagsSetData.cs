/*
 * Decodes received configuration buffers into sections of the shared Ajuste.Config object:
 * auxiliary output flags, alert flags and thresholds, wheel flags, the gear ramp table and pro
 * nitro flags. Each flag method turns its buffer into a bit array with BitMisc.ToReverseBitArray
 * and reads fixed bit positions. Multi-bit fields are packed with the lower-indexed bit as the
 * most significant and then converted to their enum. The alert method reads consecutive sections
 * through one shared index, so its read order must match the buffer layout; the other methods each
 * take a whole buffer of their own.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157 : IConverter
    {
        /// <summary>
        /// Preenche o objeto _AuxOutFlags com os dados lidos do buffer recebido.
        /// </summary>
        /// <param name="buffer">Array de bytes da entrada.</param>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Every position read below is an index into this reversed bit array built from the
            // whole buffer, not a raw bit of the original bytes.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check comes before any assignment, so a short buffer throws and leaves
            // AuxOutFlags unchanged. Longer buffers pass, and any bits past index 63 are ignored.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Eletrobomba 1
            {
                var buff = new byte[1];
                // BitArray.CopyTo puts the first bool into the least significant bit of the byte,
                // so bits[1] is worth 1 and bits[0] is worth 2. For example, bits[0]=true and
                // bits[1]=false gives buff[0]=2, and both true gives 3.
                new BitArray(new bool[] { bits.Get(1), bits.Get(0) }).CopyTo(buff, 0);
                // The packed value, 0 to 3 here, is passed to TryParseEnum together with the
                // property's current value.
                Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
                Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
                Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];
            }
            //Eletrobomba 2
            {
                var buff = new byte[1];
                // Same two-bit scheme for the second pump: bit 4 is the high bit and bit 5 the low
                // bit.
                new BitArray(new bool[] { bits.Get(5), bits.Get(4) }).CopyTo(buff, 0);
                Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
                Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
                Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];
            }
            // FuelPumpMode
            {    
                var buff = new byte[1];
                // Fuel pump mode uses bits 8 and 9, with bit 8 as the high bit.
                new BitArray(new bool[] { bits.Get(9), bits.Get(8) }).CopyTo(buff, 0);
                Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            }   
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];
            // AC_Actuation
            {
                var buff = new byte[1];
                // Bits 11 and 12 form the AC actuation mode; for example, bit 11 false and bit 12
                // true gives 1.
                new BitArray(new bool[] { bits.Get(12), bits.Get(11) }).CopyTo(buff, 0);
                Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            }
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];
            // BOOST_Mode
            {
                var buff = new byte[1];
                // A three-bit group with bit 18 as the high bit and bit 20 as the low bit, so
                // values run from 0 to 7. For example, bits 18..20 = false, true, true gives 3.
                new BitArray(new bool[] { bits[20], bits[19], bits[18] }).CopyTo(buff, 0);
                Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            }

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // Single-bit enums map a cleared bit to the enum value 0 and a set bit to 1.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);

            // NITRO_Mode
            {
                var buff = new byte[1];
                // Nitro mode uses the same three-bit packing over bits 25 to 27, with bit 25 as
                // the high bit.
                new BitArray(new bool[] { bits[27], bits[26], bits[25] }).CopyTo(buff, 0);
                Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            }
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];

            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];

            // GearDetectionMode
            {
                var buff = new byte[1];
                // Gear detection mode takes bits 40 to 42, with bit 40 as the most significant.
                new BitArray(new bool[] { bits[42], bits[41], bits[40] }).CopyTo(buff, 0);
                Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            }
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            // DriveShaftTimeBasedRetardMode
            {
                var buff = new byte[1];
                // The retard mode is two bits, 46 (high) and 47 (low). The rev limiter mode below
                // follows with bits 48 and 49.
                new BitArray(new bool[] { bits[47], bits[46] }).CopyTo(buff, 0);
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            }

            // DriveShaftTimeBasedRevLimiterMode
            {
                var buff = new byte[1];
                new BitArray(new bool[] { bits[49], bits[48] }).CopyTo(buff, 0);
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            }

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            // GearChangeOutMode is cast to ShiftAlertModeEnum, the same enum used for
            // ShiftAlertMode at bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(bits[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(bits[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Bit 63 is the last position read, so all 64 bits required by the check above are
            // consumed.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);


        }

        /// <summary>
        ///  Preenche o objeto _AlertasFlags com com os dados lidos do buffer recebido.
        /// </summary>
        /// <param name="buffer">Array de bytes da entrada.</param>           
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // One index is shared by reference across every read in this method. Each slice or
            // short read advances it, so each section starts where the previous one ended.
            var index = 0;
            {
                // The first section is sliced to AlertEnabledFlagsType.SIZE_BYTES bytes before
                // reversing, so its bit indexes are local to that slice. No total length check is
                // made here.
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

                // One enable bit per alert: sixteen alerts occupy bits 0 to 15 in a fixed order.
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
           }
            {
   
                // The action section starts right after the enable section and has its own local
                // bit numbering.
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, AlertActionsFlagsType.SIZE_BYTES).ToArray());

                // Each alert action takes three bits, listed highest-index first, the same order
                // used for the BitArray groups in the other methods.
                Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { bits[2], bits[1], bits[0]}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { bits[5], bits[4], bits[3]}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { bits[8], bits[7], bits[6]}.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { bits[11], bits[10], bits[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { bits[14], bits[13], bits[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { bits[17], bits[16], bits[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { bits[20], bits[19], bits[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { bits[23], bits[22], bits[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { bits[26], bits[25], bits[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { bits[29], bits[28], bits[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                // After ten three-bit groups ending at bit 29, this group starts at bit 32, so
                // bits 30 and 31 are not read. The remaining groups continue in steps of three up
                // to bit 49.
                Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { bits[34], bits[33], bits[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { bits[37], bits[36], bits[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { bits[40], bits[39], bits[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { bits[43], bits[42], bits[41] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { bits[46], bits[45], bits[44] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[] { bits[49], bits[48], bits[47] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
                
            }

            // Thresholds follow the flag sections as consecutive shorts, and each read moves the
            // index forward. Reordering these lines would change which stored value each property
            // receives.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref index);
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;  // 0.1% -> 200 = 20%
            // Pressures use a factor of 0.001, so a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001d;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref index);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001d;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001d;
            // Temperature uses a factor of 0.1, so a raw 853 becomes 85.3.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001d;
            _ = buffer.ToShort(ref index); // UNUSED; parâmetro reservado
        }


        /// <summary>
        ///  Preenche o objeto _WheelFlags com com os dados lidos do buffer recebido.
        /// </summary>
        /// <param name="buffer">Array de bytes da entrada.</param>         
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Tire types are single bits, cast so that a cleared bit gives enum value 0 and a set
            // bit gives 1.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[1] ? 1 : 0);

            // TractionType
            {
                var buff = new byte[1];
                // Traction type is packed from bits 2 (high) and 3 (low); for example, only bit 2
                // set gives 2.
                new BitArray(new bool[] { bits[3], bits[2] }).CopyTo(buff, 0);
                Ajuste.Config.WheelFlags.TractionType = ((int)buff[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            }
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[5] ? 1 : 0);
            // Data sources take three bits each, passed to BitMisc.BitsToInt highest-index first:
            // front uses bits 8 to 10 and rear uses bits 11 to 13. Bits 6, 7, 14 and 15 are not
            // read.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { bits[13], bits[12], bits[11] }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
            
        } // _WheelFlags_SetData

        private void GearRamps_SetData(ByteArray buffer)
        {
            // No buffer length is checked here. The buffer must hold two shorts for every table
            // entry, read in pairs.
            var idx = 0;
            // Clearing first means the table ends up holding only the entries read from this
            // buffer, keyed 0 to GEARRAMPTABLECAPACITY minus 1.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();
                // Atraso is stored in tenths, so a raw 25 becomes 2.5. Tempo, read next, is in
                // hundredths, so a raw 150 becomes 1.5.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10.0;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100.0;
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }



        /// <summary>
        ///  Preenche o objeto _ProNitroFlags com com os dados lidos do buffer recebido.
        /// </summary>
        /// <param name="buffer">Array de bytes da entrada.</param>         
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required before anything is written, but only bits 0 to 3 are
            // read.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bits[0];

            {
                var buff = new byte[1];
                // Start mode is packed from bit 1 (high) and bit 2 (low), giving values 0 to 3.
                new BitArray(new bool[] { bits[2], bits[1] }).CopyTo(buff, 0);
                Ajuste.Config.ProNitroFlags.StartMode = ((int)buff[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            }            
            // A set bit 3 gives output mode enum value 1; a cleared bit gives 0.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bits[3] ? 1 : 0);
        }
    }
}
