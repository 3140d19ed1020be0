using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using static FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.IdleFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {

        /// <summary>
        /// Unpacks the 64-bit engine flag block into EngineFlags. Each setting is overwritten in
        /// place, except where a multi-bit code has no matching enum value, as described below.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every flag set in this file is read through newbb's indexing, so the bit numbers in
            // these comments are indices into newbb and not raw byte offsets.
            var newbb = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Rejects buffers under 64 bits because single flags are read up to index 62. Bits 19,
            // 30, 31 and 63 are never read.
            if (newbb.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); };

            //bit 0:1 Engine Type: 0-RT, 1-BR
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(newbb[0] ? 1 : 0);

            //bit 1:1 MAP Sensor Used for Air Density Calculations
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(newbb[1] ? 1 : 0);

            //bit 2:1 TPS Sensor Used for Transition: 0-Speed Based, 1-TPS Based
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(newbb[2] ? 1 : 0);

            //bit 3:1 Fast MAP
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(newbb[3] ? 1 : 0);

            // Multi-bit fields are rebuilt by listing their bits highest index first. A BitArray
            // built from a bool array puts element 0 at bit 0 of the copied byte, so the field's
            // lowest-numbered bit carries the highest weight. For example, bit 4 = 1 and bit 5 = 0
            // give 2.
            var wheelSensorBa = new byte[1];
            var wheelSensor = new System.Collections.BitArray(new[] { newbb.Get(5), newbb.Get(4) });
            // One byte is enough because no field here is wider than 3 bits, so the value is
            // always 0..7.
            wheelSensor.CopyTo(wheelSensorBa, 0);
            //bit 4:2 WheelSensor (HALL)
            Ajuste.Config.EngineFlags.WheelSensor = FTManager_Bll.Util.Extensions.TryParseEnum<WheelSensorHallEnum>((int)wheelSensorBa[0], Ajuste.Config.EngineFlags.WheelSensor);

            //bit 6:1 WheelSensorEdge (0: Rising, 1: Falling)
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(newbb[6] ? 1 : 0);

            // This is 3 bits. Bit 7 is worth 4, bit 8 is worth 2 and bit 9 is worth 1. For
            // example, bits 7..9 = 1,0,1 give 5.
            var camSensorBa = new byte[1];
            var camSensor = new System.Collections.BitArray(new[] { newbb.Get(9), newbb.Get(8), newbb.Get(7) });
            camSensor.CopyTo(camSensorBa, 0);
            //bit 7:3 CamSensor (HALL)
            Ajuste.Config.EngineFlags.CamSensor = FTManager_Bll.Util.Extensions.TryParseEnum<CamSensorEnum>((int)camSensorBa[0], Ajuste.Config.EngineFlags.CamSensor);

            //bit 10:1 CamSensorEdge (0: Rising, 1: Falling)
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(newbb[10] ? 1 : 0);

            //bit 11:1 Ignition Enabled
            Ajuste.Config.EngineFlags.Ignition_Enabled = newbb[11];

            //bit 12:1 Wasted Spark: 0-Single Fire, 1-Wasted Spark
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(newbb[12] ? 1 : 0);

            //bit 13:1 Ign Coil: 0-Active Low, 1-Active High
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(newbb[13] ? 1 : 0);

            //bit 14:1 Distributor 0-No, 1-Yes
            Ajuste.Config.EngineFlags.Distributor = newbb[14];

            // Same 3-bit packing, with bit 15 as the most significant. Values 3..7 are outside the
            // listed modes and fall back to the current IgnOutputEdge if the enum does not define
            // them.
            var igndriverBa = new byte[1];
            var igndriver = new System.Collections.BitArray(new[] { newbb.Get(17), newbb.Get(16), newbb.Get(15) });
            igndriver.CopyTo(igndriverBa, 0);
            //bit 15:3 IGN Driver Output (0-LOW, 1-UP-RESIST, 2-DOWN-RESIS)
            Ajuste.Config.EngineFlags.IgnOutputEdge = FTManager_Bll.Util.Extensions.TryParseEnum<IgnOutputEdgeEnum>((int)igndriverBa[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            //bit 18:1 LoadByRPM Control
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = newbb[18];

            //bit 20:1 BANK-A INJ Enabled
            Ajuste.Config.EngineFlags.BankA_Enabled = newbb[20];

            // Bit 21 is the most significant of the three. Bank B below uses the identical layout
            // at bits 25..27.
            var bankAModeBa = new byte[1];
            var bankAMode = new System.Collections.BitArray(new[] { newbb.Get(23), newbb.Get(22), newbb.Get(21) });
            bankAMode.CopyTo(bankAModeBa, 0);

            //bits 21:3 BANK-A INJ Mode (0-PSE, 1-BENCH, 2-SEM, 3-SIM)
            Ajuste.Config.EngineFlags.BankA_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<BankModeEnum>((int)bankAModeBa[0], Ajuste.Config.EngineFlags.BankA_Mode);

            //bit 24:1 BANK-B INJ Enabled
            Ajuste.Config.EngineFlags.BankB_Enabled = newbb[24];

            var bankBModeBa = new byte[1];
            var bankBMode = new System.Collections.BitArray(new[] { newbb.Get(27), newbb.Get(26), newbb.Get(25) });
            bankBMode.CopyTo(bankBModeBa, 0);
            //bits 25:3 BANK-B INJ Mode (0-PSE, 1-BENCH, 2-SEM, 3-SIM)
            Ajuste.Config.EngineFlags.BankB_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<BankModeEnum>((int)bankBModeBa[0], Ajuste.Config.EngineFlags.BankB_Mode);

            // This 2-bit field can encode 0..3, but only three modes are listed. Code 3 keeps the
            // current AngleMode unless the enum defines it.
            var angModeBa = new byte[1];
            var angMode = new System.Collections.BitArray(new[] { newbb.Get(29), newbb.Get(28) });
            angMode.CopyTo(angModeBa, 0);
            //bits 28:2 SPARK-ANGLE-MODE (0-ADVANCE, 1-RETARD_1, 2-RETARD_2)
            Ajuste.Config.EngineFlags.AngleMode = FTManager_Bll.Util.Extensions.TryParseEnum<AngleModeEnum>((int)angModeBa[0], Ajuste.Config.EngineFlags.AngleMode);

            //bit 30:1 Reserved
            //bit 31:1 Reserved

            //Start INJ LOAD
            //bit 32:1
            Ajuste.Config.EngineFlags.StartUpA = newbb.Get(32);

            //bit 33:1
            Ajuste.Config.EngineFlags.StartUpB = newbb.Get(33);

            //bit 34:1
            Ajuste.Config.EngineFlags.FirstPulseA = newbb.Get(34);

            //bit 35:1
            Ajuste.Config.EngineFlags.FirstPulseB = newbb.Get(35);

            var wheelCamSensorCondModeBa = new byte[1];
            var wheelCamSensorCondMode = new System.Collections.BitArray(new[] { newbb.Get(37), newbb.Get(36) });
            wheelCamSensorCondMode.CopyTo(wheelCamSensorCondModeBa, 0);
            //bits 36:2 WheelCamSensorCondMode: (0-DISABLED, 1-DUPLICATE_RATIO, 2-ALTERNATE_RATIO );
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = FTManager_Bll.Util.Extensions.TryParseEnum<WheelCamSensorCondModeEnum>((int)wheelCamSensorCondModeBa[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            //bit 38:1 Cyl-Load-By-MAP Enabled
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = newbb.Get(38);

            // Bit 39 is the most significant. For example, bits 39..41 = 0,1,1 give 3.
            var wheelTypeBa = new byte[1];
            var wheelType = new System.Collections.BitArray(new[] { newbb.Get(41), newbb.Get(40), newbb.Get(39) });
            wheelType.CopyTo(wheelTypeBa, 0);
            //bits 39:3 WheelType (0-DISABLED, 1-HALL, 2-DELTA 36-1, 3-DELTA 60-2, 4-DELTA 36-3)
            Ajuste.Config.EngineFlags.WheelType = FTManager_Bll.Util.Extensions.TryParseEnum<WheelTypeEnum>((int)wheelTypeBa[0], Ajuste.Config.EngineFlags.WheelType);

            //Hard Cut INPUT

            //bit 42:1 Limiter Enabled
            Ajuste.Config.EngineFlags.HardCut_Enabled = newbb.Get(42);

            // Code 3 is not among the listed limiter modes and falls back to the current
            // HardCutMode unless the enum defines it.
            var hardCutModeBa = new byte[1];
            var hardCutMode = new System.Collections.BitArray(new[] { newbb.Get(44), newbb.Get(43) });
            hardCutMode.CopyTo(hardCutModeBa, 0);
            //bit 43:2 Limiter Mode: 0-Hard Cut, 1-Cyl Shut, 2-ThrCut
            Ajuste.Config.EngineFlags.HardCutMode = FTManager_Bll.Util.Extensions.TryParseEnum<HardCutModeEnum>((int)hardCutModeBa[0], Ajuste.Config.EngineFlags.HardCutMode);

            //bit 45:1 Cutoff
            Ajuste.Config.EngineFlags.CutOff_Enabled = newbb.Get(45);

            //bit 46:1 Advance Limit
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = newbb.Get(46);

            //bit 47:1 Retard Limit
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = newbb.Get(47);

            //bit 48:1 CutMSD Enabled
            Ajuste.Config.EngineFlags.MSDCut_Enabled = newbb.Get(48);

            // Bit 49 is the most significant. For example, bits 49..50 = 1,0 give 2.
            var msdCutTypeBa = new byte[1];
            var msdCutType = new System.Collections.BitArray(new[] { newbb.Get(50), newbb.Get(49) });
            msdCutType.CopyTo(msdCutTypeBa, 0);
            //bits 49:2 CutMSD Type (0-DISABLED(Limit), 1-DISABLED(Cutoff), 2-Strict(Limit), 3-Strict(CutOff))
            Ajuste.Config.EngineFlags.MSDCutType = FTManager_Bll.Util.Extensions.TryParseEnum<MSDCutTypeEnum>((int)msdCutTypeBa[0], Ajuste.Config.EngineFlags.MSDCutType);

            //bit 51:1 Bank A Cyl Trim
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = newbb.Get(51);

            //bit 52:1 Bank B Cyl Trim
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = newbb.Get(52);

            //bit 53:1 Individual Pins
            Ajuste.Config.EngineFlags.OutputPins_EN = newbb.Get(53);

            // Code 3 is listed as not used. It is still passed to TryParseEnum, which keeps the
            // current DwellMode only if the enum lacks that value.
            var dwellModeBa = new byte[1];
            var dwellMode = new System.Collections.BitArray(new[] { newbb.Get(55), newbb.Get(54) });
            dwellMode.CopyTo(dwellModeBa, 0);

            //bit 54:2 Dwell Mode (0-CONVENTIONAL, 1-HEMI, 2-CDI, 3-NOT-USED)
            Ajuste.Config.EngineFlags.DwellMode = FTManager_Bll.Util.Extensions.TryParseEnum<DwellModeEnum>((int)dwellModeBa[0], Ajuste.Config.EngineFlags.DwellMode);

            //bit 56:1
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = newbb.Get(56);

            //bit 57:1
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = newbb.Get(57);

            //bit 58:1 VeldeNix Bus
            Ajuste.Config.EngineFlags.VeldeNixBus = newbb.Get(58);
            //bit 59:1 VeldeNix Enabled
            Ajuste.Config.EngineFlags.VeldeNix_EN = newbb.Get(59);

            // Bit 60 is the most significant. Code 3 is not among the listed value modes.
            var hardCutValueModeBa = new byte[1];
            var hardCutValueMode = new System.Collections.BitArray(new[] { newbb.Get(61), newbb.Get(60) });
            hardCutValueMode.CopyTo(hardCutValueModeBa, 0);
            //bits 60:2 Limiter Value Mode: 0-RPM, 1-MAP, 2-TMP
            Ajuste.Config.EngineFlags.HardCut_ValueMode = FTManager_Bll.Util.Extensions.TryParseEnum<HardCutValueModeEnum>((int)hardCutValueModeBa[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);

            //bit 62: SYNC, Pin Reserved Output 6
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = newbb.Get(62);

        }

        /// <summary>
        /// Rebuilds the injection angle table from packed records. Each record is three ushorts in
        /// the order output, bank, angle, so the buffer needs INJANGLETABLECAPACITY × 3 ushorts.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // This is the read cursor. ToUShort takes it by ref, and each call moves past the
            // value it read, so the field reads must stay in record order.
            int i = 0;
            // The table is emptied first so the keys 0..capacity-1 added below start from a clean
            // table when the same Adjust is decoded again.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (var iterator = 0; iterator < InjectionAngleTable.INJANGLETABLECAPACITY; ++iterator)
            {
                var itm = new InjectionAngleItem();
                // The raw output and bank codes are cast without range checks, so a code with no
                // matching enum member is stored as a bare number.
                itm.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref i);
                itm.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref i);
                // Angles are stored in tenths of a degree. For example, a raw 1234 gives 123.4.
                // Since the raw value is unsigned, the angle is always in 0..6553.5.
                itm.Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10;
                Ajuste.Config.InjAngleTable.Table.Add(iterator, itm);
            }
        }

        /// <summary>
        /// Same scheme as the injection table, but each record has two ushorts: output, then angle
        /// in tenths.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            // This is the read cursor, advanced by each ToUShort call.
            int i = 0;
            // The table is cleared before refilling so the keys added below are not already
            // present.
            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (var iterator = 0; iterator < IgnitionAngleTable.IGNANGLETABLECAPACITY; ++iterator)
            {
                var itm = new IgnitionAngleItem();
                itm.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref i);
                itm.Angulo = Convert.ToDouble(buffer.ToUShort(ref i)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(iterator, itm);
            }
        }

        /// <summary>
        /// Rebuilds the trigger-wheel gap table. Each record has three ushorts: gap teeth, teeth to
        /// the next gap, and threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            // This is the read cursor, advanced by each ToUShort call.
            int i = 0;
            // The table is cleared before refilling so the keys added below are not already
            // present.
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (var iterator = 0; iterator < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; ++iterator)
            {
                var itm = new WheelGapSetupItem();
                itm.GapTeeth = buffer.ToUShort(ref i);
                itm.TeethNextGap = buffer.ToUShort(ref i);
                // The threshold is stored in thousandths. For example, a raw 1500 gives 1.5. The
                // range is 0..65.535.
                itm.Threshold = Convert.ToDouble(buffer.ToUShort(ref i)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(iterator, itm);
            }
        }


        /// <summary>
        /// Unpacks the edition-mode flag word. Each bit selects one of two modes, so every setting
        /// is overwritten and no fallback applies.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {

            var newbb = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A minimum of 16 bits is required, though only bits 0..12 are read.
            if (newbb.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); };

            //bit 0:1 inj edit (PART, FULL)
            //bit 1:1 ign edit (PART, FULL)
            //bit 2:1 fast inject (DISABLED, ENABLED)
            //bit 3:1 engine 1 inj angle (PSE, BENCH, SEMSEQ, SIMSEQ)
            //bit 4:1 engine 1 ign angle (DISABLED, ENABLED)
            //bit 5:1 Wheel Type (NORMAL, 40-2 TRICK)
            //bit 6:1 Wideband Datalog Mode
            //bit 7:1 Inj Pin Out Config
            //bit 8:1 Ign Pin Out Config
            //bit 9:1 IdleControl Mode
            //bit 10:1 Lambda Closed Loop
            //bit 11:1 Rpm Settings Mode
            //bit 12:1 Wastegate Control
            Ajuste.Config.EditionModeFlags.InjTableMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[1] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjFastInject = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[2] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[4] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[5] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.DataloggerMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[6] ? 1 : 0);
            // Bits 7 and 8 map to PinModeEnum. All the other bits here map to EditionModeEnum.
            Ajuste.Config.EditionModeFlags.InjPinMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum)(newbb[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum)(newbb[8] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[10] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(newbb[12] ? 1 : 0);

        }
        /// <summary>
        /// Unpacks the launch-control flag word. All 16 bits are used.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {

            var newbb = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This check covers bit 15, the highest bit read here.
            if (newbb.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); };


            //bit 0:1 Two-Step Enabled
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = newbb[0];
            //bit 1:1 Two-Step Enabled on Stop (0- Disabled on stop, 1- Enabled on Stop)
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = newbb[1];
            //bit 2:1 Two-Step Retard Open is Throttle (0-TPS Value, 1-Switch)
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = newbb[2];
            //bit 3:1 Burn Out Enabled
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = newbb[3];
            //bit 4:1 Burn Out RPM Disabled (0: Enabled, 1:Disabled)
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = newbb[4];
            //bit 5:1 Three-Step Enabled
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = newbb[5];

            //bit 6:1 Two-Step Retard Advanced Mode (0:Current, 1: Stock)
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchAdvancedModeEnum)(newbb[6] ? 1 : 0);

            //bit 7:1 Two-Step Retard Sensor Reference (0:Pedal, 1:Second Sensor)
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (TwoSensorRefEnum)(newbb[7] ? 1 : 0);

            //bit 8:1 Two-Step Speed Reference Mode (0: Wheel Hall, 1: GPS)
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchSpeedReferenceModeEnum)(newbb[8] ? 1 : 0);
            //bit 9:1 Three-Step Retard Advanced Mode (0: Current, 1: Stock))
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchAdvancedModeEnum)(newbb[9] ? 1 : 0);

            //bit 10:1 Three-Step Switch Mode (0-Switch Only, 1- Switch or Over3Step RPM)
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (ThreeInputModeEnum)(newbb[10] ? 1 : 0);
            //bit 11:1 Three-Step Use TPS (0: Switch Only, 1: Switch + TPS)
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = newbb[11];
            //bit 12:1 Burn Out Retard Advanced Mode (0: Current, 1: Stock)
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchAdvancedModeEnum)(newbb[12] ? 1 : 0);

            // Bit 13 is the most significant. Code 3 is not among the listed input modes and keeps
            // the current TwoStepInputMode unless the enum defines it.
            var twostepInputBa = new byte[1];
            var twostepInput = new System.Collections.BitArray(new[] { newbb.Get(14), newbb.Get(13) });
            twostepInput.CopyTo(twostepInputBa, 0);

            //bits 13:2 Two-Step Retard Open Input Mode (0:Switch Only, 1: Swt or Step2 RPM, 2:Switch and Step2 RPM)
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = FTManager_Bll.Util.Extensions.TryParseEnum<TwoInputModeEnum>((int)twostepInputBa[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            //bit 15:1 Two-Step Lock on Time (0-Disabled, 1-Lock on TimeX)
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = newbb[15];

        }
        /// <summary>
        /// Unpacks the throttle and ETC flag word. Only bits 0..19 are read, although 32 bits are
        /// required.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {

            var newbb = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (newbb.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); };

            // Bit 0 is the most significant. For example, bits 0..1 = 0,1 give 1.
            var tpsTypeBa = new byte[1];
            var tpsType = new System.Collections.BitArray(new[] { newbb.Get(1), newbb.Get(0) });
            tpsType.CopyTo(tpsTypeBa, 0);
            //bit 0:2 TPS Type (0-Hall, 1-Potenciometer, 2-Disabled)
            Ajuste.Config.ThrottleEtcFlags.TpsType = FTManager_Bll.Util.Extensions.TryParseEnum<TpsTypeEnum>((int)tpsTypeBa[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            // Bit 2 is the most significant. Codes 5..7 are beyond the listed speeds and keep the
            // current ThrottleSpeed unless the enum defines them.
            var throttleSpeedBa = new byte[1];
            var throttleSpeed = new System.Collections.BitArray(new[] { newbb.Get(4), newbb.Get(3), newbb.Get(2) });
            throttleSpeed.CopyTo(throttleSpeedBa, 0);
            //bit 2:3 PEDAL/THROTTLE Speed (0-1s, 1-2.5s, 2-5s, 3-10s, 4-No delay)
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = FTManager_Bll.Util.Extensions.TryParseEnum<ThrottleSpeedEnum>((int)throttleSpeedBa[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            var pedalModeBa = new byte[1];
            var pedalMode = new System.Collections.BitArray(new[] { newbb.Get(6), newbb.Get(5) });
            pedalMode.CopyTo(pedalModeBa, 0);
            //bit 5:2 PEDAL Control Mode(0-Disabled, 1-TPS Max, 2-Follow, 3-Blend)
            Ajuste.Config.ThrottleEtcFlags.PedalMode = FTManager_Bll.Util.Extensions.TryParseEnum<PedalModeEnum>((int)pedalModeBa[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            //bit 7:1 Pedal Calibrated
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = newbb[7];

            // Bit 8 is the most significant. Code 3 is not among the listed pedal types.
            var pedalTypeBa = new byte[1];
            var pedalType = new System.Collections.BitArray(new[] { newbb.Get(9), newbb.Get(8) });
            pedalType.CopyTo(pedalTypeBa, 0);
            //bit 8:2 PEDAL Type (0-Hall, 1-Potenciometer, 2-Disabled)
            Ajuste.Config.ThrottleEtcFlags.PedalType = FTManager_Bll.Util.Extensions.TryParseEnum<PedalTypeEnum>((int)pedalTypeBa[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            // Bit 10 is the most significant of the three.
            var throttle1TypeBa = new byte[1];
            var throttle1Type = new System.Collections.BitArray(new[] { newbb.Get(12), newbb.Get(11), newbb.Get(10) });
            throttle1Type.CopyTo(throttle1TypeBa, 0);
            //bit 10:3 Motor 1 Type (0-Disabled, 1-H-Bridge Chip, 2-MOSFET)
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = FTManager_Bll.Util.Extensions.TryParseEnum<ThrottleTypeEnum>((int)throttle1TypeBa[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            //bit 13:1 Body Cal
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = newbb[13];

            //bit 14:1 Secondary Cal
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = newbb[14];

            //bit 15:1 Motor 1 Wire Invert
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = newbb[15];

            //bit 16:1 Motor 2 Wire Invert
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = newbb[16];

            // Bit 17 is the most significant of the three. The range 17..19 is the last data read
            // in this word.
            var throttle2TypeBa = new byte[1];
            var throttle2Type = new System.Collections.BitArray(new[] { newbb.Get(19), newbb.Get(18), newbb.Get(17) });
            throttle2Type.CopyTo(throttle2TypeBa, 0);
            //bit 17:3 Motor 2 Type (0-Disabled, 1-H-Bridge Chip, 2-MOSFET)
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = FTManager_Bll.Util.Extensions.TryParseEnum<ThrottleTypeEnum>((int)throttle2TypeBa[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Unpacks the idle flag word. Bits 0..11 are read out of the 16 required.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            var newbb = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (newbb.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); };

            // Bit 0 is the idle enable flag.
            Ajuste.Config.IdleFlags.IdleEnabled = newbb[0];

            // Bit 1 is the most significant. For example, bits 1..3 = 0,1,1 give 3.
            var actuatorTypeBa = new byte[1];
            var actuatorType = new System.Collections.BitArray(new[] { newbb.Get(3), newbb.Get(2), newbb.Get(1) });
            actuatorType.CopyTo(actuatorTypeBa, 0);
            //bit 1:3 Idle Actuator Type (Step Motor 4 Wire, Step Motor 8 Wire, Motor PWM, ETC PWM)
            Ajuste.Config.IdleFlags.ActuatorType = FTManager_Bll.Util.Extensions.TryParseEnum<ActuatorTypeEnum>((int)actuatorTypeBa[0], Ajuste.Config.IdleFlags.ActuatorType);

            //bit4:1 Idle Automatic Calibrate
            Ajuste.Config.IdleFlags.ActuatorAutomatic = newbb[4];

            // Bit 5 is the most significant of the three. Any code with no matching enum value
            // keeps the current StepMotorType.
            var stepMotorTypeBa = new byte[1];
            var stepMotorType = new System.Collections.BitArray(new[] { newbb.Get(7), newbb.Get(6), newbb.Get(5) });
            stepMotorType.CopyTo(stepMotorTypeBa, 0);
            //bit 5:3 Idle Step UniPolar/Bipolar (0-Uni, 1-Bi)
            Ajuste.Config.IdleFlags.StepMotorType = FTManager_Bll.Util.Extensions.TryParseEnum<StepMotorTypeEnum>((int)stepMotorTypeBa[0], Ajuste.Config.IdleFlags.StepMotorType);

            //bit 8:1 Idle Open Throttle Enable
            Ajuste.Config.IdleFlags.OpenTps_EN = newbb[8];

            //bit 9:1 Index 0 Friction Compensator Enable
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = newbb[9];

            //bit 10:1 Index 1 Friction Compensator Enable
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = newbb[10];

            //bit 11:1 Air Conditioning Friction Compensator Enable
            Ajuste.Config.IdleFlags.ACCorrection_EN = newbb[11];
        }
    }
}
