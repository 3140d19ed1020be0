/*
 * Converts parts of the loaded adjustment (this.Ajuste.Config) into the byte buffers used by
 * Converter_170, one private method per configuration block. Each method reads only from Ajuste,
 * builds its own new ByteArray and returns it, so the methods share no mutable state and need no
 * particular call order. Most blocks are packed bit by bit into a cleared BitArray. Booleans take
 * one index each. Enum and numeric fields go through Convert.ToInt16 and a temporary BitArray, and
 * their low bits are copied most significant first into consecutive indices. All of these blocks
 * except the lambda-sensor block are turned into bytes by BitMisc.FromReverseBitArray, while
 * GearRamps_GetBuffer writes scaled Int16 pairs padded to a fixed table size.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        #region Propriedades
        #endregion Propriedades


        /// <summary>
        /// Packs one enable flag per alert at fixed indices 0 to 20, in the same alert order that
        /// AlertActionsFlags_GetBuffer uses for its 3-bit groups. The array starts all false, so
        /// any index above 20 that SIZE_BITS allows is encoded as 0. If SIZE_BITS were below 21,
        /// the Set calls would throw ArgumentOutOfRangeException.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // The width comes from AlertEnabledFlagsType.SIZE_BITS rather than from the 21 flags
            // written here, so that constant decides how many bits are handed to
            // FromReverseBitArray.
            BitArray alertEnabledFlagsBits = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            // Each index fixes where the flag lands in the packed bytes. Reordering these lines
            // changes which alert a given bit encodes.
            alertEnabledFlagsBits.Set(0, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            alertEnabledFlagsBits.Set(1, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            alertEnabledFlagsBits.Set(2, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            alertEnabledFlagsBits.Set(3, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            alertEnabledFlagsBits.Set(4, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            alertEnabledFlagsBits.Set(5, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            alertEnabledFlagsBits.Set(6, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            alertEnabledFlagsBits.Set(7, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            alertEnabledFlagsBits.Set(8, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            alertEnabledFlagsBits.Set(9, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            alertEnabledFlagsBits.Set(10, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            alertEnabledFlagsBits.Set(11, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            alertEnabledFlagsBits.Set(12, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            alertEnabledFlagsBits.Set(13, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            alertEnabledFlagsBits.Set(14, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            alertEnabledFlagsBits.Set(15, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            alertEnabledFlagsBits.Set(16, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            alertEnabledFlagsBits.Set(17, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            alertEnabledFlagsBits.Set(18, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            alertEnabledFlagsBits.Set(19, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            alertEnabledFlagsBits.Set(20, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);

            // FromReverseBitArray does the bit-to-byte packing for this block, as it does for
            // every flag block here except InjLambdaSensorsFlags_GetBuffer.
            byte[] bytes = BitMisc.FromReverseBitArray(alertEnabledFlagsBits);
            b.Add(bytes);
            return b;
        }

        /// <summary>
        /// Packs 21 three-bit reaction codes, one per alert, in the same alert order as
        /// AlertEnabledFlags_GetBuffer. The groups fill indices 0-29, 32-61 and 64-66, leaving
        /// 30-31 and 62-63 false, so no group straddles a 32-bit boundary.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            // Map of each bitfield field to the corresponding chunk of 3-bit from the AlertActionsFlagsType struct:
            // Note it's 1-indexed!:
            /* 1.  ExcessRPM = X0.2X1.1X2.0
             * 2.  InjectionOpen = X3.2X4.1X5.0
             * 3.  MinOilPressRPM = X6.2X7.1X8.0
             * 4.  ExcessMAP = X9.2X10.1X11.0
             * 5.  HighOilPress = X12.2X13.1X14.0
             * 6.  LowOilPress = X15.2X16.1X17.0
             * 7.  LowFuelPress = X18.2X19.1X20.0
             * 8.  HighEngineTemp = X21.2X22.1X23.0
             * 9.  DiferentialFuelPress = X24.2X25.1X26.0
             * 10.  InjectorsFail = X27.2X28.1X29.0
             * 11.  EGT_HI = X32.2X33.1X34.0
             * 12.  EGT_LO = X35.2X36.1X37.0
             * 13.  MF_Limit = X38.2X39.1X40.0
             * 14.  FlexFuelMaxPress = X41.2X42.1X43.0
             * 15.  FlexFuelSensor = X44.2X45.1X46.0
             * 16.  RPMReadError = X47.2X48.1X49.0
             * 17.  TurboOverspeed = X50.2X51.1X52.0
             * 18.  PanVacuummPressLost = X53.2X54.1X55.0
             * 19.  EGT_CylOverheat = X56.2X57.1X58.0
             * 20.  EGateOvertemperature = X59.2X60.1X61.0
             * 21.  InjectorDriver = X64.2X65.1X66.0 */
            ByteArray b = new ByteArray();
            // SIZE_BITS must be at least 67 for index 66 below to be valid. The skipped indices
            // keep the false value set here.
            BitArray al = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // Configurações de reação a alertas                            X0.2 X1.1 X2.0
            BitArray excessRPMBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // new BitArray(new int[]{v}) exposes v with index 0 as the least significant bit, so
            // copying [2], [1], [0] writes the code most significant bit first. For example, code
            // 6 (binary 110) gives al[0]=1, al[1]=1, al[2]=0. Only the low three bits are kept, so
            // a value above 7 is silently truncated. Convert.ToInt16 throws OverflowException for
            // values outside the Int16 range.
            al.Set(0, excessRPMBits[2]);
            al.Set(1, excessRPMBits[1]);
            al.Set(2, excessRPMBits[0]);
            // Configurações de reação a alertas                            X3.2 X4.1 X5.0
            BitArray injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            // Same three-bit pattern, shifted by 3 for each following alert: the group for alert n
            // (1-indexed) starts at 3*(n-1) within the first word.
            al.Set(3, injectionOpenBits[2]);
            al.Set(4, injectionOpenBits[1]);
            al.Set(5, injectionOpenBits[0]);
            // Configurações de reação a alertas                            X6.2 X7.1 X8.0
            BitArray minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            al.Set(6, minOilPressRPMBits[2]);
            al.Set(7, minOilPressRPMBits[1]);
            al.Set(8, minOilPressRPMBits[0]);
            // Configurações de reação a alertas                            X9.2 X10.1 X11.0
            BitArray excessMAPBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            al.Set(9, excessMAPBits[2]);
            al.Set(10, excessMAPBits[1]);
            al.Set(11, excessMAPBits[0]);
            // Configurações de reação a alertas                            X12.2 X13.1 X14.0
            BitArray highOilPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            al.Set(12, highOilPressBits[2]);
            al.Set(13, highOilPressBits[1]);
            al.Set(14, highOilPressBits[0]);
            // Configurações de reação a alertas                            X15.2 X16.1 X17.0
            BitArray lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            al.Set(15, lowOilPressBits[2]);
            al.Set(16, lowOilPressBits[1]);
            al.Set(17, lowOilPressBits[0]);
            // Configurações de reação a alertas                            X18.2 X19.1 X20.0
            BitArray lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            al.Set(18, lowFuelPressBits[2]);
            al.Set(19, lowFuelPressBits[1]);
            al.Set(20, lowFuelPressBits[0]);
            // Configurações de reação a alertas                            X21.2 X22.1 X23.0
            BitArray highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            al.Set(21, highEngineTempBits[2]);
            al.Set(22, highEngineTempBits[1]);
            al.Set(23, highEngineTempBits[0]);
            // Configurações de reação a alertas                            X24.2 X25.1 X26.0
            BitArray diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            al.Set(24, diferentialFuelPressBits[2]);
            al.Set(25, diferentialFuelPressBits[1]);
            al.Set(26, diferentialFuelPressBits[0]);
            // Configurações de reação a alertas                            X27.2 X28.1 X29.0
            BitArray injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            al.Set(27, injectorsFailBits[2]);
            al.Set(28, injectorsFailBits[1]);
            al.Set(29, injectorsFailBits[0]);
            // Configurações de reação a alertas                            X32.2 X33.1 X34.0
            BitArray egtHiBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Index 32 starts the second 32-bit word, and the group offsets restart there. Indices
            // 30 and 31 stay false.
            al.Set(32, egtHiBits[2]);
            al.Set(33, egtHiBits[1]);
            al.Set(34, egtHiBits[0]);
            // Configurações de reação a alertas                            X35.2 X36.1 X37.0
            BitArray egtLoBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            al.Set(35, egtLoBits[2]);
            al.Set(36, egtLoBits[1]);
            al.Set(37, egtLoBits[0]);
            // Configurações de reação a alertas                            X38.2 X39.1 X40.0
            BitArray mfLimitBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            al.Set(38, mfLimitBits[2]);
            al.Set(39, mfLimitBits[1]);
            al.Set(40, mfLimitBits[0]);
            // Configurações de reação a alertas                            X41.2 X42.1 X43.0
            BitArray flexFuelMaxPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            al.Set(41, flexFuelMaxPressBits[2]);
            al.Set(42, flexFuelMaxPressBits[1]);
            al.Set(43, flexFuelMaxPressBits[0]);
            // Configurações de reação a alertas                            X44.2 X45.1 X46.0
            BitArray flexFuelSensorBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            al.Set(44, flexFuelSensorBits[2]);
            al.Set(45, flexFuelSensorBits[1]);
            al.Set(46, flexFuelSensorBits[0]);
            // Configurações de reação a alertas                            X47.2 X48.1 X49.0
            BitArray rpmReadErrorBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            // Example: an RPMReadError code of 3 (binary 011) gives al[47]=0, al[48]=1, al[49]=1.
            al.Set(47, rpmReadErrorBits[2]);
            al.Set(48, rpmReadErrorBits[1]);
            al.Set(49, rpmReadErrorBits[0]);
            // Configurações de reação a alertas                            X50.2 X51.1 X52.0
            BitArray turboOverspeedBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            al.Set(50, turboOverspeedBits[2]);
            al.Set(51, turboOverspeedBits[1]);
            al.Set(52, turboOverspeedBits[0]);
            // Configurações de reação a alertas                            X53.2 X54.1 X55.0
            BitArray panVacuummPressLostBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            al.Set(53, panVacuummPressLostBits[2]);
            al.Set(54, panVacuummPressLostBits[1]);
            al.Set(55, panVacuummPressLostBits[0]);
            // Configurações de reação a alertas                            X56.2 X57.1 X58.0
            BitArray egtCylOverheatBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            al.Set(56, egtCylOverheatBits[2]);
            al.Set(57, egtCylOverheatBits[1]);
            al.Set(58, egtCylOverheatBits[0]);
            // Configurações de reação a alertas                            X59.2 X60.1 X61.0
            BitArray eGateOvertemperatureBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            al.Set(59, eGateOvertemperatureBits[2]);
            al.Set(60, eGateOvertemperatureBits[1]);
            al.Set(61, eGateOvertemperatureBits[0]);
            // Configurações de reação a alertas                            X64.2 X65.1 X66.0
            BitArray injectorDriverBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            // Index 64 starts a third word, after 62 and 63 are left false. This last group is why
            // the array needs at least 67 bits.
            al.Set(64, injectorDriverBits[2]);
            al.Set(65, injectorDriverBits[1]);
            al.Set(66, injectorDriverBits[0]);

            // All 21 groups must be set before packing, because the bytes are taken from the
            // BitArray in a single call.
            byte[] bytes = BitMisc.FromReverseBitArray(al);
            b.Add(bytes);
            return b;
        }

        /// <summary>
        /// Packs the wheel settings into a 16-bit field. Indices 6, 7, 14 and 15 are never set and
        /// stay 0.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // A fixed 16 bits, unlike the alert blocks whose width comes from a SIZE_BITS
            // constant.
            BitArray bf = new BitArray(16, false); // 2 bytes

            // The bit is 1 only when the tire type is Slick. Every other enum value encodes as 0.
            bf.Set(0, this.Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bf.Set(1, this.Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            BitArray tractionTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            // TractionType is a 2-bit field written most significant bit first. For example, value
            // 2 (binary 10) gives bf[2]=1, bf[3]=0. Values above 3 lose their upper bits.
            bf.Set(2, tractionTypeBits[1]);
            bf.Set(3, tractionTypeBits[0]);

            // Single enable bit for the driveshaft speed calculation. The bit after it reuses the
            // Slick comparison for the driveshaft tire type.
            bf.Set(4, this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bf.Set(5, this.Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            BitArray frontDataSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // FrontDataSource takes 3 bits at indices 8-10, most significant bit first. For
            // example, value 5 (binary 101) gives 1, 0, 1. The field starts at 8, leaving 6 and 7
            // empty.
            bf.Set(8, frontDataSourceBits[2]);
            bf.Set(9, frontDataSourceBits[1]);
            bf.Set(10, frontDataSourceBits[0]);

            BitArray rearDataSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            // RearDataSource uses the same 3-bit scheme at indices 11-13, directly after the front
            // source.
            bf.Set(11, rearDataSourceBits[2]);
            bf.Set(12, rearDataSourceBits[1]);
            bf.Set(13, rearDataSourceBits[0]);

            // Both data sources must be written before packing, since the 16 bits are converted in
            // one call.
            byte[] bytesWheel = BitMisc.FromReverseBitArray(bf);
            b.Add(bytesWheel);
            return b;
        }

        /// <summary>
        /// Writes the gear ramp table as two Int16 values per entry, delay scaled by 10 then time
        /// scaled by 100. It then pads with blank entries so the output always covers
        /// GEARRAMPTABLECAPACITY entries whenever the table holds no more than that.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray b = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem tbItem = null;
            // Entries are written in whatever order the Keys collection yields. No sorting is done
            // here, so the output order follows that enumeration.
            foreach (int k in this.Ajuste.Config.GearRamps.Table.Keys)
            {
                tbItem = this.Ajuste.Config.GearRamps.Table[k];
                // Example: Atraso 1.5 becomes 15 and Tempo 0.25 becomes 25. Convert.ToInt16 throws
                // OverflowException when a scaled value exceeds the Int16 range, which aborts the
                // whole buffer.
                b.Add(Convert.ToInt16(tbItem.Atraso * 10));
                b.Add(Convert.ToInt16(tbItem.Tempo * 100));
            }
            // The padding count is capacity minus Count. When Count is equal to or above the
            // capacity, the bound is zero or negative and the loop does not run.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - this.Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Each padding slot uses a freshly constructed item, so padded entries carry
                // whatever values GearRampItem's constructor gives, scaled the same way as real
                // entries.
                tbItem = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();  // Item blank
                b.Add(Convert.ToInt16(tbItem.Atraso * 10));
                b.Add(Convert.ToInt16(tbItem.Tempo * 100));
            }
            return b;

        }
        /// <summary>
        /// Packs the Pro Nitro settings into 16 bits. Only indices 0-3 are used, and 4-15 stay 0.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray bt = new ByteArray();
            BitArray NitroPro = new BitArray(2 * 8, false); //Pro Nitro Flags  uint16

            NitroPro.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            BitArray startModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            // StartMode is a 2-bit field, most significant bit first. For example, value 1 gives
            // NitroPro[1]=0, NitroPro[2]=1. Values above 3 lose their upper bits.
            NitroPro.Set(1, startModeBits[1]);
            NitroPro.Set(2, startModeBits[0]);

            // The bit is 1 only for the Invertida output mode. Any other mode encodes as 0.
            NitroPro.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            // The nitro block is packed through the same FromReverseBitArray path as the other
            // flag blocks.
            byte[] bytesNitro = BitMisc.FromReverseBitArray(NitroPro);
            bt.Add(bytesNitro);
            return bt;
        }

        /// <summary>
        /// Packs the second auxiliary-output block into 64 bits. Every index from 0 to 63 is
        /// assigned, so adding a field means widening the array or moving existing positions.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray bt = new ByteArray();
            BitArray AO2 = new BitArray(8 * 8, false); //AuxOut2 flags  uint64

            AO2.Set(0, this.Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            BitArray auxLambdaTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // AuxLambdaType takes 3 bits at indices 1-3, most significant bit first. For example,
            // value 4 (binary 100) gives 1, 0, 0. Values above 7 are truncated.
            AO2.Set(1, auxLambdaTypeBits[2]);
            AO2.Set(2, auxLambdaTypeBits[1]);
            AO2.Set(3, auxLambdaTypeBits[0]);

            AO2.Set(4, this.Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            AO2.Set(5, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            BitArray timeBasedOutputActivationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            // This and the following 2-bit enums (MapOutputMode, NitroSwitchMode,
            // Wheelie_Stages_Mode and the others) all write bit [1] at the lower index and bit [0]
            // at the next one.
            AO2.Set(6, timeBasedOutputActivationModeBits[1]);
            AO2.Set(7, timeBasedOutputActivationModeBits[0]);

            AO2.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            AO2.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            AO2.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            AO2.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray mapOutputModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            AO2.Set(12, mapOutputModeBits[1]);
            AO2.Set(13, mapOutputModeBits[0]);

            AO2.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            AO2.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);


            // Indices 14-15 close the first 16 bits. GearChangeEnrich starts the next 16.
            AO2.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            AO2.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray nitroSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            AO2.Set(18, nitroSwitchModeBits[1]);
            AO2.Set(19, nitroSwitchModeBits[0]);

            AO2.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            AO2.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            AO2.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            AO2.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            AO2.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            AO2.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            AO2.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            AO2.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            AO2.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            AO2.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            BitArray wheelieStagesModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            // Example: Wheelie_Stages_Mode 1 gives AO2[30]=0, AO2[31]=1, which completes the lower
            // 32 bits.
            AO2.Set(30, wheelieStagesModeBits[1]);
            AO2.Set(31, wheelieStagesModeBits[0]);

            BitArray lambdaClosedLoopOnCutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) }); 
            // Index 32 begins the upper 32-bit half of the 64-bit field.
            AO2.Set(32, lambdaClosedLoopOnCutModeBits[1]);
            AO2.Set(33, lambdaClosedLoopOnCutModeBits[0]);

            AO2.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray burnoutSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            AO2.Set(35, burnoutSwitchModeBits[1]);
            AO2.Set(36, burnoutSwitchModeBits[0]);

            BitArray injBankAFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            AO2.Set(37, injBankAFuelFlowDecQttyBits[1]);
            AO2.Set(38, injBankAFuelFlowDecQttyBits[0]);

            BitArray injBankBFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            AO2.Set(39, injBankBFuelFlowDecQttyBits[1]);
            AO2.Set(40, injBankBFuelFlowDecQttyBits[0]);

            BitArray gearChangeOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            AO2.Set(41, gearChangeOutModeBits[1]);
            AO2.Set(42, gearChangeOutModeBits[0]);

            AO2.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray gearChangeOutResetSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            AO2.Set(44, gearChangeOutResetSourceBits[1]);
            AO2.Set(45, gearChangeOutResetSourceBits[0]);

            AO2.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            AO2.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray gearChangeOutMultiOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            AO2.Set(48, gearChangeOutMultiOutModeBits[1]);
            AO2.Set(49, gearChangeOutMultiOutModeBits[0]);

            // DurationMode becomes a single bit that is 1 only for KeepActive. Any other enum
            // value encodes as 0.
            AO2.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);

            AO2.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            AO2.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            AO2.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            BitArray gearControllerStGageShifterTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            // The shifter type takes 3 bits at 54-56, most significant bit first. Values above 7
            // lose their upper bits.
            AO2.Set(54, gearControllerStGageShifterTypeBits[2]);
            AO2.Set(55, gearControllerStGageShifterTypeBits[1]);
            AO2.Set(56, gearControllerStGageShifterTypeBits[0]);

            AO2.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            AO2.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            AO2.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            AO2.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            AO2.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            AO2.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            // Index 63 is the last position, so the 64-bit array is fully used.
            AO2.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // Packed with FromReverseBitArray like the other multi-byte flag blocks.
            byte[] bytesAuxOut2 = BitMisc.FromReverseBitArray(AO2);
            bt.Add(bytesAuxOut2);
            return bt;

        }

        /// <summary>
        /// Marks which lambda/O2 sensors are assigned: 16 cylinders at indices 0-15, then left
        /// bank, right bank and exhaust at 16-18. Indices 19-31 stay 0.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray bt = new ByteArray();
            BitArray LambdaBits = new BitArray(4 * 8, false);
            LambdaBits.Set(0, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            LambdaBits.Set(1, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            LambdaBits.Set(2, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            LambdaBits.Set(3, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            LambdaBits.Set(4, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            LambdaBits.Set(5, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            LambdaBits.Set(6, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            LambdaBits.Set(7, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            LambdaBits.Set(8, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            LambdaBits.Set(9, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            LambdaBits.Set(10, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            LambdaBits.Set(11, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            LambdaBits.Set(12, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            LambdaBits.Set(13, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            LambdaBits.Set(14, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            LambdaBits.Set(15, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            LambdaBits.Set(16, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            LambdaBits.Set(17, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            LambdaBits.Set(18, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);
            // Count/8 gives 32/8 = 4 bytes. BitArray.CopyTo puts index 0 in the least significant
            // bit of byte 0 and index 8 in the least significant bit of byte 1. This block does
            // not go through BitMisc.FromReverseBitArray, so its byte layout comes from CopyTo
            // alone.
            byte[] bytesFoda = new byte[LambdaBits.Count / 8];
            LambdaBits.CopyTo(bytesFoda, 0);
            bt.Add(bytesFoda);
            return bt;

        }

        /// <summary>
        /// Packs the first wastegate block into 32 bits. Indices 16-19 and 30-31 are never set and
        /// stay 0.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray bt = new ByteArray();
            BitArray Wstgt = new BitArray(4 * 8, false); //Wstgt Flags  uint32

            Wstgt.Set(0, this.Ajuste.Config.WstgtFlags.Enabled);

            BitArray modeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.Mode) });
            // Mode takes 3 bits at indices 1-3, most significant bit first. For example, value 3
            // (binary 011) gives 0, 1, 1. Values above 7 are truncated.
            Wstgt.Set(1, modeBits[2]);
            Wstgt.Set(2, modeBits[1]);
            Wstgt.Set(3, modeBits[0]);

            Wstgt.Set(4, this.Ajuste.Config.WstgtFlags.MinTPS_En);
            Wstgt.Set(5, this.Ajuste.Config.WstgtFlags.MinMAP_En);
            Wstgt.Set(6, this.Ajuste.Config.WstgtFlags.BoostPlus_En);
            Wstgt.Set(7, this.Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            Wstgt.Set(8, this.Ajuste.Config.WstgtFlags.InvertOutputs);
            Wstgt.Set(9, this.Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            BitArray systemPressureBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.SystemPressure) });
            // SystemPressure, ValveType and ValveSpeed each take 2 bits, most significant first,
            // at 10-11, 12-13 and 14-15.
            Wstgt.Set(10, systemPressureBits[1]);
            Wstgt.Set(11, systemPressureBits[0]);

            BitArray valveTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveType) });
            Wstgt.Set(12, valveTypeBits[1]);
            Wstgt.Set(13, valveTypeBits[0]);

            BitArray valveSpeedBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveSpeed) });
            Wstgt.Set(14, valveSpeedBits[1]);
            Wstgt.Set(15, valveSpeedBits[0]);

            // ControlType is reduced to one bit that is 1 only for PID. Any other control type
            // encodes as 0.
            Wstgt.Set(20, this.Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            Wstgt.Set(21, this.Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            Wstgt.Set(22, this.Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            BitArray controlReactionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            // ControlReaction takes 6 bits at indices 23-28, most significant bit first. For
            // example, 37 (binary 100101) gives 1, 0, 0, 1, 0, 1. Values above 63 lose their upper
            // bits.
            Wstgt.Set(23, controlReactionBits[5]);
            Wstgt.Set(24, controlReactionBits[4]);
            Wstgt.Set(25, controlReactionBits[3]);
            Wstgt.Set(26, controlReactionBits[2]);
            Wstgt.Set(27, controlReactionBits[1]);
            Wstgt.Set(28, controlReactionBits[0]);

            // ALS_En at index 29 is the last bit used in this block.
            Wstgt.Set(29, this.Ajuste.Config.WstgtFlags.ALS_En);


            // Packed the same way as the other FromReverseBitArray blocks.
            byte[] bytesWstgt = BitMisc.FromReverseBitArray(Wstgt);
            bt.Add(bytesWstgt);

            return bt;

        }
        /// <summary>
        /// Uses the same bit layout as WstgtFlags_GetBuffer but reads Config.Wstgt2Flags. The two
        /// methods share no code, so a position change in one does not carry over to the other.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray bt = new ByteArray();
            BitArray WstgtFlag = new BitArray(4 * 8, false); //Wstgt Flags  uint32

            WstgtFlag.Set(0, this.Ajuste.Config.Wstgt2Flags.Enabled);

            BitArray modeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.Mode) });
            // Same 3-bit Mode encoding as the first wastegate block, at indices 1-3.
            WstgtFlag.Set(1, modeBits[2]);
            WstgtFlag.Set(2, modeBits[1]);
            WstgtFlag.Set(3, modeBits[0]);

            WstgtFlag.Set(4, this.Ajuste.Config.Wstgt2Flags.MinTPS_En);
            WstgtFlag.Set(5, this.Ajuste.Config.Wstgt2Flags.MinMAP_En);
            WstgtFlag.Set(6, this.Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            WstgtFlag.Set(7, this.Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            WstgtFlag.Set(8, this.Ajuste.Config.Wstgt2Flags.InvertOutputs);
            WstgtFlag.Set(9, this.Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            BitArray systemPressureBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.SystemPressure) });
            WstgtFlag.Set(10, systemPressureBits[1]);
            WstgtFlag.Set(11, systemPressureBits[0]);

            BitArray valveTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ValveType) });
            WstgtFlag.Set(12, valveTypeBits[1]);
            WstgtFlag.Set(13, valveTypeBits[0]);

            BitArray valveSpeedBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            WstgtFlag.Set(14, valveSpeedBits[1]);
            WstgtFlag.Set(15, valveSpeedBits[0]);

            // Compares against WstgtFlagsType.ControlTypeEnum.PID, the same enum the first
            // wastegate block uses, so PID sets index 20 in both blocks.
            WstgtFlag.Set(20, this.Ajuste.Config.Wstgt2Flags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            WstgtFlag.Set(21, this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            WstgtFlag.Set(22, this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            BitArray controlReactionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            // Same 6-bit ControlReaction encoding at 23-28, so the value 37 example from the first
            // block holds here too.
            WstgtFlag.Set(23, controlReactionBits[5]);
            WstgtFlag.Set(24, controlReactionBits[4]);
            WstgtFlag.Set(25, controlReactionBits[3]);
            WstgtFlag.Set(26, controlReactionBits[2]);
            WstgtFlag.Set(27, controlReactionBits[1]);
            WstgtFlag.Set(28, controlReactionBits[0]);

            WstgtFlag.Set(29, this.Ajuste.Config.Wstgt2Flags.ALS_En);


            // The second wastegate block is packed through FromReverseBitArray like the first.
            byte[] bytesWstgt= BitMisc.FromReverseBitArray(WstgtFlag);
            bt.Add(bytesWstgt);

            return bt;

        }

    }
}
