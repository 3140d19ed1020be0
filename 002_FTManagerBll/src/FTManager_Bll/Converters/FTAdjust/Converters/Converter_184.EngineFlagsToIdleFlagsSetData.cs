/*
 * Decodes raw configuration buffers into the sections of Ajuste.Config: engine, idle, throttle,
 * launch and edition-mode flags, plus the injection angle, ignition angle and wheel gap tables.
 * Each flags method turns its buffer into a BitArray with BitMisc.ToReverseBitArray and rejects it
 * if it has too few bits. It then stores single bits as booleans or as 0/1 enum values, and packs
 * groups of two or three bits into one byte that becomes an enum. The table methods instead read
 * the buffer as consecutive unsigned 16-bit values through a shared cursor, then clear and refill
 * a table of fixed capacity. Each method writes only its own section of Ajuste.Config and reads no
 * other section, so they can run in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {
        #region Properties

        #endregion

        #region Methods

        /// <summary>
        /// Decodes the 64-bit engine flag block into Ajuste.Config.EngineFlags. Only positions
        /// 0–18, 20–29 and 32–63 are read, so bits 19, 30 and 31 have no effect on the result.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every bits.Get index below refers to a position in the BitArray returned by
            // BitMisc.ToReverseBitArray. The length check runs before any assignment, so a buffer
            // shorter than 64 bits throws without changing any EngineFlags property.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Buffer menor que 64 bits
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Engine Type
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits.Get(0) ? 1 : 0);

            //Map0/Map1
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits.Get(1) ? 1 : 0);

            //TPS/IdleMap
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits.Get(2) ? 1 : 0);

            //Fast/Singe Map
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits.Get(3) ? 1 : 0);

            //Wheel Sensor
            byte[] wheelSensor = new byte[1];

            // This is a two-bit field with the higher position listed first. BitArray.CopyTo puts
            // element 0 into the least significant bit, so bit 4 is worth 2 and bit 5 is worth 1.
            // With bit 4 set and bit 5 clear the value is 2, and the field's range is 0–3.
            BitArray wheelSensor_Bit = new BitArray(new bool[] {
                bits.Get(5),
                bits.Get(4)
            });

            // A one-byte target is enough because the array holds at most three bits. The unused
            // high bits of the byte stay zero, so the byte equals the packed field value.
            wheelSensor_Bit.CopyTo(wheelSensor, 0);

            // The packed number is passed to TryParseEnum along with the property's current value.
            // Every multi-bit field in this class follows the same pattern.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);

            //WheelSensorEdge
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits.Get(6) ? 1 : 0);

            //CamSensor
            byte[] camSensor = new byte[1];

            // Three bits with the same ordering rule: bit 7 is worth 4, bit 8 is worth 2 and bit 9
            // is worth 1, giving 0–7. Bits 7 and 9 set with bit 8 clear give 1 + 4 = 5.
            BitArray camSensor_Bit = new BitArray(new bool[] {
                bits.Get(9),
                bits.Get(8),
                bits.Get(7)
            });

            camSensor_Bit.CopyTo(camSensor, 0);

            // CamSensorEdge at bit 10 sits directly after this field, so the three-bit group must
            // stay at positions 7–9.
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);

            //CamSensorEdge
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits.Get(10) ? 1 : 0);

            //IgnitionEnabled
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits.Get(11);

            //Wasted Spark
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits.Get(12) ? 1 : 0);

            //Coil Number
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits.Get(13) ? 1 : 0);

            //Distributor
            Ajuste.Config.EngineFlags.Distributor = bits.Get(14);

            //Ignition Output Edges
            byte[] outputEdges = new byte[1];

            // The ignition output edges take bits 15–17, with bit 15 as the most significant. Only
            // bit 16 set gives 2; only bit 15 set gives 4.
            BitArray outputEdges_Bit = new BitArray(new bool[] {
                bits.Get(17),
                bits.Get(16),
                bits.Get(15)
            });

            outputEdges_Bit.CopyTo(outputEdges, 0);

            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)outputEdges[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            //RpmLoad
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits.Get(18);

            //Bank A Enabled
            Ajuste.Config.EngineFlags.BankA_Enabled = bits.Get(20);

            //Bank A Mode
            byte[] bankA_Mode = new byte[1];

            // Bank A mode comes from bits 21–23 (21 worth 4, 22 worth 2, 23 worth 1). Its enable
            // flag at bit 20 is read separately and is not part of this value.
            BitArray bankA_Mode_Bit = new BitArray(new bool[] {
                bits.Get(23),
                bits.Get(22),
                bits.Get(21)
            });

            bankA_Mode_Bit.CopyTo(bankA_Mode, 0);

            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankA_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            //Possui Bank B?
            Ajuste.Config.EngineFlags.BankB_Enabled = bits.Get(24);

            //Bank B Mode
            byte[] bankB_Mode = new byte[1];

            // Bank B uses the same layout shifted by four: enable at bit 24 and mode at bits
            // 25–27, with bit 25 as the most significant. Bits 25 and 26 set give 6.
            BitArray bankB_Mode_Bit = new BitArray(new bool[] {
                bits.Get(27),
                bits.Get(26),
                bits.Get(25)
            });

            bankB_Mode_Bit.CopyTo(bankB_Mode, 0);

            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankB_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            //Angle Mode
            byte[] angleMode = new byte[1];

            // Angle mode is bits 28–29, with bit 28 worth 2. Bits 30 and 31 are never read, which
            // is why the next assignment jumps to bit 32.
            BitArray angleMode_Bit = new BitArray(new bool[] {
                bits.Get(29),
                bits.Get(28),
            });

            angleMode_Bit.CopyTo(angleMode, 0);

            Ajuste.Config.EngineFlags.AngleMode = ((int)angleMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            //Startup A
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);

            //Startup B
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);

            //First Pulse A
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);

            //First Pulse B
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);

            //Wheel Cam Sensor Cond Mode
            byte[] wheelCamSensorCondMode = new byte[1];

            // Sensor conditioning mode is bits 36–37, with bit 36 worth 2 and bit 37 worth 1. Both
            // set give 3; only bit 37 set gives 1.
            BitArray wheelCamSensorCondMode_Bit = new BitArray(new bool[] {
                bits.Get(37),
                bits.Get(36)
            });

            wheelCamSensorCondMode_Bit.CopyTo(wheelCamSensorCondMode, 0);

            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            //InjCylTrim HiMap
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);

            //Wheel Type
            byte[] wheelType = new byte[1];

            // Wheel type is bits 39–41, with bit 39 as the most significant. Bits 39 and 41 set
            // give 4 + 1 = 5.
            BitArray wheelType_Bit = new BitArray(new bool[] {
                bits.Get(41),
                bits.Get(40),
                bits.Get(39)
            });

            wheelType_Bit.CopyTo(wheelType, 0);

            Ajuste.Config.EngineFlags.WheelType = ((int)wheelType[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            //HardCut
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);

            //HardCut Mode
            byte[] hardCutMode = new byte[1];

            // Hard cut mode is bits 43–44, with bit 43 worth 2. The hard cut enable flag at bit 42
            // is a separate boolean.
            BitArray hardCutMode_Bit = new BitArray(new bool[] {
                bits.Get(44),
                bits.Get(43)
            });

            hardCutMode_Bit.CopyTo(hardCutMode, 0);

            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            //Cut-Off
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);

            //IgnitionMaxTiming
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);

            //IgnitionMinTiming
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);

            //MSDCut
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);

            //MSDCut Type
            byte[] msdCutType = new byte[1];

            // MSD cut type is bits 49–50, with bit 49 worth 2. It follows the MSDCut enable bit at
            // 48.
            BitArray msdCutType_Bit = new BitArray(new bool[] {
                bits.Get(50),
                bits.Get(49)
            });

            msdCutType_Bit.CopyTo(msdCutType, 0);

            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutType[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            //Bank A Cylinder Trim
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);

            //Bank B Cylinder Trim 
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);

            //Output Pins 
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);

            //Dwell Mode
            byte[] dwellMode = new byte[1];

            // Dwell mode is bits 54–55, with bit 54 worth 2. Only bit 55 set gives 1.
            BitArray dwellMode_Bit = new BitArray(new bool[] {
                bits.Get(55),
                bits.Get(54)
            });

            dwellMode_Bit.CopyTo(dwellMode, 0);

            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

            //Injector Trim MAP A
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);

            //Injector Trim MAP B
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);

            //Spark/IGN Bus
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);

            //VeldeNix_EN
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);

            //HardCut_ValueMode
            byte[] hardCut_Mode = new byte[1];

            // This pair feeds HardCut_ValueMode, not HardCutMode. The local name hardCut_Mode is
            // distinct from hardCutMode above, so the two must not be swapped when editing. Bit 60
            // is worth 2.
            BitArray hardCut_Mode_Bit = new BitArray(new bool[] {
                bits.Get(61),
                bits.Get(60)
            });

            hardCut_Mode_Bit.CopyTo(hardCut_Mode, 0);

            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardCut_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            //CamSensor_SyncOnly
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);

            //CamSensor_DecoderMode
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = bits.Get(63) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// Decodes the second engine flag block. The check requires 16 bits, but only positions
        /// 0–12 are read, so bits 13–15 are ignored.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            // As with the first block, the length check comes before any write. A buffer with
            // fewer than 16 bits throws and leaves EngineFlags2 unchanged.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Buffer menor que 16 bits
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0 : BankAFastInj_EN
            Ajuste.Config.EngineFlags2.BankAFastInj_EN = bits.Get(0);

            //1 : BankBFastInj_EN
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = bits.Get(1);

            //2 : HardCut_UseHiResRPM
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = bits.Get(2);

            //3 - 4 : Use of custom Ign Table
            byte[] hardCut_CustomIgnMode = new byte[1];

            // Custom ignition mode is bits 3–4, with bit 3 worth 2 and bit 4 worth 1. Both set
            // give 3.
            BitArray hardCut_CustomIgnMode_Bit = new BitArray(new bool[] {
                bits.Get(4),
                bits.Get(3)
            });

            hardCut_CustomIgnMode_Bit.CopyTo(hardCut_CustomIgnMode, 0);

            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)hardCut_CustomIgnMode[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);

            //5 - 6 : HardCut_RPMOption
            byte[] hardCut_RPMOption = new byte[1];

            // RPM option is bits 5–6, with bit 5 worth 2. Only bit 6 set gives 1; only bit 5 set
            // gives 2.
            BitArray hardCut_RPMOption_Bit = new BitArray(new bool[] {
                bits.Get(6),
                bits.Get(5)
            });

            hardCut_RPMOption_Bit.CopyTo(hardCut_RPMOption, 0);

            Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)hardCut_RPMOption[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_RPMOption);

            //7: AutogearBox_VirtualClutch_LockupOff
            Ajuste.Config.EngineFlags2.AutogearBox_VirtualClutch_LockupOff = bits.Get(7);

            //8: AutogearBox_Launch_Seq_En
            Ajuste.Config.EngineFlags2.AutogearBox_Launch_Seq_En = bits.Get(8);

            //9: AutogearBox_StartGear
            Ajuste.Config.EngineFlags2.AutogearBox_StartGear = bits.Get(9);

            //10: DriveShaftCalculated
            Ajuste.Config.EngineFlags2.DriveShaftCalculated = bits.Get(10);

            //11: IgnAngleMode
            Ajuste.Config.EngineFlags2.IgnAngleMode = bits.Get(11);

            //12: TimeBased_Engine_ShutOff_En
            Ajuste.Config.EngineFlags2.TimeBased_Engine_ShutOff_En = bits.Get(12);
        }

        /// <summary>
        /// Rebuilds the injection angle table from unsigned 16-bit values, three per entry: output,
        /// bank, then angle. Entry i is stored under key i, for i from 0 to INJANGLETABLECAPACITY −
        /// 1.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // pos is passed by ref to every ToUShort call. It is the only cursor, so the three
            // reads per item must keep this order or every later entry will be misread.
            int pos = 0;

            //Limpa a tabela e recria
            Ajuste.Config.InjAngleTable.Table.Clear();

            // The loop count comes from the capacity constant and not from the buffer length. The
            // buffer is therefore expected to hold three values for every table slot.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                var item = new InjectionAngleItem();

                // Output and bank are cast straight to their enums. A C# enum cast keeps any
                // number, even one with no named member.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref pos);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref pos);
                // The angle is stored in tenths: raw 1234 becomes 123.4 and raw 5 becomes 0.5.
                // Converting to double before dividing keeps the fraction that integer division
                // would lose.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10;

                // Keys follow the loop index. Because the table was cleared first, it holds only
                // the entries decoded from this buffer.
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table in the same clear-and-refill way. Each entry has two
        /// 16-bit values, output then angle, so the buffer is expected to hold twice
        /// IGNANGLETABLECAPACITY values.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int pos = 0;

            //Limpa a tabela e recria
            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref pos);
                // The angle is in tenths again: raw 55 becomes 5.5. It is read after the output,
                // so the pair order matters for every later slot.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap setup table with three unsigned 16-bit values per entry: gap
        /// teeth, teeth to the next gap, then threshold. The tooth counts are stored unscaled.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int pos = 0;

            //Limpa a tabela e recria
            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var item = new WheelGapSetupItem();

                item.GapTeeth = buffer.ToUShort(ref pos);
                item.TeethNextGap = buffer.ToUShort(ref pos);
                // The threshold is stored in thousandths: raw 1500 becomes 1.5 and raw 750 becomes
                // 0.75. The double conversion comes before the division so the fraction is kept.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref pos)) / 1000;              

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Maps bits 0–15 one-to-one onto the edition mode properties, each as 0 or 1 cast to an
        /// enum. Bits 7 and 8 use PinModeEnum; all others use EditionModeEnum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            // Fewer than 16 bits throws before any EditionModeFlags property is written.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Buffer menor que 16 bits
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0 : InjTableMode
            Ajuste.Config.EditionModeFlags.InjTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(0) ? 1 : 0);

            //1 : IgnTableMode
            Ajuste.Config.EditionModeFlags.IgnTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(1) ? 1 : 0);

            //2 : InjFastInject
            Ajuste.Config.EditionModeFlags.InjFastInject = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(2) ? 1 : 0);

            //3 : InjAngleTableMode
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(3) ? 1 : 0);

            //4 : IgnAngleTableMode
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(4) ? 1 : 0);

            //5 : WheelTypeMode
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(5) ? 1 : 0);

            //6 : DataloggerMode
            Ajuste.Config.EditionModeFlags.DataloggerMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(6) ? 1 : 0);

            //7 : InjPinMode
            Ajuste.Config.EditionModeFlags.InjPinMode = (FlagsType.EditionModeFlagsType.PinModeEnum)(bits.Get(7) ? 1 : 0);

            //8 : IgnPinMode
            Ajuste.Config.EditionModeFlags.IgnPinMode = (FlagsType.EditionModeFlagsType.PinModeEnum)(bits.Get(8) ? 1 : 0);

            //9 : IdleEditionMode
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(9) ? 1 : 0);

            //10 : LambdaClosedLoopMode
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(10) ? 1 : 0);

            //11 : RpmSettingsMode
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(11) ? 1 : 0);

            //12 : WestgateControlMode
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(12) ? 1 : 0);

            //13 : TractionControlMode
            Ajuste.Config.EditionModeFlags.TractionControlMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(13) ? 1 : 0);

            //14 : WestgateControl2Mode
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(14) ? 1 : 0);

            //15 : EGate_ControlMode
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (FlagsType.EditionModeFlagsType.EditionModeEnum)(bits.Get(15) ? 1 : 0);
        }

        /// <summary>
        /// Decodes the launch control flags: a mix of booleans and 0/1 enum casts for bits 0–12 and
        /// bit 15, plus one two-bit field at bits 13–14.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            // The 16-bit minimum is checked before any LaunchControlFlags property changes.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Buffer menor que 16 bits
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0 : TwoStepEnabled
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits.Get(0);

            //1 : TwoStepEnabledOnStop
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits.Get(1);

            //2 : TwoStepUseTPS
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits.Get(2);

            //3 : BurnoutEnabled
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits.Get(3);

            //4 : BurnoutRPMDisable
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits.Get(4);

            //5 : ThreeStepEnabled
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits.Get(5);

            //6 : TwoStepRetardAdvancedMode
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits.Get(6) ? 1 : 0);

            //7 : TwoSensorRef
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (FlagsType.LaunchControlFlagsType.TwoSensorRefEnum)(bits.Get(7) ? 1 : 0);

            //8 : TwoStepSpeedReference
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits.Get(8) ? 1 : 0);

            //9 : ThreeStepRetardAdvancedMode
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits.Get(9) ? 1 : 0);

            //10 : ThreeStepInputMode
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (FlagsType.LaunchControlFlagsType.ThreeInputModeEnum)(bits.Get(10) ? 1 : 0);

            //11 : ThreeStepUseTPS
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = (bits.Get(11) ? true : false);

            //12 : BurnoutRetardAdvancedMode
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits.Get(12) ? 1 : 0);

            //13 - 14 : TwoStepInputMode
            byte[] twoStepInputMode = new byte[1];

            // Two-step input mode puts bit 13 at weight 2 and bit 14 at weight 1. Only bit 13 set
            // gives 2; both set give 3.
            BitArray twoStepInputMode_Bit = new BitArray(new bool[] {
                bits.Get(14),
                bits.Get(13)
            });

            twoStepInputMode_Bit.CopyTo(twoStepInputMode, 0);

            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputMode[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            //15 : TwoStepLockTime_EN
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits.Get(15);
        }

        /// <summary>
        /// Decodes the throttle flags and requires at least 32 bits. Positions 0–4 and 7–26 are
        /// read, so bits 5, 6 and 27–31 have no effect.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Buffer menor que 32 bits
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0 - 1 : TPS Type
            byte[] tpsType = new byte[1];

            // TPS type is bits 0–1, with bit 0 worth 2. Only bit 1 set gives 1.
            BitArray tpsType_Bit = new BitArray(new bool[] {
                bits.Get(1),
                bits.Get(0)
            });

            tpsType_Bit.CopyTo(tpsType, 0);

            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            //2 - 4 : ThrottleSpeed
            byte[] throttleSpeed = new byte[1];

            // Throttle speed is bits 2–4, with bit 2 worth 4 and bit 4 worth 1. Bits 2 and 4 set
            // give 5.
            BitArray throttleSpeed_Bit = new BitArray(new bool[] {
                bits.Get(4),
                bits.Get(3),
                bits.Get(2)
            });

            throttleSpeed_Bit.CopyTo(throttleSpeed, 0);

            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeed[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            //7 : PedalCalibrated
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits.Get(7);

            //8 - 9 : PedalType
            byte[] pedalType = new byte[1];

            // Pedal type is bits 8–9, with bit 8 worth 2. It follows PedalCalibrated at bit 7.
            BitArray pedalType_Bit = new BitArray(new bool[] {
                bits.Get(9),
                bits.Get(8)
            });

            pedalType_Bit.CopyTo(pedalType, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            //10 - 12 : Throttle_1_Type
            byte[] throttleType = new byte[1];

            // Throttle 1 type is bits 10–12, with bit 10 as the most significant. Only bit 11 set
            // gives 2.
            BitArray throttleType_Bit = new BitArray(new bool[] {
                bits.Get(12),
                bits.Get(11),
                bits.Get(10)
            });

            throttleType_Bit.CopyTo(throttleType, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttleType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            //13: Throttle_1_Calibrated
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits.Get(13);

            //14: Throttle_2_Calibrated
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits.Get(14);

            //15: Motor_1_WireInverted
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits.Get(15);

            //16: Motor_2_WireInverted
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits.Get(16);

            //17 - 19 : Throttle_2_Type
            byte[] throttle2Type = new byte[1];

            // Throttle 2 type is bits 17–19, using the same weighting as throttle 1: bit 17 is
            // worth 4.
            BitArray throttle2Type_Bit = new BitArray(new bool[] {
                bits.Get(19),
                bits.Get(18),
                bits.Get(17)
            });

            throttle2Type_Bit.CopyTo(throttle2Type, 0);

            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            //20 - 22 : PedalMode
            byte[] pedalMode = new byte[1];

            // Pedal mode is bits 20–22, with bit 20 worth 4 and bit 22 worth 1.
            BitArray pedalMode_Bit = new BitArray(new bool[] {
                bits.Get(22),
                bits.Get(21),
                bits.Get(20)
            });

            pedalMode_Bit.CopyTo(pedalMode, 0);

            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            //23 - 24 : ThrottleInputMode
            byte[] throttleInputMode = new byte[1];

            // Throttle input mode is bits 23–24, with bit 23 worth 2.
            BitArray throttleInputMode_Bit = new BitArray(new bool[] {
                bits.Get(24),
                bits.Get(23)
            });

            throttleInputMode_Bit.CopyTo(throttleInputMode, 0);

            Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = ((int)throttleInputMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);

            //25 - 26 : ThrottleSENTModel
            byte[] throttleSentMode = new byte[1];

            // The SENT model is bits 25–26, with bit 25 worth 2. This is the last field read in
            // this block.
            BitArray throttleSentMode_Bit = new BitArray(new bool[] {
                bits.Get(26),
                bits.Get(25)
            });

            throttleSentMode_Bit.CopyTo(throttleSentMode, 0);

            Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel = ((int)throttleSentMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel);
        }

        /// <summary>
        /// Decodes the idle flags from a buffer of at least 16 bits. Positions 0–14 are read, so
        /// bit 15 is ignored.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            // The length check comes before the first write, so a short buffer leaves IdleFlags
            // unchanged.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Buffer menor que 16 bits
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0 : IdleEnabled
            Ajuste.Config.IdleFlags.IdleEnabled = bits.Get(0);

            //1 - 3 : ActuatorType
            byte[] actuatorType = new byte[1];

            // Actuator type is bits 1–3, with bit 1 worth 4, bit 2 worth 2 and bit 3 worth 1. Only
            // bit 3 set gives 1; bits 1 and 2 set give 6.
            BitArray actuatorType_Bit = new BitArray(new bool[] {
                bits.Get(3),
                bits.Get(2),
                bits.Get(1)
            });

            actuatorType_Bit.CopyTo(actuatorType, 0);

            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);

            //4 : ActuatorAutomatic
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits.Get(4);

            //5 - 7 : StepMotorType
            byte[] stepMotorType = new byte[1];

            // Step motor type is bits 5–7, with bit 5 as the most significant. Bit 4 between the
            // two groups is the separate ActuatorAutomatic boolean.
            BitArray stepMotorType_Bit = new BitArray(new bool[] {
                bits.Get(7),
                bits.Get(6),
                bits.Get(5)
            });

            stepMotorType_Bit.CopyTo(stepMotorType, 0);

            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            //8 : OpenTps_EN
            Ajuste.Config.IdleFlags.OpenTps_EN = bits.Get(8);

            //9 : Eletro1Correction_EN
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits.Get(9);

            //10 : Eletro2Correction_EN
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits.Get(10);

            //11 : ACCorrection_EN
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits.Get(11);

            //12 : IgnitionExitRamp
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bits.Get(12);

            //13 : AutoGearbox_Corr_En
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bits.Get(13);

            //14 : IdleActuatorInvertOutput
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bits.Get(14);
        }

        #endregion
    }
}
