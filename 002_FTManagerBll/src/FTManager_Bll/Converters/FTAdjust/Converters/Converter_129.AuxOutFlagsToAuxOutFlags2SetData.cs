/*
 * Decodes packed configuration blocks from a ByteArray into the matching sections of
 * Ajuste.Config: auxiliary-output flags (two blocks), alert flags and thresholds, wheel flags,
 * gear ramps and pro-nitro flags. Each method reads one block on its own and writes only its own
 * section, so they share no state besides Ajuste.Config. Flag blocks are first expanded into one
 * bit array with ToReverseBitArray and then read by position. Multi-bit fields are rebuilt as
 * small integers through BitArray.CopyTo and mapped to enums. The alert and gear-ramp blocks
 * instead walk the buffer with a running index, reading 16-bit values and scaling them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_129 : IConverter
    {

        /// <summary>
        /// Needs at least 64 bits (8 bytes) in the expanded array, or it throws before assigning
        /// anything. Bit positions are fixed, so a field moved in the block layout must move here
        /// too.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var arr = buffer.ToArray().ToReverseBitArray();

            if (arr.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ret;

            // Two-bit field rebuild: BitArray index 0 becomes the least significant bit of ret[0],
            // so the higher position arr[1] is listed first and arr[0] ends up as the high bit.
            // Example: arr[0]=true, arr[1]=false gives 0b10 = 2. The unused upper bits of the
            // fresh byte stay zero, so the result is 0..3.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(1),
                arr.Get(0)
            }).CopyTo(ret,0);
            // The decoded number and the property's present value both go to TryParseEnum, which
            // produces the value stored.
            Ajuste.Config.AuxOutFlags.EletroMode_1 =
                 ((int)ret[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(
                    Ajuste.Config.AuxOutFlags.EletroMode_1);

            // Single bits between the packed fields are copied straight into bool properties.
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = arr[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = arr[3];

            // Same two-bit pattern for the second channel, at bits 4–5. Here arr[4] is the high
            // bit.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(5),
                arr.Get(4)
            }).CopyTo(ret,0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 =
                  ((int)ret[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);

            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = arr[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = arr[7];

            // Bits 8–9 hold the fuel pump mode, with arr[8] as the high bit.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(9),
                arr.Get(8)
            }).CopyTo(ret,0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode =
                 ((int)ret[0])
                    .TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);

            Ajuste.Config.AuxOutFlags.ShiftOutputEN = arr[10];

            // Bits 11–12 hold the AC actuation mode; arr[11] is the high bit.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(12),
                arr.Get(11)
            }).CopyTo(ret,0);
            Ajuste.Config.AuxOutFlags.AC_Actuation =
                 ((int)ret[0])
                    .TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);

            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = arr[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = arr[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = arr[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = arr[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = arr[17];

            // Three-bit field, so the result is 0..7: arr[18] weighs 4, arr[19] weighs 2 and
            // arr[20] weighs 1. Example: arr[18]=true, arr[19]=false, arr[20]=true gives 5.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(20),
                arr.Get(19),
                arr.Get(18)
            }).CopyTo(ret,0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode =
                 ((int)ret[0])
                    .TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = arr[21];
            // One-bit enums are cast from 0 or 1. A set bit selects the enum member with value 1.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = 
                (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum) (arr[22] ? 1:0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = arr[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = 
                (AuxOutFlagsType.LaunchRevLimiterModeEnum)( arr[24] ? 1:0);

            // The nitro mode uses the same three-bit layout and enum type as the boost mode, at
            // bits 25–27.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(27),
                arr.Get(26),
                arr.Get(25)
            }).CopyTo(ret,0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode =
                 ((int)ret[0])
                    .TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);

            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = arr[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = 
                (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum) (arr[29] ? 1:0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = arr[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = arr[31];
            // Bits 32–39 are independent enable flags.
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = arr[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = arr[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = arr[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = arr[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = arr[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = arr[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = arr[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = arr[39];

            // Gear detection mode is a three-bit field at bits 40–42, with arr[40] as the high
            // bit.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(42),
                arr.Get(41),
                arr.Get(40)
            }).CopyTo(ret,0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode =
                 ((int)ret[0])
                    .TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = arr[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = arr[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = arr[45];

            // Bits 46–47 and 48–49 are two separate two-bit fields, and both map to the same speed
            // detection enum.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(47),
                arr.Get(46)
            }).CopyTo(ret,0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode =
                 ((int)ret[0])
                    .TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(49),
                arr.Get(48)
            }).CopyTo(ret,0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode =
                 ((int)ret[0])
                    .TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = arr[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = arr[51];
            // GearChangeOutMode and ShiftAlertMode (bit 59) are both cast to ShiftAlertModeEnum
            // from a single bit.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum) (arr[52] ? 1:0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = arr[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = arr[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = arr[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = arr[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = arr[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = arr[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum) (arr[59] ? 1:0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = arr[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = arr[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = arr[62];
            // Bit 63 is the last position read, which is why the length check requires 64 bits.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = 
                (AuxOutFlagsType.GearDetectionPulseModeEnum) (arr[63] ? 1:0);

        }

        /// <summary>
        /// The block has three parts in sequence: an enable-bit section, an action-bit section,
        /// then 16-bit thresholds. All reads share the running index i, so the order of the
        /// statements below is the order of the data in the buffer.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            var i = 0;

            // SubArrayFromRefIdx takes the enable section sized by
            // AlertEnabledFlagsType.SIZE_BYTES. The ref index lets later reads start after it. Its
            // first ten bits are one enable flag per alert.
            var arr = buffer.SubArrayFromRefIdx(ref i,
                FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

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

            // The action section starts where the enable section ended. It holds three bits per
            // alert, in the same alert order as the enable bits: ten alerts use bits 0–29.
            arr = buffer.SubArrayFromRefIdx(ref i,
                FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

            // Each three-bit group is passed highest position first, matching the BitArray
            // rebuilds elsewhere. The bool[] overload of TryParseEnum turns it into an
            // AlertTypeEnum.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM =
                new bool[] { arr.Get(2), arr.Get(1), arr.Get(0) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen =
                new bool[] { arr.Get(5), arr.Get(4), arr.Get(3) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = 
                new bool[] { arr.Get(8), arr.Get(7), arr.Get(6) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = 
                new bool[] { arr.Get(11), arr.Get(10), arr.Get(9) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = 
                new bool[] { arr.Get(14), arr.Get(13), arr.Get(12) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = 
                new bool[] { arr.Get(17), arr.Get(16), arr.Get(15) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = 
                new bool[] { arr.Get(20), arr.Get(19), arr.Get(18) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = 
                new bool[] { arr.Get(23), arr.Get(22), arr.Get(21) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = 
                new bool[] { arr.Get(26), arr.Get(25), arr.Get(24) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // The last group, bits 27–29, belongs to the tenth alert.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = 
                new bool[] { arr.Get(29), arr.Get(28), arr.Get(27) }
                    .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // From here on each value is a 16-bit read through ToShort(ref i), taken in buffer
            // order after the two bit sections. Reordering these lines would shift every following
            // field.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref i);
            // Scaled by 0.1, so a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            // Pressure values use a 0.001 scale: a raw 3500 becomes 3.5. RPM values such as
            // MinOilPressRPM_RPM are stored unscaled.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref i);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            // The engine temperature threshold uses the 0.1 scale, so a raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

            var reserved1 = buffer.ToShort(ref i);

        }

        /// <summary>
        /// Decodes the first eight bits of a block that must expand to at least 16 bits. Anything
        /// shorter throws before any assignment.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            {
                var arr = buffer.ToArray().ToReverseBitArray();

                if (arr.Count < 16)
                    throw new InvalidOperationException("Buffer de tamanho inválido.");

                // Bits 0, 1 and 5–7 are one-bit enum casts, where a set bit selects the member
                // with value 1.
                Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum) (arr[0] ? 1 : 0);
                Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum) (arr[1] ? 1 : 0);

                // Bits 2–3 form the traction type, with arr[2] as the high bit. Example:
                // arr[2]=false, arr[3]=true gives 1.
                var ret = new byte[1];
                new System.Collections.BitArray(new bool[]
                {
                    arr.Get(3), arr.Get(2)
                }.ToArray()).CopyTo(ret, 0);
                Ajuste.Config.WheelFlags.TractionType =
                     ((int)ret[0]).TryParseEnum<WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);

                Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = arr[4];

                Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum) (arr[5] ? 1 : 0);
                Ajuste.Config.WheelFlags.FrontDataSource = (WheelFlagsType.SpeedSourceTypeEnum) (arr[6] ? 1 : 0);
                Ajuste.Config.WheelFlags.RearDataSource = (WheelFlagsType.SpeedSourceTypeEnum) (arr[7] ? 1 : 0);
            }
          
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of 16-bit
        /// values. The buffer must hold at least that many pairs, four bytes each.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            var i = 0;
            // Clearing first leaves only the entries decoded in this call in the table, keyed 0 to
            // capacity−1.
            Ajuste.Config.GearRamps.Table.Clear();
            for (var ii = 0; ii < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; ii++)
            {
                var item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();

                item.Atraso = Convert.ToDouble(buffer.ToShort(ref i)) / 10;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref i)) / 100;

                Ajuste.Config.GearRamps.Table.Add(ii, item);
            }
        }

        /// <summary>
        /// Requires at least 16 expanded bits. Only bits 0–3 carry fields.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            {
                var arr = buffer.ToArray().ToReverseBitArray();

                if (arr.Count < 16)
                    throw new InvalidOperationException("Buffer de tamanho inválido.");

                Ajuste.Config.ProNitroFlags.Enabled = arr[0];

                // Bits 1–2 give the start mode, 0..3, with arr[1] as the high bit.
                var ret = new byte[1];
                new System.Collections.BitArray(new bool[]
                {
                    arr.Get(2), arr.Get(1)
                }.ToArray()).CopyTo(ret, 0);
                Ajuste.Config.ProNitroFlags.StartMode =
                     ((int)ret[0]).TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(
                        Ajuste.Config.ProNitroFlags.StartMode);

                // Bit 3 selects the output mode enum member, 0 or 1.
                Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum) (arr.Get(3) ? 1 : 0);

            }
        }

        /// <summary>
        /// Decodes the second auxiliary-output flag block, in the same way as AuxOutFlags_SetData:
        /// single bits copied to bools, and two- or three-bit groups rebuilt high-bit-first into a
        /// byte and mapped to enums. Fields here reach bit 51.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var arr = buffer.ToArray().ToReverseBitArray();

            if (arr.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 enables the auxiliary lambda, and bits 1–3 give its type.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = arr[0];

            byte[] ret;

            // Three-bit lambda type, 0..7: arr[1] weighs 4, arr[2] weighs 2 and arr[3] weighs 1.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(3), arr.Get(2), arr.Get(1)
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.AuxLambdaType =
                 ((int)ret[0])
                    .TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = arr[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = arr[5];

            // Bits 6–7 give the time-based output activation mode. Bits 8–11 that follow are its
            // separate enable conditions.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(7), arr.Get(6)
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode =

                ((int)ret[0]).TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = arr[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = arr[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = arr[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = arr[11];


            // Bits 12–13 hold the map output mode, followed by its RPM and TPS enables at bits
            // 14–15.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(13), arr.Get(12)
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode =
                 ((int)ret[0]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(
                    Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = arr[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = arr[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = arr[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = arr[17];

            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(19), arr.Get(18)
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode =
                 ((int)ret[0]).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(
                    Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = arr[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = arr[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = arr[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = arr[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = arr[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = arr[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = arr[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = arr[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = arr[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = arr[29];

            // Bits 30–31 give the wheelie stages mode. The two stages' own flags occupy bits 22–25
            // and 26–29.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(31), arr.Get(30)
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode =

                ((int)ret[0]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            // From here the decoding continues past bit 31, through bit 51.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(33), arr.Get(32),
            }.ToArray()).CopyTo(ret, 0);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode =
                 ((int)ret[0])
                    .TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = arr[34];

            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(36), arr.Get(35),
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode =

                ((int)ret[0]).TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode
                    );

            // Bits 37–38 are stored as a raw number 0..3 rather than an enum. Example:
            // arr[37]=true, arr[38]=true gives 3.
            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(38), arr.Get(37),
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = 
                ret[0];

            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(40), arr.Get(39),
            }.ToArray()).CopyTo(ret, 0);
            // Bank B uses the same raw two-bit encoding at bits 39–40.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = 
                ret[0];

            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(42), arr.Get(41),
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode =

                ((int)ret[0]).TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            // Gear change output settings run from bit 41 to bit 51: two-bit modes at 41–42, 44–45
            // and 48–49, and single flags in between.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = arr.Get(43);

            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(45), arr.Get(44),
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource =

                ((int)ret[0]).TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = arr.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = arr.Get(47);

            ret = new byte[1];
            new System.Collections.BitArray(new bool[]
            {
                arr.Get(49), arr.Get(48),
            }.ToArray()).CopyTo(ret, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode =

                ((int)ret[0]).TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);


            // Bit 50 picks the duration mode member with value 0 or 1. Bit 51 is the last position
            // read.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = 
                (AuxOutFlags2Type.GearChangeOutDurationModeEnum) (arr.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = arr.Get(51);
        }
    }
}
