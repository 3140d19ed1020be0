/*
 * Unpacks raw configuration bytes into the Ajuste.Config flag groups and into input and output
 * sensor definitions. Flag words are turned into BitArrays. Single bits go straight into bool
 * properties. Multi-bit fields are rebuilt into small integers and then mapped to enums with
 * Extensions.TryParseEnum, which also receives the property's current value. Sensor buffers are
 * walked with one position index that each ByteArray read advances, so the order of statements is
 * the byte layout. InSensorSetData passes two slices of its buffer to ChConfig_SetData and
 * LineaTable_SetData partway through that walk. Every method writes its results into Ajuste.Config
 * or the sensor object it is given instead of returning them.
 */
using System;
using System.Collections;
using System.Linq;

using FTManager_Bll.Util;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {
        #region Private Methods

        /// <summary>
        /// Decodes the second auxiliary-output flag word into Ajuste.Config.AuxOutFlags2, reading
        /// bit positions 0 through 63 of the converted array in a fixed order.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // The bytes go through BitMisc.ToReverseBitArray rather than the plain BitArray
            // constructor, so the bit numbering used below follows that helper's ordering, not the
            // LSB-first order of new BitArray(bytes) used in InjLambdaSensorsFlags_SetData.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Rejects a buffer that yields fewer than 32 bits before any property is touched, so a
            // short buffer leaves the configuration unchanged.
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
			
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = ba[0];

			// Multi-bit fields are rebuilt by listing their bits highest index first in a new
			// BitArray and copying it into one byte. CopyTo puts element 0 in the byte's least
			// significant bit, so the lowest source index becomes the most significant bit.
			// Example: ba[1]=1, ba[2]=1, ba[3]=0 gives {0,1,1}, which is binary 110 = 6.
			var bitConv = new byte[1];
			var newBits = new BitArray(new bool[] { ba.Get(3), ba.Get(2), ba.Get(1) });
			newBits.CopyTo(bitConv, 0);
            // The rebuilt 0..7 value is converted to the enum, and the current AuxLambdaType is
            // passed as the second argument to TryParseEnum.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = ba[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = ba[5];

			// A fresh one-byte buffer is needed for each field because CopyTo writes only the bits
			// it has and would leave stale high bits from an earlier, wider field.
			bitConv = new byte[1];
			// Two-bit field with ba[6] as the high bit, so values range from 0 to 3.
			newBits = new BitArray(new bool[] { ba.Get(7), ba.Get(6) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = ba[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = ba[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = ba[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = ba[11];

			bitConv = new byte[1];
			// Bits 12 and 13 form the map output mode, and bits 14 and 15 that follow are its RPM
			// and TPS enables.
			newBits = new BitArray(new bool[] { ba.Get(13), ba.Get(12) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = ba[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = ba[15];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = ba[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = ba[17];

			bitConv = new byte[1];
			newBits = new BitArray(new bool[] { ba.Get(19), ba.Get(18) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = ba[20];

            Ajuste.Config.AuxOutFlags2.MapOutputInverted = ba[21];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = ba[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = ba[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = ba[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = ba[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = ba[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = ba[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = ba[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = ba[29];

			bitConv = new byte[1];
			newBits = new BitArray(new bool[] { ba.Get(31), ba.Get(30) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);


			bitConv = new byte[1];
			// Same two-bit pattern for the closed-loop lambda cut mode; this field sits past bit
			// 31, in the word's upper half.
			newBits = new BitArray(new bool[] { ba.Get(33), ba.Get(32) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = ba[34];

			bitConv = new byte[1];
			newBits = new BitArray(new bool[] { ba.Get(36), ba.Get(35) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

			bitConv = new byte[1];
			newBits = new BitArray(new bool[] { ba.Get(38), ba.Get(37) });
			newBits.CopyTo(bitConv, 0);
            // Bank A's decimal quantity is stored as the raw 0..3 number with no enum mapping, for
            // example ba[37]=1 and ba[38]=0 gives 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = bitConv[0];

			bitConv = new byte[1];
			newBits = new BitArray(new bool[] { ba.Get(40), ba.Get(39) });
			newBits.CopyTo(bitConv, 0);
            // Bank B uses the next pair of bits, 39 and 40, with the same raw 0..3 encoding.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = bitConv[0];

			bitConv = new byte[1];
			newBits = new BitArray(new bool[] { ba.Get(42), ba.Get(41) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = ba.Get(43);

			bitConv = new byte[1];
			newBits = new BitArray(new bool[] { ba.Get(45), ba.Get(44) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = ba.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = ba.Get(47);

			bitConv = new byte[1];
			newBits = new BitArray(new bool[] { ba.Get(49), ba.Get(48) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // This one-bit field maps to an enum directly: a set bit 50 means KeepActive and a
            // clear bit means Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (ba.Get(50)) ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;

            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = ba.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = ba.Get(52);

            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = ba.Get(53);

			bitConv = new byte[1];
			// The shifter type is a three-bit field, 54 to 56, with ba[54] as the most significant
			// bit, so it yields 0..7.
			newBits = new BitArray(new bool[] { ba.Get(56), ba.Get(55), ba.Get(54) });
			newBits.CopyTo(bitConv, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>((int)bitConv[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = ba.Get(57);

            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = ba.Get(58);

            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = ba.Get(59);

            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = ba.Get(60);

            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = ba.Get(61);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = ba.Get(62);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = ba.Get(63);
        }

        /// <summary>
        /// Decodes the per-cylinder and bank lambda sensor assignment flags into
        /// Ajuste.Config.InjLambdaSensorsFlags.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other flag decoders, this one uses the plain BitArray constructor, so bit
            // i is bit (i mod 8) of byte i/8, counted from the least significant bit. For example,
            // ba[9] is bit 1 of the second byte.
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");


            // Bits 0 to 15 select cylinders 1 to 16 in order, and bits 16 to 18 select the left
            // bank, right bank and exhaust sensors. Bits from 19 up are not read.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = ba[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = ba[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = ba[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = ba[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = ba[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = ba[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = ba[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = ba[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = ba[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = ba[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = ba[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = ba[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = ba[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = ba[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = ba[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = ba[15];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = ba[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = ba[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = ba[18];
        }

        /// <summary>
        /// Decodes the wastegate control flag word into Ajuste.Config.WstgtFlags, using the same
        /// reversed bit order and multi-bit rebuilding as AuxOutFlags2_SetData.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = ba.Get(0);

            var bitConv = new byte[1];
            // Three-bit control mode from bits 1 to 3, with ba[1] as the high bit, giving a value
            // from 0 to 7 before the enum lookup.
            var newBits = new BitArray(new bool[] { ba.Get(3), ba.Get(2), ba.Get(1) });
            newBits.CopyTo(bitConv, 0);
            Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>((int)bitConv[0], Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = ba.Get(4);

            Ajuste.Config.WstgtFlags.MinMAP_En = ba.Get(5);

            Ajuste.Config.WstgtFlags.BoostPlus_En = ba.Get(6);

            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = ba.Get(7);

            Ajuste.Config.WstgtFlags.InvertOutputs = ba.Get(8);

            Ajuste.Config.WstgtFlags.ProgressiveOut_En = ba.Get(9);

            bitConv = new byte[1];
            // System pressure, valve type and valve speed are consecutive two-bit fields at 10-11,
            // 12-13 and 14-15. In each pair the lower index is the high bit.
            newBits = new BitArray(new bool[] { ba.Get(11), ba.Get(10) });
            newBits.CopyTo(bitConv, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum<WstgtFlagsType.SystemPressureEnum>((int)bitConv[0], Ajuste.Config.WstgtFlags.SystemPressure);

            bitConv = new byte[1];
            newBits = new BitArray(new bool[] { ba.Get(13), ba.Get(12) });
            newBits.CopyTo(bitConv, 0);
            Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum<WstgtFlagsType.ValveTypeEnum>((int)bitConv[0], Ajuste.Config.WstgtFlags.ValveType);

            bitConv = new byte[1];
            newBits = new BitArray(new bool[] { ba.Get(15), ba.Get(14) });
            newBits.CopyTo(bitConv, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum<WstgtFlagsType.ValveSpeedEnum>((int)bitConv[0], Ajuste.Config.WstgtFlags.ValveSpeed);

            // Bits 16 to 19 are not read. Bit 20 alone picks the control algorithm: set means PID
            // and clear means Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = (ba.Get(20)) ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = ba.Get(21);

            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = ba.Get(22);

            bitConv = new byte[1];
            // ControlReaction is a six-bit number from bits 23 to 28, with ba[23] as the most
            // significant bit, so it ranges from 0 to 63. Example: only ba[23] and ba[28] set
            // gives 32 + 1 = 33.
            newBits = new BitArray(new bool[] { ba.Get(28), ba.Get(27), ba.Get(26), ba.Get(25), ba.Get(24), ba.Get(23) });
            newBits.CopyTo(bitConv, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = bitConv[0];
        }

        /// <summary>
        /// Decodes the third auxiliary-output flag word into Ajuste.Config.AuxOutFlags3, reading
        /// positions 0 through 54.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");


            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = ba[0];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = ba[1];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = ba[2];

            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = ba[3];

            // Multi-bit fields here go through BitMisc.BitsToInt instead of the BitArray-to-byte
            // copy. The bits are still listed highest index first, as in the other decoders.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(BitMisc.BitsToInt(new bool[] { ba[6], ba[5], ba[4] }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);


            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = ba[7];

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = ba[8];

            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = ba[9];

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = ba[10];

            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = ba[11];

            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = ba[12];

            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = ba[13];

            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = ba[14];

            // The wheelie cut-stages mode reuses the AuxOutFlags2Type.WheelieStagesModeEnum type,
            // but it is read from bits 15 and 16 of this word.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(BitMisc.BitsToInt(new bool[] { ba[16], ba[15] }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = ba.Get(17);

            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = ba.Get(18);

            Ajuste.Config.AuxOutFlags3.AuxPump_En = ba.Get(19);

            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = ba.Get(20);

            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = ba.Get(21);

            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = ba.Get(22);

            Ajuste.Config.AuxOutFlags3.Eletro1_EN = ba.Get(23);

            Ajuste.Config.AuxOutFlags3.Eletro2_EN = ba.Get(24);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = ba.Get(25);
            // The differential button mode (bits 26 and 27) and H-bridge mode (bits 28 and 29)
            // follow the enable at bit 25.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(BitMisc.BitsToInt(new bool[] { ba[27], ba[26] }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(BitMisc.BitsToInt(new bool[] { ba[29], ba[28] }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);


            Ajuste.Config.AuxOutFlags3.LineLock_EN = ba.Get(30);

            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = ba.Get(31);

            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = ba.Get(32);

            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = ba.Get(33);

            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = ba.Get(34);

            // The two-step CAN source is a two-bit field at 35 and 36, placed between the
            // line-lock flags and the A/C flags.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Extensions.TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(BitMisc.BitsToInt(new bool[] { ba[36], ba[35] }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);


            Ajuste.Config.AuxOutFlags3.AC_EN = ba.Get(37);

            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = ba.Get(38);

            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = ba.Get(39);

            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = ba.Get(40);

            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = ba.Get(41);

            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = ba.Get(42);

            Ajuste.Config.AuxOutFlags3.AC_InvertInput = ba.Get(43);

            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = ba.Get(44);

            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = ba.Get(45);

            // The adjust-changer mode is read from bits 46 and 47. Its button inversion flags
            // follow at 48 to 53 and its enable at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Extensions.TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(BitMisc.BitsToInt(new bool[] { ba[47], ba[46] }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = ba.Get(48);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = ba.Get(49);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = ba.Get(50);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = ba.Get(51);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = ba.Get(52);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = ba.Get(53);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = ba.Get(54);
        }

        /// <summary>
        /// Fills an output sensor from its buffer as three consecutive fields: a ushort function
        /// code, a ushort mode code and a 32-bit PWM time base.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // outputPos starts at 0 and is advanced by each ref read, so the three fields are
                // taken back to back: function at offset 0, mode at 2 and time base at 4.
                int outputPos = 0;
                // Both enum codes go through TryParseEnum together with the sensor's current
                // value.
                outSensor.OutputFunction = Extensions.TryParseEnum<OutSensor.OutputFunctionEnum>(buffer.ToUShort(ref outputPos), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum<OutSensor.OutputModeEnum>(buffer.ToUShort(ref outputPos), outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref outputPos);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Fills an input sensor from its record by walking inputPos through every field in
        /// sequence. Reordering any statement shifts every field after it.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int inputPos = 0;

                inSensor.SensorType = Extensions.TryParseEnum<InSensor.SensorTypeEnum>(buffer.ToUShort(ref inputPos), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref inputPos), inSensor.MeasureType);
                // OffSet, Maximum and Minimum are read as signed shorts, while the type codes and
                // triggers are unsigned.
                inSensor.OffSet = buffer.ToShort(ref inputPos);
                // The two channel-config bytes at offsets 6 and 7 are cut out and decoded by
                // ChConfig_SetData; SubArrayFromRefIdx also moves inputPos past them.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref inputPos, 2));
                inSensor.Maximum = buffer.ToShort(ref inputPos);
                inSensor.Minimum = buffer.ToShort(ref inputPos);
                // The next 128 bytes, starting at offset 12, hold the linearization table and are
                // handed to LineaTable_SetData, which splits them into x and y values.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref inputPos, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref inputPos);
                // AvrgPoints and DeltaPercentSamples are single bytes read by index, with a
                // post-increment, instead of through a ref helper.
                inSensor.AvrgPoints = buffer[inputPos++];
                inSensor.DeltaPercentSamples = buffer[inputPos++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref inputPos);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref inputPos);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref inputPos);
                inSensor.DigitalConfig = Extensions.TryParseEnum<InSensor.DigitalConfigEnum>(buffer.ToUShort(ref inputPos), inSensor.DigitalConfig);
                // Unit, description and short description are fixed-width text fields of 3, 21 and
                // 8 bytes. Every NUL character is removed from the decoded text, so zero padding
                // does not reach the property.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref inputPos, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref inputPos, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref inputPos, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref inputPos);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref inputPos));
                // The filter Q is stored multiplied by 100, for example a raw 150 becomes 1.5. Fc
                // and the calibration constant are taken unscaled.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref inputPos)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref inputPos));
                inSensor.Vago_01 = buffer.ToUShort(ref inputPos);

                // Runs after all fields are read and turns a stored divider of 0 into 1, so the
                // sensor never holds a zero divider.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Decodes a sensor's 16-bit channel configuration word into inSensor.ChConfig. It needs at
        /// least 16 bits and reads only positions 0 to 10.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var bitConv = new byte[1];
            // The channel mode comes from bits 0 and 1, with ba[0] as the high bit. Example:
            // ba[0]=1 and ba[1]=0 gives 2.
            var newBits = new BitArray(new bool[] { ba.Get(1), ba.Get(0) });
            newBits.CopyTo(bitConv, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChConfigFlagsType.ChModeEnum>((int)bitConv[0], inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = ba[2];

            bitConv = new byte[1];
            // The channel offset enum comes from bits 3 and 4 in the same high-bit-first order.
            newBits = new BitArray(new bool[] { ba.Get(4), ba.Get(3) });
            newBits.CopyTo(bitConv, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChConfigFlagsType.ChOffSetEnum>((int)bitConv[0], inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = ba[5];

            inSensor.ChConfig.PercentMode = ba[6];

            inSensor.ChConfig.PuSel = ba[7];

            inSensor.ChConfig.DigitalInverted = ba[8];

            inSensor.ChConfig.DigitalFilter_EN = ba[9];

            inSensor.ChConfig.Calibrated = ba[10];

        }

        /// <summary>
        /// Rebuilds the sensor's linearization table from its buffer: first IN_SENSOR_SIZE unsigned
        /// x-values, then the same number of signed y-values.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first makes the table hold only this buffer's points instead of adding them
            // to points from an earlier load.
            inSensor.LineaTable.Tabela.Clear();
            int indice = 0;

            // X-values are collected before any item is built because the y-values only begin
            // after the whole x block.
            var pontos = new System.Collections.Generic.List<double>();
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                pontos.Add(Convert.ToDouble(buffer.ToUShort(ref indice)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Item i pairs the i-th x-value from the first block with the i-th signed y-value
                // from the second, and indice keeps running through both blocks.
                InSensorLineaItem ponto = new InSensorLineaItem(pontos[i], Convert.ToDouble(buffer.ToShort(ref indice)));
                inSensor.LineaTable.Tabela.Add(ponto);
            }
        }

        #endregion
        #region Public Methods
        #endregion
    }
}
