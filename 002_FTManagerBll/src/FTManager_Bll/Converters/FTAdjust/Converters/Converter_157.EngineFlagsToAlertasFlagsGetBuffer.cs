/*
 * Serializes sections of Ajuste.Config into ByteArray buffers, with one private method per
 * section, each building and returning a new ByteArray. Flag sections are packed bit by bit into a
 * fixed-size BitArray. Bits come from booleans, from equality tests against a single enum member,
 * and from the low bits of enum values copied most significant bit first;
 * BitMisc.FromReverseBitArray then turns the bits into bytes. The injection angle, ignition angle
 * and wheel gap tables are written entry by entry as scaled UInt16 values and padded to their
 * table capacity by repeating the last entry. The alerts buffer joins the buffers from
 * AlertEnabledFlags_GetBuffer and AlertActionsFlags_GetBuffer with scaled Int16 thresholds.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157 : IConverter
    {
        /// <summary>
        /// Builds the engine flag word. Each of the 64 bits comes from Ajuste.Config.EngineFlags in
        /// one of three ways: straight from a boolean, from an equality test against one enum
        /// member, or from the low bits of an enum value for multi-bit fields. In an equality test
        /// the tested member gives 0 and every other value gives 1. The finished BitArray is
        /// converted to bytes, which become the only content of the returned ByteArray.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray barr = new ByteArray();

            // The array starts all false, and every index from 0 to 63 is then assigned below, so
            // no bit is left at this default without an explicit write.
            BitArray ba = new BitArray(64, false);

            //if Bit0 = 0 ->  Motor RPM
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                ba.Set(0, false);
            else
                ba.Set(0, true);

            //if Bit1 = 0 -> TPS/RPM  use TPS tables
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                ba.Set(1, false);
            else
                ba.Set(1, true);

            //if Bit2 = 0  -> No TPSxAc Map
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                ba.Set(2, false);
            else
                ba.Set(2, true);

            //if Bit3 = 0 -> Use TPS in TPSdot calc
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                ba.Set(3, false);
            else
                ba.Set(3, true);

            //Bit4 - Bit5 - wheelsensor  I2 I1
           
            BitArray wheel = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });

            // new BitArray(int[]) puts the least significant bit of the value at index 0, so the
            // field is written highest bit first. For example, WheelSensor = 2 (binary 10) gives
            // wheel[1] = 1 and wheel[0] = 0, so bit 4 = 1 and bit 5 = 0. Only the two low bits are
            // copied, so the field holds values 0 to 3.
            ba.Set(4, wheel[1]);
            ba.Set(5, wheel[0]);


            //Bit6 wheelsensor edgeUp = 0, edgeDown = 1
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                ba.Set(6, false);
            else
                ba.Set(6, true);



            //Bit7 - Bit8 - Bit9 - camsensor  I10 I9 I8
            BitArray cam = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });

            // Same highest-bit-first order over three bits: CamSensor = 6 (binary 110) sets bit 7
            // = 1, bit 8 = 1 and bit 9 = 0, and values 0 to 7 fit.
            ba.Set(7, cam[2]);
            ba.Set(8, cam[1]);
            ba.Set(9, cam[0]);


            //Bit10 camsensor edgeUp = 0, edgeDown = 1
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                ba.Set(10, false);
            else
                ba.Set(10, true);       


            //Bit11 0 = Ignition
            ba.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);        

            //Bit12 0 = wasted Spark
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                ba.Set(12, false);
            else
                ba.Set(12, true);

            //Bit13 coil Single 0 - double 1
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                ba.Set(13, false);
            else
                ba.Set(13, true);

            //Bit14  0 = Standard, 1 = Distributor
            ba.Set(14, Ajuste.Config.EngineFlags.Distributor);

            //Bit15, Bit16, Bit17 - IgnOutput - IgnOut = Out2:Out1:Out0
            BitArray ignoutput = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            // IgnOutputEdge is packed like the cam sensor field, three bits with the highest at
            // bit 15; a value of 1 leaves bits 15 and 16 at 0 and sets bit 17.
            ba.Set(15, ignoutput[2]);
            ba.Set(16, ignoutput[1]);
            ba.Set(17, ignoutput[0]);

            //Bit18 - 0 = normal mode, 1 = Rev. RPM/carga
            ba.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            // Bit 19 is written as 1 regardless of the configuration.
            ba.Set(19, true);

            //Bit20- bancada A
            ba.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            //Bit21, Bit22, Bit23 bank A injetor mode Out A2-A1-A0
            BitArray bankaoutput = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            // Bank A mode takes three bits, highest first, so a value of 5 (binary 101) sets bits
            // 21 and 23 and clears bit 22. Bank B below uses the same layout at bits 25 to 27.
            ba.Set(21, bankaoutput[2]);
            ba.Set(22, bankaoutput[1]);
            ba.Set(23, bankaoutput[0]);

            //Bit24 - bancada B ativa?      0= off 1 = On
            ba.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            //Bit25, Bit26, Bit27, Bank B injetor mode Out2#:Out1#:Out0#
            BitArray bankboutput = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            ba.Set(25, bankboutput[2]);
            ba.Set(26, bankboutput[1]);
            ba.Set(27, bankboutput[0]);

            //Bit28, Bit29, Bit30 - Angle Mode
            BitArray anglemode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            // Here the value goes through Convert.ToByte into a byte array, which BitArray indexes
            // the same way, lowest bit at 0; Convert.ToByte throws OverflowException outside 0 to
            // 255. Only two bits of AngleMode are copied, to 28 and 29, and bits 30 and 31 are
            // always cleared, so AngleMode = 3 yields 1, 1, 0, 0 across bits 28 to 31.
            ba.Set(28, anglemode[1]);
            ba.Set(29, anglemode[0]);
            ba.Set(30, false);
            ba.Set(31, false);

            //Bit32 - StartUpA
            ba.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            //Bit33 - StartUpB
            ba.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            //Bit34 - FirstPulseA
            ba.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            //Bit35 - FirstPulseB
            ba.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            //Bit36, Bit37 - Wheel+Cam sensor Cond Mode
            BitArray wheelcam = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            // Two-bit field, highest bit first: WheelCamSensorCondMode = 1 clears bit 36 and sets
            // bit 37.
            ba.Set(36, wheelcam[1]);
            ba.Set(37, wheelcam[0]);

            //Bit38
            ba.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            
            //Bit39,40,41 Wheel Type
            BitArray wheeltype = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            // Three bits of WheelType with the highest at 39: a value of 4 sets bit 39 and clears
            // bits 40 and 41.
            ba.Set(39, wheeltype[2]);
            ba.Set(40, wheeltype[1]);
            ba.Set(41, wheeltype[0]);

            //Bit42, Bit43 , Bit44 HardCut
            ba.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCut_Enabled takes bit 42, and the two low bits of HardCutMode follow at 43 and
            // 44, highest first.
            BitArray hardcutmode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            ba.Set(43, hardcutmode[1]);
            ba.Set(44, hardcutmode[0]);

            //Bit45 CutOff
            ba.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            //Bit46
            ba.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            //Bit47
            ba.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            //Bit48
            ba.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            //Bit49,50
            BitArray msdcut = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            // MSDCutType takes two bits after its enable flag at 48; a value of 2 gives bit 49 = 1
            // and bit 50 = 0.
            ba.Set(49, msdcut[1]);
            ba.Set(50, msdcut[0]);

            //Bit51,52
            ba.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            ba.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            //Bit53
            ba.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            //Bit54,55
            BitArray dwellmode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            // DwellMode is packed the same two-bit way into bits 54 and 55.
            ba.Set(54, dwellmode[1]);
            ba.Set(55, dwellmode[0]);

            //Bit56,57
            ba.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            ba.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            //Bit58, Bit59
            ba.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            ba.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            //Bit60, Bit61
            BitArray hardcut = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            // The two low bits of HardCut_ValueMode land here, apart from the HardCutMode bits at
            // 43 and 44.
            ba.Set(60, hardcut[1]);
            ba.Set(61, hardcut[0]);

            //Bit62
            ba.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            //Bit63
            if (Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos)
                ba.Set(63, true);
            else
                ba.Set(63, false);

            // BitMisc.FromReverseBitArray turns the 64 bits into the stored bytes and decides
            // their order, so the bit indexes above keep their meaning only while that conversion
            // stays the same.
            byte[] flags = BitMisc.FromReverseBitArray(ba);
            barr.Add(flags);

            return barr; 
        }

        /// <summary>
        /// Serializes the injection angle table as three UInt16 values per entry: Saida, Bancada,
        /// and Angulo scaled by 10. It then pads to INJANGLETABLECAPACITY entries, so a table with
        /// fewer entries still fills the full capacity.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            // eItem stays null when the table is empty. The padding loop then writes zeros.
            InjectionAngleItem eItem = null;
            // Entries are written in the order Table.Keys enumerates them. The key only looks up
            // the item and is not written itself, and the item seen last is the one the padding
            // repeats.
            foreach (int sel in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                eItem = Ajuste.Config.InjAngleTable.Table[sel];
                ba.Add(Convert.ToUInt16(eItem.Saida));
                ba.Add(Convert.ToUInt16(eItem.Bancada));
                // Angulo is sent in tenths, so 12.5 becomes 125. Convert.ToUInt16 rounds a
                // fractional product and throws OverflowException for a result below 0 or above
                // 65535, so negative angles cannot be encoded here.
                ba.Add(Convert.ToUInt16(eItem.Angulo * 10));
            }
            //precisa preencher a tabela completa - repete o ultimo elemento
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // The padding count is capacity minus entries: with 3 entries and a capacity of 5,
                // the third entry is written twice more. When the table holds capacity or more
                // entries, the condition is false at once and nothing is added.
                ba.Add(eItem == null ? (UInt16)0 : Convert.ToUInt16(eItem.Saida));
                ba.Add(eItem == null ? (UInt16)0 : Convert.ToUInt16(eItem.Bancada));
                ba.Add(eItem == null ? (UInt16)0 : Convert.ToUInt16(eItem.Angulo * 10));
            }

            return ba; 
        }

        /// <summary>
        /// Same scheme as the injection angle table, but with two UInt16 values per entry (Saida,
        /// then Angulo in tenths) and IGNANGLETABLECAPACITY as the padded length.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            // An empty table leaves eItem null, and the padding loop then writes zeros.
            IgnitionAngleItem eItem = null;
            foreach (int sel in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                eItem = Ajuste.Config.IgnAngleTable.Table[sel];
                ba.Add(Convert.ToUInt16(eItem.Saida));
                // Angulo * 10 keeps one decimal place, so 8.3 becomes 83; a negative result makes
                // Convert.ToUInt16 throw.
                ba.Add(Convert.ToUInt16(eItem.Angulo * 10));
            }
            //precisa preencher a tabela completa - repete o ultimo elemento
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // Copies of the last enumerated entry fill the remaining capacity; when the table
                // is at or above capacity, no padding is written.
                ba.Add(eItem == null ? (UInt16)0 : Convert.ToUInt16(eItem.Saida));
                ba.Add(eItem == null ? (UInt16)0 : Convert.ToUInt16(eItem.Angulo * 10));
            }

            return ba;
        }

        /// <summary>
        /// Writes the wheel gap setup table as three UInt16 values per entry: GapTeeth,
        /// TeethNextGap, and Threshold in thousandths. The buffer is padded to
        /// WHEELGAPSETUPTABLECAPACITY entries.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            // An empty gap table leaves eItem null, and the padding then writes zeros.
            WheelGapSetupItem eItem = null;
            foreach (int sel in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                eItem = Ajuste.Config.WheelGapTable.Table[sel];
                ba.Add(Convert.ToUInt16(eItem.GapTeeth));
                ba.Add(Convert.ToUInt16(eItem.TeethNextGap));
                // Threshold is scaled by 1000, so 0.75 is sent as 750 and 1.5 as 1500; anything
                // above 65.535 overflows UInt16 and throws.
                ba.Add(Convert.ToUInt16(eItem.Threshold * 1000));
            }
            //precisa preencher a tabela completa (WHEELGAPSETUPTABLECAPACITY) - repete o ultimo elemento
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // Same padding rule as the angle tables: the last enumerated entry repeats until
                // the capacity is reached.
                ba.Add(eItem == null ? (UInt16)0 : Convert.ToUInt16(eItem.GapTeeth));
                ba.Add(eItem == null ? (UInt16)0 : Convert.ToUInt16(eItem.TeethNextGap));
                ba.Add(eItem == null ? (UInt16)0 : Convert.ToUInt16(eItem.Threshold * 1000));
            }

            return ba;
        }

        /// <summary>
        /// Packs the edition mode selections into a 16-bit word. Each bit is 0 when its setting is
        /// Simples (or Auto for the two pin modes at bits 7 and 8) and 1 for any other value. Bits
        /// 14 and 15 are never set.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray barr = new ByteArray();

            BitArray ba = new BitArray(16, false);

            //Bit0 - injection Table
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(0, false);
            else
                ba.Set(0, true);
            //Bit1 - Ignition Table
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(1, false);
            else
                ba.Set(1, true);
            //Bit2 - Injection FastInject
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(2, false);
            else
                ba.Set(2, true);
            //Bit3 - InjAngle Table
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(3, false);
            else
                ba.Set(3, true);
            //Bit4 - IgnAngle Table
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(4, false);
            else
                ba.Set(4, true);
            //Bit5 - Wheel type edition mode
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(5, false);
            else
                ba.Set(5, true);
            //Bit6 - Data logger mode
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(6, false);
            else
                ba.Set(6, true);
            //Bit7 - Injection Pin Mode
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                ba.Set(7, false);
            else
                ba.Set(7, true);

            //Bit8 - Ignition Pin Mode
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                ba.Set(8, false);
            else
                ba.Set(8, true);
            //Bit9 - Idle Edition Mode
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(9, false);
            else
                ba.Set(9, true);
            //Bit10 - LambdaClosedLoopMode
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(10, false);
            else
                ba.Set(10, true);
            //Bit11 - RpmSettingsMode
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(11, false);
            else
                ba.Set(11, true);
            //Bit12 - WestgateControlMode
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(12, false);
            else
                ba.Set(12, true);
            //Bit13 - TractionControlMode
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                ba.Set(13, false);
            else
                ba.Set(13, true);

            // Converted and stored the same way as the engine flag word, through
            // BitMisc.FromReverseBitArray.
            byte[] flags = BitMisc.FromReverseBitArray(ba);
            barr.Add(flags);

            return barr;
        }

        /// <summary>
        /// Packs the launch control settings into 16 bits, with every index from 0 to 15 assigned.
        /// Most bits copy a boolean. Bits 6, 7, 8, 9, 10 and 12 are 1 only when the setting equals
        /// the enum member tested, the reverse of the edition mode word, where the tested member
        /// gives 0.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray barr = new ByteArray();

            BitArray ba = new BitArray(16, false);

            //Bit0 TwoStepEnabled
            ba.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);

            //Bit1 state.twoStepEnabledOnStop
            ba.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);

            //Bit2 twoStepUseTPS    0 = spd and RPM  1 = TpsxOncutxRPM      (two step launch)
            ba.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);

            //Bit3 burnoutEnabled
            ba.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);

            //Bit4 state.burnoutRPMDisable
            ba.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);

            //Bit5 ThreeStepEnabled
            ba.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            //Bit6 twoStepRetardMode - 0 = padrao, TIMINGUP     ; 1 = avancado, PROGRESSIVE
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                ba.Set(6, true);
            else
                ba.Set(6, false);

            //Bit7 TwoSensorRef
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                ba.Set(7, true);
            else
                ba.Set(7, false);

            //Bit8 twoStepSpeedreference    0 = SPD_1 / Non-Drive Wheel/Rodas nao movidas   , 1 = SPD_2 / DriveWheel / rodas motrizes
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                ba.Set(8, true);
            else
                ba.Set(8, false);

            //Bit9 threeStepRetardMode - 0 = padrao, TIMINGUP     ; 1 = avancado, PROGRESSIVE
            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                ba.Set(9, true);
            else
                ba.Set(9, false);

            //Bit10 threeStepInputMode    1 = Auto
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                ba.Set(10, true);
            else
                ba.Set(10, false);

            //Bit11  threeStepUseTPS - three step use tps mode
            ba.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            //Bit12 burnoutRetardMode - 0 = padrao, TIMINGUP     ; 1 = avancado, PROGRESSIVE
            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                ba.Set(12, true);
            else
                ba.Set(12, false);

            //Bit13 - 14 - twoStepInputMode
            BitArray twostepinputmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // TwoStepInputMode takes two bits with the highest at 13: a value of 2 sets bit 13 and
            // clears bit 14, and only values 0 to 3 are represented.
            ba.Set(13, twostepinputmode[1]);
            ba.Set(14, twostepinputmode[0]);

            //Bit15 TwoStepLockTimeEN Two Step Lock Timing/Retard Habilitado
            ba.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // Same conversion to bytes as the other flag words.
            byte[] flags = BitMisc.FromReverseBitArray(ba);
            barr.Add(flags);

            return barr;
        }

        /// <summary>
        /// Packs the throttle settings into a 32-bit word, with multi-bit enum fields written
        /// highest bit first. Only bits 0 to 19 are assigned, so bits 20 to 31 always stay 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray barr = new ByteArray();

            BitArray ba = new BitArray(32, false);

            // TpsType takes the two low bits; a value of 1 gives bit 0 = 0 and bit 1 = 1.
            BitArray tpstype = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            ba.Set(0, tpstype[1]);
            ba.Set(1, tpstype[0]);

            BitArray throttleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            // ThrottleSpeed spans three bits with the highest at 2: a value of 3 (binary 011)
            // clears bit 2 and sets bits 3 and 4.
            ba.Set(2, throttleSpeed[2]);
            ba.Set(3, throttleSpeed[1]);
            ba.Set(4, throttleSpeed[0]);

            BitArray pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            ba.Set(5, pedalMode[1]);
            ba.Set(6, pedalMode[0]);

            ba.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray pedaltype = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            ba.Set(8, pedaltype[1]);
            ba.Set(9, pedaltype[0]);

            // Throttle 1 type uses bits 10 to 12. The throttle 2 type follows at 17 to 19, after
            // the calibration and wire-inversion bits.
            BitArray throttletype_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            ba.Set(10, throttletype_1[2]);
            ba.Set(11, throttletype_1[1]);
            ba.Set(12, throttletype_1[0]);

            ba.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            ba.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            ba.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            ba.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            BitArray throttletype_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            ba.Set(17, throttletype_2[2]);
            ba.Set(18, throttletype_2[1]);
            ba.Set(19, throttletype_2[0]);

            byte[] flags = BitMisc.FromReverseBitArray(ba);
            barr.Add(flags);

            return barr;
        }

        /// <summary>
        /// Packs the idle control settings into 16 bits. Bits 0 to 12 are assigned and bits 13 to
        /// 15 stay 0, and the two enum fields take three bits each, highest first.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray barr = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType = 2 (binary 010) gives bit 1 = 0, bit 2 = 1 and bit 3 = 0.
            BitArray idleactuator = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            ba.Set(1, idleactuator[2]);
            ba.Set(2, idleactuator[1]);
            ba.Set(3, idleactuator[0]);

            ba.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType uses the same three-bit layout at bits 5 to 7, right after the
            // automatic actuator flag.
            BitArray idlestepmotortype = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            ba.Set(5, idlestepmotortype[2]);
            ba.Set(6, idlestepmotortype[1]);
            ba.Set(7, idlestepmotortype[0]);

            ba.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
                       
            ba.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            
            ba.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            
            ba.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            ba.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            // Same byte conversion as the other flag words.
            byte[] flags = BitMisc.FromReverseBitArray(ba);
            barr.Add(flags);

            return barr;
        }

        /// <summary>
        /// Packs the auxiliary output settings into 64 bits, with each index from 0 to 63 assigned.
        /// Booleans are copied straight in, and enum fields use two or three bits, highest first.
        /// Bits 22, 24, 29, 52, 59 and 63 are 1 only when the setting equals the enum member
        /// tested.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray barr = new ByteArray();

            BitArray ba = new BitArray(64, false);

            // EletroMode_1 takes two bits; output 2 repeats the same mode, AC and temperature
            // layout at bits 4 to 7.
            BitArray eletrooutmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            ba.Set(0, eletrooutmode[1]);
            ba.Set(1, eletrooutmode[0]);

            ba.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);

            ba.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);


            BitArray eletrooutmode2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            ba.Set(4, eletrooutmode2[1]);
            ba.Set(5, eletrooutmode2[0]);

            ba.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);

            ba.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);


            BitArray fuelpumpmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            ba.Set(8, fuelpumpmode[1]);
            ba.Set(9, fuelpumpmode[0]);

            ba.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);


            BitArray settingsAc = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            ba.Set(11, settingsAc[1]);
            ba.Set(12, settingsAc[0]);

            ba.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);

            ba.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);

            ba.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);


            ba.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);

            ba.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode takes three bits with the highest at 18: a value of 6 (binary 110) sets
            // bits 18 and 19 and clears 20. NITRO_Mode below uses the same layout at 25 to 27.
            BitArray NOSPoutmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            ba.Set(18, NOSPoutmode[2]);
            ba.Set(19, NOSPoutmode[1]);
            ba.Set(20, NOSPoutmode[0]);

            ba.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            // Bit 22 is 1 only for the Invertida output signal, and any other value gives 0; bit
            // 29 applies the same test to the nitro output.
            ba.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            ba.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            // Speed sets bit 24, and every other LaunchRevLimiter_Mode value clears it.
            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed)
                ba.Set(24, true);
            else
                ba.Set(24, false);

            BitArray nitrooutmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            ba.Set(25, nitrooutmode[2]);
            ba.Set(26, nitrooutmode[1]);
            ba.Set(27, nitrooutmode[0]);

            ba.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            ba.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            ba.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);

            ba.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            ba.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);

            ba.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);

            ba.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            ba.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            ba.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);

            ba.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            ba.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);

            ba.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode takes three bits at 40 to 42, highest first, so a value of 1 sets
            // only bit 42.
            BitArray gearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            ba.Set(40, gearDetectionMode[2]);
            ba.Set(41, gearDetectionMode[1]);
            ba.Set(42, gearDetectionMode[0]);

            ba.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);

            ba.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);

            ba.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // Both drive shaft modes take two bits, highest first: the retard mode at 46 and 47,
            // and the rev limiter mode at 48 and 49.
            BitArray driveshafttimebasedretardmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            ba.Set(46, driveshafttimebasedretardmode[1]);
            ba.Set(47, driveshafttimebasedretardmode[0]);

            BitArray driveshafttimebasedrevlimitermode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            ba.Set(48, driveshafttimebasedrevlimitermode[1]);
            ba.Set(49, driveshafttimebasedrevlimitermode[0]);

            ba.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);

            ba.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // Bits 52 and 59 both test for ShiftAlertModeEnum.PorMarcha: bit 52 for the gear
            // change output mode and bit 59 for the shift alert mode.
            if (Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                ba.Set(52, true);
            else
                ba.Set(52, false);

            ba.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);

            ba.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            ba.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);

            ba.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);

            ba.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            ba.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            if (Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                ba.Set(59, true);
            else
                ba.Set(59, false);

            ba.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);

            ba.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);

            ba.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // Here Subida sets bit 63 to 1, the opposite of the wheel and cam edge bits in the
            // engine flags, where Subida gives 0.
            if (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida)
                ba.Set(63, true);
            else
                ba.Set(63, false);

            byte[] flags = BitMisc.FromReverseBitArray(ba);
            barr.Add(flags);

            return barr;
        }
        
        /// <summary>
        /// Builds the alerts buffer: the enabled-alerts flags, then the alert action flags, then
        /// twelve Int16 values. Each threshold is divided by its resolution so that it goes out as
        /// a whole count of that unit, and a trailing zero completes the block.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray barr = new ByteArray();

            // The two flag buffers are copied in first, enabled flags before actions, so the
            // thresholds start after their combined length.
            barr.Add(AlertEnabledFlags_GetBuffer());
            barr.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM and MinOilPressRPM_RPM are sent unscaled, only rounded and range-checked
            // to Int16, so an RPM above 32767 throws OverflowException.
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 sends tenths, so 85.3 becomes 853. Convert.ToInt16 rounds the double
            // to the nearest integer, with ties to even, which keeps a quotient such as 852.9999
            // from dropping to 852.
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 sends thousandths, so 3.5 becomes 3500. The Int16 range caps these
            // pressures at 32.767, and a larger value throws OverflowException.
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature goes in tenths like the injector percentage, so 105.5 becomes
            // 1055.
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            barr.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A fixed zero is written as the final Int16, whatever the configuration.
            barr.Add(Convert.ToInt16(0));

            return barr;
        }

    }
}
