/*
 * Serializes the tuning configuration held in Ajuste.Config into ByteArray buffers for
 * Converter_160. Flag sections are packed into BitArray objects of fixed width. A boolean takes
 * one position, and an enum-like setting either becomes one bit by comparison or is split into a
 * two-, three- or four-bit field with its most significant bit at the lowest position.
 * FromReverseBitArray then turns each array into bytes. Composite sections (fuel stage, VVTI, cam
 * sensor and the Config_V2 block) append a flag buffer followed by numeric settings, each divided
 * by its resolution step and converted to a 16-bit integer. Config_V2_GetBuffer chains many of
 * these pieces in one fixed order, and the methods shown only read the shared configuration.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.IO.Ports;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /*** CONVERTER 160 ***/

    public partial class Converter_160 : IConverter
    {
        #region Props
        #endregion

        #region MÉTODOS

        /// <summary>
        /// Packs the AuxOutFlags4 settings into a 64-position BitArray that is filled end to end,
        /// positions 0 through 63, and hands it to FromReverseBitArray. The resulting bytes are the
        /// only content of the returned ByteArray. The inline markers "2", "3" and "4" divide the
        /// positions into groups 0–23, 24–47 and 48–63.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray vars = new BitArray(64, false);

            // AuxOutFlags4 - 2
            BitArray bArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            // Inj_Lambda_FastProt_Mode is read as an integer and expanded into a 32-bit BitArray
            // where index 0 is the least significant bit. Only its two low bits are kept, with the
            // high bit at position 0 and the low bit at position 1. For a value of 2 (binary 10),
            // position 0 becomes true and position 1 false; a value above 3 loses its upper bits.
            vars.Set(0, bArr[1]);
            vars.Set(1, bArr[0]);
            vars.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            vars.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            vars.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            vars.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            vars.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            vars.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            vars.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            vars.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            vars.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            vars.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            vars.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            vars.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            vars.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            vars.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            vars.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Burnout_Initialization_Mode collapses to one bit: true only for ON, false for every
            // other enum member.
            vars.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            vars.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            vars.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            vars.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            vars.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            vars.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            vars.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // AuxOutFlags4 - 3
            vars.Set(24, Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode.GetBit(1));
            // GearDetection_Anl_Mode puts GetBit(1) at position 24 and GetBit(0) here at 25, the
            // same high-then-low order used for the BitArray-decoded modes. Swapping these two
            // calls would swap which encoded value each mode produces.
            vars.Set(25, Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode.GetBit(0));
            vars.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            vars.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            vars.Set(28, Ajuste.Config.AuxOutFlags4.MechFuel_StartMode.GetBit(1));
            vars.Set(29, Ajuste.Config.AuxOutFlags4.MechFuel_StartMode.GetBit(0));
            vars.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            vars.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            vars.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            vars.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            vars.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            vars.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            vars.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD occupies three positions, 37 to 39, written from GetBit(2) down to
            // GetBit(0).
            vars.Set(37, Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD.GetBit(2));
            vars.Set(38, Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD.GetBit(1));
            vars.Set(39, Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD.GetBit(0));
            vars.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The output-signal setting is compared against the AuxOutFlagsType member Invertida;
            // only that member sets position 41.
            vars.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            vars.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            vars.Set(43, Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode.GetBit(1));
            vars.Set(44, Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode.GetBit(0));
            vars.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            vars.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            vars.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            // AuxOutFlags4 - 4
            vars.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            vars.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            vars.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            vars.Set(51, Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode.GetBit(1));
            vars.Set(52, Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode.GetBit(0));
            vars.Set(53, Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge.GetBit(1));
            vars.Set(54, Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge.GetBit(0));
            // Driveshaft_Resolution becomes a single bit, true only when it equals High.
            vars.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            vars.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            vars.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            vars.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            vars.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            // GearDetectionMode_New is the only four-bit field here and fills the last four
            // positions, most significant bit first. A value of 6 (binary 0110) gives positions 60
            // to 63 as false, true, true, false; a value of 16 or more keeps only its low four
            // bits.
            BitArray bArray4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            vars.Set(60, bArray4[3]);
            vars.Set(61, bArray4[2]);
            vars.Set(62, bArray4[1]);
            vars.Set(63, bArray4[0]);

            // Every position from 0 to 63 has been set above, so no part of this array is left at
            // its constructor default.
            byte[] buffer = vars.FromReverseBitArray();
            ret.Add(buffer);
            return ret;
        }

        /// <summary>
        /// Uses the same scheme as AuxOutFlags4_GetBuffer for the traction-control flags, but only
        /// positions 0 through 27 are assigned. Positions 28 to 63 stay false from the constructor
        /// and are still part of the array handed to FromReverseBitArray.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray vars = new BitArray(64, false);

            // TractionCtrlFlags - 1
            vars.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Three-bit modes (Activation_Mode here, Selection_Mode and Control_Mode below) are
            // written from bit 2 down to bit 0. Activation_Mode 5 (binary 101) sets positions 1, 2
            // and 3 to true, false, true.
            BitArray bArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            vars.Set(1, bArr[2]);
            vars.Set(2, bArr[1]);
            vars.Set(3, bArr[0]);
            vars.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            vars.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            vars.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            vars.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // Initialization_Mode is a two-bit field: a value of 3 sets both positions 8 and 9,
            // while a value of 1 sets only position 9.
            BitArray bArray1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            vars.Set(8, bArray1[1]);
            vars.Set(9, bArray1[0]);
            BitArray bArray2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            vars.Set(10, bArray2[2]);
            vars.Set(11, bArray2[1]);
            vars.Set(12, bArray2[0]);
            vars.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            vars.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            vars.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            vars.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            vars.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            vars.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            vars.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            vars.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            // TractionCtrlFlags - 2
            BitArray bArray3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            // Control_Mode fills positions 21 to 23 with its low three bits, high bit first. The
            // actuator flags that follow are separate booleans, so any combination of them can be
            // set at once.
            vars.Set(21, bArray3[2]);
            vars.Set(22, bArray3[1]);
            vars.Set(23, bArray3[0]);
            vars.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            vars.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            vars.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            vars.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            byte[] buffer = vars.FromReverseBitArray();
            ret.Add(buffer);
            return ret;
        }

        /// <summary>
        /// Packs one GenericOutputFlagsType passed in by the caller rather than read from
        /// Ajuste.Config, so it can be called once per output object. Sixteen positions are
        /// allocated. Bits 0–11 carry an enable bit, three three-bit modes (high bit first) and two
        /// inversion flags, while 12–15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray ret = new ByteArray();

            BitArray vars = new BitArray(16, false);

            vars.Set(0, genericOutput.Enabled);
            BitArray bArr = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            vars.Set(1, bArr[2]);
            vars.Set(2, bArr[1]);
            vars.Set(3, bArr[0]);
            // InputSource uses the same three-bit layout; for InputSource 3 (binary 011),
            // positions 4, 5 and 6 become false, true, true.
            BitArray bArray2 = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            vars.Set(4, bArray2[2]);
            vars.Set(5, bArray2[1]);
            vars.Set(6, bArray2[0]);
            vars.Set(7, genericOutput.InputInverted);
            BitArray bArray3 = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            vars.Set(8, bArray3[2]);
            vars.Set(9, bArray3[1]);
            vars.Set(10, bArray3[0]);
            vars.Set(11, genericOutput.OutputInverted);

            byte[] buffer = vars.FromReverseBitArray();
            ret.Add(buffer);
            return ret;
        }

        /// <summary>
        /// Serializes one fuel stage: its 16-position flag word first, then ten 16-bit values in a
        /// fixed order with no field identifiers. Position alone tells the values apart, so
        /// inserting or reordering a line shifts everything after it.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            ByteArray ret = new ByteArray();

            ret.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // RPM limits are written unscaled. Convert.ToInt16 rounds a fractional value to the
            // nearest integer (ties to even) and throws OverflowException above 32767 or below
            // -32768.
            ret.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            ret.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Angle and time values are sent in hundredths: 12.5 / 0.01 gives 1250. Because 0.01
            // is not exact in binary, the quotient can land slightly off the integer, and the
            // rounding in Convert.ToInt16 pulls it back, where a truncating cast could lose one
            // step. The largest value that fits is 327.67.
            ret.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return ret;
        }

        /// <summary>
        /// Only three of the sixteen positions are assigned, each a plain boolean with no mode
        /// decoding; the rest remain false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray vars = new BitArray(16, false);

            vars.Set(0, mechFuelStageFlags.Enabled);
            vars.Set(1, mechFuelStageFlags.Output_Inv);
            vars.Set(2, mechFuelStageFlags.Transbrake_On);

            byte[] buffer = vars.FromReverseBitArray();

            ByteArray res = new ByteArray();
            res.Add(buffer);

            return res;
        }


        /// <summary>
        /// Writes the VVTI flag word followed by seven 16-bit values. Output_Freq goes out as is,
        /// and the three duty values use 0.1 steps, so 35.5 becomes 355. The PID gains use 0.001
        /// steps, so 1.25 becomes 1250, and any gain above 32.767 overflows Int16 and makes Convert
        /// throw.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray ret = new ByteArray();

            ret.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            ret.Add(Convert.ToInt16(vvti.Output_Freq));
            ret.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            ret.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            ret.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            ret.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            ret.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            ret.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return ret;
        }

        /// <summary>
        /// Sensor_Type takes two positions, high bit first, while Actuator_Mode contributes only
        /// GetBit(0) at position 4; positions 5–15 stay false.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            BitArray vars = new BitArray(16, false);

            vars.Set(0, vVTIFlags.Enabled);
            vars.Set(1, vVTIFlags.Sensor_Type.GetBit(1));
            vars.Set(2, vVTIFlags.Sensor_Type.GetBit(0));
            vars.Set(3, vVTIFlags.Output_Inv);
            vars.Set(4, vVTIFlags.Actuator_Mode.GetBit(0));

            byte[] buffer = vars.FromReverseBitArray();

            ByteArray res = new ByteArray();
            res.Add(buffer);

            return res;
        }

        /// <summary>
        /// Writes the cam-sync teeth table as a fixed number of start/end pairs. Existing entries
        /// come out in the order table.Table.Keys enumerates them. Each value is multiplied by 10
        /// and converted with Convert.ToUInt16, so 12.5 becomes 125, and a negative value or one
        /// above 6553.5 throws OverflowException.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray ret = new ByteArray();

            CamSyncSetupItem item = null;

            foreach (int key in table.Table.Keys)
            {
                item = table.Table[key];
                ret.Add(Convert.ToUInt16(item.TeethStart * 10));
                ret.Add(Convert.ToUInt16(item.TeethEnd * 10));
            }

            // Pads with default-constructed items until CAMSYNCSETUPTABLECAPACITY pairs have been
            // written, keeping the block size constant. With three entries, the loop adds capacity
            // minus three pairs. When Count is already at or above the capacity, the condition is
            // false from the start and no padding is added.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                item = new CamSyncSetupItem();
                ret.Add(Convert.ToUInt16(item.TeethStart));
                ret.Add(Convert.ToUInt16(item.TeethEnd));
            }

            return ret;
        }

        /// <summary>
        /// Produces the cam-sensor block: the flag word, the position in 0.1 steps (90.0 becomes
        /// 900), the window unscaled, the tolerance in 0.1 steps, and finally the padded teeth
        /// table, which therefore always ends this block.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray ret = new ByteArray();

            ret.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            ret.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            ret.Add(Convert.ToInt16(camSensor.Sensor_Window));
            ret.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            ret.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return ret;
        }

        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray vars = new BitArray(16, false);

            // CamSensor_Border maps to one bit, true only for Descida. The two two-bit modes
            // follow at positions 1–2 and 3–4, high bit first, leaving 5–15 false.
            vars.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            vars.Set(1, camSensorFlags.CamSensor_Mode.GetBit(1));
            vars.Set(2, camSensorFlags.CamSensor_Mode.GetBit(0));
            vars.Set(3, camSensorFlags.CamSensor_DecoderBorder.GetBit(1));
            vars.Set(4, camSensorFlags.CamSensor_DecoderBorder.GetBit(0));

            byte[] buffer = vars.FromReverseBitArray();

            ByteArray res = new ByteArray();
            res.Add(buffer);

            return res;
        }

        /// <summary>
        /// Builds the large second configuration block by appending, in one fixed sequence,
        /// per-gear arrays, scalar settings and the outputs of the other *_GetBuffer helpers. Each
        /// array loop writes as many values as that array's Length, so a change in any array's size
        /// moves every value after it.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Each per-gear array is written whole before the next begins; values are not
            // interleaved by gear.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            // Ratios go out in 0.01 steps: 3.55 / 0.01 gives roughly 355, and Convert.ToInt16
            // rounds that to exactly 355.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            // WSTGT targets use 0.001 steps, so only values from -32.768 to 32.767 fit Int16
            // before Convert throws.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));

            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

            ret.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            // The shifter flag word from ShifterFlags_GetBuffer sits between the brake-pressure
            // values and the shifter analog table, and that position is part of the layout.
            ret.Add(ShifterFlags_GetBuffer());

            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));

            ret.Add(Shifter_Position_Map_GetBuffer());

            ret.Add(AutoGearboxFlags_GetBuffer());

            // Ten output-configuration blocks (eight solenoids, then PRESS and ACC) are appended
            // in this exact order by the same helper. The order of these calls decides which block
            // sits where in the buffer.
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            ret.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            ret.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            ret.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));

            // Lockup settings mix scales: duty limits and temperatures use 0.1 steps, ramps and
            // disable times use 0.001 steps, and gear, brake RPM and frequency are unscaled. The
            // flag word from LockupFlags_GetBuffer falls between brake RPM and output frequency.
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            ret.Add(LockupFlags_GetBuffer());
            ret.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            ret.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            ret.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            // The AuxOutFlags5_GetBuffer output is inserted here, between the 2-step oil-pressure
            // value and the MapOut2 values.
            ret.Add(AuxOutFlags5_GetBuffer());

            ret.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));

            ret.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            ret.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));

            ret.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));

            ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

            ret.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            ret.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                ret.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));

            ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            ret.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            // LineLock_Tps_Min is the final value of the block, in 0.1 steps.
            ret.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            return ret;
        }

        /// <summary>
        /// Packs the shifter flags into a 32-position BitArray, of which positions 0 through 15 are
        /// assigned and 16 to 31 remain false. ShifterMode comes first as a two-bit field, followed
        /// by nine position-enable flags and five input-inversion flags.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray vars = new BitArray(32, false);

            // ShifterFlags
            BitArray bArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
            // ShifterMode's bit 1 lands at position 0 and its bit 0 at position 1, so ShifterMode
            // 1 sets only position 1.
            vars.Set(0, bArr[1]);
            vars.Set(1, bArr[0]);
            vars.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            vars.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            vars.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            vars.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            vars.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            vars.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            vars.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            vars.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            vars.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            vars.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            vars.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            vars.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            vars.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            vars.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            byte[] buffer = vars.FromReverseBitArray();

            ret.Add(buffer);

            return ret;
        }
        #endregion
    }
}
