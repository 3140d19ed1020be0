/*
 * Decodes packed configuration blocks from a device buffer into sections of Ajuste.Config: two
 * auxiliary-output flag words, alert settings, wheel flags, a gear ramp table and nitro flags.
 * Flag methods first turn the buffer into a BitArray with BitMisc.ToReverseBitArray and then read
 * fixed bit positions. Single bits become bools or two-value enums, and groups of two or three
 * bits are packed into a byte through BitArray.CopyTo and passed to TryParseEnum.
 * AlertasFlags_SetData and GearRamps_SetData also read 16-bit values, moving a running offset by
 * ref, so the order of their reads fixes the field layout. Each method writes only its own config
 * section.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_130 : IConverter
    {
        //64
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Every index used below is a position in the array this call returns, so the field
            // layout depends on the bit order that BitMisc.ToReverseBitArray produces.
            BitArray bt = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any field is written, so a short buffer stops here with this
            // message. Without it, BitArray.Get would throw partway through and leave some
            // AuxOutFlags fields changed and others not.
            if (bt.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] outBytes = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so listing the higher
            // index first makes the lower index the most significant bit. Example: bt[0]=true and
            // bt[1]=false give 0b10 = 2.
            BitArray bitArray = new BitArray(new bool[] { bt.Get(1), bt.Get(0) });
            bitArray.CopyTo(outBytes, 0);

            // The packed value lies in 0–3 and is turned into the enum by TryParseEnum, which is
            // also given the property's current value.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)outBytes[0])
               .TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);

            // Single flags are copied straight from their bit, so bit 2 set means EletroAcEN_1 is
            // true.
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bt[2];

            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bt[3];

            // A new byte is allocated for each group, so no bits carry over from the previous
            // group into this one.
            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { bt.Get(5), bt.Get(4) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)outBytes[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);

            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bt[6];

            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bt[7];

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { bt.Get(9), bt.Get(8) });
            bitArray.CopyTo(outBytes, 0);

            // Bits 8 and 9 form the fuel pump mode, with bit 8 as the high bit, the same pattern
            // used for the electro modes.
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);

            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bt[10];

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { bt.Get(12), bt.Get(11) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);

            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bt[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bt[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bt[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bt[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bt[17];

            outBytes = new byte[1];
            // Three-bit groups follow the same rule with bit 18 as the most significant bit.
            // Example: bt[18]=1, bt[19]=0, bt[20]=1 gives 0b101 = 5, which allows values 0–7.
            bitArray = new BitArray(new bool[] { bt.Get(20), bt.Get(19), bt.Get(18) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bt[21];
            // Two-value enums are cast from the bit directly: a clear bit maps to the enum's 0
            // value and a set bit maps to its 1 value.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bt[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bt[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(bt[24] ? 1 : 0);

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { bt.Get(27), bt.Get(26), bt.Get(25) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);

            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bt[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bt[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bt[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = bt[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bt[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bt[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bt[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bt[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bt[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bt[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bt[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bt[39];

            outBytes = new byte[1];
            // Gear detection mode takes bits 40–42, with bit 40 as the high bit, so it can hold
            // eight values.
            bitArray = new BitArray(new bool[] { bt.Get(42), bt.Get(41), bt.Get(40) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bt[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bt[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bt[45];

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { bt.Get(47), bt.Get(46) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { bt.Get(49), bt.Get(48) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bt[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bt[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bt[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bt[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bt[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bt[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bt[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bt[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bt[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bt[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bt[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bt[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bt[62];
            // Bit 63 is the last position the length guard at the top allows.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(bt[63] ? 1 : 0);
        }

        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // idx is shared by every read below. Each read continues from where the previous one
            // ended, so the statements must keep this order.
            int idx = 0;

            // The enabled-flags block comes first, and its length is set by
            // AlertEnabledFlagsType.SIZE_BYTES.
            BitArray bt = BitMisc.ToReverseBitArray(buffer
                .SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            // Bits 0–9 hold one enable flag per alert, in the same alert order that the action
            // groups use below.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bt[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bt[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bt[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bt[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bt[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bt[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bt[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bt[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bt[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bt[9];

            // The actions block starts directly after the enabled block, and bt is replaced with
            // its bits.
            bt = BitMisc.ToReverseBitArray(buffer
                .SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert owns three consecutive bits: alert k uses bits 3k to 3k+2. The bits are
            // passed highest index first, matching the order the other methods use before packing.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { bt.Get(2), bt.Get(1), bt.Get(0) }
               .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { bt.Get(5), bt.Get(4), bt.Get(3) }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { bt.Get(8), bt.Get(7), bt.Get(6) }
               .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { bt.Get(11), bt.Get(10), bt.Get(9) }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { bt.Get(14), bt.Get(13), bt.Get(12) }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { bt.Get(17), bt.Get(16), bt.Get(15) }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { bt.Get(20), bt.Get(19), bt.Get(18) }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { bt.Get(23), bt.Get(22), bt.Get(21) }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { bt.Get(26), bt.Get(25), bt.Get(24) }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // InjectorsFail, the tenth alert, ends at bit 29.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { bt.Get(29), bt.Get(28), bt.Get(27) }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // The thresholds are consecutive 16-bit values that follow the two flag blocks.
            // Reordering or dropping any read shifts every field after it.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Raw values are scaled after conversion to double. Example: a raw 850 gives 85.0 for
            // the injector open percentage.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.10;
            // Pressures use a factor of 0.001, so a raw 1234 becomes 1.234.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // Temperature uses a factor of 0.1, so a raw 955 becomes 95.5.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            short res = buffer.ToShort(ref idx);
        }

        //16
        private void WheelFlags_SetData(ByteArray buffer)
        {
            // Only bits 0–7 are read, while the guard below requires at least 16 bits.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 and 1 select the tire type for the front and rear wheels, 0 or 1.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(b[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(b[1] ? 1 : 0);

            byte[] outBytes = new byte[1];
            // Traction type packs bits 2 and 3, with bit 2 as the high bit. Example: b[2]=0 and
            // b[3]=1 give 1.
            BitArray bitArray = new BitArray(new bool[] { b.Get(3), b.Get(2) });

            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.WheelFlags.TractionType = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = b[4];
            // Bits 4–7 are independent single flags: the driveshaft speed flag, the driveshaft
            // wheel type, and the speed source for each axle.
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(b[5] ? 1 : 0);
            Ajuste.Config.WheelFlags.FrontDataSource = (WheelFlagsType.SpeedSourceTypeEnum)(b[6] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearDataSource = (WheelFlagsType.SpeedSourceTypeEnum)(b[7] ? 1 : 0);
        }

        private void GearRamps_SetData(ByteArray buffer)
        {
            // This is the running byte offset for the shorts. Each entry reads two shorts, so an
            // entry uses four bytes.
            int usedBytes = 0;
            // The table is cleared first, so after the loop it holds exactly GEARRAMPTABLECAPACITY
            // entries taken from this buffer.
            Ajuste.Config.GearRamps.Table.Clear();

            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                // A new item is created on each pass, so every table key refers to its own object.
                GearRampItem itm = new GearRampItem();
                itm.Atraso = Convert.ToDouble(buffer.ToShort(ref usedBytes)) / 10;
                itm.Tempo = Convert.ToDouble(buffer.ToShort(ref usedBytes)) / 100;

                // Keys run from 0 to capacity−1 in the order the entries appear in the buffer.
                Ajuste.Config.GearRamps.Table.Add(i, itm);
            }
        }

        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            // Only bits 0–3 are used, and the guard below requires at least 16 bits.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = b[0];

            byte[] outBytes = new byte[1];
            // Start mode is bits 1 and 2, with bit 1 as the high bit. Example: b[1]=1 and b[2]=0
            // give 2.
            BitArray bitArray = new BitArray(new bool[] { b.Get(2), b.Get(1) });

            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.ProNitroFlags.StartMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);

            // Bit 3 selects between the output mode enum's 0 and 1 values.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(b.Get(3) ? 1 : 0);
        }

        //32
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Fields in this block go up to bit 51.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 enables the auxiliary lambda, and bits 1–3 hold its type.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = b[0];

            byte[] outBytes = new byte[1];
            // Three bits with b[1] as the most significant. Example: b[1]=0, b[2]=1, b[3]=1 give
            // 0b011 = 3.
            BitArray bitArray = new BitArray(new bool[] { b.Get(3), b.Get(2), b.Get(1) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = b[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = b[5];

            outBytes = new byte[1];
            // The time-based output activation mode uses bits 6 and 7, with bit 6 as the high bit,
            // giving values 0–3.
            bitArray = new BitArray(new bool[] { b.Get(7), b.Get(6) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = b[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = b[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = b[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = b[11];

            outBytes = new byte[1];
            // The map output mode uses bits 12 and 13, with bit 12 as the high bit.
            bitArray = new BitArray(new bool[] { b.Get(13), b.Get(12) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = b[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = b[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = b[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = b[17];

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { b.Get(19), b.Get(18) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = b[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = b[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = b[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = b[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = b[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = b[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = b[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = b[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = b[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = b[29];

            outBytes = new byte[1];
            // The wheelie stage mode uses bits 30 and 31, and the next group continues at bit 32.
            bitArray = new BitArray(new bool[] { b.Get(31), b.Get(30) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { b.Get(33), b.Get(32) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)outBytes[0])
               .TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = b[34];

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { b.Get(36), b.Get(35) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode); ;

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { b.Get(38), b.Get(37) });
            bitArray.CopyTo(outBytes, 0);
            // This group is stored as the raw byte, 0–3, without enum conversion.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = outBytes[0];

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { b.Get(40), b.Get(39) });
            bitArray.CopyTo(outBytes, 0);
            // Bank B uses the next pair, bits 39 and 40, with bit 39 as the high bit.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = outBytes[0];

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { b.Get(42), b.Get(41) });
            bitArray.CopyTo(outBytes, 0);

            // The gear change output mode is bits 41 and 42, with bit 41 as the high bit.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = b.Get(43);

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { b.Get(45), b.Get(44) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            // Bits 46 and 47 are separate flags, one for the reset button and one for the upshift
            // button.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = b.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = b.Get(47);

            outBytes = new byte[1];
            bitArray = new BitArray(new bool[] { b.Get(49), b.Get(48) });
            bitArray.CopyTo(outBytes, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)outBytes[0])
                .TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // Bit 50 maps directly to the duration mode enum's 0 or 1 value.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(b.Get(50) ? 1 : 0);
            // Bit 51 is the highest position this method reads.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = b.Get(51);
        }
    }
}
