/*
 * Decodes raw configuration buffers into sections of the shared Ajuste.Config object: auxiliary
 * output flags, alert flags with their thresholds, wheel flags, the gear ramp table and pro nitro
 * flags. The flag methods turn the whole buffer into a BitArray with BitMisc.ToReverseBitArray and
 * read fixed bit positions. Multi-bit fields are rebuilt into a byte and handed to
 * Extensions.TryParseEnum together with the property's current value. The alert and gear ramp
 * methods walk the buffer with one index passed by reference, reading shorts and scaling them to
 * engineering units. Every method writes straight into Ajuste.Config, so calling one replaces the
 * matching section's values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_137 : IConverter
    {
        /// <summary>
        /// Maps bit positions 0 to 63 onto AuxOutFlags, each position read exactly once. Two- and
        /// three-bit fields are assembled so that the lowest flag index becomes the most
        /// significant bit of the number.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray flagsBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Index 63 is the highest one read, so at least 64 bits are required. A shorter buffer
            // throws here, before any property is assigned, which leaves the existing
            // configuration as it was.
            if (flagsBitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            byte[] intVal = new byte[1];
            // A BitArray built from a bool array puts element 0 in the least significant bit of
            // the byte that CopyTo fills. Listing bit 1 before bit 0 therefore makes flag bit 0
            // the high bit. For example, bit 0 set and bit 1 clear gives intVal[0] = 2.
            BitArray bAux = new BitArray(new [] { flagsBitArray.Get(1), flagsBitArray.Get(0) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum<EletroOnModeEnum>(intVal[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = flagsBitArray[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = flagsBitArray[3];
            
            // Each multi-bit field gets its own new, zeroed byte. The second electro output
            // repeats the first one's layout four bits further on, at positions 4 to 7.
            intVal = new byte[1];
            bAux = new BitArray(new [] { flagsBitArray.Get(5), flagsBitArray.Get(4) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum<EletroOnModeEnum>(intVal[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = flagsBitArray[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = flagsBitArray[7];
            
            intVal = new byte[1];
            bAux = new BitArray(new [] { flagsBitArray.Get(9), flagsBitArray.Get(8) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum<FuelPumpModeEnum>(intVal[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
            
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = flagsBitArray[10];
            
            intVal = new byte[1];
            bAux = new BitArray(new [] { flagsBitArray.Get(12), flagsBitArray.Get(11) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum<AC_ActuationEnum>(intVal[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            
            // Ar-condicionado
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = flagsBitArray[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = flagsBitArray[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = flagsBitArray[15];
            
            // VTEC
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = flagsBitArray[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = flagsBitArray[17];
            
            // BOOST
            intVal = new byte[1];
            // Three-bit field with value = b20 + 2·b19 + 4·b18, range 0 to 7. For example, b18 =
            // 1, b19 = 0 and b20 = 1 give 5.
            bAux = new BitArray(new [] { flagsBitArray.Get(20), flagsBitArray.Get(19), flagsBitArray.Get(18) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum<BOOST_NITRO_ModeEnum>(intVal[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
            
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = flagsBitArray[21];
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = flagsBitArray[22] ? BOOST_NITRO_SinalSaidaEnum.Invertida : BOOST_NITRO_SinalSaidaEnum.Normal;

            // Launch Rev. Limit
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = flagsBitArray[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = flagsBitArray[24]
                ? LaunchRevLimiterModeEnum.Speed
                : LaunchRevLimiterModeEnum.Time;

            // NITRO
            intVal = new byte[1];
            // NITRO mode uses the same three-bit layout and enum type as BOOST mode, shifted to
            // bits 25 to 27.
            bAux = new BitArray(new [] { flagsBitArray.Get(27), flagsBitArray.Get(26), flagsBitArray.Get(25) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum<BOOST_NITRO_ModeEnum>(intVal[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);    
            
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = flagsBitArray[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = flagsBitArray[29]
                ? BOOST_NITRO_SinalSaidaEnum.Invertida
                : BOOST_NITRO_SinalSaidaEnum.Normal;
            
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = flagsBitArray[30];
            
            // MAP
            Ajuste.Config.AuxOutFlags.MapOut_EN = flagsBitArray[31];
            
            // Idle
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = flagsBitArray[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = flagsBitArray[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = flagsBitArray[34];

            // Boost Button
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = flagsBitArray[35];
               
            // Time Based
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = flagsBitArray[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = flagsBitArray[37];
            
            // Gear Based
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = flagsBitArray[38];
            
            // Gear Change Retard
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = flagsBitArray[39];
            
                        
            intVal = new byte[1];
            // Gear detection mode is a three-bit field where bit 40 is the most significant and
            // bit 42 the least.
            bAux = new BitArray(new [] { flagsBitArray.Get(42), flagsBitArray.Get(41), flagsBitArray.Get(40) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum<GearDetectionModeEnum>(intVal[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);            
            
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = flagsBitArray[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = flagsBitArray[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = flagsBitArray[45];
            
            intVal = new byte[1];
            // Two consecutive two-bit fields share SpeedDetectionMondeEnum: bits 46 and 47 for the
            // drive shaft retard, then bits 48 and 49 for the drive shaft rev limiter. Each pair
            // has its lower index as the high bit.
            bAux = new BitArray(new [] { flagsBitArray.Get(47), flagsBitArray.Get(46) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum<SpeedDetectionMondeEnum>(intVal[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);            

            intVal = new byte[1];
            bAux = new BitArray(new [] { flagsBitArray.Get(49), flagsBitArray.Get(48) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum<SpeedDetectionMondeEnum>(intVal[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);                        

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = flagsBitArray[50];
            
            // Gear Detection
            Ajuste.Config.AuxOutFlags.GearDetection_EN = flagsBitArray[51];
            // GearChangeOutMode reuses ShiftAlertModeEnum with the same set-bit-means-PorMarcha
            // convention that ShiftAlertMode uses at bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = flagsBitArray[52]
                ? ShiftAlertModeEnum.PorMarcha
                : ShiftAlertModeEnum.Unico;
            
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = flagsBitArray[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = flagsBitArray[54];
            
            // VE Lambda Closed-Loop
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = flagsBitArray[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = flagsBitArray[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = flagsBitArray[57];

            // Shift Alert
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = flagsBitArray[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = flagsBitArray[59]
                ? ShiftAlertModeEnum.PorMarcha
                : ShiftAlertModeEnum.Unico;

            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = flagsBitArray[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = flagsBitArray[61];

            // Lambda Closed-Loop on Cut
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = flagsBitArray[62];

            // Gear Detection Pulse Mode
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = flagsBitArray[63]
                ? GearDetectionPulseModeEnum.Subida
                : GearDetectionPulseModeEnum.Descida;   
        }
        
        /// <summary>
        /// Reads three consecutive blocks from one buffer: the enabled bits
        /// (AlertEnabledFlagsType.SIZE_BYTES bytes), the action bits
        /// (AlertActionsFlagsType.SIZE_BYTES bytes), then the numeric thresholds as shorts. Unlike
        /// the other flag methods, it performs no explicit length check.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // idx is shared by reference across every read below. The order of the statements must
            // therefore match the buffer layout, and moving one read shifts every field after it.
            var idx = 0;
            // Enabled Flags
            var flagsBitArray = BitMisc.ToReverseBitArray(buffer
                .SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES)
                .ToArray());

            // Thirteen alerts take one enable bit each, at bits 0 to 12. The actions block and the
            // thresholds below follow the same alert order.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = flagsBitArray[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = flagsBitArray[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = flagsBitArray[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = flagsBitArray[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = flagsBitArray[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = flagsBitArray[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = flagsBitArray[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = flagsBitArray[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = flagsBitArray[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = flagsBitArray[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = flagsBitArray[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = flagsBitArray[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = flagsBitArray[12];

            // Actions Flags
            flagsBitArray = BitMisc.ToReverseBitArray(buffer
                .SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES)
                .ToArray());

            // Each alert's action is a three-bit group passed highest index first. ExcessRPM uses
            // bits 0 to 2, and each following alert moves up by three, up to InjectorsFail at bits
            // 27 to 29.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[2], flagsBitArray[1], flagsBitArray[0]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[5], flagsBitArray[4], flagsBitArray[3]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[8], flagsBitArray[7], flagsBitArray[6]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[11], flagsBitArray[10], flagsBitArray[9]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[14], flagsBitArray[13], flagsBitArray[12]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[17], flagsBitArray[16], flagsBitArray[15]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[20], flagsBitArray[19], flagsBitArray[18]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[23], flagsBitArray[22], flagsBitArray[21]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[26], flagsBitArray[25], flagsBitArray[24]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[29], flagsBitArray[28], flagsBitArray[27]});
            // EGT_HI starts at bit 32, so bits 30 and 31 are not read. EGT_LO and MF_Limit
            // continue in groups of three, up to bit 40.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[34], flagsBitArray[33], flagsBitArray[32]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[37], flagsBitArray[36], flagsBitArray[35]});
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new []{flagsBitArray[40], flagsBitArray[39], flagsBitArray[38]});
            
            // Properties
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // The raw value is in tenths, so a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1D;
            // Pressures are in thousandths, so a raw 2500 becomes 2.5. The same factor applies to
            // the MAP, oil, fuel and differential fuel values below.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001D;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001D;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001D;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001D;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001D;
            // Temperature is in tenths, so a raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1D;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001D;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001D;

            var unused = buffer.ToShort(ref idx);
        }
        
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray flagsBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required even though only bits 0 to 7 are read. A shorter
            // buffer throws before any wheel property changes.
            if (flagsBitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] intVal = new byte[1];
            Ajuste.Config.WheelFlags.FrontWheelType = flagsBitArray[0] ? WheelTireTypeEnum.Slick : WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.RearWheelType = flagsBitArray[1] ? WheelTireTypeEnum.Slick : WheelTireTypeEnum.Radial;

            // TractionType value = b3 + 2·b2. For example, b2 = 1 and b3 = 0 give 2.
            BitArray bAux = new BitArray(new bool[] { flagsBitArray.Get(3), flagsBitArray.Get(2) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum<TractionTypeEnum>(intVal[0], Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = flagsBitArray[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = flagsBitArray[5] ? WheelTireTypeEnum.Slick : WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.FrontDataSource = flagsBitArray[6] ? SpeedSourceTypeEnum.CAN : SpeedSourceTypeEnum.WhiteWire;
            Ajuste.Config.WheelFlags.RearDataSource = flagsBitArray[7] ? SpeedSourceTypeEnum.CAN : SpeedSourceTypeEnum.WhiteWire;
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive entries, each made
        /// of two shorts read in the order delay, then time.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            var idx = 0;
            // Clearing first means the table ends up holding only the entries added below, keyed 0
            // through GEARRAMPTABLECAPACITY − 1.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem aux = new GearRampItem();
                // Atraso is read in tenths and Tempo in hundredths. For example, raw values 25 and
                // 150 become 2.5 and 1.5.
                aux.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10D;
                aux.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100D;
                Ajuste.Config.GearRamps.Table.Add(i, aux);
            }
        }

        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray flagsBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required, although only bits 0 to 3 are used.
            if (flagsBitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            Ajuste.Config.ProNitroFlags.Enabled = flagsBitArray[0];
            
            byte[] intVal = new byte[1];
            // StartMode value = b2 + 2·b1, giving a range of 0 to 3. For example, bit 1 set and
            // bit 2 clear give 2.
            BitArray bAux = new BitArray(new bool[] { flagsBitArray.Get(2), flagsBitArray.Get(1) });
            bAux.CopyTo(intVal, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum<ProNitroStartModeEnum>(intVal[0], Ajuste.Config.ProNitroFlags.StartMode);
            Ajuste.Config.ProNitroFlags.OutputMode = flagsBitArray.Get(3) ? ProNitroOutputModeEnum.Invertida : ProNitroOutputModeEnum.Normal;
        }
    }
}
