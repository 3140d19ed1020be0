/*
 * Decodes raw configuration buffers into the settings held by Ajuste.Config, with one method per
 * block. Flag blocks become individual booleans and enums, and the three angle and gap blocks
 * become fixed-size tables. Every flag method first turns the whole buffer into a BitArray with
 * BitMisc.ToReverseBitArray and throws when it holds fewer bits than the block's layout needs. It
 * then reads bits by fixed index. Multi-bit fields are rebuilt by packing their bits into a byte,
 * lowest index as most significant, and passing that number to TryParseEnum together with the
 * property's current value. Table methods clear their target table and refill it from consecutive
 * ushorts; the methods share only Ajuste.Config and none calls another.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.Util.ByteArray;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        #region Primitive Converters
         
        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from a block of at least 64 bits. Single bits map
        /// straight to booleans or to one of two enum members. Groups of two or three adjacent bits
        /// become small integers for TryParseEnum. Bits 19, 30 and 31 are not read, and bits past
        /// 63 are ignored.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index below depends on the bit order this conversion produces, so the
            // positions and the conversion have to change together.
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any property is written, so a short buffer throws without
            // leaving EngineFlags partly updated.
            if (flags.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // In each of these two-way choices a set bit picks the first-named member and a clear
            // bit picks the other one.
            Ajuste.Config.EngineFlags.EngineType = flags[0] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;

            Ajuste.Config.EngineFlags.MainMap = flags[1] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;

            Ajuste.Config.EngineFlags.TpsIdleMap = flags[2] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;

            Ajuste.Config.EngineFlags.FastMap = flags[3] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;

            var tborder = new byte[1];
            // BitArray.CopyTo puts element 0 in the byte's least significant bit, so bit 5 weighs
            // 1 and bit 4 weighs 2. Bit 4 set with bit 5 clear gives 2, and both set gives 3.
            var bitTBOrder = new BitArray(new bool[] { flags.Get(5), flags.Get(4) });

            bitTBOrder.CopyTo(tborder, 0);
            // TryParseEnum receives the decoded number and the current WheelSensor value; every
            // multi-bit field below follows the same pattern with its own property.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)tborder[0]).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = flags[6] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;

            var order = new byte[1];
            // Three bits weigh 1, 2 and 4 from the first listed to the last, so the result ranges
            // from 0 to 7. For example, bits 7 and 9 set with bit 8 clear give 4 + 1 = 5.
            var bitOrder = new BitArray(new bool[] { flags.Get(9), flags.Get(8), flags.Get(7) });

            bitOrder.CopyTo(order, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)order[0]).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = flags[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;

            Ajuste.Config.EngineFlags.Ignition_Enabled = flags[11];

            Ajuste.Config.EngineFlags.WastedSpark = flags[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;

            Ajuste.Config.EngineFlags.Coil = flags[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;

            Ajuste.Config.EngineFlags.Distributor = flags[14];

            var distrType = new byte[1];
            // Bit 15 weighs 4, bit 16 weighs 2 and bit 17 weighs 1. The result feeds
            // IgnOutputEdge, which comes right after the single Distributor bit at 14.
            var bitDistrType = new BitArray(new bool[] { flags.Get(17), flags.Get(16), flags.Get(15) });

            bitDistrType.CopyTo(distrType, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)distrType[0]).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = flags[18];

            // Bit 19 is skipped, so the bank A fields start at bit 20.
            Ajuste.Config.EngineFlags.BankA_Enabled = flags[20];

            var bankA = new byte[1];
            // Bank A and bank B use the same BankModeEnum, read from bits 21 to 23 and 25 to 27
            // with the same weighting.
            var bitBankA = new BitArray(new bool[] { flags.Get(23), flags.Get(22), flags.Get(21) });

            bitBankA.CopyTo(bankA, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankA[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = flags[24];

            var bankB = new byte[1];
            var bitBankB = new BitArray(new bool[] { flags.Get(27), flags.Get(26), flags.Get(25) });

            bitBankB.CopyTo(bankB, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankB[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

            var angleMode = new byte[1];
            var bitAngleMode = new BitArray(new bool[] { flags.Get(29), flags.Get(28) });

            bitAngleMode.CopyTo(angleMode, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleMode[0]).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            // Bits 30 and 31 are not read, so the StartUp and FirstPulse flags start at bit 32.
            Ajuste.Config.EngineFlags.StartUpA = flags.Get(32);

            Ajuste.Config.EngineFlags.StartUpB = flags.Get(33);

            Ajuste.Config.EngineFlags.FirstPulseA = flags.Get(34);

            Ajuste.Config.EngineFlags.FirstPulseB = flags.Get(35);

            var hsmode = new byte[1];
            // Bit 36 weighs 2 and bit 37 weighs 1 for WheelCamSensorCondMode.
            var bithsmode = new BitArray(new bool[] { flags.Get(37), flags.Get(36) });

            bithsmode.CopyTo(hsmode, 0);

            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)hsmode[0]).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = flags[38];

            var wheelType = new byte[1];
            // WheelType takes bits 39 to 41, with bit 39 as the most significant of the three.
            var bitWheelType = new BitArray(new bool[] { flags.Get(41), flags.Get(40), flags.Get(39) });

            bitWheelType.CopyTo(wheelType, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelType[0]).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = flags.Get(42);

            var cutMode = new byte[1];
            // HardCutMode is a 2-bit field at bits 43 and 44, set apart from the HardCut_Enabled
            // bit at 42 and from HardCut_ValueMode at bits 60 and 61.
            var cut = new BitArray(new bool[] { flags.Get(44), flags.Get(43) });

            cut.CopyTo(cutMode, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)cutMode[0]).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = flags.Get(45);

            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = flags.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = flags.Get(47);

            Ajuste.Config.EngineFlags.MSDCut_Enabled = flags.Get(48);
            var msdCutType = new byte[1];
            // Bit 49 weighs 2 and bit 50 weighs 1, which gives MSDCutType a range of 0 to 3.
            var msd = new BitArray(new bool[] { flags.Get(50), flags.Get(49) });

            msd.CopyTo(msdCutType, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutType[0]).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = flags.Get(51);

            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = flags.Get(52);

            Ajuste.Config.EngineFlags.OutputPins_EN = flags.Get(53);

            var dwellMode = new byte[1];
            // DwellMode takes bits 54 and 55, with bit 54 as the high bit.
            var dwell = new BitArray(new bool[] { flags.Get(55), flags.Get(54) });
            dwell.CopyTo(dwellMode, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellMode[0]).TryParseEnum<EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = flags.Get(56);

            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = flags.Get(57);

            Ajuste.Config.EngineFlags.VeldeNixBus = flags.Get(58);

            Ajuste.Config.EngineFlags.VeldeNix_EN = flags.Get(59);

            var hardcut_mode = new byte[1];
            // HardCut_ValueMode is read from bits 60 and 61 and is stored apart from HardCutMode.
            var hardcut = new BitArray(new bool[] { flags.Get(61), flags.Get(60) });

            hardcut.CopyTo(hardcut_mode, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardcut_mode[0]).TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = flags.Get(62);
            // Bit 63 is the highest index the 64-bit check guarantees. A set bit selects Multiplos
            // and a clear bit selects Unico.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = flags.Get(63) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }
        
        /// <summary>
        /// Fills Ajuste.Config.EngineFlags2 from a block of at least 16 bits. Only bits 0 to 12 are
        /// read, bits 3 to 6 as two 2-bit enum fields, so bits 13 to 15 are ignored.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags2.BankAFastInj_EN = flags.Get(0);
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = flags.Get(1);
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = flags.Get(2);

            var engineHardCutCustomIgnMode = new byte[1];
            // Bit 3 weighs 2 and bit 4 weighs 1, so bit 3 set alone yields 2 for
            // HardCut_CustomIgnMode.
            var cut = new BitArray(new bool[] { flags.Get(4), flags.Get(3) });
            cut.CopyTo(engineHardCutCustomIgnMode, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)engineHardCutCustomIgnMode[0]).TryParseEnum<EngineFlags2Type.HardCut_CustomIgnModeEnum>(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);

            var hardCutRPMOption = new byte[1];
            // HardCut_RPMOption is weighted the same way: bit 5 is worth 2 and bit 6 is worth 1.
            var cut1 = new BitArray(new bool[] { flags.Get(6), flags.Get(5) });
            cut1.CopyTo(hardCutRPMOption, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)hardCutRPMOption[0]).TryParseEnum<EngineFlags2Type.HardCut_RPMOptionEnum>(Ajuste.Config.EngineFlags2.HardCut_RPMOption);

            Ajuste.Config.EngineFlags2.AutogearBox_VirtualClutch_LockupOff = flags.Get(7);
            Ajuste.Config.EngineFlags2.AutogearBox_Launch_Seq_En = flags.Get(8);
            Ajuste.Config.EngineFlags2.AutogearBox_StartGear = flags.Get(9);
            Ajuste.Config.EngineFlags2.DriveShaftCalculated = flags.Get(10);
            // IgnAngleMode is kept here as a plain boolean from one bit, while
            // EngineFlags.AngleMode is a 2-bit enum.
            Ajuste.Config.EngineFlags2.IgnAngleMode = flags.Get(11);
            Ajuste.Config.EngineFlags2.TimeBased_Engine_ShutOff_En = flags.Get(12);
        }


        /// <summary>
        /// Rebuilds InjAngleTable with exactly INJANGLETABLECAPACITY entries. Each entry comes from
        /// three consecutive ushorts in this order: output, bank and angle. The buffer therefore
        /// needs three ushorts per entry, laid out back to back.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // The read cursor is shared by every ToUShort call below. It is passed by ref so that
            // the position carries over from one field to the next and from one entry to the next.
            int i = 0;

            // The table is cleared first so that it ends up holding only the entries read below,
            // keyed 0 to capacity minus 1.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int pos = 0; pos < InjectionAngleTable.INJANGLETABLECAPACITY; pos++)
            {
                var ang = new InjectionAngleItem();

                // Output and bank are cast straight from the ushort to their enum types with no
                // TryParseEnum step, so the stored value is whatever number the buffer holds.
                ang.Saida = (InjectionAngleItem.InjSaida)(buffer.ToUShort(ref i));
                ang.Bancada = (InjectionAngleItem.InjBancada)(buffer.ToUShort(ref i));
                // The angle is stored in tenths, so a raw 125 becomes 12.5.
                ang.Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10f;

                Ajuste.Config.InjAngleTable.Table.Add(pos, ang);
            }
        }

        /// <summary>
        /// Uses the same scheme as InjAngleTable_SetData, but with IGNANGLETABLECAPACITY entries of
        /// two ushorts each: output, then angle.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int i = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int pos = 0; pos < IgnitionAngleTable.IGNANGLETABLECAPACITY; pos++)
            {
                var ang = new IgnitionAngleItem();

                ang.Saida = (IgnitionAngleItem.IgnSaida)(buffer.ToUShort(ref i));
                // The angle is also in tenths here, so a raw 3605 becomes 360.5.
                ang.Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10f;

                Ajuste.Config.IgnAngleTable.Table.Add(pos, ang);
            }
        }

        /// <summary>
        /// Rebuilds WheelGapTable with WHEELGAPSETUPTABLECAPACITY entries of three ushorts each.
        /// The first two ushorts are kept as whole tooth counts and the third is scaled.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int i = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int pos = 0; pos < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; pos++)
            {
                var gap = new WheelGapSetupItem();

                gap.GapTeeth = buffer.ToUShort(ref i);
                gap.TeethNextGap = buffer.ToUShort(ref i);
                // The threshold is stored in thousandths, so a raw 1500 becomes 1.5 and a raw 750
                // becomes 0.75.
                gap.Threshold = Convert.ToDouble(buffer.ToUShort(ref i)) / 1000f;

                Ajuste.Config.WheelGapTable.Table.Add(pos, gap);
            }

        }

        /// <summary>
        /// Maps each of bits 0 to 15 to one EditionModeFlags field. There is no multi-bit field in
        /// this block, so no TryParseEnum step is needed.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For every EditionModeEnum field here, a set bit means Avancado and a clear bit means
            // Simples.
            Ajuste.Config.EditionModeFlags.InjTableMode = flags[0] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = flags[1] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            
            Ajuste.Config.EditionModeFlags.InjFastInject = flags[2] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = flags[3] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = flags[4] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            
            Ajuste.Config.EditionModeFlags.WheelTypeMode = flags[5] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = flags[6] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            
            // Bits 7 and 8 use PinModeEnum instead, where a set bit means Manual and a clear bit
            // means Auto.
            Ajuste.Config.EditionModeFlags.InjPinMode = flags[7] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = flags[8] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;

            Ajuste.Config.EditionModeFlags.IdleEditionMode = flags[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = flags[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = flags[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.WestgateControlMode = flags[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.TractionControlMode = flags[13] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = flags[14] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = flags[15] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
        }

        /// <summary>
        /// Fills LaunchControlFlags from at least 16 bits and uses all of them. Bits 0 to 12 and
        /// bit 15 are read one at a time, and bits 13 and 14 form one 2-bit input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = flags[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = flags[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = flags[2];

            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = flags[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = flags[4];

            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = flags[5];

            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = flags[6] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            Ajuste.Config.LaunchControlFlags.TwoSensorRef = flags[7] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;

            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = flags[8] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;

            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = flags[9] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = flags[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = flags[11];

            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = flags[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            var launchInputMode = new byte[1];
            // Bit 13 weighs 2 and bit 14 weighs 1, so bit 14 alone gives 1, bit 13 alone gives 2
            // and both give 3.
            var launch = new BitArray(new bool[] { flags.Get(14), flags.Get(13) });

            launch.CopyTo(launchInputMode, 0);

            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)launchInputMode[0]).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            
            // Bit 15 comes after the 2-bit TwoStepInputMode field even though it is a single flag.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = flags[15];
        }
        
        /// <summary>
        /// Fills ThrottleEtcFlags from a block of at least 32 bits, and most of its fields are
        /// multi-bit enums. Bits 5, 6 and 27 to 31 are not read.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var etcType = new byte[1];
            // Bit 0 weighs 2 and bit 1 weighs 1, so TpsType ranges from 0 to 3.
            var bitType = new BitArray(new bool[] { flags.Get(1), flags.Get(0) });

            bitType.CopyTo(etcType, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)etcType[0]).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

            var etcSpeed = new byte[1];
            var bitSpeed = new BitArray(new bool[] { flags.Get(4), flags.Get(3), flags.Get(2) });

            bitSpeed.CopyTo(etcSpeed, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)etcSpeed[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            // Bits 5 and 6, which lie between ThrottleSpeed and PedalCalibrated, are not read.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = flags[7];

            var pedalType = new byte[1];
            var bitPedal = new BitArray(new bool[] { flags.Get(9), flags.Get(8) });

            bitPedal.CopyTo(pedalType, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalType[0]).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

            var throttle1Type = new byte[1];
            // Throttle 1 and throttle 2 share ThrottleTypeEnum but come from different 3-bit
            // groups: bits 10 to 12 and bits 17 to 19.
            var bitThrottle1 = new BitArray(new bool[] { flags.Get(12), flags.Get(11), flags.Get(10) });

            bitThrottle1.CopyTo(throttle1Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1Type[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = flags[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = flags[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = flags[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = flags[16];

            var throttle2Type = new byte[1];
            var bitThrottle2 = new BitArray(new bool[] { flags.Get(19), flags.Get(18), flags.Get(17) });

            bitThrottle2.CopyTo(throttle2Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2Type[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            var pedalMode = new byte[1];
            // PedalMode takes bits 20 to 22, with bit 20 weighing 4.
            var bitPedalMode = new BitArray(new bool[] { flags.Get(22), flags.Get(21), flags.Get(20) });

            bitPedalMode.CopyTo(pedalMode, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalMode[0]).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            var throttleModeInput = new byte[1];
            var bitThrottleInputMode = new BitArray(new bool[] { flags.Get(24), flags.Get(23) });

            bitThrottleInputMode.CopyTo(throttleModeInput, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = ((int)throttleModeInput[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleInputModeEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);

            var throttleSentModel = new byte[1];
            // ThrottleSENTModel takes bits 25 and 26, the highest bits this block reads.
            var bitsentmodel = new BitArray(new bool[] { flags.Get(26), flags.Get(25) });

            bitsentmodel.CopyTo(throttleSentModel, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel = ((int)throttleSentModel[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSENTModelEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel);
        }

        /// <summary>
        /// Fills IdleFlags from a block of at least 16 bits. Bits 0 to 14 are read and bit 15 is
        /// not.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = flags[0];

            var actuatorType = new byte[1];
            // Bit 1 weighs 4, bit 2 weighs 2 and bit 3 weighs 1, so bits 1 and 3 set give an
            // ActuatorType number of 5.
            var bitActType = new BitArray(new bool[] { flags.Get(3), flags.Get(2), flags.Get(1) });

            bitActType.CopyTo(actuatorType, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorType[0]).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = flags[4];

            var motorType = new byte[1];
            // StepMotorType uses the same 3-bit weighting over bits 5 to 7.
            var bitMotorType = new BitArray(new bool[] { flags.Get(7), flags.Get(6), flags.Get(5) });

            bitMotorType.CopyTo(motorType, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)motorType[0]).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 14 are single flags copied straight into their boolean properties.
            Ajuste.Config.IdleFlags.OpenTps_EN = flags[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = flags[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = flags[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = flags[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = flags[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = flags[13];
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = flags[14];
        }

        #endregion
    }
}
