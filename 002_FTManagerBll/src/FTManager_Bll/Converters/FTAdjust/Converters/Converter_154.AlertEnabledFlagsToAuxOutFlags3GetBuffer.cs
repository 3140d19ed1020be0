/*
 * Builds the outgoing byte blocks for the alert, wheel, gear-ramp, Pro-Nitro, auxiliary-output,
 * lambda-sensor and wastegate settings, reading each value from the shared Ajuste.Config model
 * without changing it. Most methods set bits at fixed positions in a zeroed BitArray and turn it
 * into bytes with BitMisc.FromReverseBitArray. InjLambdaSensorsFlags_GetBuffer uses
 * BitArray.CopyTo instead, and GearRamps_GetBuffer appends Int16 pairs. A multi-bit enum field is
 * first expanded from its numeric value into a 32-bit scratch BitArray, then copied most
 * significant bit first. The methods do not call one another, and the bit positions are the layout
 * the bytes are read by.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_154 : IConverter
    {
        #region Properties

        #endregion

        /// <summary>
        /// Packs the alert on/off switches into AlertEnabledFlagsType.SIZE_BITS bits, one per
        /// alert, at fixed positions 0 to 14. Every position above 14 stays 0. Moving an alert to
        /// another index changes which alert the controller enables.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            // Each call starts a new ByteArray, so the returned block holds only this method's
            // bytes and nothing from an earlier call.
            ByteArray buffer = new ByteArray();
            // AlertEnabledFlagsType.SIZE_BITS must be at least 15. Set with an index at or past
            // Count throws ArgumentOutOfRangeException, so a smaller size would fail at
            // FlexFuelSensor.
            BitArray itemBitArray = new BitArray(AlertEnabledFlagsType.SIZE_BITS);

            itemBitArray.SetAll(false);

            //Alert Flags
            itemBitArray.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            // InjectionOpen is alert 1, with its enable at position 1 here and its action at
            // positions 3 to 5 in AlertActionsFlags_GetBuffer. In general, alert k's action starts
            // at 3k, or at 3k + 2 from EGT_HI (alert 10) on.
            itemBitArray.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            itemBitArray.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            itemBitArray.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            itemBitArray.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            itemBitArray.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            itemBitArray.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            itemBitArray.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            itemBitArray.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            itemBitArray.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            itemBitArray.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            itemBitArray.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            itemBitArray.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            itemBitArray.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            // FlexFuelSensor at position 14 is the last alert that has an enable bit. A new alert
            // would take position 15, and only if SIZE_BITS allows it.
            itemBitArray.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            // FromReverseBitArray does the bit-to-byte layout here, as in the other flag blocks
            // except InjLambdaSensorsFlags_GetBuffer. Changing this call changes where every flag
            // lands in the bytes sent.
            buffer.Add(BitMisc.FromReverseBitArray(itemBitArray));

            // The returned ByteArray holds only this block.
            return buffer;
        }

        /// <summary>
        /// Packs one 3-bit action code per alert into AlertActionsFlagsType.SIZE_BITS bits. The
        /// alerts are in the same order as AlertEnabledFlags_GetBuffer.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // AlertActionsFlagsType.SIZE_BITS must be at least 47, because the last action ends at
            // position 46. With a smaller size, Set throws ArgumentOutOfRangeException partway
            // through.
            BitArray itemBitArray = new BitArray(AlertActionsFlagsType.SIZE_BITS);
            // A scratch array that is rebuilt from each alert's action value before its three low
            // bits are copied out.
            BitArray itemBitArray_1 = null;

            itemBitArray.SetAll(false);

            //Alert Flags

            itemBitArray_1 = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM)}); ;
            // A BitArray built from an int array holds 32 bits, with bit i being bit i of the
            // value counted from the lowest. Copying [2], [1] and [0] into positions 0, 1 and 2
            // writes the code most significant bit first. For example, action 6 (binary 110) sets
            // positions 0 and 1 and clears 2.
            itemBitArray.Set(0, itemBitArray_1[2]);
            itemBitArray.Set(1, itemBitArray_1[1]);
            itemBitArray.Set(2, itemBitArray_1[0]);

            // InjectionOpen takes positions 3 to 5. Each alert starts three positions after the
            // one before it, so alert k starts at 3k, up to InjectorsFail at 27.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) }); ;
            itemBitArray.Set(3, itemBitArray_1[2]);
            itemBitArray.Set(4, itemBitArray_1[1]);
            itemBitArray.Set(5, itemBitArray_1[0]);

            // Only bits 0 to 2 of each value are read, so an action code of 8 or more loses its
            // higher bits. For example, 9 (binary 1001) is sent as 1.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) }); ;
            itemBitArray.Set(6, itemBitArray_1[2]);
            itemBitArray.Set(7, itemBitArray_1[1]);
            itemBitArray.Set(8, itemBitArray_1[0]);

            // Convert.ToInt16 converts the enum through its numeric value and throws
            // OverflowException outside the Int16 range. A negative value sets all 32 scratch
            // bits, so -1 is sent as 7.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) }); ;
            itemBitArray.Set(9, itemBitArray_1[2]);
            itemBitArray.Set(10, itemBitArray_1[1]);
            itemBitArray.Set(11, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) }); ;
            itemBitArray.Set(12, itemBitArray_1[2]);
            itemBitArray.Set(13, itemBitArray_1[1]);
            itemBitArray.Set(14, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) }); ;
            itemBitArray.Set(15, itemBitArray_1[2]);
            itemBitArray.Set(16, itemBitArray_1[1]);
            itemBitArray.Set(17, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] {  Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress)  }); ;
            itemBitArray.Set(18, itemBitArray_1[2]);
            itemBitArray.Set(19, itemBitArray_1[1]);
            itemBitArray.Set(20, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) }); ;
            itemBitArray.Set(21, itemBitArray_1[2]);
            itemBitArray.Set(22, itemBitArray_1[1]);
            itemBitArray.Set(23, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) }); ;
            itemBitArray.Set(24, itemBitArray_1[2]);
            itemBitArray.Set(25, itemBitArray_1[1]);
            itemBitArray.Set(26, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) }); ;
            itemBitArray.Set(27, itemBitArray_1[2]);
            itemBitArray.Set(28, itemBitArray_1[1]);
            itemBitArray.Set(29, itemBitArray_1[0]);

            // Positions 30 and 31 are skipped and stay 0, so EGT_HI starts at bit 32. Keep this
            // gap when adding or moving fields, or every later action shifts by two bits.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) }); ;
            // From here, alert k starts at 3k + 2: EGT_HI at 32, EGT_LO at 35, and so on up to
            // FlexFuelSensor at 44.
            itemBitArray.Set(32, itemBitArray_1[2]);
            itemBitArray.Set(33, itemBitArray_1[1]);
            itemBitArray.Set(34, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) }); ;
            itemBitArray.Set(35, itemBitArray_1[2]);
            itemBitArray.Set(36, itemBitArray_1[1]);
            itemBitArray.Set(37, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) }); ;
            itemBitArray.Set(38, itemBitArray_1[2]);
            itemBitArray.Set(39, itemBitArray_1[1]);
            itemBitArray.Set(40, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) }); ;
            itemBitArray.Set(41, itemBitArray_1[2]);
            itemBitArray.Set(42, itemBitArray_1[1]);
            itemBitArray.Set(43, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) }); ;
            itemBitArray.Set(44, itemBitArray_1[2]);
            itemBitArray.Set(45, itemBitArray_1[1]);
            // FlexFuelSensor ends at position 46, the highest position this method writes.
            itemBitArray.Set(46, itemBitArray_1[0]);

            // Positions 30 and 31, and every position from 47 up to SIZE_BITS - 1, go out as 0.
            buffer.Add(BitMisc.FromReverseBitArray(itemBitArray));

            return buffer;
        }

        /// <summary>
        /// Packs the wheel settings into 16 bits, which become two bytes. Positions 6, 7, 14 and 15
        /// are never set and stay 0.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {

            ByteArray buffer = new ByteArray();
            // Sixteen positions give the two bytes. As in the other FromReverseBitArray blocks,
            // positions 8 to 15 make up the second byte.
            BitArray itemBitArray = new BitArray(16);

            itemBitArray.SetAll(false);

            //Wheel Flags 1
            itemBitArray.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            itemBitArray.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType takes 2 bits, most significant first. For example, value 2 (binary 10)
            // sets position 2 and clears position 3. Values of 4 or more keep only their low 2
            // bits.
            BitArray itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            itemBitArray.Set(2, itemBitArray_1[1]);
            itemBitArray.Set(3, itemBitArray_1[0]);

            itemBitArray.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            // This is the same Slick test as at positions 0 and 1, applied to the driveshaft
            // wheel. It sits right after the driveshaft speed enable at position 4.
            itemBitArray.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // FrontDataSource starts at position 8, the first bit of the second byte, and takes 3
            // bits, most significant first. RearDataSource follows at 11 to 13.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // For example, FrontDataSource 3 (binary 011) clears position 8 and sets 9 and 10.
            itemBitArray.Set(8, itemBitArray_1[2]);
            itemBitArray.Set(9, itemBitArray_1[1]);
            itemBitArray.Set(10, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            // RearDataSource uses the same 3-bit order. A value of 8 or more keeps only its low 3
            // bits, so 10 is sent as 2.
            itemBitArray.Set(11, itemBitArray_1[2]);
            itemBitArray.Set(12, itemBitArray_1[1]);
            itemBitArray.Set(13, itemBitArray_1[0]);

            byte[] itemByte = itemByte = BitMisc.FromReverseBitArray(itemBitArray);
            buffer.Add(itemByte);

            return buffer;

        }

        /// <summary>
        /// Writes two Int16 values per gear-ramp entry: Atraso scaled by 10 and Tempo scaled by
        /// 100. For example, Atraso 1.2 becomes 12 and Tempo 0.35 becomes 35. Convert.ToInt16
        /// rounds to the nearest whole number. It throws OverflowException if a scaled value falls
        /// outside -32768 to 32767.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            // Each table entry appends two Int16 values, Atraso first and Tempo second, and that
            // order inside a pair is the same for real and padding entries.
            ByteArray buffer = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem Item = null;

            // Entries are written in the order Table.Keys enumerates them. The key itself is never
            // sent, so the receiver can only match entries by their position.
            foreach (int Key in Ajuste.Config.GearRamps.Table.Keys)
            {
                Item = Ajuste.Config.GearRamps.Table[Key];

                // Scaling by 10 keeps one decimal of Atraso. Convert.ToInt16 rounds a half to the
                // even neighbour, so 0.25 becomes 2.5 and then 2, while 0.35 becomes 3.5 and then
                // 4.
                buffer.Add(Convert.ToInt16(Item.Atraso * 10));
                // Tempo keeps two decimals. For example, 0.125 becomes 12.5, which rounds to the
                // even 12.
                buffer.Add(Convert.ToInt16(Item.Tempo * 100));
            }

            // Pads the block with default-constructed items until GEARRAMPTABLECAPACITY entries
            // have been written, so the buffer has a fixed length. If Table holds more than the
            // capacity, this loop does not run and every entry is still written, so the buffer
            // grows past the fixed size.
            for(int i=0; i< FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // The padding count is the capacity minus Table.Count. For example, with a
                // capacity of 10 and 7 entries, 3 padding pairs follow the real ones.
                Item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                // Padding goes through the same scaling and conversion as real entries, so it
                // sends whatever a new GearRampItem holds by default.
                buffer.Add(Convert.ToInt16(Item.Atraso * 10));
                buffer.Add(Convert.ToInt16(Item.Tempo * 100));
            }                                           


            return buffer;
        }

        /// <summary>
        /// Packs the Pro-Nitro settings into 16 bits. Only positions 0 to 3 are used.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Sixteen positions give two bytes, even though only four flags are written. Positions
            // 4 to 15 go out as 0.
            BitArray itemBitArray = new BitArray(16);

            itemBitArray.SetAll(false);

            //Pro-Nitro Flags 
            itemBitArray.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode takes 2 bits, most significant first, and only its low 2 bits are kept.
            BitArray itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            // For example, StartMode 1 (binary 01) clears position 1 and sets position 2.
            // StartMode 4 (binary 100) is sent as 0.
            itemBitArray.Set(1, itemBitArray_1[1]);
            itemBitArray.Set(2, itemBitArray_1[0]);

            // The output-mode bit is 1 only for Invertida. Any other mode encodes as 0.
            itemBitArray.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            buffer.Add(BitMisc.FromReverseBitArray(itemBitArray));

            return buffer;
        }

        /// <summary>
        /// Packs AuxOutFlags2 into 64 bits, all of them used. Every 2- or 3-bit mode field is
        /// written most significant bit first, and only its low bits are kept. Inserting a field
        /// shifts every flag after it.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Every position from 0 to 63 is written exactly once below, so no position in this
            // block is free.
            BitArray itemBitArray = new BitArray(64);

            itemBitArray.SetAll(false);

            // AUX OUT FLAGS 2
            itemBitArray.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes 3 bits, at positions 1 to 3.
            BitArray itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // For example, AuxLambdaType 5 (binary 101) sets positions 1 and 3 and clears 2.
            itemBitArray.Set(1, itemBitArray_1[2]);
            itemBitArray.Set(2, itemBitArray_1[1]);
            itemBitArray.Set(3, itemBitArray_1[0]);

            itemBitArray.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            itemBitArray.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // A 2-bit field copies [1] and then [0]. For example, mode 2 (binary 10) sets position
            // 6 and clears 7, and mode 3 sets both.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            itemBitArray.Set(6, itemBitArray_1[1]);
            itemBitArray.Set(7, itemBitArray_1[0]);

            itemBitArray.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            itemBitArray.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            itemBitArray.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            itemBitArray.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            itemBitArray.Set(12, itemBitArray_1[1]);
            itemBitArray.Set(13, itemBitArray_1[0]);

            itemBitArray.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            itemBitArray.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            itemBitArray.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            itemBitArray.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            itemBitArray.Set(18, itemBitArray_1[1]);
            itemBitArray.Set(19, itemBitArray_1[0]);

            itemBitArray.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            itemBitArray.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            itemBitArray.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            itemBitArray.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            itemBitArray.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            itemBitArray.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            itemBitArray.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            itemBitArray.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            itemBitArray.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            itemBitArray.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Wheelie_Stages_Mode fills positions 30 and 31, the last two of the lower 32.
            // LambdaClosedLoopOnCutMode then starts the upper 32 at position 32.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            itemBitArray.Set(30, itemBitArray_1[1]);
            itemBitArray.Set(31, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            itemBitArray.Set(32, itemBitArray_1[1]);
            itemBitArray.Set(33, itemBitArray_1[0]);

            itemBitArray.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            itemBitArray.Set(35, itemBitArray_1[1]);
            itemBitArray.Set(36, itemBitArray_1[0]);

            // The two injector-bank quantities sit side by side at 37-38 and 39-40, in the same
            // 2-bit order. For example, bank A's value 3 sets both 37 and 38.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            itemBitArray.Set(37, itemBitArray_1[1]);
            itemBitArray.Set(38, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            itemBitArray.Set(39, itemBitArray_1[1]);
            itemBitArray.Set(40, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            itemBitArray.Set(41, itemBitArray_1[1]);
            itemBitArray.Set(42, itemBitArray_1[0]);
            // This plain flag directly follows the 2-bit GearChangeOut_Mode at 41-42. A wider mode
            // field would overlap position 43.
            itemBitArray.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            itemBitArray.Set(44, itemBitArray_1[1]);
            itemBitArray.Set(45, itemBitArray_1[0]);
            itemBitArray.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            itemBitArray.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            itemBitArray.Set(48, itemBitArray_1[1]);
            itemBitArray.Set(49, itemBitArray_1[0]);

            // This bit is 1 only for KeepActive. Any other duration mode encodes as 0.
            itemBitArray.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            itemBitArray.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            itemBitArray.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            itemBitArray.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // GearController_StGage_Shifter_Type takes 3 bits, at positions 54 to 56.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            // A shifter type of 8 or more loses its high bits. For example, 9 (binary 1001) is
            // sent as 1.
            itemBitArray.Set(54, itemBitArray_1[2]);
            itemBitArray.Set(55, itemBitArray_1[1]);
            itemBitArray.Set(56, itemBitArray_1[0]);

            itemBitArray.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            itemBitArray.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            itemBitArray.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            itemBitArray.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            itemBitArray.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            itemBitArray.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            // Position 63 is the last one. The TransbreakPulse settings continue in AuxOutFlags3,
            // where position 0 holds TransbreakPulse_InvertOutput.
            itemBitArray.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            buffer.Add(BitMisc.FromReverseBitArray(itemBitArray));

            return buffer;
        }

        /// <summary>
        /// Packs one bit per cylinder sensor (bits 0 to 15) plus the left bank, right bank and
        /// exhaust sensors (bits 16 to 18) into 32 bits, which become 4 bytes.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The byte count below is Count / 8. If this size stopped being a multiple of 8, the
            // division would round down and CopyTo would throw ArgumentException for the short
            // array.
            BitArray bitArray = new BitArray(32);

            bitArray.SetAll(false);

            // Cylinder n goes to position n - 1, so Cil1 to Cil8 fill byte 0 and Cil9 to Cil16
            // fill byte 1.
            bitArray.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bitArray.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bitArray.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bitArray.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bitArray.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bitArray.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bitArray.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bitArray.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bitArray.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bitArray.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bitArray.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bitArray.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bitArray.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bitArray.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bitArray.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bitArray.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);

            // The left bank, right bank and exhaust sensors become the three lowest bits of byte
            // 2, worth 1, 2 and 4 in that byte.
            bitArray.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bitArray.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bitArray.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Count / 8 gives 32 / 8 = 4 bytes. BitArray.CopyTo puts bit n in byte n / 8, at bit n
            // % 8 counted from the least significant bit. For example, Cil1 is the lowest bit of
            // byte 0 and Cil9 is the lowest bit of byte 1. This layout comes from CopyTo, not from
            // FromReverseBitArray as in the other blocks.
            byte[] itemByte = new byte[bitArray.Count / 8];
            bitArray.CopyTo(itemByte, 0);

            // The four bytes are appended in index order, byte 0 first.
            buffer.Add(itemByte);

            return buffer;
        }

        /// <summary>
        /// Packs the wastegate settings into 32 bits. Positions 16 to 19 and 29 to 31 are never set
        /// and stay 0.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray itemBitArray = new BitArray(32);

            itemBitArray.SetAll(false);

            itemBitArray.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes 3 bits, most significant first, at positions 1 to 3. SystemPressure,
            // ValveType and ValveSpeed below each take 2 bits.
            BitArray itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            // For example, Mode 4 (binary 100) sets position 1 and clears 2 and 3. A mode of 8 or
            // more keeps only its low 3 bits.
            itemBitArray.Set(1, itemBitArray_1[2]);
            itemBitArray.Set(2, itemBitArray_1[1]);
            itemBitArray.Set(3, itemBitArray_1[0]);

            // Six plain flags take positions 4 to 9, before the 2-bit fields start at 10.
            itemBitArray.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            itemBitArray.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            itemBitArray.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            itemBitArray.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            itemBitArray.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            itemBitArray.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // For example, SystemPressure 1 (binary 01) clears position 10 and sets 11. A value of
            // 4 or more keeps only its low 2 bits.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            itemBitArray.Set(10, itemBitArray_1[1]);
            itemBitArray.Set(11, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            itemBitArray.Set(12, itemBitArray_1[1]);
            itemBitArray.Set(13, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            itemBitArray.Set(14, itemBitArray_1[1]);
            itemBitArray.Set(15, itemBitArray_1[0]);

            // The control-type bit is 1 only for PID. Any other control type encodes as 0.
            itemBitArray.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            // After the unused positions 16 to 19, the control-type bit sits at 20 and the two
            // pressure-limit enables sit at 21 and 22.
            itemBitArray.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            itemBitArray.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes 6 bits, most significant first, at positions 23 to 28, so only
            // values 0 to 63 are sent whole. For example, 37 (binary 100101) sets positions 23, 26
            // and 28.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            // A reaction of 64 or more drops its high bits. For example, 70 (binary 1000110) is
            // sent as 6.
            itemBitArray.Set(23, itemBitArray_1[5]);
            itemBitArray.Set(24, itemBitArray_1[4]);
            itemBitArray.Set(25, itemBitArray_1[3]);
            itemBitArray.Set(26, itemBitArray_1[2]);
            itemBitArray.Set(27, itemBitArray_1[1]);
            itemBitArray.Set(28, itemBitArray_1[0]);

            buffer.Add(BitMisc.FromReverseBitArray(itemBitArray));

            return buffer;
        }

        /// <summary>
        /// Packs AuxOutFlags3 into 64 bits, all of them used. Its layout is separate from
        /// AuxOutFlags2, so its positions start again at 0.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // As in AuxOutFlags2, every position from 0 to 63 is written exactly once, so no
            // position is free.
            BitArray itemBitArray = new BitArray(64);

            itemBitArray.SetAll(false);

            // AUX OUT FLAGS 3

            itemBitArray.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            itemBitArray.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            itemBitArray.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            itemBitArray.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // GearController_SensorType takes 3 bits, at positions 4 to 6. Every other mode field
            // in this block takes 2 bits, most significant first.
            BitArray itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            // For example, sensor type 6 (binary 110) sets positions 4 and 5 and clears 6.
            itemBitArray.Set(4, itemBitArray_1[2]);
            itemBitArray.Set(5, itemBitArray_1[1]);
            itemBitArray.Set(6, itemBitArray_1[0]);

            itemBitArray.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            itemBitArray.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            itemBitArray.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            itemBitArray.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            itemBitArray.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            itemBitArray.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            itemBitArray.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            itemBitArray.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // The 2-bit mode takes positions 15 and 16. For example, value 2 sets 15 and clears
            // 16.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            itemBitArray.Set(15, itemBitArray_1[1]);
            itemBitArray.Set(16, itemBitArray_1[0]);

            itemBitArray.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            itemBitArray.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            itemBitArray.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            itemBitArray.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            itemBitArray.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            itemBitArray.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            itemBitArray.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            itemBitArray.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            itemBitArray.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // The differential-control button mode and H-bridge mode are two adjacent 2-bit
            // fields, at 26-27 and 28-29, each written most significant bit first.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            itemBitArray.Set(26, itemBitArray_1[1]);
            itemBitArray.Set(27, itemBitArray_1[0]);

            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            itemBitArray.Set(28, itemBitArray_1[1]);
            itemBitArray.Set(29, itemBitArray_1[0]);

            itemBitArray.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            itemBitArray.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            itemBitArray.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            itemBitArray.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            itemBitArray.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // For example, TwoStep_CANSource 3 sets both 35 and 36, and 4 is sent as 0.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            itemBitArray.Set(35, itemBitArray_1[1]);
            itemBitArray.Set(36, itemBitArray_1[0]);

            itemBitArray.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            itemBitArray.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            itemBitArray.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            itemBitArray.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            itemBitArray.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            itemBitArray.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            itemBitArray.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            itemBitArray.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            itemBitArray.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Adjust_Changer_Mode at 46-47 comes before its six button inversion flags at 48 to 53
            // and its enable at 54.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            itemBitArray.Set(46, itemBitArray_1[1]);
            itemBitArray.Set(47, itemBitArray_1[0]);

            itemBitArray.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            itemBitArray.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            itemBitArray.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            itemBitArray.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            itemBitArray.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            itemBitArray.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            itemBitArray.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            itemBitArray.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // PitLimit_SwitchMode takes positions 56 and 57, between the pit-limit enable at 55
            // and its input inversion at 58.
            itemBitArray_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            itemBitArray.Set(56, itemBitArray_1[1]);
            itemBitArray.Set(57, itemBitArray_1[0]);

            itemBitArray.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            itemBitArray.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            itemBitArray.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            itemBitArray.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            itemBitArray.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            // Eletro1_InvertOutput fills the last position, 63, while Eletro1's enable sits at 23.
            itemBitArray.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // FromReverseBitArray turns all 64 positions into the bytes appended here, as in
            // AuxOutFlags2_GetBuffer.
            buffer.Add(BitMisc.FromReverseBitArray(itemBitArray));

            return buffer;
        }

    }
}
