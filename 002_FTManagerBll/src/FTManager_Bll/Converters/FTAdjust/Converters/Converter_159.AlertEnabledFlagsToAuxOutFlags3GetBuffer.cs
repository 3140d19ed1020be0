/*
 * Builds byte buffers from Ajuste.Config: several flag groups packed bit by bit, and the gear ramp
 * table as scaled 16-bit pairs. Each method starts a new ByteArray and shares no state with the
 * others besides reading Ajuste.Config, so they can be called in any order. The flag methods set
 * booleans and enum values at fixed positions in a zeroed BitArray and then turn it into bytes,
 * almost all through BitMisc.FromReverseBitArray. Enum values take several neighbouring positions,
 * written most significant bit first. Positions that no line sets stay false.
 */
#region Imports

using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
		#region Attributes   
        #endregion

        #region Properties                                                    

        #endregion

        #region Methods

        //***********************************************
        //AlertEnabledFlags
        //***********************************************
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            
            // The size comes from AlertEnabledFlagsType.SIZE_BITS. Positions 0 to 15 are set
            // below, so that constant must be at least 16, or BitArray.Set throws
            // ArgumentOutOfRangeException.
            var bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            // ** Ordem dos bits: direita -> esquerda

            bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            // The alerts are listed in the same order as the 3-bit groups in
            // AlertActionsFlags_GetBuffer. Alert k here is at position k, and its action group
            // there starts at 3k, or at 3k+2 from EGT_HI on. For example, EGT_HI is alert 10 and
            // its action starts at 32.
            bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            bits.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            bits.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            bits.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);

            // As in most methods here, the bytes come from BitMisc.FromReverseBitArray.
            // InjLambdaSensorsFlags_GetBuffer uses BitArray.CopyTo instead, so switching one
            // method to the other path changes the bytes it produces.
            byte[] bitarray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bitarray);

            return buffer;
        }

        //***********************************************
        //AlertActionsFlags
        //***********************************************
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // SIZE_BITS must be at least 50 because the last group ends at position 49. Positions
            // 30, 31 and anything above 49 are never set and stay false.
            var bits = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            
			// ** Ordem dos bits: direita -> esquerda

            // [ExcessRPM]
            var b_ExcessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // Convert.ToInt16 turns the enum into its number, which fails with OverflowException
            // outside the Int16 range. The one-int BitArray then holds it least significant bit
            // first, and indexes 2, 1, 0 are copied in that order, so the top bit of the 3-bit
            // field lands at the lowest position. Example: action 6 (binary 110) gives bit 0 = 1,
            // bit 1 = 1, bit 2 = 0. Higher bits are dropped, so 9 would be written as 1.
            bits.Set(0, b_ExcessRPM[2]);
            bits.Set(1, b_ExcessRPM[1]);
            bits.Set(2, b_ExcessRPM[0]);
            
			// [InjectionOpen]
            var b_InjectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            // Each following alert takes the next three positions, in the same high-to-low order.
            bits.Set(3, b_InjectionOpen[2]);
            bits.Set(4, b_InjectionOpen[1]);
            bits.Set(5, b_InjectionOpen[0]);

            // [MinOilPressRPM]
            var b_MinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bits.Set(6, b_MinOilPressRPM[2]);
            bits.Set(7, b_MinOilPressRPM[1]);
            bits.Set(8, b_MinOilPressRPM[0]);
            
			// [ExcessMAP]
            var b_ExcessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bits.Set(9, b_ExcessMAP[2]);
            bits.Set(10, b_ExcessMAP[1]);
            bits.Set(11, b_ExcessMAP[0]);

            // [HighOilPress]
            var b_HighOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bits.Set(12, b_HighOilPress[2]);
            bits.Set(13, b_HighOilPress[1]);
            bits.Set(14, b_HighOilPress[0]);

            // [LowOilPress]
            var b_LowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bits.Set(15, b_LowOilPress[2]);
            bits.Set(16, b_LowOilPress[1]);
            bits.Set(17, b_LowOilPress[0]);

            // [LowFuelPress]
            var b_LowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bits.Set(18, b_LowFuelPress[2]);
            bits.Set(19, b_LowFuelPress[1]);
            bits.Set(20, b_LowFuelPress[0]);
            
			// [HighEngineTemp]
            var b_HighEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bits.Set(21, b_HighEngineTemp[2]);
            bits.Set(22, b_HighEngineTemp[1]);
            bits.Set(23, b_HighEngineTemp[0]);

            // [DiferentialFuelPress]
            var b_DiferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bits.Set(24, b_DiferentialFuelPress[2]);
            bits.Set(25, b_DiferentialFuelPress[1]);
            bits.Set(26, b_DiferentialFuelPress[0]);

            // [InjectorsFail]
            var b_InjectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bits.Set(27, b_InjectorsFail[2]);
            bits.Set(28, b_InjectorsFail[1]);
            bits.Set(29, b_InjectorsFail[0]);
            
			// [EGT]
            var b_EGT_HI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Positions 30 and 31 are skipped, so this group starts at 32, a multiple of 32. Every
            // later group is offset by two from the 3k pattern.
            bits.Set(32, b_EGT_HI[2]);
            bits.Set(33, b_EGT_HI[1]);
            bits.Set(34, b_EGT_HI[0]);

            // [EGT]
            var b_EGT_LO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            // This group is labelled [EGT] like the one above, but it holds EGT_LO, not EGT_HI.
            bits.Set(35, b_EGT_LO[2]);
            bits.Set(36, b_EGT_LO[1]);
            bits.Set(37, b_EGT_LO[0]);
			
			// [MF_Limit]
            var b_MF_Limit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bits.Set(38, b_MF_Limit[2]);
            bits.Set(39, b_MF_Limit[1]);
            bits.Set(40, b_MF_Limit[0]);
            
			// [FlexFuelMaxPress]
            var b_FlexFuelMaxPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bits.Set(41, b_FlexFuelMaxPress[2]);
            bits.Set(42, b_FlexFuelMaxPress[1]);
            bits.Set(43, b_FlexFuelMaxPress[0]);

            // [FlexFuelSensor]
            var b_FlexFuelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bits.Set(44, b_FlexFuelSensor[2]);
            bits.Set(45, b_FlexFuelSensor[1]);
            bits.Set(46, b_FlexFuelSensor[0]);
            
			// [RPMReadError]
            var b_RPMReadError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            // The last group ends at 49, the highest position this method uses.
            bits.Set(47, b_RPMReadError[2]);
            bits.Set(48, b_RPMReadError[1]);
            bits.Set(49, b_RPMReadError[0]);

            // Same conversion as the other flag groups, so the positions set above only keep their
            // meaning through BitMisc.FromReverseBitArray.
            byte[] bitarray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bitarray);

            return buffer;
        }

        //***********************************************
        //WheelFlags
        //***********************************************
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Fixed at 16 positions. Positions 6, 7, 14 and 15 are never set. Each wheel-type flag
            // is true only for Slick, and any other tire enum value writes false.
            var bits = new BitArray(16, false);

			// ** Ordem dos bits: direita -> esquerda

			// [F.Wheel.type]
            bits.Set(0, (Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick));
            
			// [R.Wheel.type]
            bits.Set(1, (Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick));
			
			// [TractionType]
            var b_TractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            // TractionType takes two positions, high bit first. Example: value 2 (binary 10) gives
            // bit 2 = 1 and bit 3 = 0. Values above 3 lose their higher bits.
            bits.Set(2, b_TractionType[1]);
            bits.Set(3, b_TractionType[0]);
			
			// [DriveshaftCalc.EN]
            bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
			
			// [Driveshaft.wheel.type]
            bits.Set(5, (Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick));

			// [WheelSpdFront.Type]
            var b_Front = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // The front data source takes three positions, 8 to 10, after the unused 6 and 7. The
            // rear source follows at 11 to 13, in the same high-to-low order.
            bits.Set(8, b_Front[2]);
            bits.Set(9, b_Front[1]);
            bits.Set(10, b_Front[0]);

			// [WheelSpdRear.Type]
            var b_Rear = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bits.Set(11, b_Rear[2]);
            bits.Set(12, b_Rear[1]);
            bits.Set(13, b_Rear[0]);

            // The 16 positions are converted as in the other flag methods.
            byte[] bitarray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bitarray);

            return buffer;
        }

        //***********************************************
        //GearRamps
        //***********************************************
        private ByteArray GearRamps_GetBuffer()
        {
            // Unlike the flag methods, this one writes numbers, not bits: two Int16 values per
            // ramp entry, one for Atraso and then one for Tempo.
            ByteArray buffer = new ByteArray();

            GearRampItem item = null;
            // Entries are written in the enumeration order of Table.Keys. The keys themselves are
            // not written; only their order affects the buffer.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];
                
                // Atraso is scaled by 10 and Tempo by 100, so Atraso 1.5 becomes 15 and Tempo 0.25
                // becomes 25. If these are floating point, Convert.ToInt16 rounds halves to even,
                // so 0.125 × 100 = 12.5 becomes 12. A scaled value outside the Int16 range throws
                // OverflowException.
                buffer.Add(Convert.ToInt16(item.Atraso * 10));                
                buffer.Add(Convert.ToInt16(item.Tempo * 100));                
            }
			// Pads with default entries up to GearRampTable.GEARRAMPTABLECAPACITY. For example, if
			// the capacity were 10 and the table held 7 entries, 3 default pairs would follow. If
			// Count is at or above the capacity the loop runs zero times, and every real entry is
			// still written, with none cut off.
			for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Whatever Atraso and Tempo a new GearRampItem holds is scaled and written exactly
                // like a real entry.
                item = new GearRampItem();
                
                buffer.Add(Convert.ToInt16(item.Atraso * 10));                
                buffer.Add(Convert.ToInt16(item.Tempo * 100));                
            }

            return buffer;
        }

        //***********************************************
        //ProNitroFlags
        //***********************************************
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Only positions 0 to 3 are set; 4 to 15 stay false.
            var bits = new BitArray(16, false);

            // ** Ordem dos bits: direita -> esquerda

            // Enabled:1
            bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

			// StartMode takes positions 1 and 2, high bit first, so value 1 gives bit 1 = 0 and
			// bit 2 = 1. Only its two low bits are kept.
			var b_StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bits.Set(1, b_StartMode[1]);
            bits.Set(2, b_StartMode[0]);
			
			// OutputMode:1
			bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            // Position 3 is true only for the Invertida output mode. The 16 positions are then
            // converted as in the other flag methods.
            byte[] bitarray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bitarray);

            return buffer;
        }

        //***********************************************
        //AuxOutFlags2
        //***********************************************
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // All 64 positions, 0 to 63, are assigned below, so adding a flag here needs a larger
            // BitArray or a free position.
            var bits = new BitArray(64, false);

            // ** Ordem dos bits: direita -> esquerda
 
            // [Lambda]
            bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // AuxLambdaType takes positions 1 to 3, high bit first. Value 4 (binary 100) gives bit
            // 1 = 1, bit 2 = 0, bit 3 = 0.
            var b_AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bits.Set(1, b_AuxLambdaType[2]);
            bits.Set(2, b_AuxLambdaType[1]);
            bits.Set(3, b_AuxLambdaType[0]);
			
			// [ ** Open Time Based ** ]
			// [GearRPMDropTimeOut.En]
            bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
			
			// [TimeBasedOutput.En]
            bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
			
			// [TimeBasedOutputActivationMode]
            var b_TimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            // Two-bit mode at positions 6 and 7. Every 2-bit field in this method copies index 1
            // first, then index 0.
            bits.Set(6, b_TimeBasedOutputActivationMode[1]);
            bits.Set(7, b_TimeBasedOutputActivationMode[0]);
			
            // [TimeBased E.RPM]
            bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);

			// [TimeBased.EN.TPS]
            bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);

            // [TimeBased.Driveshaft.En - Roles]
            bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);

            // [TimeBased.Speed.En - Velocidade]
            bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

			// [ ** Map Based ** ]
			// [MapOutputMode]
			var b_MapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            // MapOutputMode takes positions 12 and 13. Value 3 sets both, and value 0 clears both.
            bits.Set(12, b_MapOutputMode[1]);
            bits.Set(13, b_MapOutputMode[0]);
			
			// [MapOutput.En.RPM]
			bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
			
			// [MapOutput.En.TPS]
			bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            
			// [ ** GearChangeEnrich ** ]
			bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
			
			// NitroSwitchMode takes positions 18 and 19, between the gear-change enrichment flags
			// and GearChangeMinTime_EN.
			var b_NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bits.Set(18, b_NitroSwitchMode[1]);
            bits.Set(19, b_NitroSwitchMode[0]);
			
			// [ ** GearChangeMinTimeEn ** ]
			bits.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
			
			// [ ** MAP ** ]
			bits.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            // [ ** Wheelie RetardStage ** ]
            bits.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bits.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bits.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            // [ ** Wheelie CutStage ** ]
            bits.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bits.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bits.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bits.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // [ ** Wheelie Stages Mode ** ]
            var b_Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            // Wheelie_Stages_Mode takes 30 and 31, the last two positions of the first 32. The
            // cut-stage mode in AuxOutFlags3 is a separate field.
            bits.Set(30, b_Wheelie_Stages_Mode[1]);
            bits.Set(31, b_Wheelie_Stages_Mode[0]);

            // [ ** Lambda ClosedLoop On Cut ** ]
            var b_LambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            // LambdaClosedLoopOnCutMode starts the second half of the 64 positions, at 32 and 33.
            bits.Set(32, b_LambdaClosedLoopOnCutMode[1]);
            bits.Set(33, b_LambdaClosedLoopOnCutMode[0]);

            // [ ** Lambda ClosedLoop Average Protec En ** ]
            bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            // [ ** BurnoutSwitchMode ** ]
            var b_BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            // BurnoutSwitchMode takes positions 35 and 36.
            bits.Set(35, b_BurnoutSwitchMode[1]);
            bits.Set(36, b_BurnoutSwitchMode[0]);

            // [Bank A/B] - FuelFlow/% ** Reduction Qtty on Nitro/Burnout/Transbreak
            var b_Bank1_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            // Bank A takes positions 37 and 38, and bank B takes 39 and 40 right after it. Both
            // use the same 2-bit, high-bit-first layout.
            bits.Set(37, b_Bank1_DecQtty[1]);
            bits.Set(38, b_Bank1_DecQtty[0]);
            var b_Bank2_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bits.Set(39, b_Bank2_DecQtty[1]);
            bits.Set(40, b_Bank2_DecQtty[0]);

            // [ ** GearChangeOut_Mode ** ]
            var b_GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            // GearChangeOut_Mode takes 41 and 42, and position 43 is its power-reduction flag.
            bits.Set(41, b_GearChangeOut_Mode[1]);
            bits.Set(42, b_GearChangeOut_Mode[0]);
            bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
                       
            // [ ** Gear Change Out Reset Mode ** ]
            var b_GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            // The reset source takes 44 and 45. The two button-level flags follow at 46 and 47.
            bits.Set(44, b_GearChangeOut_ResetSource[1]);
            bits.Set(45, b_GearChangeOut_ResetSource[0]);

            bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            // [ ** Gear Change Out MultiCycle Mode ** ]
            var b_GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            // The multi-output mode takes 48 and 49.
            bits.Set(48, b_GearChangeOut_MultiOutMode[1]);
            bits.Set(49, b_GearChangeOut_MultiOutMode[0]);

            // Position 50 is true only for KeepActive. Every other duration mode writes false.
            bits.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);

            bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            var b_StGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            // The shifter type takes three positions, 54 to 56, high bit first. Value 5 (binary
            // 101) gives 1, 0, 1. Values above 7 lose their higher bits.
            bits.Set(54, b_StGage_Shifter_Type[2]);
            bits.Set(55, b_StGage_Shifter_Type[1]);
            bits.Set(56, b_StGage_Shifter_Type[0]);
            bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            // Position 63 is the last of the 64, so every position in this group is in use.
            bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // Converted as in the other flag methods.
            byte[] bitarray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bitarray);

            return buffer;
        }

        //***********************************************
        //InjLambdaSensorsFlags
        //***********************************************
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // 32 positions, of which only 0 to 18 are set. Positions 19 to 31 stay false.
            var bits = new BitArray(32, false);

			// ** Ordem dos bits: direita -> esquerda

			// [ ** Lambda ** ]
            bits.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            // Cylinders 1 to 16 sit at positions 0 to 15. The left bank, right bank and exhaust
            // sensors follow at 16, 17 and 18.
            bits.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bits.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bits.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bits.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bits.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bits.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bits.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bits.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bits.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bits.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bits.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bits.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bits.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bits.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bits.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bits.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bits.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bits.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // This method uses BitArray.CopyTo instead of BitMisc.FromReverseBitArray. It gives 32
            // / 8 = 4 bytes, with position i in byte i / 8 at bit i % 8, least significant first.
            // Example: only cylinder 1 and exhaust set gives {0x01, 0x00, 0x04, 0x00}.
            byte[] bitarray = new byte[bits.Count / 8];
            bits.CopyTo(bitarray, 0);
            buffer.Add(bitarray);

            return buffer;
        }

        //***********************************************
        //WstgtFlags
        //***********************************************
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // 32 positions. Positions 16 to 19 and 29 to 31 are never set and stay false.
            var bits = new BitArray(32, false);

			// ** Ordem dos bits: direita -> esquerda

			// [ ** WSTGT ** ]
			bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);
			
			// Mode takes positions 1 to 3, high bit first. Value 3 (binary 011) gives bit 1 = 0,
			// bit 2 = 1, bit 3 = 1.
			var b_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bits.Set(1, b_Mode[2]);
            bits.Set(2, b_Mode[1]);
            bits.Set(3, b_Mode[0]);
			
            // [ ** TPS/MAP Minimum for Control ** ]
            bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);

            // [ ** Boost Plus ** ]
            bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);            

			// [ ** Invert Outputs ** ]            
            bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);

			// [ ** Progressive Control ** ]
            bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

			// SystemPressure, ValveType and ValveSpeed each take two positions in turn, 10 to 11,
			// 12 to 13 and 14 to 15, each high bit first.
			var b_SystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bits.Set(10, b_SystemPressure[1]);
            bits.Set(11, b_SystemPressure[0]);
			
			var b_ValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bits.Set(12, b_ValveType[1]);
            bits.Set(13, b_ValveType[0]);
			
			var b_ValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bits.Set(14, b_ValveSpeed[1]);
            bits.Set(15, b_ValveSpeed[0]);
            
			// Positions 16 to 19 are skipped. Position 20 is true only for PID, and every other
			// control type writes false.
			bits.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
			bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
			bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
			
			// ControlReaction is the widest field here: six positions, 23 to 28, high bit first,
			// so it holds 0 to 63. Example: 10 (binary 001010) gives 0, 0, 1, 0, 1, 0 at positions
			// 23 to 28. A value of 64 or more loses its higher bits.
			var b_ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bits.Set(23, b_ControlReaction[5]);
            bits.Set(24, b_ControlReaction[4]);
            bits.Set(25, b_ControlReaction[3]);
            bits.Set(26, b_ControlReaction[2]);
            bits.Set(27, b_ControlReaction[1]);
            bits.Set(28, b_ControlReaction[0]);

            // Converted as in the other flag methods. Positions 29 to 31 stay false.
            byte[] bitarray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bitarray);

            return buffer;
        }

        //***********************************************
        //AuxOutFlags3
        //***********************************************
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // All 64 positions are assigned below, as in AuxOutFlags2.
            var bits = new BitArray(64, false);

            // ** Ordem dos bits: direita -> esquerda
			
			// [ ** Transbreak ** ]
			bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
			
			// [ ** Burnout ** ]
			bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
			bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
			
			// [ ** GearController_Ignition_En ** ]
            bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // The gear controller sensor type takes positions 4 to 6, high bit first, and keeps
            // only its three low bits.
            var b_GearController_SensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bits.Set(4, b_GearController_SensorType[2]);
            bits.Set(5, b_GearController_SensorType[1]);
            bits.Set(6, b_GearController_SensorType[0]);

			// [ ** Starter Button ** ]            
            bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);            
            bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);

            // [ ** Lambda Close Loop -> Engine Temp ** ]
            bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);

            // [ ** General PWM Output ** ]
            bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);

            // [ ** CANCOMVARMSG ** ]
            bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // [ ** Wheelie Stages ** ]
            var b_Wheelie_CutStages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            // The cut-stages mode takes 15 and 16. This field is separate from Wheelie_Stages_Mode
            // in AuxOutFlags2.
            bits.Set(15, b_Wheelie_CutStages_Mode[1]);
            bits.Set(16, b_Wheelie_CutStages_Mode[0]);

            // [ ** Fuel Pump ** ]
            bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);

            // [ ** Aux Fuel Pump ** ]
            bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            // Positions 19 to 25 are plain one-bit enables and inversions, one per property in the
            // order listed.
            bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // The button mode takes 26 and 27, and the H-bridge mode below takes 28 and 29. Both
            // are 2-bit and high bit first.
            var b_DiffCtrl_BtnMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bits.Set(26, b_DiffCtrl_BtnMode[1]);
            bits.Set(27, b_DiffCtrl_BtnMode[0]);

            var b_DiffCtrl_HBridgeMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bits.Set(28, b_DiffCtrl_HBridgeMode[1]);
            bits.Set(29, b_DiffCtrl_HBridgeMode[0]);

            // The line-lock enable and its four options take positions 30 to 34.
            bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // The CAN source takes 35 and 36. Value 2 gives bit 35 = 1 and bit 36 = 0.
            var b_TwoStep_CANSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bits.Set(35, b_TwoStep_CANSource[1]);
            bits.Set(36, b_TwoStep_CANSource[0]);

            bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);            

            // The changer mode takes 46 and 47. The five button inversions and the changer enable
            // follow at 48 to 54.
            var b_Adjust_Changer_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bits.Set(46, b_Adjust_Changer_Mode[1]);
            bits.Set(47, b_Adjust_Changer_Mode[0]);

            bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            bits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);
            // The pit-limit switch mode takes 56 and 57, between the enable at 55 and the input
            // inversion at 58.
            var b_PitLimit_SwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bits.Set(56, b_PitLimit_SwitchMode[1]);
            bits.Set(57, b_PitLimit_SwitchMode[0]);

            bits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            // Position 63 is the last of the 64.
            bits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);            

            // Converted as in the other flag methods.
            byte[] bitarray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bitarray);

            return buffer;
        }
		#endregion
	}
}
