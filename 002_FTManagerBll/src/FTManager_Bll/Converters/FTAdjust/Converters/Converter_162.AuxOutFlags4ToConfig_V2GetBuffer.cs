/*
 * Serializes the tuning configuration in `Ajuste.Config` into `ByteArray` blocks, one method per
 * section, and `Config_V2_GetBuffer` joins many of them into one buffer. Flag sections are built
 * bit by bit in a `BitArray`, whose position 0 is the first flag, and then passed to
 * `BitMisc.FromReverseBitArray`. Multi-bit enum and mode fields go in most-significant bit first,
 * so the lowest position holds the highest bit of the value. Numeric settings are divided by a
 * scale step (0.01, 0.1, 0.001) and rounded to 16-bit integers by `Convert.ToInt16`. The order of
 * `Add` calls is the record layout, so inserting, removing or reordering a call shifts every field
 * after it.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// Packs 64 `AuxOutFlags4` settings into a single 64-bit flag block. Every position from 0
        /// to 63 is assigned, so no bit keeps its default false.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            var retorno = new ByteArray();

            // A 64-bit array with every bit false to start with.
            var bits = new BitArray(64);

            // The enum value goes through `Convert.ToInt16` and is widened into a one-element
            // `int` array, so index 0 of this `BitArray` is the value's least significant bit.
            // Only bits 1 and 0 are used next, so the mode must fit in two bits; any higher bit is
            // dropped.
            var BitMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            // The higher bit of the mode goes in the lower position. For example, mode value 2
            // (binary 10) gives position 0 = true and position 1 = false.
            bits.Set(0, BitMode[1]);
            bits.Set(1, BitMode[0]);

            bits.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bits.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bits.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bits.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);

            bits.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bits.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);

            bits.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bits.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bits.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);

            bits.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bits.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bits.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bits.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);

            bits.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // The enum is reduced to one bit: true only for the `ON` member, false for every other
            // member.
            bits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);

            bits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);



            // `GetBit` is called with 1 and then 0, so the two-bit mode goes in with its high bit
            // at position 24. This follows the same MSB-first order as the `BitArray`-based
            // fields.
            bits.Set(24, Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode.GetBit(1));
            bits.Set(25, Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode.GetBit(0));

            bits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);

            bits.Set(28, Ajuste.Config.AuxOutFlags4.MechFuel_StartMode.GetBit(1));
            bits.Set(29, Ajuste.Config.AuxOutFlags4.MechFuel_StartMode.GetBit(0));

            bits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);

            bits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bits.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bits.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bits.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);

            bits.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);

            // `Nitro2_Mode_OLD` takes three positions, 37 to 39, written from bit 2 down to bit 0.
            bits.Set(37, Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD.GetBit(2));
            bits.Set(38, Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD.GetBit(1));
            bits.Set(39, Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD.GetBit(0));


            bits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The comparison uses `BOOST_NITRO_SinalSaidaEnum` from `AuxOutFlagsType`. The bit is
            // true only when the output signal equals `Invertida`.
            bits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);

            bits.Set(43, Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode.GetBit(1));
            bits.Set(44, Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode.GetBit(0));
            bits.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);

            bits.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bits.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);

            bits.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            bits.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);

            bits.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);

            bits.Set(51, Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode.GetBit(1));
            bits.Set(52, Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode.GetBit(0));

            bits.Set(53, Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge.GetBit(1));
            bits.Set(54, Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge.GetBit(0));

            // One bit stands for the resolution: true for `High`, false for any other member.
            bits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            bits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);

            bits.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);

            bits.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            bits.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // `GearDetectionMode_New` takes four bits, so values 0 to 15 come through intact. For
            // example, 9 (binary 1001) sets positions 60 and 63 and clears 61 and 62.
            var bitsGearMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });

            // Bits 3 down to 0 fill positions 60 to 63, so the highest bit lands in the lowest
            // position.
            bits.Set(60, bitsGearMode[3]);
            bits.Set(61, bitsGearMode[2]);
            bits.Set(62, bitsGearMode[1]);
            bits.Set(63, bitsGearMode[0]);

            // The finished 64-bit array goes to `BitMisc.FromReverseBitArray`, and the result is
            // added as the block's only content.
            var bla = BitMisc.FromReverseBitArray(bits);

            retorno.Add(bla);

            return retorno;
        }

        /// <summary>
        /// Packs the traction control flags into a 64-bit array. Only positions 0 to 27 are
        /// assigned; positions 28 to 63 stay false.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            var retorno = new ByteArray();

            // A new `BitArray` of this size starts with all bits false, so unassigned positions go
            // out as zero bits.
            var bits = new BitArray(64);

            bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // The activation mode takes three positions, 1 to 3, high bit first. For example, mode
            // 5 (binary 101) sets positions 1 and 3 and clears 2, and any value above 7 loses its
            // higher bits.
            var btModeActiv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            bits.Set(1, btModeActiv[2]);
            bits.Set(2, btModeActiv[1]);
            bits.Set(3, btModeActiv[0]);

            bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // The initialization mode gets only two positions (8 and 9), so only values 0 to 3 are
            // kept whole.
            var btModeInit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            bits.Set(8, btModeInit[1]);
            bits.Set(9, btModeInit[0]);

            // The selection mode takes positions 10 to 12, high bit first, in the same way as the
            // activation mode.
            var btSelMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bits.Set(10, btSelMode[2]);
            bits.Set(11, btSelMode[1]);
            bits.Set(12, btSelMode[0]);

            bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            // The control mode takes positions 21 to 23. For example, value 3 (binary 011) clears
            // position 21 and sets 22 and 23.
            var btControlMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bits.Set(21, btControlMode[2]);
            bits.Set(22, btControlMode[1]);
            bits.Set(23, btControlMode[0]);

            bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            // Only the flag block is added; this section has no numeric fields.
            retorno.Add(BitMisc.FromReverseBitArray(bits));

            return retorno;
        }

        /// <summary>
        /// Builds the 16-bit flag word for one generic output from the object passed in, so the
        /// same code serves each output. Positions 0 to 11 are used, and 12 to 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            var retorno = new ByteArray();

            // Sixteen bits, all false at the start.
            var bits = new BitArray(16, false);

            bits.Set(0, genericOutput.Enabled);

            // The activation mode, input source and output mode each get three positions written
            // high bit first. Each must be between 0 and 7 to come through intact.
            var btActivMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            bits.Set(1, btActivMode[2]);
            bits.Set(2, btActivMode[1]);
            bits.Set(3, btActivMode[0]);

            var btInputSource = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            bits.Set(4, btInputSource[2]);
            bits.Set(5, btInputSource[1]);
            bits.Set(6, btInputSource[0]);
            bits.Set(7, genericOutput.InputInverted);

            var btOutputMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            bits.Set(8, btOutputMode[2]);
            bits.Set(9, btOutputMode[1]);
            bits.Set(10, btOutputMode[0]);
            bits.Set(11, genericOutput.OutputInverted);

            // The packed 16-bit word is the whole block returned for this output.
            retorno.Add(BitMisc.FromReverseBitArray(bits));

            return retorno;
        }

        /// <summary>
        /// Lays out one mechanical fuel stage: its 16-bit flag word first, then ten 16-bit values
        /// in a fixed order.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            var retorno = new ByteArray();

            // The flag word comes before the numeric fields, so it must keep its place at the
            // front.
            retorno.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));

            // The RPM limits are converted without scaling; a fractional RPM is rounded to the
            // nearest integer, with ties going to the even value.
            retorno.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            retorno.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));

            // Each value is divided by 0.01 and rounded. For example, 12.34 / 0.01 gives
            // 1234.0000000000002, which rounds to 1234. Any result outside -32768..32767 (a
            // setting above 327.67) makes `Convert.ToInt16` throw `OverflowException`.
            retorno.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));

            retorno.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));

            retorno.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));

            retorno.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return retorno;
        }

        /// <summary>
        /// Builds the 16-bit flag word of a mechanical fuel stage. Only positions 0 to 2 are set;
        /// the rest are zero.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            var bits = new BitArray(16, false);

            bits.Set(0, mechFuelStageFlags.Enabled);
            bits.Set(1, mechFuelStageFlags.Output_Inv);
            bits.Set(2, mechFuelStageFlags.Transbrake_On);

            var retorno = new ByteArray();
            retorno.Add(BitMisc.FromReverseBitArray(bits));

            return retorno;
        }

        /// <summary>
        /// Lays out the VVTI settings: the flag word, the output frequency as an integer, three
        /// duty values in 0.1 steps and three PID gains in 0.001 steps.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            var retorno = new ByteArray();

            retorno.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));

            // The frequency is sent unscaled and rounded to the nearest integer.
            retorno.Add(Convert.ToInt16(vvti.Output_Freq));

            // Duty values are stored in tenths. For example, 45.5 becomes 455.
            retorno.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            retorno.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            retorno.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));

            // Gains are stored in thousandths. For example, 1.25 becomes 1250, and any gain above
            // 32.767 overflows the 16-bit range and throws.
            retorno.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            retorno.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            retorno.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return retorno;
        }

        /// <summary>
        /// Packs the VVTI flag word: the enable flag, a two-bit sensor type written high bit first,
        /// the output inversion, and one bit of the actuator mode.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            var bits = new BitArray(16, false);

            bits.Set(0, vVTIFlags.Enabled);

            bits.Set(1, vVTIFlags.Sensor_Type.GetBit(1));
            bits.Set(2, vVTIFlags.Sensor_Type.GetBit(0));

            bits.Set(3, vVTIFlags.Output_Inv);
            // Only bit 0 of `Actuator_Mode` is stored, so the mode travels as a single bit.
            bits.Set(4, vVTIFlags.Actuator_Mode.GetBit(0));

            var retorno = new ByteArray();
            retorno.Add(BitMisc.FromReverseBitArray(bits));

            return retorno;
        }

        /// <summary>
        /// Writes the cam sync tooth table as pairs of unsigned 16-bit values (start, end). It pads
        /// with blank entries so the output holds `CAMSYNCSETUPTABLECAPACITY` pairs whenever the
        /// table holds no more than that.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            var retorno = new ByteArray();

            // One variable is reused for both loops.
            CamSyncSetupItem camSyncSetupItem = null;

            // Primeiro os teeths configurados...
            foreach (var key in table.Table.Keys)
            {
                // Pairs are written in the order the `Keys` collection is enumerated, so the
                // stored order follows that collection.
                camSyncSetupItem = table.Table[key];

                // Tooth positions are sent in tenths: 12.5 becomes 125. `Convert.ToUInt16` throws
                // `OverflowException` for a result below 0 or above 65535.
                retorno.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart * 10));
                retorno.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd * 10));
            }

            // Agora os vazios pra não passar lixo pra programação, quando diminuir o nº de dentes...
            for (int i = 0; i < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                // A new `CamSyncSetupItem` supplies the filler values for each padding pair.
                camSyncSetupItem = new CamSyncSetupItem();

                // Padding values are converted as they are, without the ×10 scaling used for real
                // entries.
                retorno.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart));
                retorno.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd));
            }

            return retorno;
        }

        /// <summary>
        /// Lays out the cam sensor section: its flag word, three numeric settings, and then the
        /// full padded tooth table.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            var retorno = new ByteArray();

            retorno.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));

            // Position and tolerance are stored in tenths, and the window is stored unscaled and
            // rounded.
            retorno.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            retorno.Add(Convert.ToInt16(camSensor.Sensor_Window));
            retorno.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));

            // The tooth table is appended last, so its length (twice the table capacity when
            // padding applies) decides where later data in the combined buffer begins.
            retorno.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return retorno;
        }

        /// <summary>
        /// Packs the cam sensor flags: the edge into position 0 and a two-bit mode into positions 1
        /// and 2.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            var bits = new BitArray(16, false);

            // The edge bit is true only when `CamSensor_Border` is `Descida`.
            bits.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);

            bits.Set(1, camSensorFlags.CamSensor_Mode.GetBit(1));
            bits.Set(2, camSensorFlags.CamSensor_Mode.GetBit(0));

            var retorno = new ByteArray();
            retorno.Add(BitMisc.FromReverseBitArray(bits));

            return retorno;
        }

        /// <summary>
        /// Builds the second configuration record by appending many arrays, scalar values and
        /// sub-blocks in a fixed order. Each array adds as many 16-bit values as it has elements,
        /// so changing an array's length moves every later field. A value that scales beyond the
        /// 16-bit range throws `OverflowException` and stops the whole record.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // All sections are appended to this single buffer in order.
            var retorno = new ByteArray();

            // OK 1
            for (var i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));

            // OK 2
            for (var i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));

            // OK 3
            for (var i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.01));

            // OK 4
            for (var i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));

            // OK 5
            for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));

            // OK 6
            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));

            // OK 7
            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));

            // OK 8
            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));

            // OK 9
            for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));

            // OK 10
            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));

            // OK 11
            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));

            // OK 12
            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));

            // OK 13
            for (var i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));

            // OK 14
            for (var i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

            // Brake pressure thresholds are stored in tenths.
            retorno.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            // The shifter flag block goes between the brake pressures and the analog voltage
            // table.
            retorno.Add(ShifterFlags_GetBuffer());

            // Shifter voltages are stored in thousandths, so 4.5 becomes 4500, and any value above
            // 32.767 overflows.
            for (var i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            retorno.Add(Shifter_Position_Map_GetBuffer());

            retorno.Add(AutoGearboxFlags_GetBuffer());

            // Eight solenoid output configurations are written in solenoid order 1 to 8, each
            // through the same helper, followed by the pressure and accumulator outputs.
            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));

            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            retorno.Add(this.AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // The upshift map is written before the downshift map.
            retorno.Add(this.AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            retorno.Add(this.AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            for (var i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));

            // Lockup duty limits use 0.1 steps and ramp rates use 0.001 steps. These scales must
            // match those used when the record is read back.
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));

            // The minimum lockup gear is sent unscaled; the temperatures that follow are in
            // tenths.
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));

            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));

            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flag block sits between the brake RPM and the output frequency.
            retorno.Add(LockupFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            // The `AuxOutFlags5` block is placed in the middle of this record, after the automatic
            // gearbox values.
            retorno.Add(this.AuxOutFlags5_GetBuffer());

            // `MapOut2` limits use 0.001 steps and TPS uses 0.1 steps. The bracket and two-step
            // times that follow use 0.001 steps, so 1.5 becomes 1500.
            retorno.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));
            // Each element of the shifter PWM duty array is stored in tenths.
            for (var i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

            // The transbrake output map comes right after the PWM duty values.
            retorno.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            retorno.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            for (var i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            // Pedaling return percentages and the line lock minimum TPS are stored in tenths.
            retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            retorno.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            // The VVTI start delay and the starter button values are sent unscaled, and the
            // activation temperature is sent in tenths.
            retorno.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            retorno.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            // The gear timers are stored in thousandths and the two TPS thresholds in tenths, and
            // this ends the record.
            retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));
            // The returned buffer is the concatenation of every section above, in the order they
            // were appended.
            return retorno;
        }



    }
}
