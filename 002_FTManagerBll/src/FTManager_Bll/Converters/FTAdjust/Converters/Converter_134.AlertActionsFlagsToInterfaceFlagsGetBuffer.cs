/*
 * Turns parts of the Ajuste configuration into ByteArray buffers: packed flag words for alerts,
 * wheels, nitro, auxiliary outputs, lambda sensors, wastegate and interface, plus the gear ramp
 * table and the records of input and output sensors. Most flag methods fill a fixed-width BitArray
 * and pack it with BitMisc.FromReverseBitArray. Each multi-bit enum value is stored with its most
 * significant bit at the lowest index of its field. The lambda sensor word is the exception and is
 * packed with BitArray.CopyTo. InSensorGetBuffer nests the ChConfig and LineaTable buffers inside
 * its record, and InterfaceGetBuffer opens with the interface flag word and then appends dash
 * items; in every method the order of Add calls is the byte layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Interface;

using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Responsable por converter todos os dados de um objeto da classe Adjust
    /// em uma matriz de bytes compatível com a estrutura de dados usada
    /// na ECU para a versão 1.3.4.
    /// </summary>
    public partial class Converter_134 : IConverter
    {

        /// <summary>
        /// Packs thirteen alert actions, three bits each, into a word of
        /// AlertActionsFlagsType.SIZE_BITS bits, which must be at least 41 or Set throws. Each
        /// value goes through Convert.ToInt16 into a 32-bit BitArray whose index 0 is the least
        /// significant bit, and only indexes 2, 1 and 0 are copied, so any bit above the third is
        /// silently dropped. Example: an ExcessRPM of 6 (binary 110) sets temp[0] and temp[1] and
        /// clears temp[2].
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray temp = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            BitArray ExcessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            temp.Set(0, ExcessRPM[2]);
            temp.Set(1, ExcessRPM[1]);
            temp.Set(2, ExcessRPM[0]);
            BitArray InjectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            temp.Set(3, InjectionOpen[2]);
            temp.Set(4, InjectionOpen[1]);
            temp.Set(5, InjectionOpen[0]);
            BitArray MinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            temp.Set(6, MinOilPressRPM[2]);
            temp.Set(7, MinOilPressRPM[1]);
            temp.Set(8, MinOilPressRPM[0]);
            BitArray ExcessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            temp.Set(9, ExcessMAP[2]);
            temp.Set(10, ExcessMAP[1]);
            temp.Set(11, ExcessMAP[0]);
            BitArray HighOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            temp.Set(12, HighOilPress[2]);
            temp.Set(13, HighOilPress[1]);
            temp.Set(14, HighOilPress[0]);
            BitArray LowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            temp.Set(15, LowOilPress[2]);
            temp.Set(16, LowOilPress[1]);
            temp.Set(17, LowOilPress[0]);
            BitArray LowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            temp.Set(18, LowFuelPress[2]);
            temp.Set(19, LowFuelPress[1]);
            temp.Set(20, LowFuelPress[0]);
            BitArray HighEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            temp.Set(21, HighEngineTemp[2]);
            temp.Set(22, HighEngineTemp[1]);
            temp.Set(23, HighEngineTemp[0]);
            BitArray DiferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            temp.Set(24, DiferentialFuelPress[2]);
            temp.Set(25, DiferentialFuelPress[1]);
            temp.Set(26, DiferentialFuelPress[0]);
            BitArray InjectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            temp.Set(27, InjectorsFail[2]);
            temp.Set(28, InjectorsFail[1]);
            temp.Set(29, InjectorsFail[0]);
            // Indexes 30 and 31 are never set and stay false; the remaining groups start at 32.
            BitArray EGT_HI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            temp.Set(32, EGT_HI[2]);
            temp.Set(33, EGT_HI[1]);
            temp.Set(34, EGT_HI[0]);
            BitArray EGT_LO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            temp.Set(35, EGT_LO[2]);
            temp.Set(36, EGT_LO[1]);
            temp.Set(37, EGT_LO[0]);
            BitArray MF_Limit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            temp.Set(38, MF_Limit[2]);
            temp.Set(39, MF_Limit[1]);
            temp.Set(40, MF_Limit[0]);
            // Any index from 41 up to SIZE_BITS stays false before packing.
            buffer.Add(BitMisc.FromReverseBitArray(temp));
            return buffer;
        }

        /// <summary>
        /// Packs wheel settings into 16 bits; only indexes 0 to 7 are written, so the upper eight
        /// stay false. Tire type and speed source shrink to one bit each: true means Slick or CAN,
        /// and every other enum value gives false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray temp = new BitArray(16, false);
            temp.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == 
                WheelFlagsType.WheelTireTypeEnum.Slick);
            temp.Set(1, Ajuste.Config.WheelFlags.RearWheelType ==
                WheelFlagsType.WheelTireTypeEnum.Slick);
            // Traction type takes two bits, most significant first: a value of 2 (binary 10) sets
            // index 2 and clears index 3.
            BitArray TractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            temp.Set(2, TractionType[1]);
            temp.Set(3, TractionType[0]);
            temp.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            temp.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == 
                WheelFlagsType.WheelTireTypeEnum.Slick);
            temp.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == 
                WheelFlagsType.SpeedSourceTypeEnum.CAN);
            temp.Set(7, Ajuste.Config.WheelFlags.RearDataSource ==
                WheelFlagsType.SpeedSourceTypeEnum.CAN);
            byte[] bits = BitMisc.FromReverseBitArray(temp);
            buffer.Add(bits);
            return buffer;
        }

        /// <summary>
        /// Writes two Int16 values per gear ramp entry, Atraso scaled by 10 and Tempo by 100, in
        /// the order Table.Keys yields them. Convert.ToInt16 rounds a fractional result to the
        /// nearest integer, halves to even, and throws OverflowException outside the Int16 range: a
        /// Tempo of 0.256 gives 25.6, sent as 26.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            GearRampItem item = null;
            foreach (int i in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[i];
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }
            // Pads with default-constructed items until GEARRAMPTABLECAPACITY entries exist, so a
            // shorter table still fills the capacity; when Count is at or above capacity the loop
            // does not run and extra entries are not trimmed.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY -
                Ajuste.Config.GearRamps.Table.Count; i++)
            {
                item = new GearRampItem();
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }
            return buffer;
        }

        /// <summary>
        /// Packs ProNitro settings into 16 bits: enable at index 0, the two-bit StartMode most
        /// significant first at 1 and 2, and index 3 true only for the Invertida output mode;
        /// indexes 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray temp = new BitArray(16, false);
            temp.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            BitArray StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            temp.Set(1, StartMode[1]);
            temp.Set(2, StartMode[0]);
            temp.Set(3, Ajuste.Config.ProNitroFlags.OutputMode ==
                ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);
            byte[] bits = BitMisc.FromReverseBitArray(temp);
            buffer.Add(bits);
            return buffer;
        }

        /// <summary>
        /// Fills all 64 bits of the second auxiliary output word. Two-bit enum fields take
        /// consecutive indexes most significant first, while AuxLambdaType and
        /// GearController_StGage_Shifter_Type take three. Every position is a hard-coded index, so
        /// a new flag cannot be inserted without moving every later index.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray temp = new BitArray(64, false);
            temp.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // Example: an AuxLambdaType of 5 (binary 101) sets indexes 1 and 3 and clears index 2.
            BitArray AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            temp.Set(1, AuxLambdaType[2]);
            temp.Set(2, AuxLambdaType[1]);
            temp.Set(3, AuxLambdaType[0]);
            temp.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            temp.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            BitArray TimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            temp.Set(6, TimeBasedOutputActivationMode[1]);
            temp.Set(7, TimeBasedOutputActivationMode[0]);
            temp.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            temp.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            temp.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            temp.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            BitArray MapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            temp.Set(12, MapOutputMode[1]);
            temp.Set(13, MapOutputMode[0]);
            temp.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            temp.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            temp.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            temp.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            BitArray NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            temp.Set(18, NitroSwitchMode[1]);
            temp.Set(19, NitroSwitchMode[0]);
            temp.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            temp.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            temp.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            temp.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            temp.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            temp.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            temp.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            temp.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            temp.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            temp.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            BitArray Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            temp.Set(30, Wheelie_Stages_Mode[1]);
            temp.Set(31, Wheelie_Stages_Mode[0]);
            BitArray LambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste. Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            temp.Set(32, LambdaClosedLoopOnCutMode[1]);
            temp.Set(33, LambdaClosedLoopOnCutMode[0]);            
            temp.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            BitArray BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            temp.Set(35, BurnoutSwitchMode[1]);
            temp.Set(36, BurnoutSwitchMode[0]);

            // The two injector bank quantities take two bits each, 37 and 38 for bank A and 39 and
            // 40 for bank B.
            BitArray injecBankA = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            temp.Set(37, injecBankA[1]);
            temp.Set(38, injecBankA[0]);

            BitArray injecBankB = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            temp.Set(39, injecBankB[1]);
            temp.Set(40, injecBankB[0]);

            BitArray GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            temp.Set(41, GearChangeOut_Mode[1]);
            temp.Set(42, GearChangeOut_Mode[0]);
            
            temp.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            
            BitArray GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            temp.Set(44, GearChangeOut_ResetSource[1]);
            temp.Set(45, GearChangeOut_ResetSource[0]);
            
            temp.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            
            temp.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            temp.Set(48, GearChangeOut_MultiOutMode[1]);
            temp.Set(49, GearChangeOut_MultiOutMode[0]);

            // Duration mode becomes a single bit, true only for KeepActive.
            temp.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            
            // This line sets three flags, at indexes 51, 52 and 53.
            temp.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);            temp.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);            temp.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // Shifter type fills indexes 54 to 56, most significant bit first.
            BitArray GearController_StGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            temp.Set(54, GearController_StGage_Shifter_Type[2]);
            temp.Set(55, GearController_StGage_Shifter_Type[1]);
            temp.Set(56, GearController_StGage_Shifter_Type[0]);
            temp.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            temp.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            temp.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            temp.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            temp.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            temp.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            temp.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);
            byte[] bits = BitMisc.FromReverseBitArray(temp);
            buffer.Add(bits);
            return buffer;
        }

        /// <summary>
        /// Marks which lambda sensors are enabled: sixteen cylinders at indexes 0 to 15, then left
        /// bank, right bank and exhaust at 16 to 18; indexes 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray temp = new BitArray(32, false);
            temp.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            temp.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            temp.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            temp.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            temp.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            temp.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            temp.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            temp.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            temp.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            temp.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            temp.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            temp.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            temp.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            temp.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            temp.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            temp.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            temp.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            temp.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            temp.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);
            // Unlike the other flag words, this one is packed with BitArray.CopyTo into Count / 8
            // = 4 bytes, where index 0 is the least significant bit of byte 0 and index 8 that of
            // byte 1. Example: only Cil1 and Cil9 set gives bytes 0x01, 0x01, 0x00, 0x00.
            byte[] bits = new byte[temp.Count / 8];
            temp.CopyTo(bits, 0);
            buffer.Add(bits);
            return buffer;
        }

        /// <summary>
        /// Packs wastegate settings into 32 bits, using indexes 0 to 22 and leaving the rest false.
        /// Mode takes three bits, and SystemPressure, ValveType and ValveSpeed take two each, all
        /// most significant first.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray temp = new BitArray(32, false);
            temp.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            BitArray Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            temp.Set(1, Mode[2]);
            temp.Set(2, Mode[1]);
            temp.Set(3, Mode[0]);
            temp.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            temp.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            temp.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            temp.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            temp.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            temp.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            BitArray SystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            temp.Set(10, SystemPressure[1]);
            temp.Set(11, SystemPressure[0]);
            BitArray ValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            temp.Set(12, ValveType[1]);
            temp.Set(13, ValveType[0]);
            BitArray ValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            temp.Set(14, ValveSpeed[1]);
            temp.Set(15, ValveSpeed[0]);
            // ControlReaction is the only four-bit field: a value of 9 (binary 1001) sets indexes
            // 16 and 19 and clears 17 and 18.
            BitArray ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            temp.Set(16, ControlReaction[3]);
            temp.Set(17, ControlReaction[2]);
            temp.Set(18, ControlReaction[1]);
            temp.Set(19, ControlReaction[0]);
            // ControlType becomes one bit, true only for PID.
            temp.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            temp.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            temp.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            byte[] bits = BitMisc.FromReverseBitArray(temp);
            buffer.Add(bits);
            return buffer;
        }

        /// <summary>
        /// Produces a 64-bit word of which only indexes 0 to 3 come from the configuration; the
        /// other 60 bits go out false.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray temp = new BitArray(64, false);

            temp.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            temp.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            temp.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            temp.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
                        
            buffer.Add(BitMisc.FromReverseBitArray(temp));
            return buffer;
        }

        /// <summary>
        /// Emits an output sensor record: function and mode converted to UInt16, then PWMTimeBase
        /// passed to Add as it is. Convert.ToUInt16 throws OverflowException for a negative value
        /// or one above 65535.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, String name)
        {
            ByteArray buffer = new ByteArray();
            try
            {
                //Output Setup
                buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
                buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
                buffer.Add(outSensor.PWMTimeBase);
            }
            catch (Exception e) { throw e; }
            return buffer;
        }

        /// <summary>
        /// Emits an input sensor record in a fixed field order: type and measure, offset, the
        /// ChConfig flag word, limits, the linearization arrays and their size, averaging, digital
        /// trigger and frequency settings, three text fields, then divider, filter, calibration and
        /// Vago_01.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, String name)
        {
            ByteArray buffer = new ByteArray();
            try
            {
                // A zero LineaTableSize is replaced by 1 on the sensor object itself, so the
                // caller's data changes and the size written below is never zero.
                if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;
                buffer.Add(Convert.ToUInt16(inSensor.SensorType));
                buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
                // Offset, limits and the filter values use signed Int16, so they may be negative;
                // type, measure and the digital settings use unsigned conversions that throw on
                // negatives.
                buffer.Add(Convert.ToInt16(inSensor.OffSet));                
                buffer.Add(ChConfig_GetBuffer(inSensor));
                buffer.Add(Convert.ToInt16(inSensor.Maximum));
                buffer.Add(Convert.ToInt16(inSensor.Minimum));
                // The linearization arrays precede the size field, and their length comes from
                // IN_SENSOR_SIZE, not from LineaTableSize.
                buffer.Add(LineaTable_GetBuffer(inSensor));
                buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
                buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
                buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                // DigitalFrequency is converted to UInt32, wider than the surrounding 16-bit
                // fields.
                buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
                // The three text fields use the lengths 3, 21 and 8 passed to
                // Strings.ToFixedArrayBytes.
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
                buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // Q is sent in hundredths: 0.71 becomes 71, and because Convert.ToInt16 rounds to
                // nearest, a division result just under 71 still yields 71 rather than 70.
                buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
                buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
                buffer.Add(inSensor.Vago_01);                
            }
            catch (Exception e) { throw e; }
            return buffer;
        }

        /// <summary>
        /// Packs the channel configuration into 16 bits, using indexes 0 to 10. ChMode and ChOffSet
        /// go through Convert.ToByte, which throws OverflowException above 255, into an 8-bit
        /// BitArray. Only their two low bits are kept, most significant first, so a ChMode of 1
        /// clears index 0 and sets index 1.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            BitArray temp = new BitArray(16, false);
            BitArray ChMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            temp.Set(0, ChMode[1]);
            temp.Set(1, ChMode[0]);
            temp.Set(2, inSensor.ChConfig.LineaTableEnabled);
            BitArray ChOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet)});
            temp.Set(3, ChOffSet[1]);
            temp.Set(4, ChOffSet[0]);
            temp.Set(5, inSensor.ChConfig.MaxMinEnabled);
            temp.Set(6, inSensor.ChConfig.PercentMode);
            temp.Set(7, inSensor.ChConfig.PuSel);
            temp.Set(8, inSensor.ChConfig.DigitalInverted);
            temp.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            temp.Set(10, inSensor.ChConfig.Calibrated);
            buffer.Add(BitMisc.FromReverseBitArray(temp));
            return buffer;
        }

        /// <summary>
        /// Builds the linearization table as two arrays: all UInt16 tensions first, then all Int16
        /// values, not interleaved pairs. Array.Resize to IN_SENSOR_SIZE pads a shorter table with
        /// zeros and cuts points beyond that size, so both arrays always have that fixed length. A
        /// negative tension makes Convert.ToUInt16 throw.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            ushort[] Tension = inSensor.LineaTable.Tabela.Select(v =>
                Convert.ToUInt16(v.Tension)).ToArray();
            short[] Value = inSensor.LineaTable.Tabela.Select(v =>
                Convert.ToInt16(v.Value)).ToArray();
            Array.Resize(ref Tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref Value, InSensorLineaTable.IN_SENSOR_SIZE);
            buffer.Add(Tension); buffer.Add(Value);
            return buffer;
        }

        /// <summary>
        /// Emits the interface block: the flag word, ten Int16 settings in fixed order, one
        /// DashItem_GetBuffer record per DashItems entry, DemoTime, and FuelFlowUnit at length 4.
        /// No item count is written here, so the block's length follows DashItems.Length.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                buffer.Add(InterfaceFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                        buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
                buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        /// <summary>
        /// Packs interface flags into 32 bits: BuzzerMode at 0 and 1, indexes 2 and 3 left false,
        /// booleans at 4 to 8, BackLightMode as three bits at 9 to 11 most significant first, and
        /// the day/night switch inversion at 12; indexes 13 to 31 stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray temp = new BitArray(32, false);
            BitArray BuzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            temp.Set(0, BuzzerMode[1]);
            temp.Set(1, BuzzerMode[0]);
            temp.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            temp.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            temp.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            temp.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            temp.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            BitArray BackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            temp.Set(9, BackLightMode[2]);
            temp.Set(10, BackLightMode[1]);
            temp.Set(11, BackLightMode[0]);
            temp.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            buffer.Add(BitMisc.FromReverseBitArray(temp));
            return buffer;
        }

    }

}
