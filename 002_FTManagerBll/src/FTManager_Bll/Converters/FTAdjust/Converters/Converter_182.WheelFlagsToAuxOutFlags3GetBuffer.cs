/*
 * Packs tuning settings read from Ajuste.Config into ByteArray buffers, one method per settings
 * group. Each flag group is laid out in a zeroed BitArray of 16, 32 or 64 positions. A boolean
 * takes one position, and an enum or numeric field is split into its low 2, 3 or 6 bits, written
 * so that the field's highest bit lands on the lowest position. The gear ramp method instead
 * writes scaled Int16 pairs, padded to the table's fixed capacity. Every method builds its own
 * BitArray and ByteArray and only reads configuration, so the shown methods have no shared state
 * or required call order.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {
        #region Propriedades

        #endregion

        #region Métodos

        /// <summary>
        /// Builds the 16-position wheel flag word. Positions 6, 7, 14 and 15 are never set and so
        /// stay false. The finished bits go through BitMisc.FromReverseBitArray to become bytes.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray B = new ByteArray();
            // Every position starts false, so a field that is skipped or later removed is sent as
            // 0.
            BitArray IrA = new BitArray(16, false);

            // Front wheel type
            IrA.Set(0, (Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick));

            // Rear wheel type
            IrA.Set(1, (Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick));

            // Traction control type
            BitArray tactP = new BitArray(new Int32[] {
                Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType)
            });
            
            // tactP holds the 32 bits of the traction value, with index 0 as the least significant
            // bit. Only bits 1 and 0 are copied, high bit first. For example, value 2 (binary 10)
            // sets position 2 true and position 3 false. Any higher bits of the value are dropped.
            IrA.Set(2, tactP[1]);
            IrA.Set(3, tactP[0]);

            // Positions 4 and 5 both describe the driveshaft. Position 5 is true only when its
            // wheel type is Slick; any other enum value gives false.
            IrA.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            IrA.Set(5, (Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick));

            // Front wheel data source
            BitArray E_WheelSource = new BitArray(
                              new Int32[] {
                            Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource)});
            // The front source takes three bits, most significant first. Value 5 (binary 101) sets
            // positions 8 and 10 and clears 9. Values above 7 lose their upper bits.
            IrA.Set(8, E_WheelSource[2]);
            IrA.Set(9, E_WheelSource[1]);
            IrA.Set(10, E_WheelSource[0]);

            // Rear wheel data source
            BitArray F_WheelSource = new BitArray(
                              new Int32[] {
                            Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource)});
            // The rear source uses the same 3-bit layout as the front, shifted to positions 11–13.
            IrA.Set(11, F_WheelSource[2]);
            IrA.Set(12, F_WheelSource[1]);
            IrA.Set(13, F_WheelSource[0]);

            // Generate final Byte value from 16 Bits information
            Byte[] B1 = BitMisc.FromReverseBitArray(IrA);

            // Add reverted value
            B.Add(B1);

            // B contains only the bytes converted from IrA, so its length is whatever
            // FromReverseBitArray returns for 16 bits.
            return B;
        }

        /// <summary>
        /// Writes two Int16 values per gear ramp entry, the Atraso value times 10 and then the
        /// Tempo value times 100. It then pads with default items up to GEARRAMPTABLECAPACITY
        /// entries.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray B = new ByteArray();

            // The same variable is reused for the table entries and for the padding items created
            // below.
            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem Item = null;

            // Entries are written in whatever order Table.Keys enumerates them. The key itself is
            // not written, only the two scaled values.
            foreach (int chave in Ajuste.Config.GearRamps.Table.Keys)
            {
                Item = Ajuste.Config.GearRamps.Table[chave];

                // Scaling turns fractions into fixed point. Atraso 1.5 becomes 15 and Tempo 0.25
                // becomes 25. Convert.ToInt16 rounds fractional results to the nearest integer and
                // throws OverflowException outside -32768..32767.
                B.Add(Convert.ToInt16(Item.Atraso * 10));
                B.Add(Convert.ToInt16(Item.Tempo * 100));
            }

            // The padding count is capacity minus current count. With a capacity of 10 and 7
            // entries, three default pairs are added. If the count already equals or exceeds the
            // capacity, the loop body never runs.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // A freshly constructed item supplies the padding values, so padding always
                // carries the class's default Atraso and Tempo.
                Item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                B.Add(Convert.ToInt16(Item.Atraso * 10));
                B.Add(Convert.ToInt16(Item.Tempo * 100));
            }

            // Each pair is appended in the same order as the loop above, Atraso first and then
            // Tempo.
            return B;
        }

        /// <summary>
        /// Builds a 16-position word for the ProNitro settings. Only positions 0–3 are assigned;
        /// the rest stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray B = new ByteArray();
            BitArray IrA = new BitArray(16, false);

            IrA.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            BitArray P1 = new BitArray(
                                new Int32[] {
                            Convert.ToInt16(
                            Ajuste.Config.ProNitroFlags.StartMode)});
            // StartMode takes two bits, high bit first. Value 1 (binary 01) clears position 1 and
            // sets position 2.
            IrA.Set(1, P1[1]);
            IrA.Set(2, P1[0]);

            // Position 3 is true only for the Invertida output mode; every other mode writes
            // false.
            IrA.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            // Generate final Byte value from 16 Bits information
            Byte[] B1 = BitMisc.FromReverseBitArray(IrA);

            // Add reverted value
            B.Add(B1);

            return B;
        }

        /// <summary>
        /// Builds a 64-position word for the second auxiliary output group. Checked position by
        /// position, every index from 0 to 63 is assigned exactly once. Any new flag therefore
        /// needs a larger BitArray or a position that is freed.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray B = new ByteArray();
            BitArray IrA = new BitArray(64, false);

            // Aux Lambda sensor
            IrA.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes three bits in positions 1–3, high bit first. Value 6 (binary
            // 110) sets positions 1 and 2 and clears 3.
            BitArray P1 = new BitArray(
                              new Int32[] {
                            Convert.ToInt16(
                            Ajuste.Config.AuxOutFlags2.AuxLambdaType)});
            IrA.Set(1, P1[2]);
            IrA.Set(2, P1[1]);
            IrA.Set(3, P1[0]);

            IrA.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            // Timer Based output
            IrA.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // P1 is reassigned for each multi-bit field, so its bits must be copied into IrA
            // before the next reassignment.
            P1 = new BitArray(
                            new Int32[] {
                            Convert.ToInt16(
                            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode)});
            // The activation mode keeps only its low two bits, so values 0–3 are distinct and 4
            // would be written like 0.
            IrA.Set(6, P1[1]);
            IrA.Set(7, P1[0]);

            IrA.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            IrA.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            IrA.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            IrA.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            // Point Based Output
            P1 = new BitArray(
                        new Int32[] {
                                Convert.ToInt16(
                                Ajuste.Config.AuxOutFlags2.MapOutputMode)});
            // MapOutputMode uses positions 12–13 in the same high-bit-first order as the other
            // 2-bit fields.
            IrA.Set(12, P1[1]);
            IrA.Set(13, P1[0]);

            IrA.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            IrA.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            IrA.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            IrA.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            // Nitro
            P1 = new BitArray(
                                new Int32[] {
                           Convert.ToInt16(
                           Ajuste.Config.AuxOutFlags2.NitroSwitchMode)});
            // The nitro switch mode fills positions 18–19. Value 3 sets both.
            IrA.Set(18, P1[1]);
            IrA.Set(19, P1[0]);

            IrA.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);

            IrA.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            // Positions 22–29 hold four retard-stage flags and then the matching four cut-stage
            // flags, in the same order.
            IrA.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            IrA.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            IrA.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            IrA.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            IrA.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            IrA.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            IrA.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            IrA.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            P1 = new BitArray(
                                new Int32[] {
                           Convert.ToInt16(
                           Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode)});
            // The wheelie stages mode occupies positions 30–31, the last two bits of the lower 32
            // positions.
            IrA.Set(30, P1[1]);
            IrA.Set(31, P1[0]);

            P1 = new BitArray(
                                new Int32[] {
                            Convert.ToInt16(
                            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode)});
            // The closed-loop-on-cut mode is the first field in the upper 32 positions, at 32–33.
            IrA.Set(32, P1[1]);
            IrA.Set(33, P1[0]);

            IrA.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            P1 = new BitArray(
                            new Int32[] {
                            Convert.ToInt16(
                            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode)});
            IrA.Set(35, P1[1]);
            IrA.Set(36, P1[0]);

            P1 = new BitArray(
                               new Int32[] {
                             Convert.ToInt16(
                             Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty)});
            // The bank A and bank B quantities each take two bits, at positions 37–38 and 39–40,
            // so each keeps only values 0–3.
            IrA.Set(37, P1[1]);
            IrA.Set(38, P1[0]);

            P1 = new BitArray(
                            new Int32[] {
                             Convert.ToInt16(
                             Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty)});
            IrA.Set(39, P1[1]);
            IrA.Set(40, P1[0]);

            P1 = new BitArray(
                                new Int32[] {
                           Convert.ToInt16(
                           Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode)});
            // GearChangeOut_Mode fills positions 41–42, high bit first.
            IrA.Set(41, P1[1]);
            IrA.Set(42, P1[0]);

            IrA.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            P1 = new BitArray(
                                new Int32[] {
                           Convert.ToInt16(
                           Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource)});
            // The reset source is 2 bits at positions 44–45. The two single-bit button voltage
            // flags follow it.
            IrA.Set(44, P1[1]);
            IrA.Set(45, P1[0]);

            IrA.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            IrA.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            P1 = new BitArray(
                               new Int32[] {
                            Convert.ToInt16(
                            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode)});
            // The multi-output mode fills positions 48–49.
            IrA.Set(48, P1[1]);
            IrA.Set(49, P1[0]);

            // Position 50 is true only for KeepActive; any other duration mode writes false.
            IrA.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);

            IrA.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            IrA.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            IrA.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            BitArray P = new BitArray(
                               new Int32[] {
                           Convert.ToInt16(
                           Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type)});
            // The shifter type takes three bits, at positions 54–56. Value 4 (binary 100) sets
            // only position 54.
            IrA.Set(54, P[2]);
            IrA.Set(55, P[1]);
            IrA.Set(56, P[0]);

            IrA.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            // Positions 58–61 are the two-step input, output and delay flags, in the order listed.
            IrA.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            IrA.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            IrA.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            IrA.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);

            // The transbreak flags take the final two positions, 62 and 63.
            IrA.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            IrA.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // Generate final Byte value from 64 Bits information
            Byte[] B1 = BitMisc.FromReverseBitArray(IrA);

            // Add reverted value
            B.Add(B1);

            // B receives the bytes that FromReverseBitArray returns for all 64 positions.
            return B;
        }

        /// <summary>
        /// Builds a 32-position word of per-cylinder, bank and exhaust sensor flags. Unlike the
        /// other flag methods, it converts with BitArray.CopyTo and not with
        /// BitMisc.FromReverseBitArray, so the resulting byte layout is not produced the same way.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray B = new ByteArray();
            // Only positions 0–18 are set below; positions 19–31 are always false.
            BitArray IrA = new BitArray(32, false);

            // Cylinders 1 to 16 map to positions 0 to 15 in order, with no bit reordering as in
            // the multi-bit fields elsewhere.
            IrA.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            IrA.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            IrA.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            IrA.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            IrA.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            IrA.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            IrA.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            IrA.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            IrA.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            IrA.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            IrA.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            IrA.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            IrA.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            IrA.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            IrA.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            IrA.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            // The left bank, right bank and exhaust flags follow the cylinders, at positions
            // 16–18.
            IrA.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            IrA.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            IrA.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Generate final Bytes value from 32 Bits information
            Byte[] B1 = new Byte[IrA.Count / 8];
            // CopyTo puts position i into byte i / 8 at bit i % 8, with the least significant bit
            // first. So cylinder 1 is 0x01 in byte 0, cylinder 9 is 0x01 in byte 1, and the
            // exhaust flag at position 18 is 0x04 in byte 2. The byte array is sized as 32 / 8 =
            // 4.
            IrA.CopyTo(B1, 0);

            // Add value
            B.Add(B1);

            return B;
        }

        /// <summary>
        /// Builds a 32-position word for the first wastegate settings. Positions 16–19 and 30–31
        /// are never set and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray B = new ByteArray();
            BitArray IrMap = new BitArray(32, false);

            IrMap.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits at positions 1–3, high bit first. Value 3 (binary 011) clears
            // position 1 and sets 2 and 3.
            BitArray WstgtMode = new BitArray(new Int32[] {
                Convert.ToInt16(
                 Ajuste.Config.WstgtFlags.Mode) });
            IrMap.Set(1, WstgtMode[2]);
            IrMap.Set(2, WstgtMode[1]);
            IrMap.Set(3, WstgtMode[0]);

            IrMap.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);

            IrMap.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);

            IrMap.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);

            IrMap.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);

            IrMap.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);

            IrMap.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            BitArray WstgtSpeed = new BitArray(new Int32[] {
                Convert.ToInt16(
                 Ajuste.Config.WstgtFlags.SystemPressure) });
            // SystemPressure, ValveType and ValveSpeed each keep two bits, at 10–11, 12–13 and
            // 14–15 respectively.
            IrMap.Set(10, WstgtSpeed[1]);
            IrMap.Set(11, WstgtSpeed[0]);

            BitArray WstgtValve = new BitArray(new Int32[] {
                Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            IrMap.Set(12, WstgtValve[1]);
            IrMap.Set(13, WstgtValve[0]);

            BitArray WstgtResp = new BitArray(new Int32[] {
                Convert.ToInt16(
                Ajuste.Config.WstgtFlags.ValveSpeed) });
            IrMap.Set(14, WstgtResp[1]);
            IrMap.Set(15, WstgtResp[0]);

            // Position 20 is true only for the PID control type.
            IrMap.Set(20, Ajuste.Config.WstgtFlags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            IrMap.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            IrMap.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // Control Reaction Rate
            BitArray WstgtCtrl = new BitArray(new Int32[] {
                Convert.ToInt16(
                Ajuste.Config.WstgtFlags.ControlReaction) });
            // ControlReaction keeps its low six bits, from bit 5 down to bit 0, across positions
            // 23–28. Value 37 (binary 100101) sets positions 23, 26 and 28. Values from 64 up lose
            // their upper bits.
            IrMap.Set(23, WstgtCtrl[5]);
            IrMap.Set(24, WstgtCtrl[4]);
            IrMap.Set(25, WstgtCtrl[3]);
            IrMap.Set(26, WstgtCtrl[2]);
            IrMap.Set(27, WstgtCtrl[1]);
            IrMap.Set(28, WstgtCtrl[0]);

            // ALS_En is the last assigned position, at 29.
            IrMap.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            // Generate final Byte value from 32 Bits information
            Byte[] B1 = BitMisc.FromReverseBitArray(IrMap);

            // Add reverted value
            B.Add(B1);

            // The returned buffer holds the FromReverseBitArray conversion of all 32 positions,
            // including the unset ones.
            return B;
        }

        /// <summary>
        /// Builds the second wastegate word with exactly the same position layout as
        /// WstgtFlags_GetBuffer, reading from Wstgt2Flags instead. Any layout change has to be made
        /// in both methods.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray B = new ByteArray();
            BitArray IrMap = new BitArray(32, false);

            IrMap.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            // This is the same 3-bit, high-bit-first mode field at positions 1–3.
            BitArray Wstgt2Mode = new BitArray(new Int32[] {
                Convert.ToInt16(
                 Ajuste.Config.Wstgt2Flags.Mode) });
            IrMap.Set(1, Wstgt2Mode[2]);
            IrMap.Set(2, Wstgt2Mode[1]);
            IrMap.Set(3, Wstgt2Mode[0]);

            IrMap.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);

            IrMap.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);

            IrMap.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);

            IrMap.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);

            IrMap.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);

            IrMap.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            BitArray Wstgt2Speed = new BitArray(new Int32[] {
                Convert.ToInt16(
                 Ajuste.Config.Wstgt2Flags.SystemPressure) });
            IrMap.Set(10, Wstgt2Speed[1]);
            IrMap.Set(11, Wstgt2Speed[0]);

            BitArray WstgtValve = new BitArray(new Int32[] {
                Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            IrMap.Set(12, WstgtValve[1]);
            IrMap.Set(13, WstgtValve[0]);

            BitArray WstgtResp = new BitArray(new Int32[] {
                Convert.ToInt16(
                Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            IrMap.Set(14, WstgtResp[1]);
            IrMap.Set(15, WstgtResp[0]);

            // This compares against the same PID enum member as the first wastegate method.
            IrMap.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            IrMap.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            IrMap.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // Control Reaction Rate
            BitArray Wstgt2Ctrl = new BitArray(new Int32[] {
                Convert.ToInt16(
                Ajuste.Config.Wstgt2Flags.ControlReaction) });
            // This is the same 6-bit reaction field at positions 23–28. Values above 63 lose their
            // upper bits.
            IrMap.Set(23, Wstgt2Ctrl[5]);
            IrMap.Set(24, Wstgt2Ctrl[4]);
            IrMap.Set(25, Wstgt2Ctrl[3]);
            IrMap.Set(26, Wstgt2Ctrl[2]);
            IrMap.Set(27, Wstgt2Ctrl[1]);
            IrMap.Set(28, Wstgt2Ctrl[0]);

            IrMap.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            // Generate final Byte value from 32 Bits information
            Byte[] B1 = BitMisc.FromReverseBitArray(IrMap);

            // Add reverted value
            B.Add(B1);

            // Positions 16–19 and 30–31 are still false when converted here.
            return B;
        }

        /// <summary>
        /// Builds a 64-position word for the third auxiliary output group. Checked position by
        /// position, every index from 0 to 63 is assigned.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray B = new ByteArray();
            // The word has no free position left. Adding a flag means changing the size here and
            // in whatever reads these 64 bits.
            BitArray IrA = new BitArray(64, false);

            // Transbreak output pulse
            IrA.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);

            // Burn Out input
            IrA.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            IrA.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);

            // Gear Control
            IrA.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // The sensor type takes three bits at positions 4–6, high bit first. Value 2 (binary
            // 010) sets only position 5.
            BitArray W1 = new BitArray(
                             new Int32[] {
                            Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });

            IrA.Set(4, W1[2]);
            IrA.Set(5, W1[1]);
            IrA.Set(6, W1[0]);

            // Starter Button
            IrA.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            // The starter button flags fill positions 7–11 in a fixed order, right after the
            // enable flag.
            IrA.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            IrA.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            IrA.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            IrA.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);

            // Closed Loop Lambda on Engine Temperature
            IrA.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);

            IrA.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            IrA.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Wheelie Control on STAGES instead of cut or retard
            BitArray WheelieStages = new BitArray(new Int32[] {
                    Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            // The cut stages mode takes two bits at 15–16, so it crosses the boundary between the
            // first and second group of 8 positions.
            IrA.Set(15, WheelieStages[1]);
            IrA.Set(16, WheelieStages[0]);

            // Fuel Pump and Auxiliar Engine Refrigeration
            IrA.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            // The fuel pump and auxiliary pump each use an enable bit followed by an invert bit,
            // at 17–18 and 19–20.
            IrA.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            IrA.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            IrA.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);

            // RPM Based Output
            IrA.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            IrA.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);

            // Independent Eletroinjectors
            IrA.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            IrA.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);

            // Differential Control
            IrA.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            BitArray U1 = new BitArray(
                             new Int32[] {
                            Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            // The button mode fills positions 26–27, high bit first. Value 2 sets position 26
            // only.
            IrA.Set(26, U1[1]);
            IrA.Set(27, U1[0]);

            BitArray U2 = new BitArray(
                             new Int32[] {
                            Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            // The H-bridge mode uses positions 28–29 in the same order.
            IrA.Set(28, U2[1]);
            IrA.Set(29, U2[0]);

            // Line Lock
            IrA.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            // Positions 30–34 are the line lock flags, starting with the enable flag.
            IrA.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            IrA.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            IrA.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            IrA.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            BitArray W2 = new BitArray(
                             new Int32[] {
                            Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });

            // The CAN source for two-step keeps two bits, at positions 35–36.
            IrA.Set(35, W2[1]);
            IrA.Set(36, W2[0]);

            // Air Condicioning
            IrA.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            // Positions 37–43 mix the AC flags with the invert-input flags of other features, each
            // at a fixed position.
            IrA.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            IrA.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            IrA.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            IrA.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            IrA.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            IrA.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);

            IrA.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            IrA.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Adjust Changer
            BitArray Y1 = new BitArray(
                            new Int32[] {
                                Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode)});

            // Adjust_Changer_Mode fills positions 46–47, high bit first.
            IrA.Set(46, Y1[1]);
            IrA.Set(47, Y1[0]);

            // The six button invert flags take positions 48–53 in the order A, 1, 2, 3, 4, 5.
            IrA.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            IrA.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            IrA.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            IrA.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            IrA.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            IrA.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);

            IrA.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            // Pit Limit
            IrA.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            BitArray Z1 = new BitArray(
                new Int32[] {
                    Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode)});

            // The pit limit switch mode uses positions 56–57. Value 1 sets only position 57.
            IrA.Set(56, Z1[1]);
            IrA.Set(57, Z1[0]);

            IrA.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);

            // MAP Digital Filter and TimeBased_Out Invert
            IrA.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            // Positions 59 and 60 are unrelated flags that are placed next to each other.
            IrA.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);

            // Transbreak Switch
            IrA.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            IrA.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);

            // Position 63 is the final bit of the 64-position word.
            IrA.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // Generate final Byte value from 64 Bits information
            Byte[] B1 = BitMisc.FromReverseBitArray(IrA);

            // Add Buffer
            B.Add(B1);

            // B holds exactly the bytes that FromReverseBitArray produces from the 64 positions.
            return B;
        }

        #endregion

    }
}
