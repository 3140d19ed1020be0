/*
 * Decodes packed configuration data from a ByteArray into the Ajuste.Config flag groups and into
 * InSensor and OutSensor objects for Converter_144. Each flags method turns its buffer into a
 * BitArray and copies single bits into boolean properties. Multi-bit fields are rebuilt into a
 * small integer, either with BitArray.CopyTo into one byte or with BitMisc.BitsToInt, and most are
 * then mapped to an enum with TryParseEnum, which also receives the property's current value.
 * InSensorSetData walks a sensor record with one shared index and hands fixed-size slices to
 * ChConfig_SetData and LineaTable_SetData, so the three must agree on the record layout. All of
 * these methods write into existing objects rather than returning values.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
   public partial class Converter_144 : IConverter
   {

      /// <summary>
      /// Bit indexes here refer to the BitArray produced by ToReverseBitArray, so they follow that
      /// extension's ordering rather than the raw byte order. A buffer yielding fewer than 32 bits
      /// is rejected before any property is assigned, so a short buffer leaves AuxOutFlags2
      /// unchanged.
      /// </summary>
      private void AuxOutFlags2_SetData(ByteArray buffer)
      {
         BitArray array = buffer.ToArray().ToReverseBitArray();
         if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

         Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = array[00];
         byte[] temp = new byte[1];
         // The bits are listed highest index first because BitArray.CopyTo into a byte array puts
         // element 0 in the least significant bit: index 3 weighs 1, index 2 weighs 2 and index 1
         // weighs 4. For example, index 1 set, index 2 clear and index 3 set gives 4 + 0 + 1 = 5,
         // so this field can range from 0 to 7.
         BitArray bits = new BitArray(new bool[] { array.Get(3), array.Get(2), array.Get(1) });
         bits.CopyTo(temp, 0);
         // The int cast turns the copied byte into the int that TryParseEnum is called on, and the
         // property's current value is passed as the second argument.
         Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)temp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
         Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = array[04];
         Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = array[05];
         byte[] timeBasedOutputActivationModeValue = new byte[1];
         // Two-bit fields follow the same rule: index 6 weighs 2 and index 7 weighs 1, so index 6
         // set with index 7 clear yields 2, and the value always lies between 0 and 3.
         BitArray timeBasedOutputActivationModeBits = new BitArray(new bool[] { array.Get(7), array.Get(6) });
         timeBasedOutputActivationModeBits.CopyTo(timeBasedOutputActivationModeValue, 0);
         Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)timeBasedOutputActivationModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
         Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = array[08];
         Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = array[09];
         Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = array[10];
         Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = array[11];
         byte[] mapOutputModeValue = new byte[1];
         BitArray mapOutputModeBits = new BitArray(new bool[] { array.Get(13), array.Get(12) });
         mapOutputModeBits.CopyTo(mapOutputModeValue, 0);
         Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)mapOutputModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
         Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = array[14];
         Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = array[15];
         Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = array[16];
         Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = array[17];
         byte[] nitroSwitchModeValue = new byte[1];
         BitArray nitroSwitchModeBits = new BitArray(new bool[] { array.Get(19), array.Get(18) });
         nitroSwitchModeBits.CopyTo(nitroSwitchModeValue, 0);
         Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitroSwitchModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
         Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = array[20];
         Ajuste.Config.AuxOutFlags2.MapOutputInverted = array[21];
         Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = array[22];
         Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = array[23];
         Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = array[24];
         Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = array[25];
         Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = array[26];
         Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = array[27];
         Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = array[28];
         Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = array[29];
         byte[] wheelieStagesModeValue = new byte[1];
         BitArray wheelieStagesModeBits = new BitArray(new bool[] { array.Get(31), array.Get(30) });
         wheelieStagesModeBits.CopyTo(wheelieStagesModeValue, 0);
         Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)wheelieStagesModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
         byte[] lambdaClosedLoopOnCutModeValue = new byte[1];
         BitArray lambdaClosedLoopOnCutModeBits = new BitArray(new bool[] { array.Get(33), array.Get(32) });
         lambdaClosedLoopOnCutModeBits.CopyTo(lambdaClosedLoopOnCutModeValue, 0);
         Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lambdaClosedLoopOnCutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
         Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = array[34];
         byte[] burnoutSwitchModeValue = new byte[1];
         BitArray burnoutSwitchModeBits = new BitArray(new bool[] { array.Get(36), array.Get(35) });
         burnoutSwitchModeBits.CopyTo(burnoutSwitchModeValue, 0);
         Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnoutSwitchModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
         // Unlike the neighbouring two-bit fields, the two fuel-flow quantities are stored as the
         // raw byte 0 to 3 with no enum conversion; index 37 and index 38 both set give 3.
         byte[] injBankAFuelFlowDecQttyValue = new byte[1];
         BitArray injBankAFuelFlowDecQttyBits = new BitArray(new bool[] { array.Get(38), array.Get(37) });
         injBankAFuelFlowDecQttyBits.CopyTo(injBankAFuelFlowDecQttyValue, 0);
         Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = injBankAFuelFlowDecQttyValue[0];
         byte[] injBankBFuelFlowDecQttyValue = new byte[1];
         BitArray injBankBFuelFlowDecQttyBits = new BitArray(new bool[] { array.Get(40), array.Get(39) });
         injBankBFuelFlowDecQttyBits.CopyTo(injBankBFuelFlowDecQttyValue, 0);
         Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = injBankBFuelFlowDecQttyValue[0];

         byte[] gearChangeOutModeValue = new byte[1];
         BitArray gearChangeOutModeBits = new BitArray(new bool[] { array.Get(42), array.Get(41) });
         gearChangeOutModeBits.CopyTo(gearChangeOutModeValue, 0);
         Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangeOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
         Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = array.Get(43);
         byte[] gearChangeOutResetSourceValue = new byte[1];
         BitArray gearChangeOutResetSourceBits = new BitArray(new bool[] { array.Get(45), array.Get(44) });
         gearChangeOutResetSourceBits.CopyTo(gearChangeOutResetSourceValue, 0);
         Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangeOutResetSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
         Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = array.Get(46);
         Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = array.Get(47);
         byte[] gearChangeOutMultiOutModeValue = new byte[1];
         BitArray gearChangeOutMultiOutModeBits = new BitArray(new bool[] { array.Get(49), array.Get(48) });
         gearChangeOutMultiOutModeBits.CopyTo(gearChangeOutMultiOutModeValue, 0);
         Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)gearChangeOutMultiOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
         // A single bit selects the duration mode directly: enum value 1 when index 50 is set,
         // otherwise 0, with no TryParseEnum step.
         Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(array.Get(50) ? 1 : 0);
         Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = array.Get(51);
         Ajuste.Config.AuxOutFlags2.GearController_EN = array.Get(52);
         Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = array.Get(53);
         byte[] gearControllerStGageShifterTypeValue = new byte[1];
         // Three bits again, with index 54 weighing 4, index 55 weighing 2 and index 56 weighing
         // 1, so indexes 54 and 56 set give 5.
         BitArray gearControllerStGageShifterTypeBits = new BitArray(new bool[] { array.Get(56), array.Get(55), array.Get(54) });
         gearControllerStGageShifterTypeBits.CopyTo(gearControllerStGageShifterTypeValue, 0);
         Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)gearControllerStGageShifterTypeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
         Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = array.Get(57);
         Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = array.Get(58);
         Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = array.Get(59);
         Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = array.Get(60);
         Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = array.Get(61);
         Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = array.Get(62);
         Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = array.Get(63);
      }

      /// <summary>
      /// Unlike the other flag methods, this one builds the BitArray straight from the bytes with
      /// the BitArray(byte[]) constructor, so index 0 is the least significant bit of the first
      /// byte and index 8 the least significant bit of the second. Only indexes 0 to 18 are read:
      /// sixteen per-cylinder flags, then left bank, right bank and exhaust; the other bits of the
      /// required 32 are ignored.
      /// </summary>
      private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
      {
         BitArray array = new BitArray(buffer.ToArray());
         if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = array[00];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = array[01];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = array[02];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = array[03];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = array[04];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = array[05];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = array[06];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = array[07];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = array[08];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = array[09];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = array[10];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = array[11];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = array[12];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = array[13];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = array[14];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = array[15];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = array[16];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = array[17];
         Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = array[18];
      }

      /// <summary>
      /// Same rules as AuxOutFlags2_SetData: the bits come from ToReverseBitArray and fewer than 32
      /// are rejected before any change. Indexes 16 to 19 and 29 to 31 are not read, so their
      /// values have no effect on WstgtFlags.
      /// </summary>
      private void WstgtFlags_SetData(ByteArray buffer)
      {
         BitArray array = buffer.ToArray().ToReverseBitArray();
         if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

         Ajuste.Config.WstgtFlags.Enabled = array.Get(0);
         byte[] temp = new byte[1];
         BitArray bits = new BitArray(new bool[] { array.Get(3), array.Get(2), array.Get(1) });
         bits.CopyTo(temp, 0);
         Ajuste.Config.WstgtFlags.Mode = ((int)temp[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
         Ajuste.Config.WstgtFlags.MinTPS_En = array.Get(4);
         Ajuste.Config.WstgtFlags.MinMAP_En = array.Get(5);
         Ajuste.Config.WstgtFlags.BoostPlus_En = array.Get(6);
         Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = array.Get(7);
         Ajuste.Config.WstgtFlags.InvertOutputs = array.Get(8);
         Ajuste.Config.WstgtFlags.ProgressiveOut_En = array.Get(9);
         byte[] systemPressureValue = new byte[1];
         BitArray systemPressureBits = new BitArray(new bool[] { array.Get(11), array.Get(10) });
         systemPressureBits.CopyTo(systemPressureValue, 0);
         Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressureValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
         byte[] valveTypeValue = new byte[1];
         BitArray valveTypeBits = new BitArray(new bool[] { array.Get(13), array.Get(12) });
         valveTypeBits.CopyTo(valveTypeValue, 0);
         Ajuste.Config.WstgtFlags.ValveType = ((int)valveTypeValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
         byte[] valveSpeedValue = new byte[1];
         BitArray valveSpeedBits = new BitArray(new bool[] { array.Get(15), array.Get(14) });
         valveSpeedBits.CopyTo(valveSpeedValue, 0);
         Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeedValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
         // ControlType takes the single bit at index 20, cast straight to the enum as 0 or 1.
         Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(array.Get(20) ? 1 : 0);
         Ajuste.Config.WstgtFlags.Max_MapPressure_En = array.Get(21);
         Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = array.Get(22);
         byte[] controlReactionValue = new byte[1];
         // ControlReaction packs six bits, from index 23 weighing 32 down to index 28 weighing 1,
         // and is stored as a plain number from 0 to 63 rather than an enum; for example, indexes
         // 23 and 27 set give 32 + 2 = 34.
         BitArray controlReactionBits = new BitArray(new bool[] { array.Get(28), array.Get(27), array.Get(26), array.Get(25), array.Get(24), array.Get(23) });
         controlReactionBits.CopyTo(controlReactionValue, 0);
         Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0];
      }

      /// <summary>
      /// The bits come from ToReverseBitArray as in the other flag methods, and fewer than 32
      /// throws before any assignment. Multi-bit fields here go through BitMisc.BitsToInt instead
      /// of BitArray.CopyTo, but the bits are still passed highest index first, in the same order
      /// the CopyTo-based methods use.
      /// </summary>
      private void AuxOutFlags3_SetData(ByteArray buffer)
      {
         BitArray array = buffer.ToArray().ToReverseBitArray();
         if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
         Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = array[00];
         Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = array[01];
         Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = array[02];
         Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = array[03];
         // The sensor type uses the three bits at indexes 4 to 6, passed as 6, 5, 4; every other
         // BitsToInt call in this method takes two bits.
         Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new bool[] { array.Get(6), array.Get(5), array.Get(4) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
         Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = array[07];
         Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = array[08];
         Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = array[09];
         Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = array[10];
         Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = array[11];
         Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = array[12];
         Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = array[13];
         Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = array[14];
         Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new bool[] { array.Get(16), array.Get(15) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
         Ajuste.Config.AuxOutFlags3.FuelPump_En = array.Get(17);
         Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = array.Get(18);
         Ajuste.Config.AuxOutFlags3.AuxPump_En = array.Get(19);
         Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = array.Get(20);
         Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = array.Get(21);
         Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = array.Get(22);
         Ajuste.Config.AuxOutFlags3.Eletro1_EN = array.Get(23);
         Ajuste.Config.AuxOutFlags3.Eletro2_EN = array.Get(24);
         Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = array.Get(25);
         Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new bool[] { array.Get(27), array.Get(26) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
         Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new bool[] { array.Get(29), array.Get(28) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
         Ajuste.Config.AuxOutFlags3.LineLock_EN = array.Get(30);
         Ajuste.Config.AuxOutFlags3.LineLock_Burnout = array.Get(31);
         Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = array.Get(32);
         Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = array.Get(33);
         Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = array.Get(34);
         Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new bool[] { array.Get(36), array.Get(35) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
         Ajuste.Config.AuxOutFlags3.AC_EN = array.Get(37);
         Ajuste.Config.AuxOutFlags3.AC_InvertOutput = array.Get(38);
         Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = array.Get(39);
         Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = array.Get(40);
         Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = array.Get(41);
         Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = array.Get(42);
         Ajuste.Config.AuxOutFlags3.AC_InvertInput = array.Get(43);
         Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = array.Get(44);
         Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = array.Get(45);
         Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new bool[] { array.Get(47), array.Get(46) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

         Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = array.Get(48);
         Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = array.Get(49);
         Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = array.Get(50);
         Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = array.Get(51);
         Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = array.Get(52);
         Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = array.Get(53);
         Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = array.Get(54);
      }

      /// <summary>
      /// Reads an output sensor record from offset 0: a ushort for the output function, a ushort
      /// for the output mode, then an Int32 for the PWM time base. The same idx is passed by
      /// reference to each read, so the values are taken one after another in that order, and
      /// reordering the reads would shift every field.
      /// </summary>
      private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
      {
         try
         {
            var idx = 0;

            outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputFunction);
            outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputMode);
            outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Decodes one input sensor record field by field from offset 0, with a single idx passed by
      /// reference so that each read starts where the previous one ended. The order of these
      /// statements is the record layout, so moving, adding or removing a read shifts every field
      /// after it. Nested parts are cut out as fixed slices with SubArrayFromRefIdx.
      /// </summary>
      private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
      {
         try
         {
            int idx = 0;
            inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.SensorType);
            inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.MeasureType);
            inSensor.OffSet = buffer.ToShort(ref idx);
            // The channel configuration sits between the offset and the maximum, and its 2-byte
            // slice is decoded as flags by ChConfig_SetData, which needs at least 16 bits.
            ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
            inSensor.Maximum = buffer.ToShort(ref idx);
            inSensor.Minimum = buffer.ToShort(ref idx);
            // The table data comes before its size field; LineaTable_SetData reads a fixed number
            // of entries from the 128-byte slice, whatever LineaTableSize holds.
            LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
            inSensor.LineaTableSize = buffer.ToShort(ref idx);
            // The averaging points and delta percent samples are single bytes, read through the
            // indexer with idx advanced by one after each.
            inSensor.AvrgPoints = buffer[idx++];
            inSensor.DeltaPercentSamples = buffer[idx++];
            inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
            inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
            inSensor.DigitalFrequency = buffer.ToUInt32(ref idx);
            inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.DigitalConfig);
            // The text fields have fixed widths of 3, 21 and 8 bytes. Every NUL character is
            // removed, not only the trailing ones, so the resulting string can be shorter than its
            // field.
            inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
            inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
            inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
            inSensor.SensorDivider = buffer.ToUShort(ref idx);
            inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
            // A stored 70 becomes 0.70 here.
            inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01; // Q * 100
            inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
            inSensor.Vago_01 = buffer.ToUShort(ref idx);
            // A divider of 0 read from the buffer is replaced by 1 after all fields are read, so
            // SensorDivider is never 0 when decoding completes.
            if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Decodes the 2-byte channel configuration slice into ChConfig; fewer than 16 bits are
      /// rejected before any change, and only indexes 0 to 10 are read.
      /// </summary>
      private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
      {
         BitArray array = buffer.ToArray().ToReverseBitArray();
         if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
         byte[] temp = new byte[1];
         // ChMode is two bits, with index 0 weighing 2 and index 1 weighing 1, so index 0 set
         // alone gives 2; ChOffSet at indexes 3 and 4 follows the same rule.
         BitArray bits = new BitArray(new bool[] { array.Get(1), array.Get(0) });
         bits.CopyTo(temp, 0);
         inSensor.ChConfig.ChMode = ((int)temp[0]).TryParseEnum(inSensor.ChConfig.ChMode);
         inSensor.ChConfig.LineaTableEnabled = array[2];
         byte[] chOffSetValue = new byte[1];
         BitArray chOffSetBits = new BitArray(new bool[] { array.Get(4), array.Get(3) });
         chOffSetBits.CopyTo(chOffSetValue, 0);
         inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
         inSensor.ChConfig.MaxMinEnabled = array[5];
         inSensor.ChConfig.PercentMode = array[6];
         inSensor.ChConfig.PuSel = array[7];
         inSensor.ChConfig.DigitalInverted = array[8];
         inSensor.ChConfig.DigitalFilter_EN = array[9];
         inSensor.ChConfig.Calibrated = array[10];
      }

      /// <summary>
      /// Rebuilds the linearisation table from its slice: first IN_SENSOR_SIZE values read with
      /// ToUShort for the X axis, then IN_SENSOR_SIZE values read with ToShort, so the data is two
      /// separate runs, not interleaved pairs. The table is cleared first, so entries already
      /// present are replaced rather than added to.
      /// </summary>
      private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
      {
         inSensor.LineaTable.Tabela.Clear();
         // aux counts from 0 within this slice and is separate from the idx used by
         // InSensorSetData.
         int aux = 0;
         List<double> eixoX = new List<double>();
         // All X values are gathered before any item is added, so a read failure during this loop
         // leaves the table empty rather than partly filled.
         for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
         {
            eixoX.Add(Convert.ToDouble(buffer.ToUShort(ref aux)));
         }
         for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
         {
            // Item i pairs the i-th X value with the next value read, so item 0 takes the first X
            // and the first value after the whole X run.
            InSensorLineaItem result = new InSensorLineaItem(eixoX[i], buffer.ToShort(ref aux));
            inSensor.LineaTable.Tabela.Add(result);
         }
      }
   }
}
