/*
 * Packs parts of Ajuste.Config into ByteArray blocks for Converter_152: eight flag groups become
 * bit fields, and the gear ramp table becomes a padded list of scaled Int16 pairs. Each flag
 * method starts from an all-false BitArray of fixed size. It sets booleans directly, turns some
 * enums into one bit by comparing them with a single member, and spreads multi-bit enums over
 * consecutive positions, most significant kept bit first. All flag methods except
 * InjLambdaSensorsFlags_GetBuffer turn the positions into bytes with BitMisc.FromReverseBitArray;
 * that one uses BitArray.CopyTo instead. The methods only read Ajuste.Config and each builds a new
 * ByteArray, so they share no state and their results do not depend on call order.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using Gear = FTManager_Bll.FTAdjust.Configuration.Gear;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_152 : IConverter
    {

        // Alerts Enabled Flags
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            // Each call starts a new ByteArray, so the result holds only this flag block and
            // nothing from an earlier call carries over.
            ByteArray resultado = new ByteArray();

            // The array starts all false and is sized by AlertEnabledFlagsType.SIZE_BITS, so any
            // position not set below is sent as 0. SIZE_BITS must be at least 13 because index 12
            // is written; a smaller size makes BitArray.Set throw ArgumentOutOfRangeException.
            System.Collections.BitArray b_upper = new System.Collections.BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);
            
            // Each alert gets one bool bit at a fixed position. These indices define the layout,
            // so inserting or reordering an alert moves every alert after it.
            b_upper.Set(   0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            b_upper.Set(   1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            b_upper.Set(   2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);

            b_upper.Set(   3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            b_upper.Set(   4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            b_upper.Set(   5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);

            b_upper.Set(   6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            b_upper.Set(   7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            b_upper.Set(   8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);

            b_upper.Set(   9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            b_upper.Set(  10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            b_upper.Set(  11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);

            // MF_Limit at 12 is the highest position written in this block.
            b_upper.Set(  12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // The positions are turned into bytes by BitMisc.FromReverseBitArray, the same
            // conversion the other flag blocks use apart from the lambda sensor block. The indices
            // above are the positions handed to it.
            byte[] buffer_data = (FTManager_Bll.Util.BitMisc.FromReverseBitArray(b_upper));
            resultado.Add(buffer_data);

            return resultado;
        }

        // Alerts Actions Flags
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            // The size comes from AlertActionsFlagsType.SIZE_BITS and must cover index 40, the
            // highest one written below. Otherwise Set throws ArgumentOutOfRangeException.
            System.Collections.BitArray b_upper = new System.Collections.BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);
            
            // Each alert's action is a 3-bit number. Convert.ToInt16 takes its numeric value, and
            // BitArray's int[] constructor puts the least significant bit at index 0. The three
            // Set calls copy indices 2, 1 and 0 into ascending positions, so the field is stored
            // most significant bit first. Example: 5 (binary 101) gives positions 0, 1, 2 = true,
            // false, true; 6 (110) gives true, true, false. Bits above index 2 are dropped, so 9
            // (1001) is written as 001.
            System.Collections.BitArray bExcessRPM = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            b_upper.Set(  0, bExcessRPM[2]);
            b_upper.Set(  1, bExcessRPM[1]);
            b_upper.Set(  2, bExcessRPM[0]);

            // This uses the same 3-bit, most-significant-first layout and starts right after
            // ExcessRPM. Each alert takes the next three positions.
            System.Collections.BitArray bInjectionOpen = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            b_upper.Set(  3, bInjectionOpen[2]);
            b_upper.Set(  4, bInjectionOpen[1]);
            b_upper.Set(  5, bInjectionOpen[0]);


            System.Collections.BitArray bMinOilPressRPM = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            b_upper.Set(  6, bMinOilPressRPM[2]);
            b_upper.Set(  7, bMinOilPressRPM[1]);
            b_upper.Set(  8, bMinOilPressRPM[0]);


            // ExcessMAP fills 9 to 11. The pattern of three positions per alert continues unbroken
            // through InjectorsFail at 27 to 29.
            System.Collections.BitArray bExcessMAP = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            b_upper.Set(  9, bExcessMAP[2]);
            b_upper.Set( 10, bExcessMAP[1]);
            b_upper.Set( 11, bExcessMAP[0]);


            System.Collections.BitArray bHighOilPress = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            b_upper.Set( 12, bHighOilPress[2]);
            b_upper.Set( 13, bHighOilPress[1]);
            b_upper.Set( 14, bHighOilPress[0]);


            System.Collections.BitArray bLowOilPress = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            b_upper.Set( 15, bLowOilPress[2]);
            b_upper.Set( 16, bLowOilPress[1]);
            b_upper.Set( 17, bLowOilPress[0]);


            System.Collections.BitArray bLowFuelPress = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            b_upper.Set( 18, bLowFuelPress[2]);
            b_upper.Set( 19, bLowFuelPress[1]);
            b_upper.Set( 20, bLowFuelPress[0]);


            System.Collections.BitArray bHighEngineTemp = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            b_upper.Set( 21, bHighEngineTemp[2]);
            b_upper.Set( 22, bHighEngineTemp[1]);
            b_upper.Set( 23, bHighEngineTemp[0]);


            System.Collections.BitArray bDiferentialFuelPress = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            b_upper.Set( 24, bDiferentialFuelPress[2]);
            b_upper.Set( 25, bDiferentialFuelPress[1]);
            b_upper.Set( 26, bDiferentialFuelPress[0]);


            System.Collections.BitArray bInjectorsFail = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            b_upper.Set( 27, bInjectorsFail[2]);
            b_upper.Set( 28, bInjectorsFail[1]);
            b_upper.Set( 29, bInjectorsFail[0]);

            // EGT_HI starts at 32, not 30. Positions 30 and 31 are never set and stay false, and
            // moving EGT_HI down would also shift EGT_LO and MF_Limit.
            System.Collections.BitArray bEGT_HI = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            b_upper.Set( 32, bEGT_HI[2]);
            b_upper.Set( 33, bEGT_HI[1]);
            b_upper.Set( 34, bEGT_HI[0]);


            // EGT_LO follows at 35 to 37 in the same layout.
            System.Collections.BitArray bEGT_LO = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            b_upper.Set( 35, bEGT_LO[2]);
            b_upper.Set( 36, bEGT_LO[1]);
            b_upper.Set( 37, bEGT_LO[0]);


            // MF_Limit fills 38 to 40, the last and highest positions in this block.
            System.Collections.BitArray bMF_Limit = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            b_upper.Set( 38, bMF_Limit[2]);
            b_upper.Set( 39, bMF_Limit[1]);
            b_upper.Set( 40, bMF_Limit[0]);

            byte[] buffer_data = (FTManager_Bll.Util.BitMisc.FromReverseBitArray(b_upper));
            resultado.Add(buffer_data);

            return resultado;
        }

        // Wheel Flags
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            // The size is fixed at 16 positions. Positions 6, 7, 14 and 15 are never set and stay
            // false.
            System.Collections.BitArray b_upper = new System.Collections.BitArray(16, false);

            // Each tire type becomes one bit that is true only for Slick; any other enum member
            // gives false.
            b_upper.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            b_upper.Set(1, Ajuste.Config.WheelFlags.RearWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType takes two bits, most significant first: value 2 (binary 10) sets
            // position 2 and clears 3. Bits above index 1 are dropped, so 5 is written as 01.
            System.Collections.BitArray b2 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            b_upper.Set( 2, b2[1]);
            b_upper.Set( 3, b2[0]);

            // The driveshaft speed enable is a plain bool. The driveshaft tire at position 5 uses
            // the same Slick test as the front and rear tires.
            b_upper.Set( 4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            b_upper.Set( 5, Ajuste.Config.WheelFlags.DriveshaftWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // 6 - 7 Reserved

            System.Collections.BitArray b4 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // FrontDataSource takes three bits at positions 8 to 10, most significant first: 3
            // (binary 011) writes false, true, true.
            b_upper.Set( 8, b4[2]);
            b_upper.Set( 9, b4[1]);
            b_upper.Set(10, b4[0]);

            System.Collections.BitArray b6 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            // RearDataSource follows directly at 11 to 13 with the same 3-bit layout, which leaves
            // 14 and 15 unset.
            b_upper.Set(11, b6[2]);
            b_upper.Set(12, b6[1]);
            b_upper.Set(13, b6[0]);

            // 14 - 15 Reserved

            byte[] buffer_data = (FTManager_Bll.Util.BitMisc.FromReverseBitArray(b_upper));
            resultado.Add(buffer_data);

            return resultado;
        }

        // Gear Ramps
        private ByteArray GearRamps_GetBuffer()
        {
            // Unlike the flag methods, this block is a sequence of numeric pairs rather than a bit
            // field.
            ByteArray resultado = new ByteArray();

            Gear.GearRampItem gi = null;
            // Insere os itens da lista
            foreach (Int32 gear in Ajuste.Config.GearRamps.Table.Keys)
            {
                // Each gear adds two values in order, Atraso then Tempo. Gears are written in the
                // order Table.Keys enumerates them; nothing here sorts them.
                gi = Ajuste.Config.GearRamps.Table[gear];
                // Atraso is scaled by 10 and Tempo by 100 before conversion. When the product is
                // fractional, Convert.ToInt16 rounds to the nearest integer, sending halves to the
                // even neighbour, instead of truncating. For example, Atraso 0.25 gives 2.5 and is
                // stored as 2, and Tempo 1.234 gives 123.4 and is stored as 123. A product outside
                // the Int16 range makes Convert throw OverflowException.
                resultado.Add(Convert.ToInt16(gi.Atraso * 10));
                resultado.Add(Convert.ToInt16(gi.Tempo * 100));
            }
            // Preenche as gears restantes, caso necessário
            for (int i = 0; i <= Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count - 1; i++)
            {
                // The loop runs GEARRAMPTABLECAPACITY minus Table.Count times, so when the table
                // is not larger than the capacity the output always holds exactly capacity pairs.
                // For example, a capacity of 8 with 5 gears adds three padding pairs. If
                // Table.Count exceeds the capacity, the loop does not run and no entries are
                // trimmed.
                gi = new Gear.GearRampItem();
                // Padding pairs come from a new GearRampItem, so they carry its default Atraso and
                // Tempo, scaled the same way as real entries.
                resultado.Add(Convert.ToInt16(gi.Atraso * 10));
                resultado.Add(Convert.ToInt16(gi.Tempo * 100));
            }

            return resultado;
        }

        // ProNitro Flags
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            // There are 16 positions, but only 0 to 3 are written; 4 to 15 stay false.
            System.Collections.BitArray b_upper = new System.Collections.BitArray(16, false);

            b_upper.Set(  0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode takes two bits at 1 and 2, most significant first: value 1 clears position
            // 1 and sets position 2.
            System.Collections.BitArray b2 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            b_upper.Set(  1, b2[1]);
            b_upper.Set(  2, b2[0]);

            // Only the Invertida mode sets this bit; every other output mode leaves it false.
            b_upper.Set(  3, Ajuste.Config.ProNitroFlags.OutputMode == FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            // 4 .. 15 Not used

            byte[] buffer_data = (FTManager_Bll.Util.BitMisc.FromReverseBitArray(b_upper));
            resultado.Add(buffer_data);
            return resultado;
        }

        // AuxOut_Flags2
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            // All 64 positions are written below, so a new field here cannot be added without
            // growing the array.
            System.Collections.BitArray b_upper = new System.Collections.BitArray(64, false);

            b_upper.Set(  0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            
            // AuxLambdaType takes three bits at 1 to 3, most significant first, while most enums
            // in this block take two: 4 (binary 100) sets position 1 only.
            System.Collections.BitArray b2 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            b_upper.Set(  1, b2[2]);
            b_upper.Set(  2, b2[1]);
            b_upper.Set(  3, b2[0]);

            b_upper.Set(  4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            b_upper.Set(  5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Two-bit enum fields write index 1 and then index 0. Value 3 sets both positions,
            // value 1 sets only the second, and higher bits are discarded, so 5 is written as 01.
            System.Collections.BitArray b6 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            b_upper.Set(  6, b6[1]);
            b_upper.Set(  7, b6[0]);

            b_upper.Set(  8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            b_upper.Set(  9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            b_upper.Set( 10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            b_upper.Set( 11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            System.Collections.BitArray b12 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            b_upper.Set( 12, b12[1]);
            b_upper.Set( 13, b12[0]);

            b_upper.Set( 14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            b_upper.Set( 15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            b_upper.Set( 16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            b_upper.Set( 17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            // NitroSwitchMode at 18 and 19 uses the same two-bit, most-significant-first layout as
            // the other two-bit modes in this block.
            System.Collections.BitArray b18 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            b_upper.Set( 18, b18[1]);
            b_upper.Set( 19, b18[0]);

            b_upper.Set( 20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            b_upper.Set( 21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            b_upper.Set( 22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            b_upper.Set( 23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            b_upper.Set( 24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            b_upper.Set( 25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            b_upper.Set( 26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            b_upper.Set( 27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            b_upper.Set( 28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            b_upper.Set( 29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Wheelie_Stages_Mode fills 30 and 31 and closes the first 32 positions.
            System.Collections.BitArray b30 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            b_upper.Set( 30, b30[1]);
            b_upper.Set( 31, b30[0]);

            // LambdaClosedLoopOnCutMode starts the second half of the block, at positions 32 and
            // 33.
            System.Collections.BitArray b32 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });

            b_upper.Set( 32, b32[1]);
            b_upper.Set( 33, b32[0]);

            b_upper.Set( 34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            System.Collections.BitArray b35 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            b_upper.Set( 35, b35[1]);
            b_upper.Set( 36, b35[0]);

            System.Collections.BitArray b37 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            b_upper.Set( 37, b37[1]);
            b_upper.Set( 38, b37[0]);

            System.Collections.BitArray b39 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            b_upper.Set( 39, b39[1]);
            b_upper.Set( 40, b39[0]);

            System.Collections.BitArray b41 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            b_upper.Set( 41, b41[1]);
            b_upper.Set( 42, b41[0]);

            b_upper.Set( 43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            System.Collections.BitArray b44 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            b_upper.Set( 44, b44[1]);
            b_upper.Set( 45, b44[0]);

            b_upper.Set( 46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            b_upper.Set( 47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            
            System.Collections.BitArray b48 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            b_upper.Set( 48, b48[1]);
            b_upper.Set( 49, b48[0]);

            // GearChangeOut_DurationMode is reduced to one bit that is true only for KeepActive;
            // any other mode writes false.
            b_upper.Set( 50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            b_upper.Set( 51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            b_upper.Set( 52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            b_upper.Set( 53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // GearController_StGage_Shifter_Type is this block's other three-bit field, at
            // positions 54 to 56, most significant first: 1 (binary 001) sets only 56.
            System.Collections.BitArray b54 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            b_upper.Set( 54, b54[2]);
            b_upper.Set( 55, b54[1]);
            b_upper.Set( 56, b54[0]);

            b_upper.Set( 57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            b_upper.Set( 58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            b_upper.Set( 59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            b_upper.Set( 60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            b_upper.Set( 61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            // The final positions up to 63 are plain bools; 63 is the last valid index of this
            // array.
            b_upper.Set( 62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            b_upper.Set( 63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            byte[] buffer_data = (FTManager_Bll.Util.BitMisc.FromReverseBitArray(b_upper));
            resultado.Add(buffer_data);
            return resultado;
        }

        // Field: Inj_LambdaSensorsFlags --> Usado na definição dos Sensores ligados.
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            // There are 32 positions, but only 0 to 18 are set; 19 to 31 stay false.
            System.Collections.BitArray b_upper = new System.Collections.BitArray(32, false);

            // Each cylinder sensor gets one bit, with cylinder n at position n minus 1. The left
            // bank, right bank and exhaust sensors follow at 16, 17 and 18.
            b_upper.Set( 0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            b_upper.Set( 1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            b_upper.Set( 2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            b_upper.Set( 3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            b_upper.Set( 4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            b_upper.Set( 5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            b_upper.Set( 6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            b_upper.Set( 7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            b_upper.Set( 8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            b_upper.Set( 9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            b_upper.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            b_upper.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            b_upper.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            b_upper.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            b_upper.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            b_upper.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            b_upper.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            b_upper.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            b_upper.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // This block does not use FromReverseBitArray. BitArray.CopyTo packs position 0 into
            // the least significant bit of byte 0 and position 8 into the least significant bit of
            // byte 1, giving Count/8 = 4 bytes. Example: with only Cil1 and the left bank set, the
            // bytes are 0x01, 0x00, 0x01, 0x00. Count divides evenly by 8 here, so no bit is lost
            // by the integer division.
            byte[] buffer_data = new byte[b_upper.Count / 8];
            b_upper.CopyTo(buffer_data, 0);
            resultado.Add(buffer_data);
            return resultado;
        }

        // Wastegate Flags
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            // There are 32 positions. Positions 16 to 19 and 29 to 31 are never set and stay
            // false.
            System.Collections.BitArray b_upper = new System.Collections.BitArray(32, false);

            b_upper.Set(   0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits at 1 to 3, most significant first: 2 (binary 010) sets
            // position 2 only.
            System.Collections.BitArray b1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            b_upper.Set(   1, b1[2]);
            b_upper.Set(   2, b1[1]);
            b_upper.Set(   3, b1[0]);

            b_upper.Set(   4, Ajuste.Config.WstgtFlags.MinTPS_En);
            b_upper.Set(   5, Ajuste.Config.WstgtFlags.MinMAP_En);
            b_upper.Set(   6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            b_upper.Set(   7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            b_upper.Set(   8, Ajuste.Config.WstgtFlags.InvertOutputs);
            b_upper.Set(   9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            
            // SystemPressure, ValveType and ValveSpeed each take two bits, most significant first.
            // They are packed back to back from 10 to 15.
            System.Collections.BitArray b10 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            b_upper.Set(  10, b10[1]);
            b_upper.Set(  11, b10[0]);

            System.Collections.BitArray b12 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            b_upper.Set(  12, b12[1]);
            b_upper.Set(  13, b12[0]);

            System.Collections.BitArray b14 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            b_upper.Set(  14, b14[1]);
            b_upper.Set(  15, b14[0]);

            // Control type. When 0 On/Off, when 1 PID.
            b_upper.Set(  20, Ajuste.Config.WstgtFlags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            // The two Max_MapPressure enables sit right after the control type bit at 20, skipping
            // the unused 16 to 19.
            b_upper.Set( 21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            b_upper.Set( 22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes six bits at 23 to 28, most significant first: 37 (binary
            // 100101) writes true, false, false, true, false, true. Values above 63 lose their
            // upper bits, so 64 writes all false.
            System.Collections.BitArray b23 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            b_upper.Set(23, b23[5]);
            b_upper.Set(24, b23[4]);
            b_upper.Set(25, b23[3]);
            b_upper.Set(26, b23[2]);
            b_upper.Set(27, b23[1]);
            b_upper.Set(28, b23[0]);


            byte[] buffer_data = (FTManager_Bll.Util.BitMisc.FromReverseBitArray(b_upper));
            resultado.Add(buffer_data);

            return resultado;
        }

        // AuxOut_Flags3
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            // As in AuxOutFlags2_GetBuffer, all 64 positions are written below, so there is no
            // spare bit for a new field without resizing.
            System.Collections.BitArray b_upper = new System.Collections.BitArray(64, false);

            b_upper.Set(  0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            b_upper.Set(  1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            b_upper.Set(  2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            b_upper.Set(  3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // GearController_SensorType is the only three-bit field in this block: 2 (binary 010)
            // sets position 5 alone.
            System.Collections.BitArray b4 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            b_upper.Set(  4, b4[2]);
            b_upper.Set(  5, b4[1]);
            b_upper.Set(  6, b4[0]);

            b_upper.Set(  7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            b_upper.Set(  8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            b_upper.Set(  9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            b_upper.Set( 10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            b_upper.Set( 11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            b_upper.Set( 12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            b_upper.Set( 13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            b_upper.Set( 14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Wheelie_CutStages_Mode takes two bits at 15 and 16. This block's other two-bit enums
            // use the same most-significant-first order.
            System.Collections.BitArray b15 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            b_upper.Set( 15, b15[1]);
            b_upper.Set( 16, b15[0]);

            b_upper.Set( 17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            b_upper.Set( 18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            b_upper.Set( 19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            b_upper.Set( 20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            b_upper.Set( 21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            b_upper.Set( 22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            b_upper.Set( 23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            b_upper.Set( 24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            b_upper.Set( 25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // DiffCtrl_BtnMode at 26 and 27 and DiffCtrl_HBridgeMode at 28 and 29 follow the
            // DiffCtrl_EN bit back to back.
            System.Collections.BitArray b26 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            b_upper.Set( 26, b26[1]);
            b_upper.Set( 27, b26[0]);


            System.Collections.BitArray b28 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            b_upper.Set( 28, b28[1]);
            b_upper.Set( 29, b28[0]);

            // The line lock enable comes first, then the three stage bits, then the pressure
            // control enable at 34.
            b_upper.Set( 30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            b_upper.Set( 31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            b_upper.Set( 32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            b_upper.Set( 33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            b_upper.Set( 34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // TwoStep_CANSource takes two bits at 35 and 36, most significant first.
            System.Collections.BitArray b35 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            b_upper.Set( 35, b35[1]);
            b_upper.Set( 36, b35[0]);

            b_upper.Set( 37, Ajuste.Config.AuxOutFlags3.AC_EN);
            b_upper.Set( 38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            b_upper.Set( 39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            b_upper.Set( 40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            b_upper.Set( 41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            b_upper.Set( 42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            b_upper.Set( 43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            b_upper.Set( 44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);

            b_upper.Set( 45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Adjust_Changer_Mode takes two bits at 46 and 47. It is followed by the six button
            // inversion bits and then the enable bit at 54.
            System.Collections.BitArray b46 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            b_upper.Set( 46, b46[1]);
            b_upper.Set( 47, b46[0]);

            b_upper.Set( 48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            b_upper.Set( 49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            b_upper.Set( 50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            b_upper.Set( 51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            b_upper.Set( 52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            b_upper.Set( 53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);  
            b_upper.Set( 54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            b_upper.Set( 55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // PitLimit_SwitchMode takes two bits at 56 and 57, between the pit limit enable and
            // its input inversion.
            System.Collections.BitArray b56 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            b_upper.Set( 56, b56[1]);
            b_upper.Set( 57, b56[0]);

            b_upper.Set( 58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            b_upper.Set( 59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            b_upper.Set( 60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            b_upper.Set( 61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            b_upper.Set( 62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            b_upper.Set( 63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // The bytes come from the same FromReverseBitArray conversion as
            // AuxOutFlags2_GetBuffer, applied to all 64 positions.
            byte[] buffer_data = (FTManager_Bll.Util.BitMisc.FromReverseBitArray(b_upper));
            resultado.Add(buffer_data);

            return resultado;
        }
    }
}
