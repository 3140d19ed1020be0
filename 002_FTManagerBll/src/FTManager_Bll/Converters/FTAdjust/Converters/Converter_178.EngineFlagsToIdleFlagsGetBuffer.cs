/*
 * Packs the adjustment settings held in Ajuste.Config into byte buffers, with one private method
 * per flag group or table, and each method returns a new ByteArray. Flag methods place booleans
 * and enum choices at fixed indexes of a BitArray. Multi-bit enum fields are spread over adjacent
 * indexes with the most significant bit at the lowest index, and the positions then go through
 * BitMisc.FromReverseBitArray to become bytes. Table methods write each entry as UInt16 values,
 * scale fractional quantities to integers, and pad up to the table's fixed capacity. The methods
 * only read configuration and keep nothing between calls, so their order does not change their
 * results.
 */
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Builds the 64-position engine flag word. Two-valued enums become one position, which is
        /// false for the value named in the test and true for any other. Booleans are copied as
        /// they are. Enum fields wider than one bit take adjacent positions, most significant bit
        /// first.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Every one of the 64 positions is set explicitly below, so none relies on the
            // BitArray's initial false.
            BitArray ba = new BitArray(64);


            // This test only checks for Pistao, so any other EngineType value, including one added
            // later, sets position 0 to true.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao) ba.Set(0, false); else ba.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) ba.Set(1, false); else ba.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled) ba.Set(2, false); else ba.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS) ba.Set(3, false); else ba.Set(3, true);

            // The enum value goes into a 32-bit BitArray so its bits can be read by index, and
            // only bits 1 and 0 are used. For example, WheelSensor = 2 (binary 10) makes position
            // 4 true and position 5 false. Higher bits are dropped, so a value of 5 (101) is
            // written the same as 1.
            BitArray baWheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            ba.Set(4, baWheelSensor[1]);
            ba.Set(5, baWheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida) ba.Set(6, false); else ba.Set(6, true);

            // This is a three-bit field written most significant bit first. CamSensor = 6 (binary
            // 110) writes true, true, false at positions 7, 8 and 9.
            BitArray baCamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            ba.Set(7, baCamSensor[2]);
            ba.Set(8, baCamSensor[1]);
            ba.Set(9, baCamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida) ba.Set(10, false); else ba.Set(10, true);

            ba.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal) ba.Set(12, false); else ba.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single) ba.Set(13, false); else ba.Set(13, true);

            ba.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge takes three positions, 15 to 17, in the same order. Its bits 3 and
            // above are not written.
            BitArray baIgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            ba.Set(15, baIgnOutputEdge[2]);
            ba.Set(16, baIgnOutputEdge[1]);
            ba.Set(17, baIgnOutputEdge[0]);

            ba.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is always true, whatever the configuration.
            ba.Set(19, true);
            ba.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // The bank modes are three bits each: BankA_Mode goes to 21–23 and BankB_Mode to
            // 25–27.
            BitArray baBankAMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            ba.Set(21, baBankAMode[2]);
            ba.Set(22, baBankAMode[1]);
            ba.Set(23, baBankAMode[0]);

            ba.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray baBankBMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            ba.Set(25, baBankBMode[2]);
            ba.Set(26, baBankBMode[1]);
            ba.Set(27, baBankBMode[0]);

            // From here on, fields go through Convert.ToByte and an 8-bit BitArray. An enum value
            // outside 0..255 throws OverflowException here, while the Int16 conversions above
            // throw only outside the short range.
            BitArray baAngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            ba.Set(28, baAngleMode[1]);
            ba.Set(29, baAngleMode[0]);

            // Positions 30 and 31 are constant false.
            ba.Set(30, false);
            ba.Set(31, false);
            ba.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            ba.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            ba.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            ba.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // These are the two low bits of WheelCamSensorCondMode. Value 1 gives false at 36 and
            // true at 37.
            BitArray baWheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            ba.Set(36, baWheelCamSensorCondMode[1]);
            ba.Set(37, baWheelCamSensorCondMode[0]);

            ba.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three positions, 39 to 41. A value of 3 (binary 011) writes false,
            // true, true.
            BitArray baWheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            ba.Set(39, baWheelType[2]);
            ba.Set(40, baWheelType[1]);
            ba.Set(41, baWheelType[0]);

            ba.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode has two bits at 43 and 44. Later 2-bit fields (MSDCutType, DwellMode,
            // HardCut_ValueMode) follow the same high-bit-first order.
            BitArray baHardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            ba.Set(43, baHardCutMode[1]);
            ba.Set(44, baHardCutMode[0]);

            ba.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            ba.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            ba.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            ba.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray baMSDCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            ba.Set(49, baMSDCutType[1]);
            ba.Set(50, baMSDCutType[0]);

            ba.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            ba.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            ba.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray baDwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            ba.Set(54, baDwellMode[1]);
            ba.Set(55, baDwellMode[0]);

            ba.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            ba.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            ba.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            ba.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            BitArray baHardCut2StepResume_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            ba.Set(60, baHardCut2StepResume_Mode[1]);
            ba.Set(61, baHardCut2StepResume_Mode[0]);

            ba.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // This test is the other way round from the earlier ones: the position is true only
            // when the value equals Multiplos, and false for every other decoder mode.
            if (Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos) ba.Set(63, true); else ba.Set(63, false);

            // Each flag's index above is its place in this conversion. Moving or reusing an index
            // changes where that flag and any displaced flag land in the output bytes.
            byte[] npBA = BitMisc.FromReverseBitArray(ba);
            buffer.Add(npBA);

            return buffer;

        }

        /// <summary>
        /// Builds a 16-position word in which only positions 0 to 6 are assigned. Positions 7 to 15
        /// keep the BitArray's initial false.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray ba = new BitArray(16);

            ba.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);
            ba.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);
            ba.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

            // This is a two-bit field, high bit first. HardCut_CustomIgnMode = 1 gives false at 3
            // and true at 4, and values above 3 lose their upper bits.
            BitArray baHardCut_CustomIgnMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            ba.Set(3, baHardCut_CustomIgnMode[1]);
            ba.Set(4, baHardCut_CustomIgnMode[0]);

            // HardCut_RPMOption uses the same two-bit layout at positions 5 and 6.
            BitArray baHardCut_RPMOption = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            ba.Set(5, baHardCut_RPMOption[1]);
            ba.Set(6, baHardCut_RPMOption[0]);
    

            byte[] npBA = BitMisc.FromReverseBitArray(ba);
            buffer.Add(npBA);

            return buffer;

        }

        /// <summary>
        /// Builds the 64-position auxiliary output word. Field widths here range from one to four
        /// bits. Two enum fields contribute only their lowest bit, and all 64 positions end up
        /// assigned.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray ba = new BitArray(64, false);

            // Nitro1_Mode is a four-bit field at positions 0 to 3, most significant bit first. A
            // value of 9 (binary 1001) writes true, false, false, true.
            BitArray NitroMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            ba.Set(0, NitroMode[3]);
            ba.Set(1, NitroMode[2]);
            ba.Set(2, NitroMode[1]);
            ba.Set(3, NitroMode[0]);

            ba.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
            ba.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            ba.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

            // Only bit 0 of Bracket_PreStagingOut_Mode is kept, so the values 0 and 2 give the
            // same output at position 7.
            BitArray b8 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            ba.Set(7, b8[0]);

            // The enable mode takes three positions, 8 to 10. A value of 5 (binary 101) writes
            // true, false, true.
            BitArray baBracketPreStagingOut_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            ba.Set(8, baBracketPreStagingOut_EnableMode[2]);
            ba.Set(9, baBracketPreStagingOut_EnableMode[1]);
            ba.Set(10, baBracketPreStagingOut_EnableMode[0]);

            ba.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
            ba.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);
            ba.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            ba.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
            ba.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);
            ba.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);
            ba.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);
            ba.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);
            ba.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);
            ba.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
            ba.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
            ba.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
            ba.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);


            // As with position 7, only the lowest bit of GearDetect_SpdSrc is written, at position
            // 24.
            BitArray baGearDetect_SpdSrc = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            ba.Set(24, baGearDetect_SpdSrc[0]);

            ba.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
            ba.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
            ba.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            ba.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            ba.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            ba.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            ba.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);

            // The lockup ON and OFF enable modes each take two bits, at 32–33 and 34–35.
            BitArray baLockup_ON_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            ba.Set(32, baLockup_ON_EnableMode[1]);
            ba.Set(33, baLockup_ON_EnableMode[0]);

            BitArray baLockup_OFF_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            ba.Set(34, baLockup_OFF_EnableMode[1]);
            ba.Set(35, baLockup_OFF_EnableMode[0]);

            ba.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);
            ba.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);
            ba.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);
            ba.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);
            ba.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);
            ba.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);
            ba.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);
            ba.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);

            // StepMotorModel is two bits at 44 and 45. A value of 2 gives true, then false.
            BitArray baStepMotorModel = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel) });
            ba.Set(44, baStepMotorModel[1]);
            ba.Set(45, baStepMotorModel[0]);

            ba.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);
            ba.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);
            ba.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);
            ba.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);
            ba.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);
            ba.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);
            ba.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);
            ba.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);

            BitArray baVehicleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
            ba.Set(54, baVehicleMode[1]);
            ba.Set(55, baVehicleMode[0]);

            ba.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);

            // Eletro2_Source is three bits at 57 to 59, high bit first.
            BitArray baEletro2_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Eletro2_Source) });
            ba.Set(57, baEletro2_Source[2]);
            ba.Set(58, baEletro2_Source[1]);
            ba.Set(59, baEletro2_Source[0]);

            BitArray baAC_RPM_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source) });
            ba.Set(60, baAC_RPM_Source[1]);
            ba.Set(61, baAC_RPM_Source[0]);

            // This last two-bit field fills positions 62 and 63, which completes all 64 positions.
            BitArray baTimeBasedOut_RPM_Source_RPM_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source) });
            ba.Set(62, baTimeBasedOut_RPM_Source_RPM_Source[1]);
            ba.Set(63, baTimeBasedOut_RPM_Source_RPM_Source[0]);


            byte[] npBA = BitMisc.FromReverseBitArray(ba);
            buffer.Add(npBA);

            return buffer;

        }
        
        /// <summary>
        /// Writes the injection angle table as three UInt16 values per entry: Saida, Bancada and
        /// Angulo times ten. Entries come out in the order the Table's Keys enumerate them, with no
        /// sorting here.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // item is declared outside the loop, so after the loop it still holds the last entry
            // written, and the padding loop reuses it.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem item = null;

            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // Angulo is stored in tenths, so an angle of 12.5 is written as 125. A scaled
                // value below 0 or above 65535 makes Convert.ToUInt16 throw OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Pads the table to its fixed capacity by repeating the last entry's values, so the
            // buffer always holds capacity x 3 words. If the table is empty, item is still null
            // and zeros are written.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // For example, a capacity of 4 with entries A and B writes the rows A, B, B, B.
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Bancada));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }
             
            // With no more entries than the capacity, the buffer is capacity × 3 words. If the
            // table holds more, the padding count is negative, the loop does not run, and every
            // entry is still written, so the buffer is longer.
            return buffer;

        }

        /// <summary>
        /// Writes the ignition angle table as two UInt16 values per entry: Saida and Angulo times
        /// ten.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem item = null;


            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(item.Saida));
                // This is stored in tenths: 15 becomes 150. A negative angle gives a negative
                // product, which makes Convert.ToUInt16 throw OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Pads to the fixed capacity by repeating the last entry, so the buffer always holds
            // capacity x 2 words whatever the table size. An empty table leaves item null, and
            // this loop then writes zeros.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // For example, a capacity of 3 with one entry A writes the rows A, A, A.
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }
            
            // A table larger than its capacity is not trimmed, so the buffer grows by two words
            // for each extra entry.
            return buffer;

        }

        /// <summary>
        /// Writes the wheel gap setup table as three UInt16 values per entry: GapTeeth,
        /// TeethNextGap and Threshold times 1000.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem item = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // Threshold is stored in thousandths, so 0.5 becomes 500. A threshold above 65.535
                // or below zero makes Convert.ToUInt16 throw OverflowException.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // Pads to the fixed capacity by repeating the last entry, so the buffer length stays
            // at capacity x 3 words. An empty table leaves item null, and the padding is zeros.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // The padding rows repeat the last entry's scaled threshold as well, so they match
                // that entry's values exactly.
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.GapTeeth));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Threshold * 1000));
            }
                       

            // As in the other tables, extra entries beyond the capacity are still written and
            // lengthen the buffer.
            return buffer;

        }


        /// <summary>
        /// Builds a 16-position word in which every position is a two-way choice. Simples, or Auto
        /// for the pin modes, gives false, and any other value gives true. All 16 positions are
        /// assigned.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray ba = new BitArray(16);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(0, false); else ba.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(1, false); else ba.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(2, false); else ba.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(3, false); else ba.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(4, false); else ba.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(5, false); else ba.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(6, false); else ba.Set(6, true);
            // Positions 7 and 8 are tested against PinModeEnum rather than EditionModeEnum, and
            // Auto means false.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) ba.Set(7, false); else ba.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) ba.Set(8, false); else ba.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(9, false); else ba.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(10, false); else ba.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(11, false); else ba.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(12, false); else ba.Set(12, true);
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(13, false); else ba.Set(13, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(14, false); else ba.Set(14, true);
            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples) ba.Set(15, false); else ba.Set(15, true);

            // The positions 0 to 15 set above define where each edition mode lands once converted
            // to bytes.
            byte[] npBA = BitMisc.FromReverseBitArray(ba);
            buffer.Add(npBA);

            return buffer;

        }

        /// <summary>
        /// Builds the 16-position launch control word. At positions 6 to 10 and 12 the bit is true
        /// only when the enum equals the value named in the test, so every other value of that enum
        /// gives false.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray ba = new BitArray(16);

            ba.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            ba.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            ba.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            ba.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            ba.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            ba.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            ba.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            ba.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            ba.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            ba.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            ba.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            ba.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            ba.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // TwoStepInputMode is two bits at 13 and 14, high bit first. A value of 2 gives true,
            // then false. The value is converted to Int16 and then widened into the Int32 array,
            // and only its bits 1 and 0 are read.
            BitArray baTwoStepInputMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            ba.Set(13, baTwoStepInputMode[1]);
            ba.Set(14, baTwoStepInputMode[0]);
            // Position 15 completes the word, so all 16 positions are assigned.
            ba.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);


            byte[] npBA = BitMisc.FromReverseBitArray(ba);
            buffer.Add(npBA);

            return buffer;

        }

        /// <summary>
        /// Builds a 32-position throttle word. Positions 0 to 24 are assigned and positions 25 to
        /// 31 stay false. Multi-bit fields take two or three positions, most significant bit first.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray ba = new BitArray(32);

            // TpsType is two bits: a value of 3 (binary 11) writes true at both 0 and 1. Bits
            // above bit 1 are ignored.
            BitArray baTpsType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });

            ba.Set(0, baTpsType[1]);
            ba.Set(1, baTpsType[0]);

            // ThrottleSpeed is three bits at 2 to 4. A value of 4 (binary 100) writes true, false,
            // false.
            BitArray baThrottleSpeed = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            ba.Set(2, baThrottleSpeed[2]);
            ba.Set(3, baThrottleSpeed[1]);
            ba.Set(4, baThrottleSpeed[0]);

            // Positions 5 and 6 are constant false, whatever the configuration.
            ba.Set(5, false);
            ba.Set(6, false);
            ba.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray baPedalType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });

            ba.Set(8, baPedalType[1]);
            ba.Set(9, baPedalType[0]);

            // Throttle_1_Type takes 10 to 12, and Throttle_2_Type further down takes 17 to 19,
            // with the same bit order.
            BitArray baThrottle_1_Type = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            ba.Set(10, baThrottle_1_Type[2]);
            ba.Set(11, baThrottle_1_Type[1]);
            ba.Set(12, baThrottle_1_Type[0]);
            ba.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            ba.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            ba.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            ba.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            BitArray Throttle_2_Type = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            ba.Set(17, Throttle_2_Type[2]);
            ba.Set(18, Throttle_2_Type[1]);
            ba.Set(19, Throttle_2_Type[0]);

            // PedalMode is three bits at 20 to 22. ThrottleInputMode follows with two bits at 23
            // and 24.
            BitArray baPedalMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            ba.Set(20, baPedalMode[2]);
            ba.Set(21, baPedalMode[1]);
            ba.Set(22, baPedalMode[0]);

            BitArray baThrottleInputMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });
            ba.Set(23, baThrottleInputMode[1]);
            ba.Set(24, baThrottleInputMode[0]);

            byte[] npBA = BitMisc.FromReverseBitArray(ba);
            buffer.Add(npBA);

            return buffer;

        }

        /// <summary>
        /// Builds the 16-position idle word. Positions 0 to 14 are assigned and position 15 stays
        /// false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray ba = new BitArray(16);

            ba.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType is three bits at 1 to 3, high bit first. A value of 4 (binary 100)
            // writes true, false, false, and bits above bit 2 are dropped.
            BitArray baActuatorType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            ba.Set(1, baActuatorType[2]);
            ba.Set(2, baActuatorType[1]);
            ba.Set(3, baActuatorType[0]);

            ba.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType uses the same three-bit layout at positions 5 to 7.
            BitArray baStepMotorType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            ba.Set(5, baStepMotorType[2]);
            ba.Set(6, baStepMotorType[1]);
            ba.Set(7, baStepMotorType[0]);

            // Positions 8 to 14 are booleans copied straight from IdleFlags.
            ba.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            ba.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            ba.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            ba.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            ba.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            ba.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            ba.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);


            byte[] npBA = BitMisc.FromReverseBitArray(ba);
            buffer.Add(npBA);

            return buffer;

        }

    }
}
