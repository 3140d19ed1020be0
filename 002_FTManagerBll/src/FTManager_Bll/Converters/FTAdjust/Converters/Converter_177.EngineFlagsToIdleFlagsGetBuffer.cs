/*
 * Turns parts of the Ajuste configuration into byte blocks. Each method reads one flags group or
 * table from Ajuste.Config and returns a new ByteArray. The flag methods fill a fixed-length
 * BitArray (16, 32 or 64 positions) one position at a time, writing multi-bit enum fields with the
 * value's most significant bit at the lowest position. They then pass the array to
 * BitMisc.FromReverseBitArray to get the bytes. The table methods write each entry as UInt16
 * values, scaling fractional fields to integers, then pad with copies of the last entry up to the
 * table's fixed capacity. The shown methods only read Ajuste.Config and each builds its own
 * buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {
      
        /// <summary>
        /// Packs the engine configuration into 64 fixed positions and returns the converted bytes.
        /// Two-valued enums become a single bit that is false for one named value (Pistao, TPS,
        /// Subida, Normal, Single) and true for anything else, so any unexpected enum value encodes
        /// as the second option.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // Every position starts false, so any position left unset, including the reserved bits
            // 30-31, stays zero; the length of 64 fixes the block size.
            BitArray ba = new BitArray(64, false);

            // Engine Type
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                ba.Set(0, false);
            else
                ba.Set(0, true);
            // Main map
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                ba.Set(1, false);
            else
                ba.Set(1, true);
            // The sense is inverted here: Enabled clears bit 2 and every other value sets it.
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                ba.Set(2, false);
            else
                ba.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                ba.Set(3, false);
            else
                ba.Set(3, true);
            // Sensor ref wheel
            int t = Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor);
            // A BitArray built over an int indexes its bits from the least significant, so index 0
            // is the value's lowest bit. Convert.ToInt16 throws OverflowException if the enum's
            // numeric value does not fit in Int16.
            var bitEngineInputWheel_1 = new BitArray(new[] { t });
            // Two-bit field at 4-5, written most significant bit first. WheelSensor value 2
            // (binary 10) gives bit 4 true and bit 5 false. Bits above bit 1 of the value are
            // dropped, so 4 encodes as 00.
            ba.Set(4, bitEngineInputWheel_1[1]);
            ba.Set(5, bitEngineInputWheel_1[0]);
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                ba.Set(6, false);
            else
                ba.Set(6, true);
            // Sensor ref cam   
            t = Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor);
            var bitEngineInputCam_1 = new BitArray(new[] { t });
            // Three-bit cam field at 7-9, high bit first: CamSensor 5 (binary 101) sets bits 7 and
            // 9 and clears bit 8. Values above 7 lose their upper bits.
            ba.Set(7, bitEngineInputCam_1[2]);
            ba.Set(8, bitEngineInputCam_1[1]);
            ba.Set(9, bitEngineInputCam_1[0]);
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                ba.Set(10, false);
            else
                ba.Set(10, true);
            // Ignition
            ba.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            // Normal clears bit 12 and any other wasted-spark value sets it.
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                ba.Set(12, false);
            else
                ba.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                ba.Set(13, false);
            else
                ba.Set(13, true);
            // Plain booleans such as Distributor map straight onto their position with no enum
            // comparison.
            ba.Set(14, Ajuste.Config.EngineFlags.Distributor);
            // Output IGN
            t = Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge);
            var bitIgnOut_1 = new BitArray(new[] { t });
            // The output edge takes three bits, 15-17, in the same high-bit-first order as the cam
            // field.
            ba.Set(15, bitIgnOut_1[2]);
            ba.Set(16, bitIgnOut_1[1]);
            ba.Set(17, bitIgnOut_1[0]);
            ba.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is written true whatever the configuration holds.
            ba.Set(19, true);
           
            // Injection
            ba.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            // Bank A and bank B each get an enable bit followed by a three-bit mode (20-23 and
            // 24-27), laid out the same way. Mode 6 (110) sets bits 21 and 22 and clears 23.
            t = Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode);
            var bitInjBankA_1 = new BitArray(new[] { t });
            ba.Set(21, bitInjBankA_1[2]);
            ba.Set(22, bitInjBankA_1[1]);
            ba.Set(23, bitInjBankA_1[0]);
            ba.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            t = Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode);
            var bitInjBankB_1 = new BitArray(new[] { t });
            ba.Set(25, bitInjBankB_1[2]);
            ba.Set(26, bitInjBankB_1[1]);
            ba.Set(27, bitInjBankB_1[0]);

            // Convert.ToByte throws OverflowException when AngleMode is outside 0-255. A BitArray
            // over a byte also indexes from the least significant bit.
            var bitAngleINJ_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            // AngleMode value 1 gives bit 28 false and bit 29 true.
            ba.Set(28, bitAngleINJ_1[1]);
            ba.Set(29, bitAngleINJ_1[0]);
            // Written false explicitly, which matches the initial state.
            ba.Set(30, false);
            ba.Set(31, false);

            ba.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            ba.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            ba.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            ba.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
            // The wheel/cam sensor condition mode takes two bits, 36-37, high bit first.
            var bitECam_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            ba.Set(36, bitECam_1[1]);
            ba.Set(37, bitECam_1[0]);
            ba.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
           
            // Wheel type uses three bits, 39-41; values above 7 lose their high bits.
            var bitWheel_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            ba.Set(39, bitWheel_1[2]);
            ba.Set(40, bitWheel_1[1]);
            ba.Set(41, bitWheel_1[0]);
            ba.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            // Hard cut mode takes two bits, 43-44: value 3 sets both and value 0 clears both.
            var bitHC_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            ba.Set(43, bitHC_1[1]);
            ba.Set(44, bitHC_1[0]);
            ba.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            ba.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            ba.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            ba.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            // The MSD cut type is a two-bit field at 49-50, in the same order as the other two-bit
            // fields.
            var bitMSDcut_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            ba.Set(49, bitMSDcut_1[1]);
            ba.Set(50, bitMSDcut_1[0]);
            ba.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            ba.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            ba.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
            // Bit 54-55
            var bitDwell_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            ba.Set(54, bitDwell_1[1]);
            ba.Set(55, bitDwell_1[0]);
            // Bit 56-57
            ba.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            ba.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            // Bit 58
            ba.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            ba.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
            // Bit 60-61
            var bitHCValue_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            // The hard cut value mode fills 60-61, high bit first.
            ba.Set(60, bitHCValue_1[1]);
            ba.Set(61, bitHCValue_1[0]);

            ba.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Bit 63 is true only when the decoder mode is Multiplos; every other mode leaves it
            // false.
            ba.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // BitMisc.FromReverseBitArray turns the 64 positions into bytes, and its ordering
            // decides where each position lands in the output.
            byte[] bte = BitMisc.FromReverseBitArray(ba);


            // Each call builds a new ByteArray, so separate calls never share a buffer.
            b.Add(bte);
            return b;
        }  
      
        /// <summary>
        /// Second engine flags group over 16 positions. Only 0-6 are assigned, and 7-15 keep their
        /// initial false.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray ba = new BitArray(16, false);

            // Bit 0
            ba.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);

            // Bit 1
            ba.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);

            // Bit 2
            ba.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);


            // Two-bit custom ignition mode at 3-4, high bit first: value 2 gives bit 3 true and
            // bit 4 false.
            var bitHCTime_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            ba.Set(3, bitHCTime_1[1]);
            ba.Set(4, bitHCTime_1[0]);

            // The RPM option fills 5-6 in the same order; values above 3 keep only their low two
            // bits.
            var bitHCRpm_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            ba.Set(5, bitHCRpm_1[1]);
            ba.Set(6, bitHCRpm_1[0]);
            //  7 - 15 unused

            byte[] bte = BitMisc.FromReverseBitArray(ba);

            b.Add(bte);
            return b;
        }

        /// <summary>
        /// Auxiliary output flags over 64 positions, mixing single booleans with one-, two-, three-
        /// and four-bit enum fields. They are converted to bytes the same way as the engine flags.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray ba = new BitArray(64, false);

            // 0-3  Nitro Type
            var bitNitroOut_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            // Nitro mode is the only four-bit field here, at 0-3, high bit first. Value 9 (1001)
            // sets bits 0 and 3 only; values above 15 lose their upper bits.
            ba.Set(0, bitNitroOut_1[3]);
            ba.Set(1, bitNitroOut_1[2]);
            ba.Set(2, bitNitroOut_1[1]);
            ba.Set(3, bitNitroOut_1[0]);
            // 4-5  FuelFlows
            ba.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);

            ba.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);

            // 6-11 Bracket prestag
            ba.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

            var bitPrestagingOut_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            // Only the lowest bit of the pre-staging output mode is kept, so this position tells
            // apart only even and odd values.
            ba.Set(7, bitPrestagingOut_1[0]); 
  
            var bitPrestagingOut_2 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            // The pre-staging enable mode is a three-bit field at 8-10: value 4 (100) sets only
            // bit 8.
            ba.Set(8, bitPrestagingOut_2[2]);
            ba.Set(9, bitPrestagingOut_2[1]);
            ba.Set(10, bitPrestagingOut_2[0]);

            ba.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);

            // 12
            ba.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);

            // 13-19    Throttle Stop
            ba.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            ba.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
            ba.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);

            // 16
            ba.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);

            // 17
            ba.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);

            // 18
            ba.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);

            // 19
            ba.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);

            // 20-23    Fuel Calc
            ba.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
            ba.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
            ba.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
            ba.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);
            // 24    Gear Detect

            var bitGear_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            // The gear detection speed source is also cut down to its lowest bit, at position 24.
            ba.Set(24, bitGear_1[0]);
            // 25
            ba.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);

            ba.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);

            ba.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            ba.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            ba.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            ba.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            ba.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);

            // 32-35
            var bitConverterLockup_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            // The lockup on and off enable modes each take two bits, at 32-33 and 34-35, high bit
            // first.
            ba.Set(32, bitConverterLockup_1[1]);
            ba.Set(33, bitConverterLockup_1[0]);
            var bitConverterUnLock_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            ba.Set(34, bitConverterUnLock_1[1]);
            ba.Set(35, bitConverterUnLock_1[0]);

            // 36
            ba.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);
            // 37
            ba.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);

            ba.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);

            // 39-43
            ba.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);

            ba.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);

            ba.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);

            ba.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);

            ba.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);

            // 44-45
            var bitStepMotor_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel) });
            // The step motor model takes two bits, 44-45.
            ba.Set(44, bitStepMotor_1[1]);
            ba.Set(45, bitStepMotor_1[0]);

            ba.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);

            ba.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);

            ba.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);

            // 49-53
            ba.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);
            // Each external ignition compensation switch from 49 to 53 is a plain boolean with its
            // own position.
            ba.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);
            ba.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);
            ba.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);
            ba.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);

            // 54-55
            var bitLaunchCtrl_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
            // vehicleMode fills 54-55, high bit first: value 1 gives bit 54 false and bit 55 true.
            ba.Set(54, bitLaunchCtrl_1[1]);
            ba.Set(55, bitLaunchCtrl_1[0]);

            ba.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);
            // 57-59
            var bitEletro1Src_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Eletro2_Source) });
            // Eletro2_Source is written as three bits at 57-59; Convert.ToByte throws
            // OverflowException above 255.
            ba.Set(57, bitEletro1Src_1[2]);
            ba.Set(58, bitEletro1Src_1[1]);
            ba.Set(59, bitEletro1Src_1[0]);
            // 60-61
            var bitACRPMsrc_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source) });
            // The A/C RPM source takes two bits, 60-61.
            ba.Set(60, bitACRPMsrc_1[1]);
            ba.Set(61, bitACRPMsrc_1[0]);
            // 62-63
            var bitTMBasedOutRPM_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source) });
            // The time-based output RPM source fills the last two positions, 62-63.
            ba.Set(62, bitTMBasedOutRPM_1[1]);
            ba.Set(63, bitTMBasedOutRPM_1[0]);

            // Same byte conversion as the other flag groups.
            byte[] bte = BitMisc.FromReverseBitArray(ba);


            b.Add(bte);
            return b;
        }
        
        /// <summary>
        /// Writes the injection angle table as three UInt16 values per entry (output, bank, angle),
        /// in the order Table.Keys enumerates, then pads to the fixed capacity.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // Declared outside the loop so the padding step can reuse the last entry written; null
            // here means the table was empty.
            InjectionAngleItem injAngle = null;

            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                injAngle = Ajuste.Config.InjAngleTable.Table[key];

                b.Add(Convert.ToUInt16(injAngle.Saida));
                b.Add(Convert.ToUInt16(injAngle.Bancada));
                // The angle is stored in tenths, so 12.5 becomes 125. Convert.ToUInt16 throws
                // OverflowException for a scaled result below 0 or above 65535, and any fraction
                // left after scaling is rounded rather than truncated.
                b.Add(Convert.ToUInt16((injAngle.Angulo * 10)));
            }
            // Pads the buffer to a fixed INJANGLETABLECAPACITY entries so the block length is
            // constant; each padding entry repeats the last real entry (output, bank, angle). With
            // an empty table injAngle stays null and this loop writes zeros.
            for (int i = 0; i < (InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count); i++)
            {
                // Padding entries use the same conversions as real ones, so they can throw the
                // same way. A Count above capacity makes this loop add nothing.
                b.Add(injAngle == null ? (UInt16)0 : Convert.ToUInt16(injAngle.Saida));
                b.Add(injAngle == null ? (UInt16)0 : Convert.ToUInt16(injAngle.Bancada));
                b.Add(injAngle == null ? (UInt16)0 : Convert.ToUInt16((injAngle.Angulo * 10)));
            }
            return b;
        }
        /// <summary>
        /// Same pattern as the injection table, but each entry is two UInt16 values: output, and
        /// angle in tenths.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray b = new ByteArray();
            IgnitionAngleItem ignAngle = null;

            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                ignAngle = Ajuste.Config.IgnAngleTable.Table[key];

                b.Add(Convert.ToUInt16(ignAngle.Saida));
                // Angle in tenths: 8.3 becomes 83; negative angles make Convert.ToUInt16 throw
                // OverflowException.
                b.Add(Convert.ToUInt16((ignAngle.Angulo * 10)));
            }
            // Pads to IGNANGLETABLECAPACITY entries by repeating the last real entry; an empty
            // table leaves ignAngle null and zeros are written. If Count exceeds the capacity the loop
            // simply adds nothing and the block grows.
            for (int i = 0; i < (IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count); i++)
            {
                b.Add(ignAngle == null ? (UInt16)0 : Convert.ToUInt16(ignAngle.Saida));
                b.Add(ignAngle == null ? (UInt16)0 : Convert.ToUInt16((ignAngle.Angulo * 10)));
            }
            return b;
        }

        /// <summary>
        /// Writes wheel gap setup entries as three UInt16 values each (teeth at the gap, teeth to
        /// the next gap, threshold in thousandths), padded to the table's fixed capacity.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // Holds the last entry seen, for the padding loop; it stays null for an empty table.
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem _whGapItem = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                _whGapItem = Ajuste.Config.WheelGapTable.Table[key];

                b.Add(Convert.ToUInt16(_whGapItem.GapTeeth));
                b.Add(Convert.ToUInt16(_whGapItem.TeethNextGap));
                // The threshold is scaled by 1000, so 0.35 becomes 350. A threshold above 65.535
                // goes past UInt16 and throws OverflowException.
                b.Add(Convert.ToUInt16((_whGapItem.Threshold * 1000)));
            }
            // Pads to WHEELGAPSETUPTABLECAPACITY entries with copies of the last real gap item; an
            // empty table gets zeros because _whGapItem is still null.
            for (int i = 0; i < (FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count); i++)
            {
                // When Count exceeds the capacity, this loop body never runs and the block is
                // longer than the fixed size.
                b.Add(_whGapItem == null ? (UInt16)0 : Convert.ToUInt16(_whGapItem.GapTeeth));
                b.Add(_whGapItem == null ? (UInt16)0 : Convert.ToUInt16(_whGapItem.TeethNextGap));
                b.Add(_whGapItem == null ? (UInt16)0 : Convert.ToUInt16((_whGapItem.Threshold * 1000)));
            }
            return b;
        }

        /// <summary>
        /// One bit per editing mode across all 16 positions. A bit is false for Simples (or Auto,
        /// for the pin modes at 7 and 8) and true for any other value.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray ba = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(0, false);
            else
                ba.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(1, false);
            else
                ba.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(2, false);
            else
                ba.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(3, false);
            else
                ba.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(4, false);
            else
                ba.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(5, false);
            else
                ba.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(6, false);
            else
                ba.Set(6, true);

            // The pin modes compare against PinModeEnum.Auto rather than EditionModeEnum.Simples.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                ba.Set(7, false);
            else
                ba.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                ba.Set(8, false);
            else
                ba.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(9, false);
            else
                ba.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(10, false);
            else
                ba.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(11, false);
            else
                ba.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(12, false);
            else
                ba.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(13, false);
            else
                ba.Set(13, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(14, false);
            else
                ba.Set(14, true);

            // Position 15 is the last one used, so this group fills its 16 positions completely.
            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(15, false);
            else
                ba.Set(15, true);

            byte[] bte = BitMisc.FromReverseBitArray(ba);

            b.Add(bte);
            return b;
        }
        /// <summary>
        /// Launch control flags over 16 positions, all assigned. Unlike the engine flags, the enum
        /// bits here are true when the value matches the named option (Avancado, AcimaCal,
        /// Roda_Traseira, Automatico) and false otherwise.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray ba = new BitArray(16, false);
            //  0
            ba.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            //  1
            ba.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            //  2
            ba.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            //  3
            ba.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            //  4
            ba.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            //  5
            ba.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            //  6     Two Step Retard Advanced Mode
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                ba.Set(6, true);
            else
                ba.Set(6, false);
            //  7     Two Sensor Def
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                ba.Set(7, true);
            else
                ba.Set(7, false);
            //  8     Two Step Speed Reference
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                ba.Set(8, true);
            else
                ba.Set(8, false);
            //  9     Three Step Retard Advanced Mode
            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                ba.Set(9, true);
            else
                ba.Set(9, false);
            // 10    Three Step Input Mode
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                ba.Set(10, true);
            else
                ba.Set(10, false);
            // 11    Three Step Use TPS
            ba.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            // 12    Burnout Retard Advanced Mode
            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                ba.Set(12, true);
            else
                ba.Set(12, false);
            // 13-14 Two Step Input Mode
            var bitLc1_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // Two-bit input mode at 13-14, high bit first. The Int16 from Convert.ToInt16 widens
            // to int for the BitArray constructor.
            ba.Set(13, bitLc1_1[1]);
            ba.Set(14, bitLc1_1[0]);
            // 15    TwoStepLockTimeEN
            ba.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // The var here is the byte array from the same conversion used by the other groups.
            var bte = BitMisc.FromReverseBitArray(ba);
            b.Add(bte);
            return b;
        }

        /// <summary>
        /// Throttle and pedal flags over 32 positions. Only 0-24 are assigned, so 25-31 stay false.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray ba = new BitArray(32, false);
            //  0-1     TPS Type
            var bitTPS1_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            // TPS type takes two bits, 0-1: value 3 sets both, value 2 sets only bit 0.
            ba.Set(0, bitTPS1_1[1]);
            ba.Set(1, bitTPS1_1[0]);
            // 2-4  TPS Speed 
            var bitTP1_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            // Throttle speed is a three-bit field at 2-4, high bit first; values above 7 lose
            // their upper bits.
            ba.Set(2, bitTP1_1[2]);
            ba.Set(3, bitTP1_1[1]);
            ba.Set(4, bitTP1_1[0]);
            // 5-6  TPS not used
            ba.Set(5, false);
            // Positions 5 and 6 are written false explicitly, the same as their initial state.
            ba.Set(6, false);
            // 7
            ba.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            //  8-9 Pedal
            var bitPedal1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            // Pedal type takes two bits, 8-9.
            ba.Set(8, bitPedal1[1]);
            ba.Set(9, bitPedal1[0]);
            // 10-12    Throttle 1
            var bitThrottle1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            // Throttle 1 type takes three bits, 10-12; throttle 2 uses the same layout at 17-19.
            ba.Set(10, bitThrottle1[2]);
            ba.Set(11, bitThrottle1[1]);
            ba.Set(12, bitThrottle1[0]);
            // 13
            ba.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            // 14
            ba.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            // 15
            ba.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            // 16
            ba.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            // 17-19    Throttle 2
            var bitThrottle2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            ba.Set(17, bitThrottle2[2]);
            ba.Set(18, bitThrottle2[1]);
            ba.Set(19, bitThrottle2[0]);
            // 20-22    Pedal Mode
            var bitInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            // Pedal mode is a three-bit field at 20-22: value 5 (101) sets bits 20 and 22.
            ba.Set(20, bitInputMode[2]);
            ba.Set(21, bitInputMode[1]);
            ba.Set(22, bitInputMode[0]);
            // 23-24    Throttle Input Mode
            var bitInputMode2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });
            // The throttle input mode fills 23-24, the last assigned positions in this group.
            ba.Set(23, bitInputMode2[1]);
            ba.Set(24, bitInputMode2[0]);

            byte[] bte = BitMisc.FromReverseBitArray(ba);

            b.Add(bte);
            return b;

        }

        /// <summary>
        /// Idle flags over 16 positions. Positions 0-14 are assigned and bit 15 stays false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray ba = new BitArray(16, false);
            //  0     Idle Enabled
            ba.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            //  1-3     Actuator type
            var bitAC = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            // Actuator type takes three bits, 1-3, high bit first: value 4 (100) sets only bit 1.
            ba.Set(1, bitAC[2]);
            ba.Set(2, bitAC[1]);
            ba.Set(3, bitAC[0]);
            //  4     Actuator Automatic
            ba.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            //  5-7     Step Motor Type
            var bitSM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            // Step motor type takes three bits, 5-7, in the same order; values above 7 keep only
            // their low three bits.
            ba.Set(5, bitSM[2]);
            ba.Set(6, bitSM[1]);
            ba.Set(7, bitSM[0]);

            // Positions 8 to 14 are single booleans copied straight from IdleFlags.
            ba.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);

            ba.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);

            ba.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            ba.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            ba.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            ba.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);

            ba.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            // Same byte conversion as the other flag groups.
            byte[] bte = BitMisc.FromReverseBitArray(ba);

            b.Add(bte);

            return b;
        }
    }
}
