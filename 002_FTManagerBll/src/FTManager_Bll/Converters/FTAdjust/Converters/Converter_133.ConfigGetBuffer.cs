/*
 * Serializes the configuration held in Ajuste.Config into one packed byte buffer, with the byte
 * layout fixed entirely by the order of the Add calls. Raw integers, decimal settings scaled to
 * fixed-point 16-bit integers and the output of sibling *_GetBuffer helpers for flag groups and
 * tables are interleaved in a single pass. Each decimal setting is divided by a resolution step of
 * 0.1, 0.01 or 0.001, so the number sent is a count of that step. The bracketed hex ranges on each
 * line record the offsets each field is expected to occupy, starting at 0x04, with no padding
 * between fields.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_133 : IConverter
    {
        #region Properties


        #endregion

        #region Methods

        /// <summary>
        /// Builds a new ByteArray from Ajuste.Config and returns it. The method body itself assigns
        /// nothing on Ajuste.Config. The caller receives either the complete buffer or an
        /// exception, never a partly filled buffer.
        /// </summary>
        private FTManager_Bll.Util.ByteArray ConfigGetBuffer()
        {
            // The buffer starts empty and each Add appends at its end. A field's position is
            // therefore the sum of the sizes of everything added before it, so moving, inserting
            // or removing any line shifts every later offset.
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            // Any exception raised in the block is rethrown by the catch and the half-built buffer
            // is dropped. This includes an OverflowException from Convert when a scaled value
            // falls outside the target integer range.
            try
            {
                // By the offset comments, the engine flag group takes two bytes (0x04–0x05) and
                // the injection angle table takes 32 bytes (0x06–0x25). These helpers must keep
                // those sizes or every field after them moves.
                buffer.Add(EngineFlags_GetBuffer());                    //[0x04 -> 0x05]
                buffer.Add(InjAngleTable_GetBuffer());                  //[0x06 -> 0x25]

                // Dividing by 0.01 stores hundredths, so 1.23 becomes 123. Convert.ToInt16 rounds
                // rather than truncates: a floating-point quotient such as 122.99999999999999
                // still yields 123, and exact halves round to even (12.5 to 12, 13.5 to 14). A
                // quotient outside -32768..32767 throws, which caps this field at 327.67.
                buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));      //[0x26 -> 0x27]
                // This field is unscaled, so the value goes out as a plain integer. It is rounded
                // if fractional and must fit the Int16 range.
                buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));                  //[0x28 -> 0x29]

                // The ignition angle table spans 0x2A–0x49, 32 bytes, the same size as the
                // injection angle table.
                buffer.Add(IgnAngleTable_GetBuffer());                  //[0x2A -> 0x49]

                buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));                 //[0x4A -> 0x4B]
                // WheelType and WheelTeeth use the unsigned conversion. They accept 0..65535 and
                // throw on negative values, unlike the signed fields around them.
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));                  //[0x4C -> 0x4D]
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));                 //[0x4E -> 0x4F]
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));                    //[0x50 -> 0x51]
                // Tenths: 12.5 becomes 125. The Int16 range limits this field to -3276.8..3276.7.
                buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));  //[0x52 -> 0x53]
                // Thousandths: 1.5 becomes 1500. A value above 32.767 overflows Int16 and throws.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));        //[0x54 -> 0x55]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));     //[0x56 -> 0x57]

                // By the offsets, the wheel gap table fills seven bytes (0x58–0x5E) and the
                // edition mode flags fill one byte (0x5F). Together they bring the next field back
                // to an even offset, 0x60.
                buffer.Add(WheelGapTable_GetBuffer());                  //[0x58 -> 0x5E]
                buffer.Add(EditionModeFlags_GetBuffer());               //[0x5F]

                // MaxPress is stored in thousandths, so the largest pressure that can be encoded
                // is 32.767 in the configuration's own unit.
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));                //[0x60 -> 0x61]
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));                          //[0x62 -> 0x63]
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));                        //[0x64 -> 0x65]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));                   //[0x66 -> 0x67]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));          //[0x68 -> 0x69]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));             //[0x6A -> 0x6B]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));             //[0x6C -> 0x6D]
                // The launch-control flag byte sits at 0x6E, so the two bank output counts that
                // follow start at odd offsets (0x6F and 0x71). The layout is packed, and no
                // alignment byte is ever inserted.
                buffer.Add(LaunchControlFlags_GetBuffer());             //[0x6E]

                buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));                     //[0x6F -> 0x70]
                buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));                     //[0x71 -> 0x72]

                // Each firing-order entry becomes two bytes. The span 0x73–0x92 is 32 bytes, which
                // fits 16 entries. The loop writes whatever Length the array has, so an array of a
                // different length moves every following field.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));              //[0x73 -> 0x92]

                // This flag byte at 0x93 follows the firing order and puts the next field back on
                // an even offset (0x94).
                buffer.Add(ThrottleEtcFlags_GetBuffer());                       //[0x93]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));            //[0x94 -> 0x95]
                // The ETC PID gains and ETC_Code are sent unscaled, so any fractional part is lost
                // to rounding. For example, 2.6 goes out as 3.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));                        //[0x96 -> 0x97]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));                        //[0x98 -> 0x99]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));                        //[0x9A -> 0x9B]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));                        //[0x9C -> 0x9D]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));                        //[0x9E -> 0x9F]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));                        //[0xA0 -> 0xA1]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));                        //[0xA2 -> 0xA3]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));                       //[0xA4 -> 0xA5]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));                       //[0xA6 -> 0xA7]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));                       //[0xA8 -> 0xA9]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));                       //[0xAA -> 0xAB]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));                       //[0xAC -> 0xAD]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));                       //[0xAE -> 0xAF]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));                       //[0xB0 -> 0xB1]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));                       //[0xB2 -> 0xB3]
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));                       //[0xB4 -> 0xB5]
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));                       //[0xB6 -> 0xB7]
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));                       //[0xB8 -> 0xB9]
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));                       //[0xBA -> 0xBB]

                // The idle flag byte at 0xBC puts the following idle and injection fields on odd
                // offsets, from 0xBD through 0xD6.
                buffer.Add(IdleFlags_GetBuffer());                                          //[0xBC]

                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));                         //[0xBD -> 0xBE]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));                //[0xBF -> 0xC0]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));               //[0xC1 -> 0xC2]
                // Idle ignition bounds are in tenths and may be negative, since the field is
                // signed; -5.5 goes out as -55.
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));                //[0xC3 -> 0xC4]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));                //[0xC5 -> 0xC6]
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));      //[0xC7 -> 0xC8]
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));     //[0xC9 -> 0xCA]
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));        //[0xCB -> 0xCC]
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));           //[0xCD -> 0xCE]
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));    //[0xCF -> 0xD0]
                // Injector dead times are in thousandths, so 0.85 becomes 850. Any value above
                // 32.767 throws.
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));           //[0xD1 -> 0xD2]
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));           //[0xD3 -> 0xD4]

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));                //[0xD5 -> 0xD6]

                // The single auxiliary-output flag byte at 0xD7 realigns the next field to 0xD8.
                buffer.Add(AuxOutFlags_GetBuffer());                                        //[0xD7]

                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));            //[0xD8 -> 0xD9]
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));            //[0xDA -> 0xDB]
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));          //[0xDC -> 0xDD]
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));            //[0xDE -> 0xDF]
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));            //[0xE0 -> 0xE1]
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));          //[0xE2 -> 0xE3]
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));             //[0xE4 -> 0xE5]
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));             //[0xE6 -> 0xE7]
                // These four settings are narrowed to single bytes at 0xE8–0xEB. Convert.ToByte
                // accepts only 0..255 after rounding and throws on anything else, including
                // negative values.
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));                        //[0xE8]
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));                        //[0xE9]
                buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));                          //[0xEA]
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));                          //[0xEB]
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));        //[0xEC -> 0xED]
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));        //[0xEE -> 0xEF]
                // The A/C TPS threshold is in tenths, while the two A/C RPM bounds and the delay
                // after it are sent as plain integers.
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));     //[0xF0 -> 0xF1]
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));          //[0xF2 -> 0xF3]
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));           //[0xF4 -> 0xF5]
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));                 //[0xF6 -> 0xF7]
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));                        //[0xF8 -> 0xF9]
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));        //[0xFA -> 0xFB]
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));         //[0xFC -> 0xFD]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));            //[0xFE -> 0xFF]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));          //[0x100 -> 0x101]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));                       //[0x102 -> 0x103]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));               //[0x104 -> 0x105]
                buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));                      //[0x106 -> 0x107]
                buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));              //[0x108 -> 0x109]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));            //[0x10A -> 0x10B]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));          //[0x10C -> 0x10D]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));                       //[0x10E -> 0x10F]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));             //[0x110 -> 0x111]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));                  //[0x112 -> 0x113]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));                //[0x114 -> 0x115]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));            //[0x116 -> 0x117]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));            //[0x118 -> 0x119]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));              //[0x11A -> 0x11B]
                buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));                  //[0x11C -> 0x11D]
                // This is the last 16-bit field before the alert flag byte. The 0x11E offset shows
                // the buffer is already past 256 bytes at this point.
                buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1)); //[0x11E -> 0x11F]

                // The alert flag byte sits at 0x120, so the idle fields after it start on odd
                // offsets (0x121 onward).
                buffer.Add(AlertasFlags_GetBuffer());                                       //[0x120]

                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));     //[0x121 -> 0x122]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));           //[0x123 -> 0x124]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));                 //[0x125 -> 0x126]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));       //[0x127 -> 0x128]
                // Idle PID gains are unscaled, like the ETC gains, so fractional gains are rounded
                // to whole numbers.
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));                      //[0x129 -> 0x12A]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));                      //[0x12B -> 0x12C]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));                      //[0x12D -> 0x12E]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));           //[0x12F -> 0x130]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));                 //[0x131 -> 0x132]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));           //[0x133 -> 0x134]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));             //[0x135 -> 0x136]

                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));         //[0x137 -> 0x138]
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));            //[0x139 -> 0x13A]
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));                   //[0x13B -> 0x13C]
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));              //[0x13D -> 0x13E]
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));          //[0x13F -> 0x140]

                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));                //[0x141 -> 0x142]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));       //[0x143 -> 0x144]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));       //[0x145 -> 0x146]
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));            //[0x147 -> 0x148]

                // The wheel flag byte at 0x149 realigns the following wheel-size fields to even
                // offsets, starting at 0x14A.
                buffer.Add(WheelFlags_GetBuffer());                                         //[0x149]

                // Tooth counts and widths are plain integers, while heights, rims and slick
                // heights are in tenths (24.5 becomes 245).
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));                //[0x14A -> 0x14B]
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));                 //[0x14C -> 0x14D]
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));          //[0x14E -> 0x14F]
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));             //[0x150 -> 0x151]
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));     //[0x152 -> 0x153]
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));                 //[0x154 -> 0x155]
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));                  //[0x156 -> 0x157]
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));           //[0x158 -> 0x159]
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));              //[0x15A -> 0x15B]
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));      //[0x15C -> 0x15D]

                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));                //[0x15E -> 0x15F]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));                 //[0x160 -> 0x161]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));                //[0x162 -> 0x163]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));                 //[0x164 -> 0x165]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));                //[0x166 -> 0x167]
                // The drive-shaft ratio is in hundredths, so 3.55 becomes 355 and any ratio above
                // 327.67 throws.
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));          //[0x168 -> 0x169]
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));            //[0x16A -> 0x16B]
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));     //[0x16C -> 0x16D]
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));        //[0x16E -> 0x16F]
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));//[0x170 -> 0x171]

                buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));                //[0x172 -> 0x173]

                // The span 0x174–0x181 is 14 bytes, room for seven Int16 entries. GearSpeedRatio,
                // GearAnalogLevels and ShiftAlertOutRpmGear below each reserve the same 14 bytes,
                // so they are expected to hold seven entries as well.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));              //[0x174 -> 0x181]

                // Gear change and launch delays are in hundredths, so 0.35 becomes 35.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));          //[0x182 -> 0x183]
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));          //[0x184 -> 0x185]

                // Each ratio is scaled per element before conversion, so 2.85 goes out as 285, and
                // a single ratio above 327.67 makes the whole method throw.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));    //[0x186 -> 0x193]

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));       //[0x194 -> 0x195]

                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));              //[0x196 -> 0x197]
                // Minimum timing may be negative: -10.5 in tenths is -105, which the signed Int16
                // holds.
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));              //[0x198 -> 0x199]

                // The gear ramps byte sits at 0x19A, so the three-step fields after it start on
                // odd offsets (0x19B onward).
                buffer.Add(GearRamps_GetBuffer());                                          //[0x19A]

                // The three-step start pressure is in thousandths, the same scale as MaxPress.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));     //[0x19B -> 0x19C]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));                 //[0x19D -> 0x19E]
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));                        //[0x19F -> 0x1A0]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));             //[0x1A1 -> 0x1A2]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));        //[0x1A3 -> 0x1A4]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));           //[0x1A5 -> 0x1A6]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));           //[0x1A7 -> 0x1A8]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));            //[0x1A9 -> 0x1AA]

                // Analog levels are scaled to hundredths per element, so 2.5 becomes 250, and the
                // 14-byte span expects seven entries.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));  //[0x1AB -> 0x1B8]

                // These two settings are single bytes, like WheelPeak and CamPeak, and are limited
                // to 0..255.
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));                      //[0x1B9]
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));                        //[0x1BA]

                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));     //[0x1BB -> 0x1C8]

                // First-gear time is in hundredths, so 1.2 becomes 120.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));   //[0x1C9 -> 0x1CA]

                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));                 //[0x1CB -> 0x1CC]

                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));     //[0x1CD -> 0x1CE]

                // Lambda PID gains are in tenths, unlike the unscaled ETC and idle gains; 1.5 goes
                // out as 15.
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));       //[0x1CF -> 0x1D0]
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));       //[0x1D1 -> 0x1D2]
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));       //[0x1D3 -> 0x1D4]
                // The cut target is in thousandths, so 0.85 becomes 850.
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));   //[0x1D5 -> 0x1D6]

                // Both multipliers default to 1. Any DecQtty value other than 1 or 2 therefore
                // sends the flow rounded to a whole number.
                double bankA_FlowDecQtty = 1;
                double bankB_FlowDecQtty = 1;
                // A DecQtty of 2 selects hundredths and 1 selects tenths. For example, a total
                // flow of 12.34 goes out as 1234 with 2, as 123 with 1, and as 12 with any other
                // value. Bank A and bank B are chosen independently.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) bankA_FlowDecQtty = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) bankA_FlowDecQtty = 10.0;
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) bankB_FlowDecQtty = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) bankB_FlowDecQtty = 10.0;

                // Multiplying by 10 or 100 gives the same fixed-point result as dividing by 0.1 or
                // 0.01. With hundredths, the largest flow that can be encoded is 327.67 before
                // Convert.ToInt16 throws.
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * bankA_FlowDecQtty));  //[0x1D7 -> 0x1D8]
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * bankB_FlowDecQtty));  //[0x1D9 -> 0x1DA]

                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));       //[0x1DB -> 0x1DC]
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));         //[0x1DD -> 0x1DE]
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));         //[0x1DF -> 0x1E0]
                buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));                        //[0x1E1 -> 0x1E2]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));                   //[0x1E3 -> 0x1E4]

                // The span 0x1E5–0x1EA is only six bytes, so three entries are expected here,
                // unlike the seven-entry gear arrays above.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));        //[0x1E5 -> 0x1EA]

                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));   //[0x1EB -> 0x1EC]

                // The idle target is in thousandths, matching the cut target above.
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001)); //[0x1ED -> 0x1EE]

                // TwoStepSensor uses the unsigned conversion, like WheelType, so negative values
                // throw. The sensor value after it is signed.
                buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));                  //[0x1EF -> 0x1F0]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));              //[0x1F1 -> 0x1F2]

                // The flag byte at 0x1F3 makes the two TPS bounds start on even offsets again
                // (0x1F4).
                buffer.Add(ProNitroFlags_GetBuffer());                                      //[0x1F3]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));        //[0x1F4 -> 0x1F5]
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));       //[0x1F6 -> 0x1F7]

                // Each of the two 12-byte spans (0x1F8–0x203 and 0x204–0x20F) holds six Int16
                // delays in hundredths, so 0.25 becomes 25.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)        
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));   //0x1F8 -> 0x203

                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)       
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));   //0x204 -> 0x20F

                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));  //[0x210 -> 0x211]

                // The flag byte at 0x212 places the following timing fields on odd offsets, from
                // 0x213 onward.
                buffer.Add(AuxOutFlags2_GetBuffer());                                       //[0x212]

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));       //[0x213 -> 0x214]

                // Time and pulse values are in hundredths. RPM, drive-shaft and speed values are
                // plain integers, and TPS values are in tenths.
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));     //[0x215 -> 0x216]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));    //[0x217 -> 0x218]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));             //[0x219 -> 0x21A]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));       //[0x21B -> 0x21C]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));      //[0x21D -> 0x21E]
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));           //[0x21F -> 0x220]
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));                   //[0x221 -> 0x222]
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));             //[0x223 -> 0x224]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));             //[0x225 -> 0x226]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));             //[0x227 -> 0x228]
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));       //[0x229 -> 0x22A]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));          //[0x22B -> 0x22C]
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));          //[0x22D -> 0x22E]
                // The nitro RPM window is unscaled, and the ramp time after it is in hundredths.
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));                     //[0x22F -> 0x230]
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));                     //[0x231 -> 0x232]
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));         //[0x233 -> 0x234]
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));       //[0x235 -> 0x236]
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));      //[0x237 -> 0x238]

                // No offset comments follow. By the same packing this array starts at 0x239, and
                // the position of every later field depends on its Length.
                for (int i = 0;i < Ajuste.Config.ProNitroReturnDelay.Length; i++)           
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

                // From here the same conventions hold: /0.1 for tenths, /0.01 for hundredths,
                // /0.001 for thousandths, and no divisor for plain integers.
                buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

                // Wheelie height, yaw-rate and retard values are in tenths, while ramp and
                // duration are in hundredths.
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));

                // Cut level and range are sent unscaled and rounded to whole numbers.
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

                // These four ranges are plain integers, each two bytes, placed back to back.
                buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
                buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

                // Lock time is in tenths, so 1.5 becomes 15. The RPM minimum and cut settings
                // after it are unscaled.
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

                // This helper's output sits between TwoStepMaxCutRange and the power-reduction
                // fields, so its size decides where those fields land.
                buffer.Add(InjLambdaSensorsFlags_GetBuffer());

                // Power-reduction delay and duration are in hundredths, timing is in tenths, and
                // cut level is unscaled.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

                // Wastegate targets and pressures are in thousandths and cap at 32.767. The TPS
                // bounds use tenths, and the off delay uses hundredths.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
                // The output frequency is unscaled, so it must be a whole number within the Int16
                // range.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));

                // Wastegate gains are in thousandths (0.125 becomes 125), unlike the ETC and idle
                // gains, which are sent unscaled.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
                // This helper's flag data sits between the CO2 bottle pressure and the two maximum
                // MAP pressures, so its size moves both of those fields.
                buffer.Add(WstgtFlags_GetBuffer());

                // The two maximum MAP pressures, in thousandths, are the last fields appended.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

                // The returned buffer begins with the field labelled 0x04. Bytes 0x00–0x03 are not
                // produced by this method.
                return buffer;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #endregion
    }
}
