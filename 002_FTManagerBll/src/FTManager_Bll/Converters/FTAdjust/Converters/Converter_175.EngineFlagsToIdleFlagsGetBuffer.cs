/*
 * Serialises sections of Ajuste.Config into ByteArray buffers, one private method per section,
 * each building and returning its own fresh buffer and sharing no state beyond reading the
 * configuration. Flag sections are packed into a fixed-size BitArray in which every setting owns
 * fixed bit indexes, and the BitArray is then turned into bytes by BitMisc.FromReverseBitArray.
 * Table sections are written as runs of UInt16 values per entry and padded up to the table's
 * capacity constant. Because the bit indexes and value order are the layout itself, moving or
 * renumbering any of them changes the bytes produced.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {

        /// <summary>
        /// Packs the engine configuration into 64 bits. The bit index of each setting is the
        /// layout, so an index must not be reused or shifted.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All 64 bits start false, so any index the code below does not set is written as 0.
            BitArray bits = new BitArray(64, false);

            // Two-valued settings follow one pattern: Pistao gives 0, and every other EngineType
            // value gives 1.
            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao) bits.Set(0, false);
            else bits.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS) bits.Set(1, false);
            else bits.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled) bits.Set(2, false);
            else bits.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS) bits.Set(3, false);
            else bits.Set(3, true);

            // A BitArray built from an int holds 32 bits with index 0 as the least significant.
            // The field is copied most significant bit first, into the lower target index. For
            // example, WheelSensor = 2 (binary 10) sets bit 4 to 1 and bit 5 to 0. Only two bits
            // are kept, so a value of 4 or more loses its upper bits without error.
            // Convert.ToInt16 throws OverflowException outside the Int16 range.
            BitArray tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });

            bits.Set(4, tmpBit[1]);
            bits.Set(5, tmpBit[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida) bits.Set(6, false);
            else bits.Set(6, true);

            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });

            // This is a three-bit field, again most significant bit first. For example, CamSensor
            // = 5 (binary 101) sets bits 7, 8 and 9 to 1, 0 and 1.
            bits.Set(7, tmpBit[2]);
            bits.Set(8, tmpBit[1]);
            bits.Set(9, tmpBit[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida) bits.Set(10, false);
            else bits.Set(10, true);

            // Plain boolean settings are copied straight into their bit.
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal) bits.Set(12, false);
            else bits.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single) bits.Set(13, false);
            else bits.Set(13, true);

            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge takes three bits, 15 to 17, most significant first.
            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });

            bits.Set(15, tmpBit[2]);
            bits.Set(16, tmpBit[1]);
            bits.Set(17, tmpBit[0]);

            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is always set, whatever the configuration holds.
            bits.Set(19, true);
            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // Both bank modes use three bits each (21–23 and 25–27), most significant first, and
            // each follows its bank's enable bit.
            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });

            bits.Set(21, tmpBit[2]);
            bits.Set(22, tmpBit[1]);
            bits.Set(23, tmpBit[0]);

            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });

            bits.Set(25, tmpBit[2]);
            bits.Set(26, tmpBit[1]);
            bits.Set(27, tmpBit[0]);

            // From here on, the byte-based BitArray gives only 8 bits. Convert.ToByte throws
            // OverflowException for any value outside 0..255.
            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });

            bits.Set(28, tmpBit[1]);
            bits.Set(29, tmpBit[0]);
            // Bits 30 and 31 are written explicitly as 0.
            bits.Set(30, false);
            bits.Set(31, false);
            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });

            bits.Set(36, tmpBit[1]);
            bits.Set(37, tmpBit[0]);
            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three bits, 39 to 41, so values 0..7 fit. For example, 6 sets bits
            // 39, 40 and 41 to 1, 1 and 0.
            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });

            bits.Set(39, tmpBit[2]);
            bits.Set(40, tmpBit[1]);
            bits.Set(41, tmpBit[0]);
            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });

            bits.Set(43, tmpBit[1]);
            bits.Set(44, tmpBit[0]);
            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });

            bits.Set(49, tmpBit[1]);
            bits.Set(50, tmpBit[0]);
            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });

            bits.Set(54, tmpBit[1]);
            bits.Set(55, tmpBit[0]);
            bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });

            bits.Set(60, tmpBit[1]);
            bits.Set(61, tmpBit[0]);
            bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Bit 63 is 1 only for Multiplos; every other decoder mode writes 0.
            bits.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // The bit-to-byte arrangement is decided by BitMisc.FromReverseBitArray. Its bytes are
            // appended unchanged as the method's only content.
            byte[] tmpBuffer = BitMisc.FromReverseBitArray(bits);
            buffer.Add(tmpBuffer);

            return buffer;
        }
        /// <summary>
        /// Packs the second engine flag set into 16 bits. Only bits 0 to 6 are set, so bits 7 to 15
        /// are always 0.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);
            bits.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);
            bits.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

            // This two-bit field is written most significant first. For example,
            // HardCut_CustomIgnMode = 3 sets bits 3 and 4 to 1 and 1, while 1 gives 0 and 1.
            BitArray tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });

            bits.Set(3, tmpBit[1]);
            bits.Set(4, tmpBit[0]);

            // HardCut_RPMOption fills bits 5 and 6 the same way. Values of 4 or more are truncated
            // to their low two bits.
            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });

            bits.Set(5, tmpBit[1]);
            bits.Set(6, tmpBit[0]);

            byte[] tmpBuffer = BitMisc.FromReverseBitArray(bits);
            buffer.Add(tmpBuffer);

            return buffer;
        }
        /// <summary>
        /// Packs auxiliary-output flags into 64 bits. Bits 0 to 56 are assigned here, and bits 57
        /// to 63 stay 0.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(64, false);

            // Nitro1_Mode is a four-bit field, most significant first. For example, 9 (binary
            // 1001) sets bits 0 to 3 to 1, 0, 0 and 1. Values of 16 or more keep only their low
            // four bits.
            BitArray tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });

            bits.Set(0, tmpBit[3]);
            bits.Set(1, tmpBit[2]);
            bits.Set(2, tmpBit[1]);
            bits.Set(3, tmpBit[0]);
            bits.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
            bits.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            bits.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });

            // Only the lowest bit of Bracket_PreStagingOut_Mode is kept, so a value of 2 is
            // written as 0 and a value of 3 as 1.
            bits.Set(7, tmpBit[0]);

            // The enable mode takes three bits, 8 to 10, most significant first.
            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });

            bits.Set(8, tmpBit[2]);
            bits.Set(9, tmpBit[1]);
            bits.Set(10, tmpBit[0]);
            bits.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);
            bits.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            bits.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
            bits.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);
            bits.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);
            bits.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);
            bits.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);
            bits.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);
            bits.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
            bits.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
            bits.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
            bits.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);

            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });

            // GearDetect_SpdSrc also keeps only its lowest bit, in bit 24.
            bits.Set(24, tmpBit[0]);
            bits.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
            bits.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
            bits.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            bits.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            bits.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            bits.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);

            // The two lockup enable modes take two bits each (32–33 and 34–35), most significant
            // first.
            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });

            bits.Set(32, tmpBit[1]);
            bits.Set(33, tmpBit[0]);

            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });

            bits.Set(34, tmpBit[1]);
            bits.Set(35, tmpBit[0]);
            bits.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);
            bits.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);
            bits.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);
            bits.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);
            bits.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);
            bits.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);
            bits.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);
            bits.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);

            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel) });

            bits.Set(44, tmpBit[1]);
            bits.Set(45, tmpBit[0]);
            bits.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);
            bits.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);
            bits.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);
            bits.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);
            bits.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);
            bits.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);

            // For example, vehicleMode = 2 sets bit 54 to 1 and bit 55 to 0.
            tmpBit = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });

            bits.Set(54, tmpBit[1]);
            bits.Set(55, tmpBit[0]);
            bits.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);

            // The bytes come from BitMisc.FromReverseBitArray, as in the other flag sections.
            byte[] tmpBuffer = BitMisc.FromReverseBitArray(bits);
            buffer.Add(tmpBuffer);

            return buffer;
        }
        /// <summary>
        /// Writes the injection angle table as three UInt16 values per entry: output, bank and
        /// angle. It then pads to INJANGLETABLECAPACITY entries, giving 3 × capacity values
        /// whenever the table holds no more entries than its capacity.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // After the first loop, item holds the last entry read, and the padding loop reuses
            // it. With an empty table item stays null, and zeros are written.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem item = null;

            // Entries are written in the order the Keys collection yields them. The keys
            // themselves are not written.
            foreach (int p in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[p];

                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is scaled by 10, so 12.5 is written as 125. Convert.ToUInt16 throws
                // OverflowException if the scaled value is negative or above 65535.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // The padding count is capacity minus current count. For example, with 3 entries,
            // capacity − 3 copies of the third entry follow. When the count reaches or exceeds
            // capacity, the loop runs zero times and nothing is cut off, so the buffer can exceed
            // the capacity size.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Bancada));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }
        /// <summary>
        /// Writes the ignition angle table as two UInt16 values per entry, output and angle × 10.
        /// The loop leaves item holding the last entry read, and the padding reuses it. An empty
        /// table leaves it null, so zeros are written.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem item = null;

            foreach (int p in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[p];

                buffer.Add(Convert.ToUInt16(item.Saida));
                // For example, Angulo = 20 is written as 200. A negative angle or a scaled value
                // above 65535 throws OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Padding fills up to IGNANGLETABLECAPACITY pairs. If the table already holds that
            // many or more, no pairs are added.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }
        /// <summary>
        /// Writes the wheel gap setup table as three UInt16 values per entry: gap teeth, teeth to
        /// the next gap, and threshold × 1000.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The padding below reuses the last entry read, or writes zeros when there is none.
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem item = null;

            foreach (int p in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[p];

                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is scaled by 1000, so 0.35 is written as 350. A threshold above
                // 65.535 or below zero throws OverflowException.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // Padding fills up to WHEELGAPSETUPTABLECAPACITY entries, using the same count rule as
            // the angle tables.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.GapTeeth));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Threshold * 1000));
            }

            return buffer;
        }
        /// <summary>
        /// Packs one edition-mode bit per configuration area into all 16 bits. Simples (or Auto for
        /// the pin modes) gives 0, and any other enum value gives 1, so an extra enum member would
        /// also be written as 1.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(0, false);
            else bits.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(1, false);
            else bits.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(2, false);
            else bits.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(3, false);
            else bits.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(4, false);
            else bits.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(5, false);
            else bits.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(6, false);
            else bits.Set(6, true);

            // The injection and ignition pin modes compare against PinModeEnum.Auto rather than
            // EditionModeEnum.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto) bits.Set(7, false);
            else bits.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto) bits.Set(8, false);
            else bits.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(9, false);
            else bits.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(10, false);
            else bits.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(11, false);
            else bits.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(12, false);
            else bits.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(13, false);
            else bits.Set(13, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(14, false);
            else bits.Set(14, true);

            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(15, false);
            else bits.Set(15, true);

            // All 16 bits are set explicitly before conversion.
            byte[] tmpBuffer = BitMisc.FromReverseBitArray(bits);
            buffer.Add(tmpBuffer);

            return buffer;
        }
        /// <summary>
        /// Packs the launch control flags into 16 bits. Unlike the edition flags, the enum-based
        /// bits here are 1 only for the named value (Avancado, AcimaCal, Roda_Traseira or
        /// Automatico) and 0 for every other value.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            // Bits 0 to 5 copy booleans directly.
            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) bits.Set(6, true);
            else bits.Set(6, false);

            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal) bits.Set(7, true);
            else bits.Set(7, false);

            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira) bits.Set(8, true);
            else bits.Set(8, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) bits.Set(9, true);
            else bits.Set(9, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico) bits.Set(10, true);
            else bits.Set(10, false);

            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) bits.Set(12, true);
            else bits.Set(12, false);

            // TwoStepInputMode is two bits, most significant first. For example, 1 sets bit 13 to
            // 0 and bit 14 to 1. Values of 4 or more are truncated.
            BitArray tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });

            bits.Set(13, tmpBit[1]);
            bits.Set(14, tmpBit[0]);
            // Bit 15 uses the last position, so all 16 bits are defined.
            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] tmpBuffer = BitMisc.FromReverseBitArray(bits);
            buffer.Add(tmpBuffer);

            return buffer;
        }
        /// <summary>
        /// Packs the throttle settings into 32 bits. Bits 0 to 24 are assigned, and bits 25 to 31
        /// keep their initial 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);

            // TpsType takes bits 0 and 1, most significant first.
            BitArray tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });

            bits.Set(0, tmpBit[1]);
            bits.Set(1, tmpBit[0]);

            // ThrottleSpeed takes three bits. For example, 6 (binary 110) sets bits 2, 3 and 4 to
            // 1, 1 and 0.
            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });

            bits.Set(2, tmpBit[2]);
            bits.Set(3, tmpBit[1]);
            bits.Set(4, tmpBit[0]);
            // Bits 5 and 6 are written explicitly as 0.
            bits.Set(5, false);
            bits.Set(6, false);
            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });

            bits.Set(8, tmpBit[1]);
            bits.Set(9, tmpBit[0]);

            // Throttle_1_Type and Throttle_2_Type each take three bits (10–12 and 17–19). Values
            // of 8 or more lose their upper bits.
            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });

            bits.Set(10, tmpBit[2]);
            bits.Set(11, tmpBit[1]);
            bits.Set(12, tmpBit[0]);
            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });

            bits.Set(17, tmpBit[2]);
            bits.Set(18, tmpBit[1]);
            bits.Set(19, tmpBit[0]);

            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });

            bits.Set(20, tmpBit[2]);
            bits.Set(21, tmpBit[1]);
            bits.Set(22, tmpBit[0]);

            // ThrottleInputMode takes the last two assigned bits, 23 and 24.
            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });

            bits.Set(23, tmpBit[1]);
            bits.Set(24, tmpBit[0]);

            byte[] tmpBuffer = BitMisc.FromReverseBitArray(bits);
            buffer.Add(tmpBuffer);

            return buffer;
        }
        /// <summary>
        /// Packs the idle control flags into 16 bits. Bits 0 to 14 are assigned, and bit 15 stays
        /// 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType takes bits 1 to 3, most significant first. For example, 4 (binary 100)
            // sets them to 1, 0 and 0.
            BitArray tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });

            bits.Set(1, tmpBit[2]);
            bits.Set(2, tmpBit[1]);
            bits.Set(3, tmpBit[0]);
            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType fills bits 5 to 7 the same way.
            tmpBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });

            bits.Set(5, tmpBit[2]);
            bits.Set(6, tmpBit[1]);
            bits.Set(7, tmpBit[0]);
            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            bits.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            bits.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            bits.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            // The bytes come from BitMisc.FromReverseBitArray, as in the other flag sections.
            byte[] tmpBuffer = BitMisc.FromReverseBitArray(bits);
            buffer.Add(tmpBuffer);

            return buffer;
        }
    }
}
