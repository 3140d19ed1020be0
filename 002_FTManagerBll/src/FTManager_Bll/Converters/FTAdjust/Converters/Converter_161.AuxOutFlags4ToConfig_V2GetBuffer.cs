/*
 * Builds binary buffers from the settings in Ajuste.Config and its sub-objects. Each method reads
 * one group of settings and returns a new ByteArray for the caller to append in order. Flag groups
 * are packed into a fixed-width BitArray, with each multi-bit field placed high bit first, and
 * then turned into bytes by BitMisc.FromReverseBitArray. Numeric settings are divided by a
 * resolution step and written as 16-bit integers with Convert.ToInt16, which rounds to nearest and
 * throws OverflowException outside -32768..32767. Config_V2_GetBuffer chains many of these
 * builders, so the order of its Add calls is the byte layout.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /* Binary File Converter FW 1.61 */
    public partial class Converter_161 : IConverter
    {
        /// <summary>
        /// Packs the AuxOutFlags4 settings into one 64-bit array, with each index from 0 to 63 set
        /// exactly once, and returns it as bytes. The index each setting is given is its position
        /// in the output, so moving a Set call to another index changes which bit carries that
        /// setting.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            var buf = new ByteArray();
            // All 64 bits start false, but every index is overwritten below, so no default
            // survives into the output.
            var auxOutFlags = new BitArray(64, false);

            // The enum is converted to a 16-bit value and widened into a 32-element BitArray in
            // which element 0 is the least significant bit. Only bits 1 and 0 are copied, so a
            // mode value of 2 gives index 0 true and index 1 false. Any value above 3 loses its
            // higher bits.
            var bit = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode)});
            // Index 0 takes bit 1 and index 1 takes bit 0, so the field reads high bit first in
            // ascending index order.
            auxOutFlags.Set(0, bit[1]);
            auxOutFlags.Set(1, bit[0]);
            auxOutFlags.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            auxOutFlags.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            auxOutFlags.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            auxOutFlags.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            auxOutFlags.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            auxOutFlags.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            auxOutFlags.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            auxOutFlags.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            auxOutFlags.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            auxOutFlags.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            auxOutFlags.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            auxOutFlags.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            auxOutFlags.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            auxOutFlags.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            auxOutFlags.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Stored as a single bit: true only when the setting equals ON, so any other enum
            // value writes 0.
            auxOutFlags.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode ==
                                FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            auxOutFlags.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            auxOutFlags.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            auxOutFlags.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            auxOutFlags.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            auxOutFlags.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            auxOutFlags.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // GearDetection_Anl_Mode occupies indices 24-25 with position 1 before position 0, the
            // same high-bit-first order used for the enum fields.
            auxOutFlags.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            auxOutFlags.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            auxOutFlags.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            auxOutFlags.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            auxOutFlags.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            auxOutFlags.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            auxOutFlags.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            auxOutFlags.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            auxOutFlags.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            auxOutFlags.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            auxOutFlags.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            auxOutFlags.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            auxOutFlags.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD spans three indices, 37-39, with position 2 at index 37, so it can
            // carry values 0 to 7.
            auxOutFlags.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            auxOutFlags.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            auxOutFlags.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            auxOutFlags.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The comparison is against the Invertida member of BOOST_NITRO_SinalSaidaEnum under
            // AuxOutFlagsType; only that value sets index 41.
            auxOutFlags.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida ==
                                FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            auxOutFlags.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            auxOutFlags.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            auxOutFlags.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            auxOutFlags.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            auxOutFlags.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            auxOutFlags.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            auxOutFlags.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            auxOutFlags.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            auxOutFlags.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            auxOutFlags.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            auxOutFlags.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            auxOutFlags.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            auxOutFlags.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // Index 55 is set only for High; every other resolution value writes 0.
            auxOutFlags.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution ==
                                FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            auxOutFlags.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            auxOutFlags.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            auxOutFlags.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            auxOutFlags.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            // GearDetectionMode_New gets the last four indices. For a value of 5 (binary 0101),
            // indices 60 to 63 become false, true, false, true. Values above 15 keep only their
            // low four bits.
            var bit0 = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New)});
            auxOutFlags.Set(60, bit0[3]);
            auxOutFlags.Set(61, bit0[2]);
            auxOutFlags.Set(62, bit0[1]);
            auxOutFlags.Set(63, bit0[0]);

            // Every flag packer in this class uses the same conversion, so all of them share one
            // index-to-byte mapping. The result is appended as a single chunk.
            var ba = BitMisc.FromReverseBitArray(auxOutFlags);
            buf.Add(ba);
            return buf;
        }

        /// <summary>
        /// Packs the traction control settings into a 64-bit array, of which only indices 0-27 are
        /// written. Indices 28-63 stay false and go out as zero bits. The three-bit enum fields
        /// keep only values 0 to 7, and Initialization_Mode keeps only 0 to 3.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            var buf = new ByteArray();
            var tractionCtrlFlags = new BitArray(64, false);

            tractionCtrlFlags.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // For an Activation_Mode of 6 (binary 110), indices 1, 2 and 3 receive true, true,
            // false.
            var bit = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode)});
            tractionCtrlFlags.Set(1, bit[2]);
            tractionCtrlFlags.Set(2, bit[1]);
            tractionCtrlFlags.Set(3, bit[0]);
            tractionCtrlFlags.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            tractionCtrlFlags.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            tractionCtrlFlags.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            tractionCtrlFlags.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            var bit0 = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode)});
            // Initialization_Mode keeps only its low two bits, placed at indices 8-9 with bit 1
            // first.
            tractionCtrlFlags.Set(8, bit0[1]);
            tractionCtrlFlags.Set(9, bit0[0]);
            var bit1 = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode)});
            tractionCtrlFlags.Set(10, bit1[2]);
            tractionCtrlFlags.Set(11, bit1[1]);
            tractionCtrlFlags.Set(12, bit1[0]);
            tractionCtrlFlags.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            tractionCtrlFlags.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            tractionCtrlFlags.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            tractionCtrlFlags.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            tractionCtrlFlags.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            tractionCtrlFlags.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            tractionCtrlFlags.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            tractionCtrlFlags.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            // Control_Mode fills indices 21-23 in the same high-bit-first order as the other
            // three-bit fields.
            var bit2 = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode)});
            tractionCtrlFlags.Set(21, bit2[2]);
            tractionCtrlFlags.Set(22, bit2[1]);
            tractionCtrlFlags.Set(23, bit2[0]);
            // The three actuator choices are independent bits, so any combination, including none,
            // can be encoded.
            tractionCtrlFlags.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            tractionCtrlFlags.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            tractionCtrlFlags.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            tractionCtrlFlags.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            var ba = BitMisc.FromReverseBitArray(tractionCtrlFlags);
            buf.Add(ba);
            return buf;
        }

        /// <summary>
        /// Encodes the settings of the generic output passed in, rather than reading from Ajuste,
        /// so one method can serve several outputs. Indices 0-11 of a 16-bit array are used and
        /// indices 12-15 remain zero. Each of the three enum fields takes three bits, high bit
        /// first.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            var buf = new ByteArray();
            var genericOutputFlags = new BitArray(16, false);

            genericOutputFlags.Set(0, genericOutput.Enabled);

            // Only bits 2 to 0 of ActivationMode are kept. A value of 4 sets index 1 and clears
            // indices 2 and 3, and a value of 8 would encode as 0.
            var bit = new BitArray(new int[] {Convert.ToInt16(genericOutput.ActivationMode)});
            genericOutputFlags.Set(1, bit[2]);
            genericOutputFlags.Set(2, bit[1]);
            genericOutputFlags.Set(3, bit[0]);

            var bit0 = new BitArray(new int[] {Convert.ToInt16(genericOutput.InputSource)});
            genericOutputFlags.Set(4, bit0[2]);
            genericOutputFlags.Set(5, bit0[1]);
            genericOutputFlags.Set(6, bit0[0]);

            genericOutputFlags.Set(7, genericOutput.InputInverted);

            // OutputMode follows the same three-bit rule at indices 8-10; index 11 then carries
            // the inversion flag.
            var bit1 = new BitArray(new int[] {Convert.ToInt16(genericOutput.OutputMode)});
            genericOutputFlags.Set(8, bit1[2]);
            genericOutputFlags.Set(9, bit1[1]);
            genericOutputFlags.Set(10, bit1[0]);

            genericOutputFlags.Set(11, genericOutput.OutputInverted);

            var ba = BitMisc.FromReverseBitArray(genericOutputFlags);
            buf.Add(ba);
            return buf;
        }

        /// <summary>
        /// Writes one mechanical fuel stage as its flag word followed by ten signed 16-bit numbers
        /// in the fixed order below. RPM values go out unscaled. The ignition and T1-T3 on/off
        /// values are divided by 0.01, so 2.5 becomes 250, and anything above 327.67 makes
        /// Convert.ToInt16 throw OverflowException.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            var buf = new ByteArray();
            // The flag word is appended before the numeric fields, so it opens each stage record.
            buf.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags)); // Conf
            buf.Add(Convert.ToInt16(mechFuelStage.RPM_Lo)); // RPM_Lo
            buf.Add(Convert.ToInt16(mechFuelStage.RPM_Hi)); // RPM_Hi
            // Dividing by 0.01 in floating point may land just off a whole number. Convert.ToInt16
            // rounds to nearest, with ties going to even, rather than truncating, so 1.23 is
            // written as 123.
            buf.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01)); // Ign_On
            buf.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01)); // Ign_Off
            buf.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01)); // T1_On
            buf.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01)); // T1_Off
            buf.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01)); // T2_On
            buf.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01)); // T2_Off
            buf.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01)); // T3_On
            buf.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01)); // T3_Off
            return buf;
        }

        /// <summary>
        /// Builds the stage's 16-bit flag word with three flags at indices 0-2; the other 13
        /// indices stay zero.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            var flags = new BitArray(16, false);
            flags.Set(0, mechFuelStageFlags.Enabled);
            flags.Set(1, mechFuelStageFlags.Output_Inv);
            flags.Set(2, mechFuelStageFlags.Transbrake_On);

            var ba = BitMisc.FromReverseBitArray(flags);

            var buf = new ByteArray();
            buf.Add(ba);

            return buf;
        }

        /// <summary>
        /// Writes the VVTI block: the flag word, the output frequency as a raw integer, three duty
        /// values at a 0.1 step, then three gains at a 0.001 step. A duty of 45.5 becomes 455 and a
        /// P gain of 0.25 becomes 250. Gains above 32.767 exceed the signed 16-bit range and throw.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            var buf = new ByteArray();
            // The flag word is appended first, ahead of Output_Freq, fixing where the numeric
            // fields begin.
            buf.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags)); // Flags
            buf.Add(Convert.ToInt16(vvti.Output_Freq)); // Output_Freq
            buf.Add(Convert.ToInt16(vvti.Duty_Min / 0.1)); // Duty_Min
            buf.Add(Convert.ToInt16(vvti.Duty_Max / 0.1)); // Duty_Max
            buf.Add(Convert.ToInt16(vvti.Duty_Base / 0.1)); // Duty_Base
            buf.Add(Convert.ToInt16(vvti.P_Gain / 0.001)); // P_Gain
            buf.Add(Convert.ToInt16(vvti.I_Gain / 0.001)); // I_Gain
            buf.Add(Convert.ToInt16(vvti.D_Gain / 0.001)); // D_Gain
            return buf;
        }

        /// <summary>
        /// Sensor_Type takes two bits at indices 1-2, with position 1 first. Actuator_Mode
        /// contributes a single bit at index 4, taken at position 0. Indices 5-15 stay zero.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            var flags = new BitArray(16, false);
            flags.Set(0, vVTIFlags.Enabled);
            flags.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            flags.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            flags.Set(3, vVTIFlags.Output_Inv);
            flags.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            var ba = BitMisc.FromReverseBitArray(flags);

            var buf = new ByteArray();
            buf.Add(ba);

            return buf;
        }

        /// <summary>
        /// Writes the cam sync teeth table as pairs of unsigned 16-bit values, start then end, each
        /// multiplied by 10, so a tooth position of 12.5 is stored as 125. Entries follow the
        /// enumeration order of table.Table.Keys. When the table holds no more than
        /// CAMSYNCSETUPTABLECAPACITY entries, filler pairs bring the output to exactly that many
        /// pairs.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            var buf = new ByteArray();
            CamSyncSetupItem item = null;

            foreach (var key in table.Table.Keys)
            {
                item = table.Table[key];
                // Convert.ToUInt16 rounds to nearest and throws OverflowException for a negative
                // result or one above 65535. Tooth values must therefore lie between 0 and 6553.5.
                buf.Add(Convert.ToUInt16(item.TeethStart * 10d));
                buf.Add(Convert.ToUInt16(item.TeethEnd * 10d));
            }

            // Pads the remaining slots: with capacity C and 3 real entries, C-3 filler pairs are
            // written. If Count exceeds the capacity the bound is negative, the loop does not run,
            // and the output holds Count pairs.
            for (var i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                // Filler pairs use the values a newly constructed CamSyncSetupItem carries,
                // written without the multiply-by-10 applied to real entries.
                item = new CamSyncSetupItem();
                buf.Add(Convert.ToUInt16(item.TeethStart));
                buf.Add(Convert.ToUInt16(item.TeethEnd));
            }

            return buf;
        }

        /// <summary>
        /// Writes the cam sensor block: the flag word, then position and tooth tolerance at a 0.1
        /// step with the window as a raw integer between them, then the padded teeth table. A
        /// Sensor_Position of 90.5 becomes 905.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            var buf = new ByteArray();
            buf.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags)); // Flags
            buf.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1)); // Sensor_Position
            buf.Add(Convert.ToInt16(camSensor.Sensor_Window)); // Sensor_Window
            buf.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1)); // Teeth_Tolerance
            // The teeth table is appended last, so its size, set by the table's Count as described
            // for CamSyncTeethTable_GetBuffer, decides the length of this block.
            buf.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table)); // Teeth_Table
            return buf;
        }

        /// <summary>
        /// Builds the cam sensor flag word. Index 0 is true only when the border setting is
        /// Descida, and the two-bit mode goes to indices 1-2 high bit first. Indices 3-15 stay
        /// zero.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            var flags = new BitArray(16, false);
            flags.Set(0, camSensorFlags.CamSensor_Border ==
                         FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida);
            flags.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            flags.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));

            var ba = BitMisc.FromReverseBitArray(flags);

            var buf = new ByteArray();
            buf.Add(ba);

            return buf;
        }

        /// <summary>
        /// Appends, in a fixed sequence, the gear arrays, shifter, automatic gearbox, lockup,
        /// bracket, two-step and other settings. Arrays are written element by element with no
        /// length prefix, so each array's current Length sets how many values it writes. A change
        /// in any length moves every later field. Every scaled value follows one rule: it is
        /// divided by its step, rounded by Convert.ToInt16, and rejected with OverflowException
        /// outside the signed 16-bit range.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            var buf = new ByteArray();

            // Gear RPM drops are written as whole numbers; any fractional input is rounded to
            // nearest.
            for (var i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i])); // GearRPMDrop_NEW[i]

            // Speed ratios use a 0.01 step, so 3.45 is written as 345 and the largest ratio that
            // fits is 327.67.
            for (var i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01)); // GearSpeedRatio_NEW[i]

            for (var i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.01)); // GearAnalogLevels_NEW[i]

            for (var i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i])); // GearChangeOutRpm_NEW[i]

            for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i])); // ShiftAlertRpmGear_NEW[i]

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i])); // GearCtrl_Cut_Duration_NEW[i]

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1)); // GearCtrl_Cut_Ign_NEW[i]

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i])); // GearCtrl_Cut_Level_NEW[i]

            // A 0.001 step limits this target to -32.768..32.767; 1.5 is written as 1500.
            for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001)); // WSTGT_Target_Fast_Gear_NEW[i]

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i])); // GearChangeOut_PowerRed_Dur_NEW[i]

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1)); // GearChangeOut_PowerRed_Ign_NEW[i]

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i])); // GearChangeOut_PowerRed_Cut_NEW[i]

            for (var i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i])); // GearDetect_Delay_NEW[i]

            // TractionCtrl_Gear_Map closes the run of per-gear arrays, just before the brake
            // pressures.
            for (var i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i])); // TractionCtrl_Gear_Map[i]

            // Brake pressures use a 0.1 step, so 12.3 becomes 123.
            buf.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1)); // BrakePressureOn
            buf.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1)); // BrakePressureOff

            // The shifter flag word from ShifterFlags_GetBuffer is placed ahead of the analog
            // voltage table.
            buf.Add(ShifterFlags_GetBuffer()); // ShifterFlags
            // Values use a 0.001 step: 2.5 becomes 2500, and anything above 32.767 overflows.
            for (var i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001)); // Shifter_Analog_Volts

            buf.Add(Shifter_Position_Map_GetBuffer()); // Shifter_Pos_Map
            buf.Add(AutoGearboxFlags_GetBuffer()); // Flags

            // The ten output configurations go out in this fixed order: Sol_1 to Sol_8, then
            // PRESS, then ACC. Swapping two calls swaps their slots in the buffer.
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            buf.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // Both maps use AutoGearboxOut_Map_GetBuffer, with Map_Up placed ahead of Map_Down.
            buf.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            buf.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            for (var i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i])); // AutoGearbox_RPM_Max

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i])); // AutoGearbox_Speed_Min

            // Lockup duty limits use a 0.1 step, while ramp and disable times use a 0.001 step. A
            // ramp of 0.25 is written as 250, and a time above 32.767 throws.
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1)); // Lockup_DC_Min
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1)); // Lockup_DC_Max
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001)); // Lockup_Ramp_On
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001)); // Lockup_Ramp_Off
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min)); // Lockup_Gear_Min
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1)); // Lockup_EngTemp_Min
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1)); // Lockup_TransTemp_Min
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1)); // Lockup_TransTemp_Force
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001)); // Lockup_Up_DisTime
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001)); // Lockup_Down_DisTime
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM)); // Lockup_Brake_RPM
            // The lockup flag word sits between Lockup_Brake_RPM and Lockup_Out_Frequency, in the
            // middle of the lockup fields rather than at their start.
            buf.Add(LockupFlags_GetBuffer()); // Lockup_Flags
            buf.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency)); // Lockup_Out_Frequency

            buf.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001)); // AutoGearbox_Change_MinTmr
            buf.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001)); // Shifter_Anl_Window

            buf.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min)); // GearChangeOut_Cut_RPM_Min
            buf.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1)); // AutoGearbox_2step_OilPress_Ctrl

            // The AuxOutFlags5 word comes from AuxOutFlags5_GetBuffer and is followed directly by
            // the MapOut2 values.
            buf.Add(AuxOutFlags5_GetBuffer()); // AuxOutFlags5
            buf.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001)); // MapOut2_HiVal
            buf.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001)); // MapOut2_LoVal
            buf.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM)); // MapOut2_RPM
            buf.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1)); // MapOut2_TPS
            // Bracket and two-step times use a 0.001 step, so 0.5 is written as 500.
            buf.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001)); // Bracket_Bump_UP
            buf.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001)); // Bracket_Bump_DN
            buf.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001)); // Bracket_SuperBump
            buf.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001)); // TwoStep_Launch_Delay_2
            buf.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2)); // TwoStep_Cut_RPM_2
            buf.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001)); // TwoStep_Cut_RPM_2_Time
            buf.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001)); // Bracket_Self_Time
            buf.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001)); // Bracket_Opp_Time

            // Written element by element like the earlier arrays; a duty of 37.5 becomes 375.
            for (var i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1)); // Shifter_PWM_Duty

            // The transbrake map is built by AutoGearboxOutMap_Transb_GetBuffer rather than the
            // shared map writer used for the Up and Down maps.
            buf.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            buf.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1)); // Idle_AutoGearbox_Corr
            buf.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1)); // Shifter_PWM_Window

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                buf.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i])); // AutoGearbox_Downshift_Speed_Max

            buf.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001)); // TwoStep_Cut_P_Gain
            buf.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001)); // TwoStep_Cut_I_Gain
            buf.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain)); // TwoStep_Cut_D_Gain
            buf.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1)); // Nitro1_PedalingReturnPerc
            buf.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1)); // Nitro2_PedalingReturnPerc
            buf.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1)); // LineLock_Tps_Min
            // VVTI_InitialDelay is written unscaled, while the temperature after it uses a 0.1
            // step, so 85.5 becomes 855.
            buf.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay)); // VVTI_InitialDelay
            buf.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1)); // VVTI_AcionarAcimaDe_Temp
            buf.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM)); // Starter_Btn_RPM
            buf.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout)); // Starter_Btn_Timeout
            // Timers at a 0.001 step and TPS values at a 0.1 step close the block; the Add before
            // the return is the last field of the V2 layout.
            buf.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001)); // AutoGearbox_Gear_Min_Timer
            buf.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001)); // AutoGearbox_Gear_Sustain_Timer
            buf.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1)); // AutoGearbox_Gear_Sustain_TPS
            buf.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1)); // GearChange_Out_TPS_Min

            return buf;
        }
    }
}
