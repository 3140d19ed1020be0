using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Packs the engine options into 64 bits, which is 8 bytes. The bit positions are the
        /// device layout, so moving or reordering any Set call changes what the device reads.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray array1 = new BitArray(64, false);

            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                array1.Set(0, false);
            else
                array1.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                array1.Set(1, false);
            else
                array1.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                array1.Set(2, false);
            else
                array1.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                array1.Set(3, false);
            else
                array1.Set(3, true);

            // Multi-bit enum fields are written most significant bit first. Here value 2 (binary
            // 10) sets bit 4 and clears bit 5. Only the low bits are copied, so any higher enum
            // bits are silently dropped.
            BitArray array2 = new BitArray(new int[] {Convert.ToInt16(this.Ajuste.Config.EngineFlags.WheelSensor) });
            array1.Set(4, array2[1]);
            array1.Set(5, array2[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                array1.Set(6, false);
            else
                array1.Set(6, true);

            // Three-bit field, most significant bit first. Value 5 (binary 101) sets bits 7 and 9
            // and clears bit 8.
            BitArray array3 = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.EngineFlags.CamSensor) });
            array1.Set(7, array3[2]);
            array1.Set(8, array3[1]);
            array1.Set(9, array3[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                array1.Set(10, false);
            else
                array1.Set(10, true);

            array1.Set(11, this.Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                array1.Set(12, false);
            else
                array1.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                array1.Set(13, false);
            else
                array1.Set(13, true);

            array1.Set(14, this.Ajuste.Config.EngineFlags.Distributor);
            BitArray array4 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.EngineFlags.IgnOutputEdge)
            });
            array1.Set(15, array4[2]);
            array1.Set(16, array4[1]);
            array1.Set(17, array4[0]);
            array1.Set(18, this.Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // This bit is written as true regardless of the configuration.
            array1.Set(19, true);
            array1.Set(20, this.Ajuste.Config.EngineFlags.BankA_Enabled);
            BitArray array5 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankA_Mode)
            });
            array1.Set(21, array5[2]);
            array1.Set(22, array5[1]);
            array1.Set(23, array5[0]);
            array1.Set(24, this.Ajuste.Config.EngineFlags.BankB_Enabled);
            BitArray array6 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankB_Mode)
            });
            array1.Set(25, array6[2]);
            array1.Set(26, array6[1]);
            array1.Set(27, array6[0]);
            // A byte-backed BitArray is used here. Convert.ToByte throws OverflowException if the
            // enum value is above 255.
            BitArray array7 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.AngleMode)
            });
            array1.Set(28, array7[1]);
            array1.Set(29, array7[0]);
            // Bits 30 and 31 are written as zero.
            array1.Set(30, false);
            array1.Set(31, false);
            array1.Set(32, this.Ajuste.Config.EngineFlags.StartUpA);
            array1.Set(33, this.Ajuste.Config.EngineFlags.StartUpB);
            array1.Set(34, this.Ajuste.Config.EngineFlags.FirstPulseA);
            array1.Set(35, this.Ajuste.Config.EngineFlags.FirstPulseB);
            BitArray array8 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode)
            });
            array1.Set(36, array8[1]);
            array1.Set(37, array8[0]);
            array1.Set(38, this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            BitArray array9 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelType)
            });
            array1.Set(39, array9[2]);
            array1.Set(40, array9[1]);
            array1.Set(41, array9[0]);
            array1.Set(42, this.Ajuste.Config.EngineFlags.HardCut_Enabled);
            BitArray array10 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCutMode)
            });
            array1.Set(43, array10[1]);
            array1.Set(44, array10[0]);
            array1.Set(45, this.Ajuste.Config.EngineFlags.CutOff_Enabled);
            array1.Set(46, this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            array1.Set(47, this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            array1.Set(48, this.Ajuste.Config.EngineFlags.MSDCut_Enabled);
            BitArray array11 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.MSDCutType)
            });
            array1.Set(49, array11[1]);
            array1.Set(50, array11[0]);
            array1.Set(51, this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            array1.Set(52, this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            array1.Set(53, this.Ajuste.Config.EngineFlags.OutputPins_EN);
            BitArray array12 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.DwellMode)
            });
            array1.Set(54, array12[1]);
            array1.Set(55, array12[0]);
            array1.Set(56, this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            array1.Set(57, this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            array1.Set(58, this.Ajuste.Config.EngineFlags.VeldeNixBus);
            array1.Set(59, this.Ajuste.Config.EngineFlags.VeldeNix_EN);
            BitArray array13 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCut_ValueMode)
            });
            array1.Set(60, array13[1]);
            array1.Set(61, array13[0]);
            array1.Set(62, this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Set only for the Multiplos decoder mode. Every other mode writes zero.
            array1.Set(63, this.Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);
            // FromReverseBitArray turns the bit list into the bytes that are sent, so bit 0 of the
            // BitArray is not necessarily the least significant bit of the first byte.
            buffer.Add(BitMisc.FromReverseBitArray(array1));

            return buffer;
        }

        /// <summary>
        /// Sixteen-bit word. Only bits 0 to 6 are used and the rest stay zero.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray array1 = new BitArray(16, false);
            array1.Set(0, this.Ajuste.Config.EngineFlags2.BankAFastInj_EN);
            array1.Set(1, this.Ajuste.Config.EngineFlags2.BankBFastInj_EN);
            array1.Set(2, this.Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);
            
            BitArray array2 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode)
            });
            array1.Set(3, array2[1]);
            array1.Set(4, array2[0]);

            BitArray array3 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags2.HardCut_RPMOption)
            });
            array1.Set(5, array3[1]);
            array1.Set(6, array3[0]);

            buffer.Add(BitMisc.FromReverseBitArray(array1));

            return buffer;
        }

        /// <summary>
        /// Packs the auxiliary output options into 64 bits. Bits 31 and 36 to 63 are left zero.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray array1 = new BitArray(64, false);
            BitArray array2 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Nitro1_Mode)
            });
            // Four-bit mode field, most significant bit first. Value 9 (binary 1001) sets bits 0
            // and 3.
            array1.Set(0, array2[3]);
            array1.Set(1, array2[2]);
            array1.Set(2, array2[1]);
            array1.Set(3, array2[0]);
            array1.Set(4, this.Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
            array1.Set(5, this.Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            array1.Set(6, this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);
            BitArray array3 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode)
            });
            // Only the low bit of this mode is kept, so a value of 2 or more loses its upper bits.
            array1.Set(7, array3[0]);
            BitArray array4 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode)
            });
            array1.Set(8, array4[2]);
            array1.Set(9, array4[1]);
            array1.Set(10, array4[0]);
            array1.Set(11, this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
            array1.Set(12, this.Ajuste.Config.AuxOutFlags7.DialBoard_EN);
            array1.Set(13, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            array1.Set(14, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
            array1.Set(15, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);
            array1.Set(16, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);
            array1.Set(17, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);
            array1.Set(18, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);
            array1.Set(19, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);
            array1.Set(20, this.Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
            array1.Set(21, this.Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
            array1.Set(22, this.Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
            array1.Set(23, this.Ajuste.Config.AuxOutFlags7.FuelCalc_EN);
            BitArray array5 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc)
            });
            // Only the low bit of the speed source is kept.
            array1.Set(24, array5[0]);
            array1.Set(25, this.Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
            array1.Set(26, this.Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
            array1.Set(27, this.Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            array1.Set(28, this.Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            array1.Set(29, this.Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            array1.Set(30, this.Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            BitArray array6 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode)
            });
            // Bit 31 is skipped, so this two-bit field starts at bit 32.
            array1.Set(32, array6[1]);
            array1.Set(33, array6[0]);
            BitArray array7 = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode)
            });
            array1.Set(34, array7[1]);
            array1.Set(35, array7[0]);

            buffer.Add(BitMisc.FromReverseBitArray(array1));
            
            return buffer;
        }

        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            InjectionAngleItem lastItemInjAngle = null;
            // Rows are written in the order the Keys collection yields them. Each row takes three
            // words in a fixed order: output, bank, angle.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                lastItemInjAngle = Ajuste.Config.InjAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Saida));
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Bancada));
                // Angles are sent in tenths of a degree, so 123.4 becomes 1234. Convert.ToUInt16
                // rounds to nearest, and a negative angle or one above 6553.5 throws
                // OverflowException.
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Angulo * 10));
            }

            // Pads the table to its fixed capacity by repeating the last real entry, so the buffer
            // length never depends on how many rows are configured. An empty table is padded with
            // zero rows. If the table holds more rows than the capacity, the loop
            // body never runs and the buffer comes out longer than the fixed size.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                if (lastItemInjAngle == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Saida));
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Bancada));
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Angulo * 10));
            }

            return buffer;
        }

        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            IgnitionAngleItem lastItemIgnAngle = null;
            // Each row takes two words: output, then angle.
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                lastItemIgnAngle = Ajuste.Config.IgnAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(lastItemIgnAngle.Saida));
                // Angle in tenths of a degree, for example 15.5 becomes 155. The same rounding and
                // overflow rules apply as in the injection angle table.
                buffer.Add(Convert.ToUInt16(lastItemIgnAngle.Angulo * 10));
            }

            // Same padding rule as the injection angle table: the last real row is repeated up to
            // the fixed capacity. An empty table is padded with zero rows. Rows beyond the
            // capacity are written as they are, and nothing trims them.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                if (lastItemIgnAngle == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(lastItemIgnAngle.Saida));
                buffer.Add(Convert.ToUInt16(lastItemIgnAngle.Angulo * 10));
            }

            return buffer;
        }

        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            WheelGapSetupItem lastItemWheelGapSetup = null;

            // Each row takes three words: gap teeth, teeth to next gap, then the scaled threshold.
            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                lastItemWheelGapSetup = Ajuste.Config.WheelGapTable.Table[key];
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.GapTeeth));
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.TeethNextGap));
                // Threshold is sent in thousandths, so 0.75 becomes 750. Convert.ToUInt16 rounds
                // to nearest, and a value that scales below 0 or above 65535 throws
                // OverflowException.
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.Threshold * 1000));
            }

            // Pads up to the fixed capacity by repeating the last gap entry, so every write has
            // the same length. An empty table is padded with zero rows.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                if (lastItemWheelGapSetup == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.GapTeeth));
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.TeethNextGap));
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.Threshold * 1000));
            }

            return buffer;
        }

        /// <summary>
        /// One bit per editor section: Simples or Auto writes 0, and any other enum value writes 1.
        /// All 16 bits are used.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            if (this.Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(0, false);
            else
                bitArray.Set(0, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(1, false);
            else
                bitArray.Set(1, true);

            if (this.Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(2, false);
            else
                bitArray.Set(2, true);

            if (this.Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(3, false);
            else
                bitArray.Set(3, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(4, false);
            else
                bitArray.Set(4, true);

            if (this.Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(5, false);
            else
                bitArray.Set(5, true);

            if (this.Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(6, false);
            else
                bitArray.Set(6, true);

            // The pin mode bits test against Auto, not Simples.
            if (this.Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bitArray.Set(7, false);
            else
                bitArray.Set(7, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bitArray.Set(8, false);
            else
                bitArray.Set(8, true);

            if (this.Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(9, false);
            else
                bitArray.Set(9, true);

            if (this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(10, false);
            else
                bitArray.Set(10, true);

            if (this.Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(11, false);
            else
                bitArray.Set(11, true);

            if (this.Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(12, false);
            else
                bitArray.Set(12, true);

            if (this.Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(13, false);
            else
                bitArray.Set(13, true);

            if (this.Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(14, false);
            else
                bitArray.Set(14, true);

            if (this.Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(15, false);
            else
                bitArray.Set(15, true);
            
            byte[] bufor = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufor);

            return buffer;
        }

        /// <summary>
        /// Unlike the engine flags, these mode bits are 1 only for the one named value, such as
        /// Avancado or Automatico, and 0 for all others.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bitArray.Set(1, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bitArray.Set(2, this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bitArray.Set(3, this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bitArray.Set(4, this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bitArray.Set(5, this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bitArray.Set(6, true);
            else
                bitArray.Set(6, false);

            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                bitArray.Set(7, true);
            else
                bitArray.Set(7, false);

            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                bitArray.Set(8, true);
            else
                bitArray.Set(8, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bitArray.Set(9, true);
            else
                bitArray.Set(9, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                bitArray.Set(10, true);
            else
                bitArray.Set(10, false);

            bitArray.Set(11, this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bitArray.Set(12, true);
            else
                bitArray.Set(12, false);

            // Two-bit input mode, most significant bit first. Value 1 sets bit 14 only.
            BitArray array0 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode)
            });
            bitArray.Set(13, array0[1]);
            bitArray.Set(14, array0[0]);
            bitArray.Set(15, this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] bufor = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufor);

            return buffer;
        }

        /// <summary>
        /// Thirty-two-bit word. Bits 23 to 31 stay zero.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray array1 = new BitArray(32, false);
            BitArray array2 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.TpsType)
            });
            array1.Set(0, array2[1]);
            array1.Set(1, array2[0]);
            BitArray array3 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed)
            });
            array1.Set(2, array3[2]);
            array1.Set(3, array3[1]);
            array1.Set(4, array3[0]);
            // Bits 5 and 6 are written as zero.
            array1.Set(5, false);
            array1.Set(6, false);
            array1.Set(7, this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            BitArray array5 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalType)
            });
            array1.Set(8, array5[1]);
            array1.Set(9, array5[0]);
            BitArray array6 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type)
            });
            array1.Set(10, array6[2]);
            array1.Set(11, array6[1]);
            array1.Set(12, array6[0]);
            array1.Set(13, this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            array1.Set(14, this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            array1.Set(15, this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            array1.Set(16, this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            BitArray array7 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type)
            });
            array1.Set(17, array7[2]);
            array1.Set(18, array7[1]);
            array1.Set(19, array7[0]);
            BitArray array8 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalMode)
            });
            array1.Set(20, array8[2]);
            array1.Set(21, array8[1]);
            array1.Set(22, array8[0]);

            byte[] bufor = BitMisc.FromReverseBitArray(array1);
            buffer.Add(bufor);
            
            return buffer;
        }

        /// <summary>
        /// Sixteen-bit word. Bit 15 stays zero.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray array1 = new BitArray(16, false);
            array1.Set(0, this.Ajuste.Config.IdleFlags.IdleEnabled);
            BitArray array2 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.IdleFlags.ActuatorType)
            });
            // Three-bit actuator type, most significant bit first. Value 3 (binary 011) sets bits
            // 2 and 3.
            array1.Set(1, array2[2]);
            array1.Set(2, array2[1]);
            array1.Set(3, array2[0]);
            array1.Set(4, this.Ajuste.Config.IdleFlags.ActuatorAutomatic);
            BitArray array3 = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.IdleFlags.StepMotorType)
            });
            array1.Set(5, array3[2]);
            array1.Set(6, array3[1]);
            array1.Set(7, array3[0]);
            array1.Set(8, this.Ajuste.Config.IdleFlags.OpenTps_EN);
            array1.Set(9, this.Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            array1.Set(10, this.Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            array1.Set(11, this.Ajuste.Config.IdleFlags.ACCorrection_EN);
            array1.Set(12, this.Ajuste.Config.IdleFlags.IgnitionExitRamp);
            array1.Set(13, this.Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            array1.Set(14, this.Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] bufor = BitMisc.FromReverseBitArray(array1);
            buffer.Add(bufor);

            return buffer;
        }
    }

}
