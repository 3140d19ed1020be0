/*
 * Packs configuration settings into byte buffers: on/off flags go into fixed-size bit arrays, and
 * multi-bit mode values are split across consecutive positions with the most significant bit
 * first. Each flag block is passed to BitMisc.FromReverseBitArray and wrapped in a ByteArray. The
 * parameterless methods read their section of the shared Ajuste.Config. The other methods take the
 * section to pack as a parameter. The composite packers for mech-fuel stages, VVTI and the cam
 * sensor first append their own flags block, then append scaled numbers in a fixed order. That
 * bit-index mapping and append order define the byte layout.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {

        /// <summary>
        /// Fills all 64 positions, 0 through 63, from Ajuste.Config.AuxOutFlags3, so no bit keeps
        /// its default. Booleans are copied straight in. Each enum-valued mode is expanded into
        /// bits and laid down most significant first across adjacent indexes. Inserting or moving a
        /// flag shifts every later position, because the index is the only thing tying a setting to
        /// its place in the output.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // A new BitArray starts with every bit false. Any position the code does not set
            // therefore goes out as zero.
            BitArray bufferBits = new BitArray(64);

            bufferBits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);                                      // #TransbreakPulse_InvertOutput
            bufferBits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);                                              // #Burnout_InvertOutput
            bufferBits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);                                               // #Burnout_InvertInput
            bufferBits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);                                        // #GearController_Ignition_En
            // Wrapping one int in BitArray gives 32 bits, with index 0 as the least significant
            // bit. Convert.ToInt16 throws OverflowException if the enum's value does not fit in a
            // short. A negative short is sign-extended when stored into the int array.
            BitArray gearControllerSensorTypeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            // Most significant bit first. For value 5 (binary 101), index 4 gets true, index 5
            // gets false and index 6 gets true. Only the low three bits are copied, so a value of
            // 9 would come out the same as 1.
            bufferBits.Set(4, gearControllerSensorTypeTempBits[2]);                                                          // #GearController_SensorType: valor bit 2
            bufferBits.Set(5, gearControllerSensorTypeTempBits[1]);                                                          // #GearController_SensorType: valor bit 1
            bufferBits.Set(6, gearControllerSensorTypeTempBits[0]);                                                          // #GearController_SensorType: valor bit 0
            bufferBits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);                                                // #StarterBtn_Enabled
            bufferBits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);                                    // #StarterBtn_External_Switch_On
            bufferBits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);                                         // #StarterBtn_Dash_Switch_On
            bufferBits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);                                   // #StarterBtn_External_Switch_Inv
            bufferBits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);                                          // #StarterBtn_InvertOutput
            bufferBits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);                                      // #LambdaClosedLoop_EngTemp_EN
            bufferBits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);                                              // #GenPWMOut_MAPMin_En
            bufferBits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);                                              // #ComVar_InvertOutput

            // Two-bit field at 15–16. Value 2 (binary 10) sets index 15 true and index 16 false.
            // Bits above bit 1 are dropped.
            BitArray wheelieCutStagesModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bufferBits.Set(15, wheelieCutStagesModeTempBits[1]);                                                             // #Wheelie_CutStages_Mode: valor bit 1
            bufferBits.Set(16, wheelieCutStagesModeTempBits[0]);                                                             // #Wheelie_CutStages_Mode: valor bit 0

            bufferBits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);                                                      // #FuelPump_En
            bufferBits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);                                             // #FuelPump_InvertOuput
            bufferBits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);                                                       // #AuxPump_En
            bufferBits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);                                              // #AuxPump_InvertOuput
            bufferBits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);                                                   // #RPMBasedOut_En
            bufferBits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);                                          // #RPMBasedOut_InvertOuput
            bufferBits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);                                                       // #Eletro1_EN
            bufferBits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);                                                       // #Eletro2_EN
            bufferBits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);                                                      // #DiffCtrl_EN

            // Same two-bit, high-bit-first pattern at 26–27. Value 1 leaves 26 false and sets 27
            // true.
            BitArray diffCtrlBtnModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bufferBits.Set(26, diffCtrlBtnModeTempBits[1]);                                                                  // #DiffCtrl_BtnMode: valor bit 1
            bufferBits.Set(27, diffCtrlBtnModeTempBits[0]);                                                                  // #DiffCtrl_BtnMode: valor bit 0

            // Two-bit mode at 28–29, built from a fresh BitArray of the enum's integer value.
            BitArray diffCtrlHBridgeModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bufferBits.Set(28, diffCtrlHBridgeModeTempBits[1]);                                                              // #DiffCtrl_HBridgeMode: valor bit 1
            bufferBits.Set(29, diffCtrlHBridgeModeTempBits[0]);                                                              // #DiffCtrl_HBridgeMode: valor bit 0

            bufferBits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);                                                      // #LineLock_EN
            bufferBits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);                                                 // #LineLock_Burnout
            bufferBits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);                                                 // #LineLock_TwoStep
            bufferBits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);                                               // #LineLock_ThreeStep
            bufferBits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);                                            // #LineLock_PressCtrl_EN
            // Two-bit CAN source at 35–36. Value 3 sets both positions true.
            BitArray twoStepCANSourceTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bufferBits.Set(35, twoStepCANSourceTempBits[1]);                                                                 // #TwoStep_CANSource: valor bit 1
            bufferBits.Set(36, twoStepCANSourceTempBits[0]);                                                                 // #TwoStep_CANSource: valor bit 0

            bufferBits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);                                                            // #AC_EN
            bufferBits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);                                                  // #AC_InvertOutput
            bufferBits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);                                            // #ThreeStep_InvertInput
            bufferBits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);                                             // #ProNitro_InvertInput
            bufferBits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);                                                // #Nitro_InvertInput
            bufferBits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);                                              // #ProgOut_InvertInput
            bufferBits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);                                                   // #AC_InvertInput
            bufferBits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);                                           // #ThreeStep_RollStart_En
            bufferBits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);                                                // #MaxThrottlePos_En

            // Two-bit mode at 46–47, with bit 1 of the value going to the lower index.
            BitArray adjustChangerModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bufferBits.Set(46, adjustChangerModeTempBits[1]);                                                                // #Adjust_Changer_Mode: valor bit 1
            bufferBits.Set(47, adjustChangerModeTempBits[0]);                                                                // #Adjust_Changer_Mode: valor bit 0

            bufferBits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);                                          // #Adjust_Changer_BtnA_Inv
            bufferBits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);                                          // #Adjust_Changer_Btn1_Inv
            bufferBits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);                                          // #Adjust_Changer_Btn2_Inv
            bufferBits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);                                          // #Adjust_Changer_Btn3_Inv
            bufferBits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);                                          // #Adjust_Changer_Btn4_Inv
            bufferBits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);                                          // #Adjust_Changer_Btn5_Inv
            bufferBits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);                                                // #Adjust_Changer_En
            bufferBits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);                                                      // #PitLimit_En

            // Two-bit switch mode at 56–57. The neighbouring flags at 55 and 58 are plain
            // booleans.
            BitArray pitLimitSwitchModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bufferBits.Set(56, pitLimitSwitchModeTempBits[1]);                                                               // #PitLimit_SwitchMode: valor bit 1
            bufferBits.Set(57, pitLimitSwitchModeTempBits[0]);                                                               // #PitLimit_SwitchMode: valor bit 0

            bufferBits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);                                             // #PitLimit_InvertInput
            bufferBits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);                                                 // #MAP_DigFilter_En
            bufferBits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);                                        // #TimeBasedOut_InvertOutput
            bufferBits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);                                            // #Transbreak_Timeout_En
            bufferBits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);                                         // #Transbreak_AddStaging_En
            bufferBits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);                                             // #Eletro1_InvertOutput
            // The 64 bits are turned into bytes by BitMisc.FromReverseBitArray. That helper
            // decides where each index lands inside the bytes, so changing it would move every
            // flag in every block of this class.
            byte[] bufferBytes = BitMisc.FromReverseBitArray(bufferBits);
            // The bytes are wrapped in a ByteArray so callers can append this block to a larger
            // buffer.
            buffer.Add(bufferBytes);
            return buffer;
        }

        /// <summary>
        /// Packs Ajuste.Config.AuxOutFlags4 into 64 bits, with every index from 0 to 63 assigned.
        /// Multi-bit fields are taken either through a BitArray of the integer value or through
        /// BitMisc.GetBit. Both paths keep the same order: the higher bit goes to the lower index.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bufferBits = new BitArray(64);

            // Two-bit mode at 0–1. Value 2 sets index 0 true and index 1 false.
            BitArray injLambdaFastProtModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bufferBits.Set(0, injLambdaFastProtModeTempBits[1]);                                                             // #Inj_Lambda_FastProt_Mode: valor bit 1
            bufferBits.Set(1, injLambdaFastProtModeTempBits[0]);                                                             // #Inj_Lambda_FastProt_Mode: valor bit 0

            bufferBits.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);                                                            // #GPS_En
            bufferBits.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);                                                 // #TwoStep_MaxETC_En
            bufferBits.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);                                             // #MAP_ExternalSensor_En
            bufferBits.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);                                                     // #WheelSpeed_En
            bufferBits.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);                                                       // #GPSSpeed_En
            bufferBits.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);                                              // #AcelerometerSpeed_En
            bufferBits.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);                                                // #WheelSpeed_Lock_En
            bufferBits.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);                                                     // #Idle_Speed_En
            bufferBits.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);                                               // #LeftTurn_Input_Inv
            bufferBits.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);                                              // #RightTurn_Input_Inv
            bufferBits.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);                                                // #LowBeam_Input_Inv
            bufferBits.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);                                               // #HighBeam_Input_Inv
            bufferBits.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);                                         // #TransbreakPulse_2Step_En
            bufferBits.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);                                         // #TransbreakPulse_3Step_En

            bufferBits.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);                                              // #ThreeStepLockTimeEN
            // The bit is true only when the mode equals ON. Any other enum value, including future
            // ones, is written as false.
            bufferBits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);     // #Burnout_Initialization_Mode
            bufferBits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);                                                   // #TwoStep_Cut_On
            bufferBits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);                                                   // #TwoStep_Ret_On
            bufferBits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);                                       // #GearController_PwrRed_Dyn
            bufferBits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);                                  // #TransbreakPulse_Align_2Step_En
            bufferBits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);                                  // #TransbreakPulse_Align_3Step_En
            bufferBits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);                                        // #GearChangeOut_PwrRed_Dyn

            // Reads single bits with BitMisc.GetBit instead of a BitArray, keeping the same
            // ordering. Mode value 3 sets both 24 and 25 true, and value 1 sets only 25.
            bufferBits.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));                        // #GearDetection_Anl_Mode: valor bit 1
            bufferBits.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));                        // #GearDetection_Anl_Mode: valor bit 0

            bufferBits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);                                                      // #FlexFuel_En
            bufferBits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);                                                      // #MechFuel_En

            // Two-bit start mode at 28–29, bit 1 first.
            bufferBits.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));                            // #MechFuel_StartMode: valor bit 1
            bufferBits.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));                            // #MechFuel_StartMode: valor bit 0

            bufferBits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);                                               // #MechFuel_Input_Inv
            bufferBits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);                                           // #FlexFuel_Ignore_Crank
            bufferBits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);                                            // #FlexFuel_Ignore_Load
            bufferBits.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);                                         // #GearDetect_R_Switch_Inv
            bufferBits.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);                                         // #GearDetect_D_Switch_Inv
            bufferBits.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);                                   // #TransbreakPulse_InvertOutput2
            bufferBits.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);                                             // #Eletro2_InvertOutput

            // Three-bit field at 37–39. Value 4 (binary 100) sets 37 true and leaves 38 and 39
            // false.
            bufferBits.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));                               // #Nitro2_Mode_OLD: valor bit 2
            bufferBits.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));                               // #Nitro2_Mode_OLD: valor bit 1
            bufferBits.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));                               // #Nitro2_Mode_OLD: valor bit 0

            bufferBits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);                                        // #Nitro2_SaidaProgressivaEN
            // Compared against the BOOST_NITRO_SinalSaidaEnum of AuxOutFlagsType, not
            // AuxOutFlags4Type. Only Invertida gives true; every other value gives false.
            bufferBits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);       // #Nitro2_SinalSaida
            bufferBits.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);                                                    // #Nitro2_TempEN

            // Two-bit switch mode at 43–44.
            bufferBits.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));                             // #Nitro2_SwitchMode: valor bit 1
            bufferBits.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));                             // #Nitro2_SwitchMode: valor bit 0

            bufferBits.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);                                               // #Nitro2_InvertInput
            bufferBits.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);                                                      // #FlyWheel_En
            bufferBits.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);                                                        // #ComVar_En
            bufferBits.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);                                                          // #VVTI_En
            bufferBits.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);                                                          // #Blip_En
            bufferBits.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);                                                  // #Blip_Button_Inv

            // Two-bit duration mode at 51–52, followed directly by the two-bit decoder edge at
            // 53–54.
            bufferBits.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));                    // #GearChangeOut_DurationMode: valor bit 1
            bufferBits.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));                    // #GearChangeOut_DurationMode: valor bit 0

            bufferBits.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));                          // #CamSensorDecoderEdge: valor bit 1
            bufferBits.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));                          // #CamSensorDecoderEdge: valor bit 0

            // True only for the High resolution value. Any other value packs as false.
            bufferBits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);                 // #Driveshaft_Resolution

            bufferBits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);                                                // #RPMRead_Filter_En
            bufferBits.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);                                            // #DtLog_AdvancedDiag_En
            bufferBits.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);                                             // #DownShift_Button_Inv
            bufferBits.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);                                                  // #BrakeSwitch_Inv

            // Four-bit field filling the last four positions. Value 10 (binary 1010) gives 60
            // true, 61 false, 62 true and 63 false. Values above 15 lose their upper bits.
            BitArray gearDetectionModeNewTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            bufferBits.Set(60, gearDetectionModeNewTempBits[3]);
            bufferBits.Set(61, gearDetectionModeNewTempBits[2]);
            bufferBits.Set(62, gearDetectionModeNewTempBits[1]);
            bufferBits.Set(63, gearDetectionModeNewTempBits[0]);
            byte[] bufferBytes = BitMisc.FromReverseBitArray(bufferBits);
            buffer.Add(bufferBytes);
            return buffer;
        }

        /// <summary>
        /// Uses a 64-bit array but assigns only indexes 0 to 27. Positions 28–63 stay false, so the
        /// block is the same size as the other 64-bit flag blocks, with a zeroed tail.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bufferBits = new BitArray(64);

            // Position 0 holds the master enable, ahead of the multi-bit activation mode.
            bufferBits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // Three-bit activation mode at 1–3. Value 6 (binary 110) sets 1 and 2 true and 3
            // false.
            BitArray tractionCtrlActivationModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            bufferBits.Set(1, tractionCtrlActivationModeTempBits[2]);
            bufferBits.Set(2, tractionCtrlActivationModeTempBits[1]);
            bufferBits.Set(3, tractionCtrlActivationModeTempBits[0]);

            bufferBits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bufferBits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bufferBits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bufferBits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // Two-bit initialization mode at 8–9. Value 1 sets only index 9.
            BitArray tractionCtrlInitializationModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            bufferBits.Set(8, tractionCtrlInitializationModeTempBits[1]);
            bufferBits.Set(9, tractionCtrlInitializationModeTempBits[0]);

            // Three-bit selection mode at 10–12. It is followed by one inversion flag for each
            // table input and for the up/down inputs, at 13–20.
            BitArray tractionCtrlSelectionModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bufferBits.Set(10, tractionCtrlSelectionModeTempBits[2]);
            bufferBits.Set(11, tractionCtrlSelectionModeTempBits[1]);
            bufferBits.Set(12, tractionCtrlSelectionModeTempBits[0]);

            bufferBits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bufferBits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bufferBits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bufferBits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bufferBits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bufferBits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bufferBits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bufferBits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            // Three-bit control mode at 21–23. Value 3 (binary 011) leaves 21 false and sets 22
            // and 23 true.
            BitArray tractionCtrlControlModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bufferBits.Set(21, tractionCtrlControlModeTempBits[2]);
            bufferBits.Set(22, tractionCtrlControlModeTempBits[1]);
            bufferBits.Set(23, tractionCtrlControlModeTempBits[0]);

            // Positions 24–26 hold independent flags, one per actuator, so any combination of
            // retard, cut and ETC can be packed.
            bufferBits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bufferBits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bufferBits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bufferBits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            byte[] bufferBytes = BitMisc.FromReverseBitArray(bufferBits);
            buffer.Add(bufferBytes);
            return buffer;
        }

        /// <summary>
        /// Packs one generic output's settings into 16 bits, so the same packer can serve any
        /// GenericOutputFlagsType passed in. Indexes 0–11 are assigned and 12–15 stay false. A null
        /// argument throws NullReferenceException at the first property read.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray buffer = new ByteArray();
            BitArray bufferBits = new BitArray(16);

            bufferBits.Set(0, genericOutput.Enabled);

            // Three-bit activation mode at 1–3, most significant bit first.
            BitArray genericOutputActivationModeTempBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            bufferBits.Set(1, genericOutputActivationModeTempBits[2]);
            bufferBits.Set(2, genericOutputActivationModeTempBits[1]);
            bufferBits.Set(3, genericOutputActivationModeTempBits[0]);

            // Three-bit input source at 4–6. Value 5 sets 4 true, 5 false and 6 true.
            BitArray genericOutputInputSourceTempBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            bufferBits.Set(4, genericOutputInputSourceTempBits[2]);
            bufferBits.Set(5, genericOutputInputSourceTempBits[1]);
            bufferBits.Set(6, genericOutputInputSourceTempBits[0]);

            bufferBits.Set(7, genericOutput.InputInverted);

            // Three-bit output mode at 8–10, with the output inversion flag right after at 11.
            BitArray genericOutputOutputModeTempBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            bufferBits.Set(8, genericOutputOutputModeTempBits[2]);
            bufferBits.Set(9, genericOutputOutputModeTempBits[1]);
            bufferBits.Set(10, genericOutputOutputModeTempBits[0]);

            bufferBits.Set(11, genericOutput.OutputInverted);
            byte[] bufferBytes = BitMisc.FromReverseBitArray(bufferBits);
            buffer.Add(bufferBytes);
            return buffer;
        }

        /// <summary>
        /// Lays out one mech-fuel stage: its flags block first, then ten Int16 values in fixed
        /// order. The RPM limits are converted unscaled. The ignition and T1–T3 on/off values are
        /// divided by 0.01, so they are stored in hundredths. Reordering the Add calls changes the
        /// layout.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // Convert.ToInt16 range-checks the value and throws OverflowException outside −32768
            // to 32767.
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 turns the value into hundredths. For 12.34, the division gives
            // 1233.9999…, and Convert.ToInt16 rounds this to 1234 instead of truncating to 1233.
            // Anything above 327.67 overflows and throws.
            buffer.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            // T1 to T3 on and off use the same hundredths scaling as the ignition values, in
            // on-then-off pairs.
            buffer.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return buffer;
        }

        /// <summary>
        /// Packs the stage's three booleans into positions 0–2 of a 16-bit array. Positions 3–15
        /// stay false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray bufferBits = new BitArray(16);

            bufferBits.Set(0, mechFuelStageFlags.Enabled);
            bufferBits.Set(1, mechFuelStageFlags.Output_Inv);
            bufferBits.Set(2, mechFuelStageFlags.Transbrake_On);
            byte[] bufferBytes = BitMisc.FromReverseBitArray(bufferBits);
            ByteArray buffer = new ByteArray();
            buffer.Add(bufferBytes);
            return buffer;
        }

        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            buffer.Add(Convert.ToInt16(vvti.Output_Freq));
            // Dividing by 0.1 stores tenths. The result is rounded to the nearest whole number, so
            // small floating error in the division does not drop a count.
            buffer.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains are stored in thousandths, so only three decimal places survive the
            // conversion.
            buffer.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return buffer;
        }

        /// <summary>
        /// Sixteen-bit flags block with five positions used. Sensor_Type fills 1–2, high bit first.
        /// Actuator_Mode contributes only its lowest bit.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            BitArray bufferBits = new BitArray(16);

            bufferBits.Set(0, vVTIFlags.Enabled);
            bufferBits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));  // saída será o valor do bit 1, sendo este o mais significativo do tipo Sensor_Type_Type
            bufferBits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));  // saída será o valor do bit 0, sendo este o menos significativo do tipo Sensor_Type_Type

            bufferBits.Set(3, vVTIFlags.Output_Inv);
            // Only bit 0 of Actuator_Mode is written. A value of 2 therefore packs as false, the
            // same as 0.
            bufferBits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0)); // saída será o valor do bit 0, sendo este o menos significativo do tipo Actuator_Mode_Type
            byte[] bufferBytes = BitMisc.FromReverseBitArray(bufferBits);
            ByteArray buffer = new ByteArray();
            buffer.Add(bufferBytes);
            return buffer;
        }

        /// <summary>
        /// Writes each table entry as two UInt16 values, start and end, scaled by 10. It then pads
        /// with freshly constructed items up to CAMSYNCSETUPTABLECAPACITY, so the block keeps a
        /// fixed number of slots whatever the table holds.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray buffer = new ByteArray();
            CamSyncSetupItem camsyncSetupItem = null;
            // The keys are used only to look up entries. Output order follows whatever order
            // Table.Keys enumerates.
            foreach (int item in table.Table.Keys)
            {
                camsyncSetupItem = table.Table[item];
                // Multiplying by 10 stores tenths. A start of 12.5 becomes 125. Convert.ToUInt16
                // rounds, and throws OverflowException for negative results or results above
                // 65535.
                buffer.Add(Convert.ToUInt16(camsyncSetupItem.TeethStart * 10));
                buffer.Add(Convert.ToUInt16(camsyncSetupItem.TeethEnd * 10));
            }
            // The loop count is capacity minus the entries already written. When Count equals or
            // exceeds the capacity, the loop does not run, and extra entries are neither padded
            // nor trimmed.
            for (int i = 0; i < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                // A new item is created for each padding slot. Its default start and end are
                // written without the ×10 scaling used for real entries.
                camsyncSetupItem = new CamSyncSetupItem();
                buffer.Add(Convert.ToUInt16(camsyncSetupItem.TeethStart));
                buffer.Add(Convert.ToUInt16(camsyncSetupItem.TeethEnd));
            }
            return buffer;
        }

        /// <summary>
        /// Builds the cam sensor block in this order: the flags block, the sensor position in
        /// tenths, the window unscaled, the tolerance in tenths, then the full padded teeth table.
        /// Because the table is padded to a fixed capacity, the block's total length does not
        /// depend on how many entries are configured.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // Position in tenths. For example, 123.4 becomes 1234. Values above 3276.7 overflow
            // Int16 and throw.
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Window));
            buffer.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            buffer.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return buffer;
        }

        /// <summary>
        /// Sixteen-bit flags block. Position 0 is set from an enum comparison, the mode fills 1–2
        /// and the decoder border fills 3–4, each two-bit field most significant bit first.
        /// Positions 5–15 stay false.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray bufferBits = new BitArray(16);

            // True only when the border is Descida. Every other value of the enum packs as false.
            bufferBits.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            bufferBits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1)); // saída será o valor do bit 1, sendo este o mais significativo do tipo CamSensor_Mode_Type
            bufferBits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0)); // saída será o valor do bit 0, sendo este o menos significativo do tipo CamSensor_Mode_Type

            // Two-bit decoder border. Value 2 sets index 3 true and index 4 false.
            bufferBits.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));  // saída será o valor do bit 1, sendo este o mais significativo do tipo CamSensor_DecoderBorder_Type
            bufferBits.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));  // saída será o valor do bit 0, sendo este o menos significativo do tipo CamSensor_DecoderBorder_Type
            byte[] bufferBytes = BitMisc.FromReverseBitArray(bufferBits);
            ByteArray buffer = new ByteArray();
            buffer.Add(bufferBytes);
            return buffer;
        }

        /// <summary>
        /// Packs Ajuste.Config.EGateCtrl_Flags into 32 bits. Positions 0–28 are assigned and 29–31
        /// stay false. It combines booleans with four-bit, six-bit and two-bit fields, each laid
        /// down most significant bit first.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bufferBits = new BitArray(32);

            bufferBits.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);

            // Four-bit mode at 1–4. Value 9 (binary 1001) sets 1 true, 2 false, 3 false and 4
            // true. Values above 15 lose their upper bits.
            BitArray egateCtrlModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
            bufferBits.Set(1, egateCtrlModeTempBits[3]);
            bufferBits.Set(2, egateCtrlModeTempBits[2]);
            bufferBits.Set(3, egateCtrlModeTempBits[1]);
            bufferBits.Set(4, egateCtrlModeTempBits[0]);

            // Four-bit operation type at 5–8, in the same order as the mode.
            BitArray egateCtrlOperationTypeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            bufferBits.Set(5, egateCtrlOperationTypeTempBits[3]);
            bufferBits.Set(6, egateCtrlOperationTypeTempBits[2]);
            bufferBits.Set(7, egateCtrlOperationTypeTempBits[1]);
            bufferBits.Set(8, egateCtrlOperationTypeTempBits[0]);


            bufferBits.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            bufferBits.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

            // Six-bit field at 11–16, so values 0–63 fit. Value 37 (binary 100101) gives 11 true,
            // 12 false, 13 false, 14 true, 15 false and 16 true.
            BitArray egateCtrlControlReactionTempbits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            bufferBits.Set(11, egateCtrlControlReactionTempbits[5]);
            bufferBits.Set(12, egateCtrlControlReactionTempbits[4]);
            bufferBits.Set(13, egateCtrlControlReactionTempbits[3]);
            bufferBits.Set(14, egateCtrlControlReactionTempbits[2]);
            bufferBits.Set(15, egateCtrlControlReactionTempbits[1]);
            bufferBits.Set(16, egateCtrlControlReactionTempbits[0]);

            bufferBits.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
            bufferBits.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            bufferBits.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            // Two-bit idle-position mode at 20–21. Value 1 sets only 21.
            BitArray egateCtrlIdlePosModeTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            bufferBits.Set(20, egateCtrlIdlePosModeTempBits[1]);
            bufferBits.Set(21, egateCtrlIdlePosModeTempBits[0]);

            bufferBits.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            bufferBits.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            bufferBits.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            bufferBits.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            // Position 26 is filled from Vago00 like any other flag, so the flags after it keep
            // their positions.
            bufferBits.Set(26, Ajuste.Config.EGateCtrl_Flags.Vago00);
            bufferBits.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            bufferBits.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);
            // The 32 bits are turned into bytes by the same helper as the 64-bit blocks, so this
            // block is half their size in bits.
            byte[] bufferBytes = BitMisc.FromReverseBitArray(bufferBits);
            buffer.Add(bufferBytes);
            return buffer;
        }
    }
}
