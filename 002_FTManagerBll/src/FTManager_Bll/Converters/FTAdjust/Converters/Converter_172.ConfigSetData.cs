/*
 * Rebuilds the engine configuration held in Ajuste.Config from one flat byte buffer by walking a
 * single cursor, msgPos, from the start of the block to its end. Every word read, single-byte read
 * and sliced sub-block advances that cursor, so the statement order is the wire layout: inserting,
 * dropping or resizing any read shifts every field after it. Raw integers become doubles through
 * fixed factors of 0.1, 0.01 or 0.001, while flag groups, tables and repeated groups are handed as
 * slices to the matching _SetData helpers. Two range words read midway are held in locals and
 * turned into bank flow totals at the end, after AuxOutFlags2 is decoded.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Responsible for converting between FTAdjust objects and its binary byte representation.
    /// <para>*Version 172 and above</para>
    /// </summary>
    public partial class Converter_172 : IConverter
    {
        /// <summary>
        /// Sets and instantiates the attributes with the provided array of bytes, that represents the object in binary format.
        /// <para>*Version 172 and above</para>
        /// </summary>
        /// <param name="buffer">Array of elements from which the class will be instantiated from.</param>
        private void ConfigSetData(ByteArray buffer)
        {
            // Ajuste.Config is written in place, one property at a time, as each field is decoded.
            // If a read or a helper throws partway through, nothing is rolled back: every property
            // assigned before the failure keeps its new value and every later one keeps whatever
            // it held before the call.
            try
            {
                // The cursor starts at zero, so the buffer must begin exactly at the first byte of
                // the engine flags block; any framing around the block has to be removed before
                // this method is called. msgPos is passed by ref to every read, and that is how
                // each call leaves it just past the bytes it consumed.
                int msgPos = 0;

                // EngineFlags_SetData receives an 8-byte slice. SubArrayFromRefIdx takes that many
                // bytes starting at msgPos and moves msgPos past them, so the helper only ever
                // sees its own bytes and has no access to the local cursor; it cannot move the
                // position of any later field.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 8));

                // The injection angle table is the largest single slice in the block at 192 bytes.
                // Its inner layout belongs to InjAngleTable_SetData; here only the length matters,
                // because it fixes where RotaryTimeSplit and everything after it start.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 192));

                // Stored in hundredths: a raw 150 becomes 1.5. Because the factor is a binary
                // double, the product can differ from the exact decimal in its last digits, for
                // example 3 * 0.1 gives 0.30000000000000004, so these values should not be
                // compared for exact equality with decimal literals.
                Ajuste.Config.RotaryTimeSplit    = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //1

                // Integer settings such as this one are assigned as read, with no scale factor, so
                // a raw 7000 stays 7000.
                Ajuste.Config.HardCutRPM         = buffer.ToShort(ref msgPos);

                // Ignition angle table slice of 64 bytes, one third of the injection table's 192;
                // its decoding lives in IgnAngleTable_SetData.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 64));

                // Plain count, stored unscaled like the other integer settings around it.
                Ajuste.Config.NoCilindros                   = buffer.ToShort(ref msgPos);

                // The raw unsigned word is cast straight to PredefRefSyncSensorEnum. A C# enum
                // cast does not check that the number names a defined member, so an unknown code
                // is stored as an undefined enum value instead of raising an error. FuelType and
                // TwoStepSensor further down go through TryParseEnum instead of a cast.
                Ajuste.Config.WheelType                     = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref msgPos);
                // WheelTeeth and WheelType are read with ToUShort while GapTeeth below uses
                // ToShort; the read method chosen per field is part of how its two bytes are
                // interpreted, so switching one for the other can change the stored number for
                // large raw values.
                Ajuste.Config.WheelTeeth                    = buffer.ToUShort(ref msgPos);

                Ajuste.Config.GapTeeth                      = buffer.ToShort(ref msgPos);

                // Two different scales side by side: AdditionalToothAngle is in tenths (raw 55
                // gives 5.5) and GapThreshold in thousandths (raw 1500 gives 1.5). Each factor is
                // tied to its position in the stream, so the same raw number means a different
                // value depending on which statement reads it.
                Ajuste.Config.AdditionalToothAngle          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.GapThreshold                  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                // Tenths: a raw 120 gives 12.0.
                Ajuste.Config.TeethOneAlignment             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Wheel gap table: a fixed 48-byte slice decoded by WheelGapTable_SetData.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 48));

                // Flag blocks are sized here, not by the helpers: this one is 2 bytes, others
                // below are 4 or 8. A helper and the length passed to it must agree, since the
                // cursor moves by the length given here no matter how many bytes the helper
                // actually uses.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 2));

                // Thousandths: raw 2500 gives 2.5.
                Ajuste.Config.MaxPress                      = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                // RPM limits stored as raw integers, with no scale factor.
                Ajuste.Config.MaxRPM                        = buffer.ToShort(ref msgPos);

                // StartRPM and TwoStepCutRPM follow MaxRPM directly, all unscaled.
                Ajuste.Config.StartRPM                      = buffer.ToShort(ref msgPos);
                Ajuste.Config.TwoStepCutRPM                 = buffer.ToShort(ref msgPos);

                // The three TwoStep values share the tenths scale and sit in this fixed order,
                // retard, ignition degrees, then enrichment: raw 150 gives 15.0 for any of them.
                Ajuste.Config.TwoStepTPSRetard              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.TwoStepIgnDeg                 = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.TwoStepEnrich                 = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // LaunchControlFlags is another 2-byte flag block between two runs of word reads.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 2));

                // Bank output counts for A then B, stored unscaled.
                Ajuste.Config.BankAOutNum                   = buffer.ToShort(ref msgPos);
                Ajuste.Config.BankBOutNum                   = buffer.ToShort(ref msgPos);

                // One ToUShort read per element, stored unscaled, so the number of bytes consumed
                // equals twice FiringOrder.Length. The allocated size of that array in Config is
                // therefore part of the wire format: resizing it moves every field that follows.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i]            = buffer.ToUShort(ref msgPos);

                // ThrottleEtcFlags takes a 4-byte slice, wider than the 2-byte flag blocks around
                // it.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 4));

                // Tenths: raw 1000 gives 100.0.
                Ajuste.Config.ETC_MaxTpsOpen                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // The next nineteen words, ETC_1_KP through PedalBMin, are all stored unscaled and
                // in exactly this order. These PID gains keep their raw integer form, unlike the
                // lambda, Wstgt and traction-control gains further down, which are scaled.
                Ajuste.Config.ETC_1_KP                      = buffer.ToShort(ref msgPos);
                Ajuste.Config.ETC_1_KI                      = buffer.ToShort(ref msgPos);
                Ajuste.Config.ETC_1_KD                      = buffer.ToShort(ref msgPos);
                // ETC_Code sits between the first and second gain sets, so the ETC_2 gains begin
                // one word after ETC_1_KD, not directly after it.
                Ajuste.Config.ETC_Code                      = buffer.ToShort(ref msgPos);
                Ajuste.Config.ETC_2_KP                      = buffer.ToShort(ref msgPos);
                Ajuste.Config.ETC_2_KI                      = buffer.ToShort(ref msgPos);
                Ajuste.Config.ETC_2_KD                      = buffer.ToShort(ref msgPos);
                // Borb and Pedal limits come in Max/Min pairs with Max first; swapping two of
                // these statements would silently swap the values, since nothing checks that Max
                // is larger than Min.
                Ajuste.Config.Borb1AMax                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.Borb1AMin                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.Borb1BMax                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.Borb1BMin                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.Borb2AMax                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.Borb2AMin                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.Borb2BMax                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.Borb2BMin                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.PedalAMax                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.PedalAMin                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.PedalBMax                     = buffer.ToShort(ref msgPos);
                Ajuste.Config.PedalBMin                     = buffer.ToShort(ref msgPos);

                // IdleFlags: 2-byte flag block.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 2));

                // MaxStep and IdlePWMFrequency are raw integers.
                Ajuste.Config.MaxStep                       = buffer.ToShort(ref msgPos);
                Ajuste.Config.IdlePWMFrequency              = buffer.ToShort(ref msgPos);

                // Unscaled level value.
                Ajuste.Config.IdleReactionLevel             = buffer.ToShort(ref msgPos);

                Ajuste.Config.IdleIgnMax                    = buffer.ToShort(ref msgPos) * 0.1; //0.1
                Ajuste.Config.IdleIgnMin                    = buffer.ToShort(ref msgPos) * 0.1; //0.1

                // Three tenths-scaled values in a row: raw 300 gives 30.0.
                Ajuste.Config.FastInjDeltaMaxTps_0          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.FastInjDeltaMaxTps_50         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.FastInjColdPercent            = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Start-up ignition and TPS limit, both in tenths.
                Ajuste.Config.StartUpIgnition               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.StartUpInjectionTpsMax        = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Dead times in thousandths, bank A then bank B: raw 1200 gives 1.2.
                Ajuste.Config.InjDeadTime_A                 = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.InjDeadTime_B                 = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                // Raw RPM value.
                Ajuste.Config.GearChangeOutRPM              = buffer.ToShort(ref msgPos);

                // AuxOutFlags is an 8-byte block. AuxOutFlags2, 3 and 4 further down have the same
                // size but each sits at its own place in the stream, so they are not
                // interchangeable.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 8));

                // Hi, Lo and FuelComp for the first group, all in tenths; the whole _1 group
                // precedes the _2 group in the buffer.
                Ajuste.Config.EletroHiTemp_1                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.EletroLoTemp_1                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.EletroFuelComp_1              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Second group, same three fields and same tenths scale as the first.
                Ajuste.Config.EletroHiTemp_2                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.EletroLoTemp_2                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.EletroFuelComp_2              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // MapOutput Hi then Lo, in thousandths: raw 4000 gives 4.0.
                Ajuste.Config.MapOutputHi                   = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.MapOutputLo                   = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                // These four fields take one byte each through the indexer, with msgPos++ moving
                // the cursor by exactly one; word reads resume at the very next byte after them,
                // with no padding.
                Ajuste.Config.WheelBias                     = buffer[msgPos++];
                Ajuste.Config.WheelPeak                     = buffer[msgPos++];

                Ajuste.Config.CamBias                       = buffer[msgPos++];
                Ajuste.Config.CamPeak                       = buffer[msgPos++];

                // Cylinder trim bounds in thousandths, low MAP before high MAP.
                Ajuste.Config.InjCylTrim_LoMap              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.InjCylTrim_HiMap              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                // Mixed scales within one group: the TPS bound and the enrichment are tenths,
                // while the two RPM bounds and the delay are raw integers.
                Ajuste.Config.AC_DeligarAcimaDe_TPS         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.AC_DeligarAbaixoDe_RPM        = buffer.ToShort(ref msgPos);
                Ajuste.Config.AC_DeligarAcimaDe_RPM         = buffer.ToShort(ref msgPos);
                Ajuste.Config.AC_Enrich                     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.AC_Delay                      = buffer.ToShort(ref msgPos);

                // Two raw RPM bounds, lower first.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM      = buffer.ToShort(ref msgPos);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM       = buffer.ToShort(ref msgPos);

                // TPS points in tenths, the 0 entry before the 100 entry.
                Ajuste.Config.Boost_TpsOut_0                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Boost_TpsOut_100              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // PWM stored raw.
                Ajuste.Config.Boost_PWM                     = buffer.ToShort(ref msgPos);

                // Both RPM values are raw integers.
                Ajuste.Config.TwoStepCutLag_RPM             = buffer.ToShort(ref msgPos);
                Ajuste.Config.CutOff_RPM                    = buffer.ToShort(ref msgPos);

                // Tenths: raw 25 gives 2.5.
                Ajuste.Config.CutOff_Delay                  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Nitro group: TPS points in tenths, PWM raw, then the minimum temperature in
                // tenths.
                Ajuste.Config.Nitro_TpsOut_0                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Nitro_TpsOut_100              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                Ajuste.Config.Nitro_PWM                     = buffer.ToShort(ref msgPos);

                Ajuste.Config.Nitro_TempMin                 = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Burnout group: the two RPM values raw, ignition and enrichment in tenths, and a
                // final raw RPM.
                Ajuste.Config.Burnout_CutRPM                = buffer.ToShort(ref msgPos);
                Ajuste.Config.Burnout_LimitRPM              = buffer.ToShort(ref msgPos);

                Ajuste.Config.Burnout_IgnDeg                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Burnout_Enrich                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Burnout_DisableRPM            = buffer.ToShort(ref msgPos);

                // SecureRPMLimit raw; the boost increment after it is in tenths.
                Ajuste.Config.SecureRPMLimit                = buffer.ToShort(ref msgPos);
                Ajuste.Config.BOOST_IncreaseButtonValue     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // The alert flags slice length comes from AlertasFlagsType.SIZE_BYTES instead of a
                // literal, so changing that constant changes the offset of every field read after
                // this point.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));

                // Idle group: position, load and enrichment values in tenths; RPM-related values
                // and PID gains unscaled. IdleLoadRPMComp, for example, keeps a raw 50 as 50.0.
                Ajuste.Config.IdlePositionReference         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.IdleLoadPosComp               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.IdleLoadRPMComp               = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.IdleLoadAdvanceComp           = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.IdlePID_KP                    = buffer.ToShort(ref msgPos);
                Ajuste.Config.IdlePID_KI                    = buffer.ToShort(ref msgPos);
                Ajuste.Config.IdlePID_KD                    = buffer.ToShort(ref msgPos);
                // Four raw values converted to double but not scaled.
                Ajuste.Config.IdleTargetAproachRate         = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.IdleRPMDeadBand               = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.IdleMaxDeltaTargetRpm         = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.IdleBoundaryCtrlRpm           = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Start-up and temperature entries in tenths, the two RPM entries raw, then
                // enrichment in tenths and a raw control speed.
                Ajuste.Config.AuxOutIdleStartUp             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.AuxOutIdleTemp                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.AuxOutIdleRPM                 = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.AuxOutIdleRPMRetry            = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.AuxOutIdleEnrich              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.IdleControlSpeed              = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // Load compensations for the two outputs, tenths each.
                Ajuste.Config.IdleEletro1LoadComp           = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.IdleEletro2LoadComp           = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Tenths: raw 12 gives 1.2.
                Ajuste.Config.IgnSystemDelay                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Wheel flag block, sized by WheelFlagsType.SIZE_BYTES in the same way as the
                // alert flags.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));

                // Front and rear groups share one five-field layout: teeth and width raw, then
                // height, rim and slick height in tenths. Front is read first.
                Ajuste.Config.WheelFrontTeeths                    = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.WheelFrontWidth                     = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.WheelFrontHeight                    = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.WheelFrontRim                       = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.WheelFrontSlickHeight               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Rear group, same layout and scales as the front.
                Ajuste.Config.WheelRearTeeths                     = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.WheelRearWidth                      = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.WheelRearHeight                     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.WheelRearRim                        = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.WheelRearSlickHeight                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Five raw counts and dividers: drive shaft teeth, then blade count and divider
                // for the first and second entries.
                Ajuste.Config.DriveShaftTeeths                    = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Boost1BladeQtde                     = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Boost1RPMDivider                    = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Boost2BladeQtde                     = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Boost2RPMDivider                    = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // DriveShaftRatio is in hundredths, raw 410 gives 4.1; the rest of this group
                // follows the wheel pattern of a raw width and tenths for height, rim and slick
                // height.
                Ajuste.Config.DriveShaftRatio                     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.DriveShaftWheelWidth                = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.DriveShaftWheelHeight               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.DriveShaftWheelRim                  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.DriveShaftWheelSlickHeight          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Raw count.
                Ajuste.Config.InputShaftTeeths                    = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // One unsigned word per element of GearRPMDrop, unscaled; the array length fixes
                // how many bytes this loop consumes.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i]                  = buffer.ToUShort(ref msgPos);

                // Delays in hundredths: raw 25 gives 0.25.
                Ajuste.Config.GearChangeDelay                     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.GearLaunchDelay                     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01

                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i]               = buffer.ToUShort(ref msgPos) * 0.01; //0.01

                // Tenths.
                Ajuste.Config.GearChangeRetardTPS                 = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Ignition timing bounds, max then min, in tenths.
                Ajuste.Config.IgnMaxTiming                        = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.IgnMinTiming                        = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // GearRamps takes a 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 20));

                // Thousandths: raw 1500 gives 1.5. The ThreeStep fields are not contiguous:
                // GearQtde and the cut lag sit between the cut RPM and the three tenths-scaled
                // values.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                // Raw RPM.
                Ajuste.Config.ThreeStepCutRPM     = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // GearQtde is the only field converted with Convert.ToInt32; the raw value is
                // stored unscaled.
                Ajuste.Config.GearQtde            = Convert.ToInt32(buffer.ToShort(ref msgPos));

                // Raw RPM lag.
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref msgPos);

                // Retard, ignition degrees and enrichment in tenths, matching the order of the
                // TwoStep group.
                Ajuste.Config.ThreeStepTPSRetard  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.ThreeStepIgnDeg     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.ThreeStepEnrich     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Raw value.
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref msgPos);

                // Unsigned words in hundredths, one per level: raw 250 gives 2.5.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i]          = Convert.ToDouble(buffer.ToUShort(ref msgPos)) * 0.01; //0.01

                // Two more single-byte reads, each advancing the cursor by one; they are stored
                // apart from WheelPeak and CamPeak read earlier.
                Ajuste.Config.WheelPeakLo               = buffer[msgPos++];
                Ajuste.Config.CamPeakLo                 = buffer[msgPos++];

                // One raw word per gear entry; ShiftAlertOutFirstGearTime after the loop is in
                // hundredths.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i]      = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // Hundredths: raw 80 gives 0.8.
                Ajuste.Config.ShiftAlertOutFirstGearTime       = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //ProNitro
                Ajuste.Config.ProNitro_Stages                  = buffer.ToShort(ref msgPos);


                //Lambda Setup 1
                Ajuste.Config.LambdaClosedLoop_Temp            = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                // Gains in tenths: raw 15 gives 1.5. The temperature read just before them uses
                // the same factor.
                Ajuste.Config.LambdaClosedLoop_KP              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.LambdaClosedLoop_KI              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.LambdaClosedLoop_KD              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                // Thousandths: raw 850 gives 0.85.
                Ajuste.Config.LambdaClosedLoop_CutTarget       = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                // These two words are kept in locals instead of being assigned, because the
                // divisor they need comes from AuxOutFlags2, decoded much further down. They
                // become InjBankA_TotalFlow and InjBankB_TotalFlow only at the end of the method
                // and stay unscaled until then.
                var closedLoopARange                           = Convert.ToDouble(buffer.ToShort(ref msgPos));
                var closedLoopBRange                           = Convert.ToDouble(buffer.ToShort(ref msgPos));

                //Closed loop
                Ajuste.Config.LambdaClosedLoop_LoopTime        = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // RPM bounds for the closed loop, raw; the loop time before them is also raw.
                Ajuste.Config.LambdaClosedLoop_RpmInf          = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.LambdaClosedLoop_RpmSup          = Convert.ToDouble(buffer.ToShort(ref msgPos));

                //Fuel
                Ajuste.Config.FuelType                         = ((int)buffer.ToShort(ref msgPos)).TryParseEnum(Ajuste.Config.FuelType);
                // Raw RPM. The FuelType assignment above it passes the raw word, cast to int, to
                // TryParseEnum together with the property's current value.
                Ajuste.Config.ShiftAlertRPM                    = buffer.ToShort(ref msgPos);
                // One raw word per element of ShiftAlertRpmGear.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i]         = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // Raw divider.
                Ajuste.Config.LambdaClosedLoop_RangeDivider    = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // Thousandths: raw 900 gives 0.9.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget   = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                // TwoStepSensor takes the same TryParseEnum route as FuelType, with its current
                // value as the second argument.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref msgPos)).TryParseEnum(Ajuste.Config.TwoStepSensor);

                // Raw value.
                Ajuste.Config.TwoStepSensorValue               = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //ProNitro Flags 2
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 2));


                //ProNitro Setup 2
                Ajuste.Config.ProNitroTpsOnAbove               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                // The ProNitro TPS bounds before and at this point are tenths, on then off.
                Ajuste.Config.ProNitroTpsOffBelow              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Two delay arrays, injection first and then ignition, one word per element in
                // hundredths: raw 150 gives 1.5. Both lengths come from the Config arrays.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i]    = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01

                // Ignition stage delays, same scale and element count rule as the injection
                // delays.
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i]    = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                // Tenths.
                Ajuste.Config.IdlePositionReferenceHot                    = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1


                //New 3 ways output
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 8));


                //RpmDropGear
                Ajuste.Config.GearRpmDropTimeout                          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //New 3 Ways Outputs Parameters
                Ajuste.Config.TimeBasedOutput_Time                        = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                // Pulse in hundredths like the time before it; RPM, drive shaft and speed raw; TPS
                // in tenths. The MapOutput pair below uses the same raw RPM and tenths TPS
                // pairing.
                Ajuste.Config.TimeBasedOutput_Pulse                       = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.TimeBasedOutput_RPM                         = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.TimeBasedOutput_TPS                         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.TimeBasedOutput_DriveShaft                  = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.TimeBasedOutput_Speed                       = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.MapOutput_RPM                               = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.MapOutput_TPS                               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1


                //Nitro 2 Step
                Ajuste.Config.Nitro2StepPWM                               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                // Both two-step PWM values are in tenths.
                Ajuste.Config.Boost2StepPWM                               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1


                //GearChange TPS Enrich
                Ajuste.Config.GearChangeTpsEnrich                         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1


                // Enrichment and retard in tenths.
                Ajuste.Config.Nitro2StepEnrich                            = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Nitro2StepRetard                            = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1


                //Nitro RectangleFilter
                Ajuste.Config.NitroRpmMin                                 = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Nitro RPM window, min then max, raw.
                Ajuste.Config.NitroRpmMax                                 = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // Hundredths: raw 50 gives 0.5.
                Ajuste.Config.NitroRetRampTime                            = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //GearChange Output
                Ajuste.Config.GearChangeOut_Time                          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                // Output time and pulse, both in hundredths.
                Ajuste.Config.GearChangeOut_Pulse                         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //ProNitro Return Delays
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i]                  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //Cam Sync Position
                Ajuste.Config.CamSyncPosition                             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // The retard stage has four values, three in tenths and the ramp in hundredths;
                // the cut stage after it has two in tenths and a duration in hundredths.
                Ajuste.Config.WheelieRetardStageHeight                    = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.WheelieRetardStageYawrate                   = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.WheelieRetardStageRetard                    = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.WheelieRetardStageRetRamp                   = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01

                // Cut stage values; height and yaw rate share the tenths scale used by the retard
                // stage.
                Ajuste.Config.WheelieCutStageHeight                       = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.WheelieCutStageYawrate                      = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.WheelieCutStageDuration                     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //Nitro OFF Delays
                Ajuste.Config.NitroInjOffDelay                            = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                // Off delays and ramps for injection and ignition, all in hundredths, alternating
                // delay then ramp.
                Ajuste.Config.NitroInjOffRamp                             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.NitroIgnOffDelay                            = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.NitroIgnOffRamp                             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //Max Ignition Cut
                Ajuste.Config.IgnitionMaxCutLevel                         = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Cut level and range, both raw.
                Ajuste.Config.IgnitionMaxCutRange                         = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //Nitro Start Delays
                Ajuste.Config.NitroInjStartDelay                          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                // Start delays in hundredths, injection before ignition.
                Ajuste.Config.NitroIgnStartDelay                          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //RpmDrop
                Ajuste.Config.CrankShaftRevLimiterRpmRange                = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Four raw range values, in the order crankshaft rev, drive shaft rev, drive shaft
                // speed, crankshaft retard.
                Ajuste.Config.DriveShaftRevLimiterRpmRange                = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange                = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.CrankShaftRevRetardRpmRange                 = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //Two Step Lock
                Ajuste.Config.TwoStepLockTime                             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                // Lock time in tenths, minimum RPM raw.
                Ajuste.Config.TwoStepLockRpmMin                           = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //Max Two Step Cut
                Ajuste.Config.TwoStepMaxCutLevel                          = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Cut level and range, raw.
                Ajuste.Config.TwoStepMaxCutRange                          = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //InjLambdaSensors Flags
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 4));


                //GearChange Output Power Reduction
                Ajuste.Config.GearChangeOut_PowerRed_Delay                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                // Power reduction: delay and duration in hundredths, timing in tenths, cut level
                // raw.
                Ajuste.Config.GearChangeOut_PowerRed_Duration             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.GearChangeOut_PowerRed_Timing               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel             = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //WSTGT
                Ajuste.Config.Wstgt_Target_Single                         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                // A long run of Wstgt values: targets, pressures and the three gains in
                // thousandths (raw 1200 gives 1.2), TPS bounds in tenths, the off delay in
                // hundredths.
                Ajuste.Config.Wstgt_MinTPS_Value                          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Wstgt_MinMAP_Value                          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.Wstgt_Progout_MinTPS                        = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Wstgt_Progout_MaxTPS                        = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Wstgt_Off_Delay                             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.Wstgt_Target_Burnout                        = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.Wstgt_Target_TwoStep                        = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.Wstgt_Target_ThreeStep                      = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.Wstgt_Boostp_Increment                      = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.Wstgt_Output_Freq                           = buffer.ToShort(ref msgPos);
                // Gains in thousandths: raw 250 gives 0.25.
                Ajuste.Config.Wstgt_P_Gain                                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.Wstgt_I_Gain                                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.Wstgt_D_Gain                                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.Wstgt_Co2Bottle_Press                       = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001


                //WSTGT Flags
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 4));


                //WSTGT Parameters
                Ajuste.Config.Wstgt_Max_MapPress                          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                // Maximum MAP pressures in thousandths, single then two-step.
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep                  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001


                //GearCtrl + Stage
                Ajuste.Config.GearCtrl_MinTps_Val           = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1


                // Three per-element arrays in a row: durations raw, ignition in tenths, levels
                // raw. Each array's length in Config sets how many words it consumes.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i]  = Convert.ToDouble(buffer.ToShort(ref msgPos));

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i]       = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i]     = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //GearDetect + Stage
                Ajuste.Config.GearDetect_Stgage_Gain       = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Gain raw, lock time in hundredths, the two force values in thousandths.
                Ajuste.Config.GearDetect_Stgage_Lock_Time  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001


                //Aux Out Flags 3
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 8));


                //TwoStep Launch Delay
                Ajuste.Config.TwoStep_Lauch_Delay         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001


                //Transbreak Duty/Freq
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                // Duty in tenths before this line, frequency raw here.
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //EGT Alert Hi/Lo value
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                // EGT alert bounds in tenths, Hi before Lo.
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1


                // The two bytes are reversed before building the BitArray, because BitArray puts
                // the lowest bit of its first array byte at index 0. After the swap, index 0 is
                // the lowest bit of the second buffer byte and index 8 the lowest bit of the
                // first: bytes 0x01, 0x00 set only index 8.
                BitArray lastAdjustChanger_EN_2bytes = new BitArray(buffer.SubArrayFromRefIdx(ref msgPos, 2).ToArray().Reverse().ToArray());


                // Stage flag i copies bit index i. The two-byte BitArray holds 16 entries, so
                // ProNitro_Stages_EN may have at most 16 elements before Get throws; bits beyond
                // the array length are ignored.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = lastAdjustChanger_EN_2bytes.Get(i);


                // Hundredths: raw 100 gives 1.0.
                Ajuste.Config.Accelerometer_Gain               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //GenOutputPWMMinMap
                Ajuste.Config.GenPwmOut_MapMin_Val             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001


                //WSTGT FastLaunch Target Boost
                Ajuste.Config.WSTGT_Target_Fast_Single         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                // One thousandths word per gear entry, after the single fast-launch target.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i]    = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001


                //FuelPump Pulse Time
                Ajuste.Config.FuelPump_Pulse_Time              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                //RPM Based Out
                Ajuste.Config.RPMBasedOut_RPM_Value            = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //WSTGT PreLaunch Target
                Ajuste.Config.WSTGT_Target_PreLaunch           = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001


                //Accelerometer Filter
                Ajuste.Config.Accel_Filter_Level               = ((int)buffer.ToShort(ref msgPos)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);


                //Diff Controller + Speed Table
                Ajuste.Config.DiffCtrl_Speed_Max               = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //LineLock PWM Freq
                Ajuste.Config.LineLock_FREQ                    = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //Cam Sync Teeth Window
                Ajuste.Config.CamSync_Teeth_Window             = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //Demais_2bytes
                BitArray lastAdjustChanger_EN_2bytes_5bits = new BitArray(buffer.SubArrayFromRefIdx(ref msgPos, 2).ToArray().Reverse().ToArray());


                // Same reversed two-byte BitArray scheme as for ProNitro_Stages_EN, filled from
                // the 2 bytes read just above: Adjust_Changer_EN[i] takes bit index i, and the
                // array must not exceed the 16 entries the BitArray holds.
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = lastAdjustChanger_EN_2bytes_5bits.Get(i);


                //PowRed
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Ignition values in tenths, one per element; the duration array before and the
                // cut array after stay raw.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                // Raw cut levels, one per element; the Gear Delay loop that follows is also raw.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref msgPos));

                //Gear Delay
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i]              = Convert.ToDouble(buffer.ToShort(ref msgPos));


                //PitLimit
                Ajuste.Config.PitLimit_Speed_Value             = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Pit limit cut raw, ETC maximum in tenths.
                Ajuste.Config.PitLimit_Cut_Value               = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.PitLimit_Etc_Max                 = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                //Map Sensor Setup 2
                Ajuste.Config.Map_Average_Samples              = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Cutoff raw, Q factor in hundredths: raw 71 gives 0.71.
                Ajuste.Config.Map_DigFilter_FC                 = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Map_DigFilter_QFactor            = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01

                //Transbreak
                Ajuste.Config.Transbreak_Timeout_Value         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                // Attempts raw, PWM in tenths; the timeout before them is in tenths.
                Ajuste.Config.Transbreak_AddSafe_Attempts      = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Transbreak_AddSafe_PWM           = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                //Eletro 1 PWM
                Ajuste.Config.Eletro1_PWM_Freq                 = buffer.ToShort(ref msgPos);
                // Duty in tenths, frequency raw before it.
                Ajuste.Config.Eletro1_PWM_Duty_AC              = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                //Aux Out Flags 4
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 8));

                //Inj Lambda Safe
                Ajuste.Config.Inj_Lambda_FastProt_Time         = Convert.ToDouble(buffer.ToShort(ref msgPos));

                //Speed Wheel Lock
                Ajuste.Config.Speed_Wheel_Lock                 = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01

                //Traction Control Flags
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref msgPos, 8));

                // Traction control: RPM, speed bounds and table quantity raw; slip and the two
                // lock times in tenths.
                Ajuste.Config.TractionCtrl_RPM_Min             = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.TractionCtrl_Slip_Min            = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.TractionCtrl_Speed_Min           = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.TractionCtrl_Speed_Max           = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.TractionCtrl_GearChange_Lock     = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock    = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.TractionCtrl_Tables_Qtty         = Convert.ToDouble(buffer.ToShort(ref msgPos));
                // Unlike the other array loops, this count comes from
                // Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH, so TractionCtrl_Analog_Levels must
                // have at least that many elements. Levels are in thousandths.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i]= Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                // Reaction level and cut maximum raw, retard and ETC maximums in tenths.
                Ajuste.Config.TractionCtrl_Reaction_Level      = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.TractionCtrl_ActMax_Retard       = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.TractionCtrl_ActMax_Cut          = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.TractionCtrl_ActMax_ETC          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Tenths.
                Ajuste.Config.TwoStep_Max_ETC                  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1


                //Generic Output Setup
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref msgPos, 2));
                // Eight generic outputs of 2 bytes each, decoded by one helper into the Config
                // object passed to it; the buffer order is fixed as output 1 through 8.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref msgPos, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref msgPos, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref msgPos, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref msgPos, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref msgPos, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref msgPos, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref msgPos, 2));


                // Cold then hot start positions, tenths each.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC      = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC       = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Nine PID gains for cut, retard and ETC, each in thousandths: raw 250 gives 0.25.
                // The loop time after them is raw.
                Ajuste.Config.TractionCtrl_Cut_P               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.TractionCtrl_Cut_I               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.TractionCtrl_Cut_D               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.TractionCtrl_Ret_P               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.TractionCtrl_Ret_I               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.TractionCtrl_Ret_D               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.TractionCtrl_ETC_P               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.TractionCtrl_ETC_I               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.TractionCtrl_ETC_D               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001
                Ajuste.Config.TractionCtrl_PID_Loop_Time       = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // Lock time in tenths, minimum RPM raw.
                Ajuste.Config.ThreeStep_LockTime               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.ThreeStep_LockRPM_Min            = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // Retard level and range raw, limit in tenths.
                Ajuste.Config.TwoStep_Ret_Level                = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.TwoStep_Ret_Range                = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.TwoStep_Ret_Limit                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                // Thousandths: raw 300 gives 0.3.
                Ajuste.Config.GearDetect_Analog_Window         = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.001; //0.001

                Ajuste.Config.FlexFuel_Safe_Mixture            = Convert.ToDouble(buffer.ToShort(ref msgPos) * 0.1);

                // Four raw flow constants: pump A, pump B, return A, return B.
                Ajuste.Config.Flow_Pump_A_K                    = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Flow_Pump_B_K                    = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Flow_Return_A_K                  = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Flow_Return_B_K                  = Convert.ToDouble(buffer.ToShort(ref msgPos));



                // Eight mechanical fuel stages of 22 bytes each, 176 bytes in total, decoded in
                // stage order into their own Config objects.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref msgPos, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref msgPos, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref msgPos, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref msgPos, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref msgPos, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref msgPos, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref msgPos, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref msgPos, 22));

                Ajuste.Config.InjFast_TPS_DeadZone             = Convert.ToDouble(buffer.ToShort(ref msgPos) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone            = Convert.ToDouble(buffer.ToShort(ref msgPos) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout   = Convert.ToDouble(buffer.ToShort(ref msgPos) * 0.01);

                // The second nitro group repeats the first group's scales: TPS points and
                // temperature in tenths, PWM raw, two-step values in tenths, RPM bounds raw, and
                // every delay and ramp in hundredths.
                Ajuste.Config.Nitro2_TpsOut_0                  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Nitro2_TpsOut_100                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Nitro2_PWM                       = buffer.ToShort(ref msgPos);
                Ajuste.Config.Nitro2_Temp_Min                  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Nitro2_2stepPWM                  = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Nitro2_2stepEnrich               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Nitro2_2stepRetard               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1
                Ajuste.Config.Nitro2_RpmMin                    = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Nitro2_RpmMax                    = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.Nitro2_RetRampTime               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.Nitro2_InjOffDelay               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.Nitro2_InjOffRamp                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.Nitro2_IgnOffDelay               = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.Nitro2_IgnOffRamp                = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.Nitro2_InjStartDelay             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01
                Ajuste.Config.Nitro2_IgnStartDelay             = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01

                // Hundredths.
                Ajuste.Config.GearController_Launch_Block      = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.01; //0.01


                // Four 16-byte VVTI slices in the order VVTI_Intake_1, VVTI_Exaust_1,
                // VVTI_Intake_2, VVTI_Exaust_2.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref msgPos, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref msgPos, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref msgPos, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref msgPos, 16));

                // Two raw teeth counts.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth            = Convert.ToDouble(buffer.ToShort(ref msgPos));
                Ajuste.Config.FlyWheelRPM_Main_Teeth           = Convert.ToDouble(buffer.ToShort(ref msgPos));

                // Opening in tenths; the timeout after it is raw.
                Ajuste.Config.Blip_ETC_Opening                 = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1

                Ajuste.Config.Blip_Timeout                     = Convert.ToDouble(buffer.ToShort(ref msgPos));


                // CamSyncTeethTable gets a 32-byte slice, written into the table object passed in.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref msgPos, 32));

                // Tenths.
                Ajuste.Config.CamSync_Teeth_Tolerance          = Convert.ToDouble(buffer.ToShort(ref msgPos)) * 0.1; //0.1


                // Four 40-byte cam sensor slices in the same order as the VVTI blocks; they are
                // the last bytes this method consumes.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref msgPos, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref msgPos, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref msgPos, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref msgPos, 40));


                // Both divisors default to 1, so a decimal count other than 1 or 2 leaves the raw
                // range unscaled.
                double converterBankA_totalFlow = 1;
                double converterBankB_totalFlow = 1;

                // The decimal count decoded by AuxOutFlags2_SetData picks the divisor: 2 means
                // 100, 1 means 10. Example: raw 4500 gives 45.0 with a count of 2, 450.0 with 1
                // and 4500.0 with 0.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    converterBankA_totalFlow = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    converterBankA_totalFlow = 10;

                // Bank B takes its divisor from its own decimal count, independently of bank A.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    converterBankB_totalFlow = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    converterBankB_totalFlow = 10;


                // The range words were read right after LambdaClosedLoop_CutTarget. This division
                // must stay after AuxOutFlags2_SetData; otherwise the divisor would come from flag
                // values left over from before this call.
                Ajuste.Config.InjBankA_TotalFlow               = Convert.ToDouble(closedLoopARange) / converterBankA_totalFlow;
                Ajuste.Config.InjBankB_TotalFlow               = Convert.ToDouble(closedLoopBRange) / converterBankB_totalFlow;
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again as the same object, so callers see the
                // exception raised by the failing read or helper.
                throw ex;
            }
        }
    }
}
